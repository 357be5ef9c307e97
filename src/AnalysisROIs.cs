/*
 * Gathers the ROI state of one analysis: a baseline ROI, two drift-correction cursors, the
 * analysis ROI list and a recording-info list. The analysis ROI list holds the standard ROI at
 * STD_ANALYSIS_ROI followed by additional ones. Adding and removing an additional ROI changes both
 * lists together, so they keep the same length. DefaultROIValues carries the six fixed positions
 * in and out, with INVALID_ROI_VALUE meaning "leave as is".
 */
using System;
using System.Diagnostics;

namespace PropRobo2Analyzer
{
    public class AnalysisROIs
    {
        /// <summary>
        /// Used as the baseline ROI's index, so it never collides with a position in the analysis
        /// ROI list.
        /// </summary>
        public const int VOID_ROI_INDEX = -3;

        public static int BASELINE_ROI_DISPLAY_ID = 0;
        public static int ANALYSIS_ROI_DISPLAY_ID = 2;
        public static int DRIFTCORRECTION_CURSOR_LEFT_ID = 0;
        public static int DRIFTCORRECTION_CURSOR_RIGHT_ID = 1;
        /// <summary>
        /// Returned by AddAdditionalAnalysisROI when the list is full.
        /// </summary>
        public static readonly int INVALID_ROI_INDEX = -99;
        /// <summary>
        /// long.MinValue serves as the "no value" marker in DefaultROIValues fields.
        /// </summary>
        public static Int64 INVALID_ROI_VALUE = long.MinValue;
        public const int NUM_FIXED_ROIS = 3;
        public static int LAST_INDEX_OF_STANDARD_ROIS = NUM_FIXED_ROIS - 1;
        /// <summary>
        /// Static initializers run in textual order, so this is (2) + 1 = 3, the same as
        /// NUM_FIXED_ROIS.
        /// </summary>
        public static int NUMBER_OF_STANDARD_ROIS = ( LAST_INDEX_OF_STANDARD_ROIS ) + 1;
        /// <summary>
        /// The check in AddAdditionalAnalysisROI allows adding while the count is at most 8. That
        /// gives at most 9 entries: the standard ROI plus 8 additional ones.
        /// </summary>
        public const int MAX_NUM_ADDITIONAL_ROIS = 8;



        public ROI BaselineROI
        {
            get;
            set;
        }

        public LineCursor DriftCursorLeft
        {
            get;
            set;
        }

        public LineCursor DriftCursorRight
        {
            get;
            set;
        }

        public AllAnalysisROIs AllAnalysisRegions
        {
            get;
            set;
        }

        public AllROIRecordingInfos AllROIRecInfos
        {
            get;
            set;
        }


        public AnalysisROIs()
        {
            // The baseline ROI lives outside the analysis ROI list and so survives Clear.
            BaselineROI = new ROI( VOID_ROI_INDEX, 0, 0, EnROIType.Baseline );
            DriftCursorLeft = new LineCursor( DRIFTCORRECTION_CURSOR_LEFT_ID, 0, EnLineCursorType.DriftCorrection );
            DriftCursorRight = new LineCursor( DRIFTCORRECTION_CURSOR_RIGHT_ID, 0, EnLineCursorType.DriftCorrection );
            AllAnalysisRegions = new AllAnalysisROIs();
            AllROIRecInfos = new AllROIRecordingInfos();
        }


        /// <summary>
        /// Baseline ROI and drift cursors are left untouched; both lists drop back to their
        /// standard entry only.
        /// </summary>
        public void Clear()
        {
            AllAnalysisRegions.Clear();
            AllROIRecInfos.Clear();
        }

        public ROI GetBaselineROI()
        {
            return( BaselineROI );
        }

        public void SetBaselineROI( Int64 left, Int64 right )
        {
            BaselineROI.Left = left;
            BaselineROI.Right = right;
        }

        public int GetNumberOfAdditionalAnalysisROIs()
        {
            // Subtracts the standard ROI; for example, 3 list entries give 2 additional ROIs.
            return( AllAnalysisRegions.GetROICount() - 1 );
        }


