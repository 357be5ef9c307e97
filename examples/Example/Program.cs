/*
 * Sets baseline, analysis, drift and two extra regions on one analyzer's region set, replaces only
 * the drift defaults, prints the regions as sample indices at 20 kHz, and copies the layout to a
 * second analyzer with CloneTo. It then builds results for two wells. Each well gets one recording
 * that holds one analysis result and one region result, so the last line reports two wells, two
 * recordings and two results in well 1.
 */
using System;
using PropRobo2Analyzer;

namespace Example
{
    /// <summary>
    /// Lays out the regions of one analyzer, clones them to a second one and collects results of two
    /// wells. Positions are in microseconds.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // An index is the position times this rate over one million, so the baseline from 0 to
            // 500000 becomes samples 0 to 10000.
            const int sampleRate = 20000;
            AnalysisROIs rois = new PropAnalyzer().AllROIs;
            rois.SetBaselineROI( 0, 500000 );
            rois.SetAnalysisROI( 1000000, 2000000 );
            rois.SetDriftCursors( 100000, 2900000 );
            // Additional regions are numbered from 1 in the order they are added, so these become
            // regions 1 and 2 (samples 40000 to 50000 and 50000 to 56000).
            rois.AddAdditionalAnalysisROI( 2000000, 2500000 );
            rois.AddAdditionalAnalysisROI( 2500000, 2800000 );

            // Only the drift pair is set, right to left; the other fields stay as they are.
            DefaultROIValues values = new DefaultROIValues();
            values.DriftLeft = 2950000;
            values.DriftRight = 50000;
            // Normalize swaps the reversed pair, so the drift defaults become 50000 and 2950000 in
            // place of the 100000 and 2900000 set above.
            values.Normalize();
            rois.SetDefaultROIValues( values );

            ROI b = rois.GetBaselineROI();
            Console.WriteLine( "baseline: {0} - {1}", b.GetLeftIndex( sampleRate ), b.GetRightIndex( sampleRate ) );
            for( int i = 0; i <= rois.GetNumberOfAdditionalAnalysisROIs(); i++ )
            {
                ROI r = rois.GetAdditionalAnalysisROI( i );
                Console.WriteLine( "region {0}: {1} - {2}", i, r.GetLeftIndex( sampleRate ), r.GetRightIndex( sampleRate ) );
            }
            Console.WriteLine( "drift cursors: {0}, {1}",
                rois.DriftCursorLeft.GetIndex( sampleRate ), rois.DriftCursorRight.GetIndex( sampleRate ) );

            PropAnalyzer second = new PropAnalyzer();
            // CloneTo makes the target's count of additional regions match the source, while
            // CopyTo keeps the target's own count.
            rois.CloneTo( second.AllROIs );
            Console.WriteLine( "cloned regions: {0}", second.AllROIs.AllAnalysisRegions.GetROICount() );

            PropRecordingResults results = new PropRecordingResults();
            for( int well = 1; well <= 2; well++ )
            {
                AnalyzerResult res = new AnalyzerResult();
                res.SetAnalysisResult( new ROIResult() );
                res.AddRoiResult( new ROIResult() );
                // The well is registered before results go into it; AddNewWell returns false for a
                // well number that is already present.
                results.AddNewWell( well );
                results.AddResult( well, res );
            }
            Console.WriteLine( "wells: {0}, recordings: {1}, region results in well 1: {2}",
                results.WellResults.Count, results.GetResultCount(), results.GetRecordingResult( 1, 0 ).GetNumResults() );
        }
    }
}
