/*
 * Carries the six fixed positions between AnalysisROIs and its callers: baseline and analysis ROI
 * edges plus the drift cursors. A field holding INVALID_ROI_VALUE means "no value".
 */
using System;
using RoboTools;

namespace PropRobo2Analyzer
{
    public class DefaultROIValues
    {
        public Int64 BaselineLeft;
        public Int64 BaselineRight;
        public Int64 AnalysisLeft;
        public Int64 AnalysisRight;
        public Int64 DriftLeft;
        public Int64 DriftRight;


        public DefaultROIValues( Int64 bl, Int64 br, Int64 al, Int64 ar, Int64 dl, Int64 dr )
        {
            BaselineLeft  = bl;
            BaselineRight = br;
            AnalysisLeft  = al;
            AnalysisRight = ar;
            DriftLeft     = dl;
            DriftRight    = dr;
        }



        /// <summary>
        /// With every field at INVALID_ROI_VALUE, SetDefaultROIValues applies nothing from this
        /// object.
        /// </summary>
        public DefaultROIValues()
        {
            BaselineLeft    = AnalysisROIs.INVALID_ROI_VALUE;
            BaselineRight   = AnalysisROIs.INVALID_ROI_VALUE;
            AnalysisLeft    = AnalysisROIs.INVALID_ROI_VALUE;
            AnalysisRight   = AnalysisROIs.INVALID_ROI_VALUE;
            DriftLeft       = AnalysisROIs.INVALID_ROI_VALUE;
            DriftRight      = AnalysisROIs.INVALID_ROI_VALUE;
        }



        /// <summary>
        /// Each pair whose left exceeds its right is passed to GeneralTools.Swap, so 500 and 200
        /// become 200 and 500. A pair with only its right field at INVALID_ROI_VALUE also meets
        /// this test, since long.MinValue is smallest.
        /// </summary>
        public void Normalize()
        {
            if( BaselineLeft > BaselineRight )
            {
                GeneralTools.Swap( ref BaselineLeft, ref BaselineRight );
            }

            if( AnalysisLeft > AnalysisRight )
            {
                GeneralTools.Swap( ref AnalysisLeft, ref AnalysisRight );
            }

            if( DriftLeft > DriftRight )
            {
                GeneralTools.Swap( ref DriftLeft, ref DriftRight );
            }
        }
    }
}