        public void SetDriftCursorLeft( Int64 pos )
        {
            DriftCursorLeft.Position = pos;
        }

        public void SetDriftCursorRight( Int64 pos )
        {
            DriftCursorRight.Position = pos;
        }


        public void SetDriftCursors( Int64 posLeft, Int64 posRight )
        {
            SetDriftCursorLeft( posLeft );
            SetDriftCursorRight( posRight );
        }

        /// <summary>
        /// Returns the entry paired with the standard analysis ROI.
        /// </summary>
        public ROIRecordingInfo GetROIRecordingInfo()
        {
            return( AllROIRecInfos.GetDefaultROIRecordingInfo() );
        }

        public ROIRecordingInfo GetAdditionalROIRecordingInfo( int index )
        {
            return( AllROIRecInfos.GetAdditionalROIRecordingInfo( index ) );
        }


        public bool IsValidValve( int roiIndex )
        {
            return( AllROIRecInfos.IsValidValve( roiIndex ) );
        }


        public bool IsValidGilsonTube( int roiIndex )
        {
            return( AllROIRecInfos.IsValidGilsonTube( roiIndex ) );
        }

        public ROI GetAnalysisROI()
        {
            return ( AllAnalysisRegions.GetAnalysisROI() );
        }


        public void SetAnalysisROI( Int64 left, Int64 right )
        {
            AllAnalysisRegions.SetAnalysisROI( left, right );
        }


        public ROI GetAdditionalAnalysisROI( int index )
        {
            return( AllAnalysisRegions.GetAdditionalAnalysisROI( index ) );
        }


        public DefaultROIValues GetDefaultROIValues()
        {
            return( new DefaultROIValues(
                BaselineROI.Left,
                BaselineROI.Right,
                AllAnalysisRegions.GetAnalysisROI().Left,
                AllAnalysisRegions.GetAnalysisROI().Right,
                DriftCursorLeft.Position,
                DriftCursorRight.Position ) );
        }


        /// <summary>
        /// Each field is applied only if it differs from INVALID_ROI_VALUE, so a
        /// default-constructed DefaultROIValues changes nothing. Left and right are not ordered
        /// here; callers wanting left &lt;= right call Normalize first.
        /// </summary>
        public void SetDefaultROIValues( DefaultROIValues values )
        {
            if(values.BaselineLeft != INVALID_ROI_VALUE)
            {
                BaselineROI.Left = values.BaselineLeft;
            }
            if(values.BaselineRight != INVALID_ROI_VALUE)
            {
                BaselineROI.Right = values.BaselineRight;
            }
            if(values.AnalysisLeft != INVALID_ROI_VALUE)
            {
                AllAnalysisRegions.GetAnalysisROI().Left = values.AnalysisLeft;
            }
            if(values.AnalysisRight != INVALID_ROI_VALUE)
            {
                AllAnalysisRegions.GetAnalysisROI().Right = values.AnalysisRight;
            }
            if( values.DriftLeft != INVALID_ROI_VALUE )
            {
                DriftCursorLeft.Position = values.DriftLeft;
            }
            if( values.DriftRight != INVALID_ROI_VALUE )
            {
                DriftCursorRight.Position = values.DriftRight;
            }
        }


        /// <summary>
        /// Equivalent to Clear: additional ROIs and their recording infos go, while the baseline,
        /// the drift cursors and the standard ROI stay.
        /// </summary>
        public void ResetToStandardROIs(  int lastIndex )
        {
            Clear();
        }


        /// <summary>
        /// Add another ROI. If successful, return the new (last) ROI index, otherwise return INVALID_ROI_INDEX
        /// </summary>
        public int AddAdditionalAnalysisROI( Int64 left, Int64 right )
        {
            // The count includes the standard ROI: at count 8 the add succeeds and gives 9
            // entries, while at count 9 INVALID_ROI_INDEX comes back.
            if( AllAnalysisRegions.GetROICount() <= MAX_NUM_ADDITIONAL_ROIS )
            {
                int retIndex = AllAnalysisRegions.Add( left, right );
                // A fresh recording info is appended in step, so retIndex is valid in both lists.
                AllROIRecInfos.Add( new ROIRecordingInfo() );
                return( retIndex );
            }
            else
            {
                return( INVALID_ROI_INDEX );
            }
        }


