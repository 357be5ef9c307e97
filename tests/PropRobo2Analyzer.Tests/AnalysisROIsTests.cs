/*
 * Checks the region set an analyzer exposes. Setters must read back through the ROI getters and
 * the six default values. Additional regions are numbered from 1 up to MAX_NUM_ADDITIONAL_ROIS,
 * with one recording info per region plus one at index 0. Other tests cover how default values
 * merge and normalize, how CopyTo and CloneTo treat targets of different sizes, how microsecond
 * positions turn into sample indices, and when a recording info counts as valid. Each test starts
 * from a fresh PropAnalyzer, so no state carries over between them.
 */
using System;
using Xunit;

namespace PropRobo2Analyzer.Tests
{
    public class AnalysisROIsTests
    {
        /// <summary>
        /// Puts the six defaults in constructor order (baseline, analysis, drift, each left before
        /// right) so a whole set can be compared as one array.
        /// </summary>
        private static Int64[] Fields( DefaultROIValues v )
        {
            return( new Int64[] { v.BaselineLeft, v.BaselineRight, v.AnalysisLeft,
                                  v.AnalysisRight, v.DriftLeft, v.DriftRight } );
        }


        [Fact]
        public void LayoutReadsBack()
        {
            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            rois.SetBaselineROI( 100, 200 );
            rois.SetAnalysisROI( 300, 900 );
            rois.SetDriftCursors( 50, 950 );

            Assert.Equal( 200, rois.GetBaselineROI().Right );
            Assert.Equal( 300, rois.GetAnalysisROI().Left );
            // SetDriftCursors feeds the same default values as the two region setters.
            Assert.Equal( new Int64[] { 100, 200, 300, 900, 50, 950 }, Fields( rois.GetDefaultROIValues() ) );
        }


        [Fact]
        public void AdditionalRegionsStayWithinLimitAndBesideTheirInfos()
        {
            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            // No additional region has been added yet, so index 1 does not exist and the setter
            // refuses it.
            Assert.False( rois.SetAdditionalAnalysisROI( 1, 5, 6 ) );
            for( int i = 1; i <= AnalysisROIs.MAX_NUM_ADDITIONAL_ROIS; i++ )
            {
                // Add returns the new region's number, which starts at 1 and rises by one with
                // each call.
                Assert.Equal( i, rois.AddAdditionalAnalysisROI( i * 10, i * 20 ) );
            }
            // Once the limit is reached, the region is not added and the invalid index comes back.
            Assert.Equal( AnalysisROIs.INVALID_ROI_INDEX, rois.AddAdditionalAnalysisROI( 0, 1 ) );
            Assert.Equal( AnalysisROIs.MAX_NUM_ADDITIONAL_ROIS, rois.GetNumberOfAdditionalAnalysisROIs() );
            // There is one recording info per additional region plus one at index 0.
            Assert.Equal( AnalysisROIs.MAX_NUM_ADDITIONAL_ROIS + 1, rois.AllROIRecInfos.GetROICount() );

            // Index 0 lies outside the additional range even when the set is full, so this setter
            // rejects it.
            Assert.False( rois.SetAdditionalAnalysisROI( 0, 5, 6 ) );
            Assert.True( rois.SetAdditionalAnalysisROI( 8, 5, 6 ) );
            Assert.Equal( 6, rois.GetAdditionalAnalysisROI( 8 ).Right );

            int removed = 0;
            // Each call removes one region, and the loop stops when the call returns false because
            // none are left; afterwards only the index 0 info remains.
            while( rois.RemoveAdditionalAnalysisROI() )
            {
                removed++;
            }
            Assert.Equal( AnalysisROIs.MAX_NUM_ADDITIONAL_ROIS, removed );
            Assert.Equal( 1, rois.AllROIRecInfos.GetROICount() );

            // Clear drops the additional regions but keeps the same standard analysis ROI object
            // rather than making a new one.
            ROI std = rois.GetAnalysisROI();
            rois.AddAdditionalAnalysisROI( 1, 2 );
            rois.Clear();
            Assert.Same( std, rois.GetAnalysisROI() );
            Assert.Equal( 0, rois.GetNumberOfAdditionalAnalysisROIs() );
        }


