/*
 * Owns one AnalysisROIs, created with default ROIs at construction.
 */
using RoboTools;

namespace PropRobo2Analyzer
{
    public class PropAnalyzer
    {
        public AnalysisROIs AllROIs
        {
            get;
            set;
        }


        public PropAnalyzer()
        {
            AllROIs = new AnalysisROIs();
        }
    }
}
