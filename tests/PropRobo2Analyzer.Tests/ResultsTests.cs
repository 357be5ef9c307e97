/*
 * Checks the result containers. AnalyzerResult keeps one result for the standard analysis region
 * plus one per added region. PropRecordingResults groups recordings by well and counts them, and
 * both DebugDump methods write through Trace. The helper gives each field of an ROIResult a
 * distinct offset from one base value, so a getter reading the wrong field would show up.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace PropRobo2Analyzer.Tests
{
    public class ResultsTests
    {
        private static ROIResult MakeResult( int v )
        {
            ROIResult r = new ROIResult();
            r.Minimum = v;
            r.PosMinimum = v + 1;
            r.PosMinimumIndex = v + 2;
            r.Maximum = v + 3;
            r.PosMaximum = v + 4;
            r.PosMaximumIndex = v + 5;
            r.Average = v + 6;
            r.Area = v + 7;
            return( r );
        }


        [Fact]
        public void AnalyzerResultKeepsOneResultPerRegion()
        {
            AnalyzerResult res = new AnalyzerResult();
            res.SetAnalysisResult( MakeResult( 0 ) );
            // A second SetAnalysisResult replaces the first rather than adding to it, so the count
            // stays at 2 and the 10-based values remain.
            res.SetAnalysisResult( MakeResult( 10 ) );
            res.AddRoiResult( MakeResult( 100 ) );

            Assert.Equal( 2, res.GetNumResults() );
            for( int i = 0; i < 2; i++ )
            {
                // The slot at STD_ANALYSIS_ROI holds the analysis result, and the other slot holds
                // the region result.
                int v = ( i == AnalyzerResult.STD_ANALYSIS_ROI ) ? 10 : 100;
                Assert.Equal( v, res.GetMinimum( i ) );
                Assert.Equal( v + 1, res.GetPosMinimum( i ) );
                Assert.Equal( v + 2, res.GetPosMinimumIndex( i ) );
                Assert.Equal( v + 3, res.GetMaximum( i ) );
                Assert.Equal( v + 4, res.GetPosMaximum( i ) );
                Assert.Equal( v + 5, res.GetPosMaximumIndex( i ) );
                Assert.Equal( v + 6, res.GetAverage( i ) );
                Assert.Equal( v + 7, res.GetArea( i ) );
            }
        }


        [Fact]
        public void RecordingResultsPerWell()
        {
            PropRecordingResults results = new PropRecordingResults();
            // Wells are added out of order, and each call returns true the first time a well
            // number is used.
            Assert.True( results.AddNewWell( 3 ) );
            Assert.True( results.AddNewWell( 1 ) );
            AnalyzerResult first = new AnalyzerResult();
            results.AddResult( 3, first );
            results.AddResult( 3, new AnalyzerResult() );
            results.AddResult( 1, new AnalyzerResult() );

            // A repeated well number is refused; well 3 holds two recordings, and the total over
            // all wells is three.
            Assert.False( results.AddNewWell( 3 ) );
            Assert.Equal( 2, results.GetRecordingCountForWell( 3 ) );
            Assert.Equal( 3, results.GetResultCount() );
            // Within a well, recordings are indexed from 0 in the order they were added.
            Assert.Same( first, results.GetRecordingResult( 3, 0 ) );

            results.Clear();
            Assert.Equal( 0, results.GetResultCount() );
        }


        [Fact]
        public void DebugDumpsWriteEachRegionAndResult()
        {
            StringWriter output = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener( output );
            // Trace listeners are shared across the whole process, so this one is removed in
            // finally to keep other tests from writing into this writer.
            Trace.Listeners.Add( listener );
            try
            {
                AnalysisROIs rois = new PropAnalyzer().AllROIs;
                rois.SetAnalysisROI( 1000, 2000 );
                rois.AddAdditionalAnalysisROI( 3000, 4000 );
                rois.DebugDump();

                PropRecordingResults results = new PropRecordingResults();
                results.AddNewWell( 1 );
                AnalyzerResult res = new AnalyzerResult();
                res.AddRoiResult( MakeResult( 10 ) );
                results.AddResult( 1, res );
                results.DebugDump();
            }
            finally
            {
                Trace.Listeners.Remove( listener );
            }

            string text = output.ToString();
            // Region positions 1000 and 2000 appear as 1 and 2, so the dump writes them divided by
            // 1000.
            Assert.Contains( "l: 1, r; 2", text );
            Assert.Contains( "l: 3, r; 4", text );
            // The analysis slot is never set here and is expected to print zeros. The added region
            // prints the minimum, maximum, average and area that MakeResult(10) gave it.
            Assert.Contains( "min: 0, max: 0, avg: 0, area: 0", text );
            Assert.Contains( "min: 10, max: 13, avg: 16, area: 17", text );
        }
    }
}