        [Fact]
        public void DefaultValuesSkipInvalidFieldsAndNormalizeSwaps()
        {
            // Normalize swaps each pair whose left exceeds its right: 20,10 becomes 10,20 and 2,1
            // becomes 1,2, while 30,40 is kept.
            DefaultROIValues reversed = new DefaultROIValues( 20, 10, 30, 40, 2, 1 );
            reversed.Normalize();
            Assert.Equal( new Int64[] { 10, 20, 30, 40, 1, 2 }, Fields( reversed ) );

            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            rois.SetDefaultROIValues( reversed );
            // Only the drift fields are set here. The other fields keep their default-constructed
            // values, which SetDefaultROIValues skips, so the 10 to 40 set above survive.
            DefaultROIValues drift = new DefaultROIValues();
            drift.DriftLeft = 900;
            drift.DriftRight = 100;
            drift.Normalize();
            rois.SetDefaultROIValues( drift );
            Assert.Equal( new Int64[] { 10, 20, 30, 40, 100, 900 }, Fields( rois.GetDefaultROIValues() ) );
        }


        [Fact]
        public void CopyToOverwritesWhatTargetHasAndCloneToMatchesCount()
        {
            AnalysisROIs source = new PropAnalyzer().AllROIs;
            source.SetDefaultROIValues( new DefaultROIValues( 1, 2, 3, 4, 5, 6 ) );
            source.AddAdditionalAnalysisROI( 10, 20 );
            source.AddAdditionalAnalysisROI( 30, 40 );

            AnalysisROIs smaller = new PropAnalyzer().AllROIs;
            // This target has one additional region and keeps that count: CopyTo fills its region
            // 1 from the source and does not add the source's region 2.
            smaller.AddAdditionalAnalysisROI( 0, 0 );
            source.CopyTo( smaller );
            Assert.Equal( 1, smaller.GetNumberOfAdditionalAnalysisROIs() );
            Assert.Equal( 10, smaller.GetAdditionalAnalysisROI( 1 ).Left );

            AnalysisROIs larger = new PropAnalyzer().AllROIs;
            larger.AddAdditionalAnalysisROI( 0, 0 );
            larger.AddAdditionalAnalysisROI( 0, 0 );
            // This larger target keeps its third region untouched, while its regions 1 and 2 and
            // its defaults take the source values.
            larger.AddAdditionalAnalysisROI( 70, 80 );
            source.CopyTo( larger );
            Assert.Equal( new Int64[] { 1, 2, 3, 4, 5, 6 }, Fields( larger.GetDefaultROIValues() ) );
            Assert.Equal( 40, larger.GetAdditionalAnalysisROI( 2 ).Right );
            Assert.Equal( 70, larger.GetAdditionalAnalysisROI( 3 ).Left );

            // CloneTo trims the target to the source's two regions and three infos.
            source.CloneTo( larger );
            Assert.Equal( 2, larger.GetNumberOfAdditionalAnalysisROIs() );
            Assert.Equal( 3, larger.AllROIRecInfos.GetROICount() );
            Assert.Equal( 30, larger.GetAdditionalAnalysisROI( 2 ).Left );
        }


        [Fact]
        public void PositionsBecomeSampleIndices()
        {
            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            rois.SetAnalysisROI( 1000000, 600000000 );
            // The cursors are stored as given, with right below left, and are not reordered.
            rois.SetDriftCursors( 2500000, 0 );

            // 1000000 at a rate of 20000 gives 20000, and further down 2500000 at 10000 gives
            // 25000.
            Assert.Equal( 20000, rois.GetAnalysisROI().GetLeftIndex( 20000 ) );
            // 600,000,000 times 20000 does not fit an int.
            Assert.Equal( 12000000, rois.GetAnalysisROI().GetRightIndex( 20000 ) );
            Assert.Equal( 25000, rois.DriftCursorLeft.GetIndex( 10000 ) );
        }


        [Fact]
        public void RecordingInfoValidity()
        {
            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            rois.AddAdditionalAnalysisROI( 0, 10 );
            ROIRecordingInfo info = rois.GetAdditionalROIRecordingInfo( 1 );

            // A fresh info has no valve and stays invalid until one is set; the info at index 0 is
            // still unset.
            Assert.False( rois.IsValidValve( 1 ) );
            info.Valve = 3;
            Assert.True( rois.IsValidValve( 1 ) );
            Assert.False( rois.IsValidValve( 0 ) );

            // A Gilson tube counts only when both slot and tube are set, and a slot of -1 makes it
            // invalid again.
            info.GilsonSlot = 2;
            Assert.False( rois.IsValidGilsonTube( 1 ) );
            info.GilsonTube = 4;
            Assert.True( rois.IsValidGilsonTube( 1 ) );
            info.GilsonSlot = -1;
            Assert.False( rois.IsValidGilsonTube( 1 ) );

            ROIRecordingInfo given = new ROIRecordingInfo();
            // An info added straight to the list lands at index 2 and is returned as the same
            // object.
            rois.AllROIRecInfos.Add( given );
            Assert.Same( given, rois.GetAdditionalROIRecordingInfo( 2 ) );
        }
    }
}
