using System.Collections.Generic;
using YAXLib;


namespace PropRobo2Analyzer
{
    /// <summary>
    /// Slot 0 is always the standard analysis region, created here and kept by Clear.
    /// </summary>
    public class AllAnalysisROIs
    {
       [YAXCollection( YAXCollectionSerializationTypes.Recursive,
       SerializeSizeInAttribute = true )]
       public List<ROI> AllAnalysisROIList
       {
           get;
           set;
       }


        public AllAnalysisROIs()
        {
            AllAnalysisROIList = new List<ROI>();
            AllAnalysisROIList.Add( new ROI( AnalyzerResult.STD_ANALYSIS_ROI, 0, 0, EnROIType.DataAnalysis ) ); // create standard ROI
        }


        /// <summary>
        /// Remove all ROIs (but the standard one)
        /// </summary>
        public void Clear()
        {
            // Keeps the slot 0 instance itself, so external references remain valid.
            ROI r = AllAnalysisROIList[AnalyzerResult.STD_ANALYSIS_ROI];
            AllAnalysisROIList.Clear();
            AllAnalysisROIList.Add( r );
        }


        /// <summary>
        /// Adds ROI which is intialized with left and right parameters, return index of added ROI
        /// </summary>
        public int Add( long left, long right )
        {
            // The new region's Index equals its list position.
            int index = AllAnalysisROIList.Count;
            AllAnalysisROIList.Add( new ROI( index, left, right, EnROIType.DataAnalysis ) );
            return( index );
        }


        /// <summary>
        /// Remove last ROI in list of all ROIs
        /// </summary>
        public void RemoveLast()
        {
            // Performs no guard, so calling it on a single-element list removes the standard
            // region. AnalysisROIs.RemoveAdditionalAnalysisROI prevents that.
            AllAnalysisROIList.RemoveAt( AllAnalysisROIList.Count - 1 );
        }



        public ROI GetAnalysisROI()
        {
            return( AllAnalysisROIList[AnalyzerResult.STD_ANALYSIS_ROI] );
        }

        public void SetAnalysisROI( long left, long right )
        {
            AllAnalysisROIList[AnalyzerResult.STD_ANALYSIS_ROI].Left = left;
            AllAnalysisROIList[AnalyzerResult.STD_ANALYSIS_ROI].Right = right;
        }

        public ROI GetAdditionalAnalysisROI( int index )
        {
            // Index 0 returns the standard region. There is no range check.
            return( AllAnalysisROIList[index] );
        }


        public int GetROICount()
        {
            return ( AllAnalysisROIList.Count );
        }

    }
}