        public bool RemoveAdditionalAnalysisROI()
        {
            // A count of 1 means only the standard ROI is left.
            if( AllAnalysisRegions.GetROICount() == 1 )
            {
                // do not remove the standard ROI
                return( false );
            }
            else
            {
                AllAnalysisRegions.RemoveLast();
                AllROIRecInfos.RemoveLast();
                return( true );
            }
        }

        public bool SetAdditionalAnalysisROI( int index, Int64 left, Int64 right )
        {
            // Index 0 is rejected because the standard ROI is set through SetAnalysisROI. The
            // index must also already exist: with 3 entries, index 3 returns false.
            if(( AllAnalysisRegions.GetROICount() > index ) &&
               ( index >= 1 ))
            {
                AllAnalysisRegions.GetAdditionalAnalysisROI( index ).Left = left;
                AllAnalysisRegions.GetAdditionalAnalysisROI( index ).Right = right;
                return( true );
            }

            return( false );
        }



        /// <summary>
        /// Overwrites positions only for ROIs the target already has. Additional ROIs missing in
        /// the target are skipped, because SetAdditionalAnalysisROI returns false for them. The
        /// target's list length and its recording infos stay unchanged.
        /// </summary>
        public void CopyTo( AnalysisROIs target )
        {
            target.SetBaselineROI( BaselineROI.Left, BaselineROI.Right );
            target.SetDriftCursors( DriftCursorLeft.Position, DriftCursorRight.Position );
            target.SetAnalysisROI( AllAnalysisRegions.GetAnalysisROI().Left, AllAnalysisRegions.GetAnalysisROI().Right );

            int i = 0;
            foreach(ROI r in AllAnalysisRegions.AllAnalysisROIList)
            {
                if( i != AnalyzerResult.STD_ANALYSIS_ROI )
                {
                    target.SetAdditionalAnalysisROI( i,
                        AllAnalysisRegions.AllAnalysisROIList[i].Left,
                        AllAnalysisRegions.AllAnalysisROIList[i].Right );
                }
                i++;
            }
        }


        /// <summary>
        /// Clears the target first, so each AddAdditionalAnalysisROI appends at indices 1, 2 and
        /// onward in the source's order. Recording infos in the target become fresh defaults rather
        /// than copies of the source's entries.
        /// </summary>
        public void CloneTo( AnalysisROIs target )
        {
            target.Clear();
            target.SetBaselineROI( BaselineROI.Left, BaselineROI.Right );
            target.SetDriftCursors( DriftCursorLeft.Position, DriftCursorRight.Position );
            target.SetAnalysisROI( AllAnalysisRegions.GetAnalysisROI().Left,
                                 AllAnalysisRegions.GetAnalysisROI().Right);

            int i = 0;
            foreach(ROI r in AllAnalysisRegions.AllAnalysisROIList)
            {
                if( i != AnalyzerResult.STD_ANALYSIS_ROI )
                {
                    target.AddAdditionalAnalysisROI( AllAnalysisRegions.AllAnalysisROIList[i].Left,
                                                     AllAnalysisRegions.AllAnalysisROIList[i].Right );
                }
                i++;
            }
        }


        /// <summary>
        /// With DEBUG undefined, calls to this method are dropped at compile time.
        /// </summary>
        [Conditional( "DEBUG" )]
        public void DebugDump()
        {
            foreach( ROI r in AllAnalysisRegions.AllAnalysisROIList )
            {
                Debug.WriteLine( GetDebugROIInfo( r ) );
            }
        }


        public string GetDebugROIInfo( ROI roi )
        {
            // Integer division truncates: a Left of 12345 prints as 12.
            return( string.Format( "l: {0}, r; {1}", roi.Left / 1000, roi.Right / 1000 ) );
        }

    }
}
