/*
 * Holds analysis output. ROIResult carries the statistics of one ROI, and AnalyzerResult keeps one
 * ROIResult per ROI. Its slot STD_ANALYSIS_ROI exists from construction and is replaced by
 * SetAnalysisResult, while later results are appended with AddRoiResult. WellRecordingResults
 * gathers the AnalyzerResults of one well in the order they were added.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace PropRobo2Analyzer
{
    public class ROIResult
    {
        /// <summary>
        /// Each extremum is stored as a value, a long position and an int sample index.
        /// </summary>
        public int Minimum;
        public long PosMinimum;
        public int PosMinimumIndex;
        public int Maximum;
        public long PosMaximum;
        public int PosMaximumIndex;
        public int Average;
        public double Area;


        public void DebugDump()
        {
            Debug.WriteLine( string.Format( "min: {0}, max: {1}, avg: {2}, area: {3}", Minimum, Maximum, Average, Area ) );
        }


        public ROIResult()
        {
        }
    }



    public class AnalyzerResult
    {
        private List<ROIResult> ROIResults;

        public int BaselineAverage;
        public int DriftCorrectionAverageLeft;
        public int DriftCorrectionAverageRight;
        public double Drift;
        public int YOffset;

        public bool LeakSubtraction;
        public bool BaselineCorrectionOn;
        public bool DriftCorrectionOn;

        /// <summary>
        /// Static and not const, so it can be reassigned; AllAnalysisROIs, AllROIRecordingInfos and
        /// AnalysisROIs use it as the standard ROI's index.
        /// </summary>
        public static int STD_ANALYSIS_ROI = 0;


        public AnalyzerResult()
        {
            ROIResults = new List<ROIResult>();
            // The slot exists from the start, so SetAnalysisResult can overwrite it without
            // adding.
            ROIResults.Add( new ROIResult() );
        }



        /// <summary>
        /// An index past GetNumResults throws ArgumentOutOfRangeException; the same holds for every
        /// getter below.
        /// </summary>
        public int GetMinimum( int index )
        {
            return( ROIResults[index].Minimum );
        }

        public int GetMaximum( int index )
        {
            return( ROIResults[index].Maximum );
        }

        public int GetAverage( int index )
        {
            return( ROIResults[index].Average );
        }

        public double GetArea( int index )
        {
            // Both branches return the stored Area, so BaselineCorrectionOn does not change the
            // result.
            if( BaselineCorrectionOn )
            {
                return( ROIResults[index].Area );
            }
            else
            {
                return( ROIResults[index].Area );
            }
        }

        public long GetPosMinimum( int index )
        {
            return( ROIResults[index].PosMinimum );
        }


        public int GetPosMinimumIndex( int index )
        {
            return( ROIResults[index].PosMinimumIndex );
        }


        public long GetPosMaximum( int index )
        {
            return( ROIResults[index].PosMaximum );
        }


        public int GetPosMaximumIndex( int index )
        {
            return( ROIResults[index].PosMaximumIndex );
        }


        public int GetNumResults()
        {
            return( ROIResults.Count );
        }


        public void SetAnalysisResult( ROIResult roiResult )
        {
            ROIResults[STD_ANALYSIS_ROI] = roiResult;
        }

        /// <summary>
        /// Appended results take indices 1, 2 and onward; they line up with ROI indices only if
        /// they are added in ROI order.
        /// </summary>
        public void AddRoiResult( ROIResult result )
        {
            ROIResults.Add( result );
        }


        [Conditional( "DEBUG" )]
        public void DebugDump()
        {
            foreach( ROIResult r in ROIResults )
            {
                r.DebugDump();
            }
        }
    }


    public class WellRecordingResults
    {
        public List<AnalyzerResult> RecordingResults
        {
            get;
            set;
        }


        public WellRecordingResults()
        {
            RecordingResults = new List<AnalyzerResult>();
        }


        public void Clear()
        {
            RecordingResults.Clear();
        }


        public void Add( AnalyzerResult ri )
        {
            RecordingResults.Add( ri );
        }

    }
}
