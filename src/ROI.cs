/*
 * An interval from Left to Right, tagged with a type and index, that converts its edges into
 * sample indices for a given sample rate.
 */
using System;

namespace PropRobo2Analyzer
{
    public class ROI
    {
        #region Construct INV

        /// <summary>
        /// -1 marks index and edges as unset, and the ROI starts hidden. Nothing in this class
        /// keeps Left &lt;= Right.
        /// </summary>
        public ROI()
        {
            Left = -1;
            Right = -1;
            ROIType = EnROIType.Unknown;
            Visible = false;
            Index = -1;
        }


        /// <summary>
        /// The Constructor takes the values as the new values
        /// of the object
        /// </summary>
        public ROI( int index, Int64 left, Int64 right, EnROIType t )
        {
            Index = index;
            Left = left;
            Right = right;
            ROIType = t;
            Visible = true;
        }
        #endregion


        public Int64 Left
        {
            get;
            set;
        }


        public Int64 Right
        {
            get;
            set;
        }


        public bool Visible
        {
            get;
            set;
        }


        public EnROIType ROIType
        {
            get;
            set;
        }


        public int Index
        {
            get;
            set;
        }





        public int GetLeftIndex( int sampleRate )
        {
            // Uses the same formula as LineCursor.GetIndex: Left 1000000 at rate 10000 gives
            // 10000.
            return( ( int )( ( Left * sampleRate ) / 1000000L ) );
        }


        public int GetRightIndex( int sampleRate )
        {
            return( ( int )( ( Right * sampleRate ) / 1000000L ) );
        }
    }
}
