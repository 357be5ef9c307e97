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
            res.SetAnalysisResult( MakeResult( 10 ) );
            res.AddRoiResult( MakeResult( 100 ) );

            Assert.Equal( 2, res.GetNumResults() );
            for( int i = 0; i < 2; i++ )
            {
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
            Assert.True( results.AddNewWell( 3 ) );
            Assert.True( results.AddNewWell( 1 ) );
            AnalyzerResult first = new AnalyzerResult();
            results.AddResult( 3, first );
            results.AddResult( 3, new AnalyzerResult() );
            results.AddResult( 1, new AnalyzerResult() );

            Assert.False( results.AddNewWell( 3 ) );
            Assert.Equal( 2, results.GetRecordingCountForWell( 3 ) );
            Assert.Equal( 3, results.GetResultCount() );
            Assert.Same( first, results.GetRecordingResult( 3, 0 ) );

            results.Clear();
            Assert.Equal( 0, results.GetResultCount() );
        }
    }
}
