/*
 * Role tags for LineCursor and ROI; Unknown is what their parameterless constructors set.
 */
namespace PropRobo2Analyzer
{
    public enum EnLineCursorType
    {
        Unknown,
        DriftCorrection
    }


    public enum EnROIType
    {
        Unknown,
        Baseline,
        DataAnalysis
    }
}
