/*
 * A drift-correction line cursor at one position that converts that position into a sample index
 * for a given sample rate.
 */
using System;


namespace PropRobo2Analyzer
{
    public class LineCursor
    {
        #region Construct INV

        /// <summary>
        /// -1 marks index and position as unset; this cursor starts hidden and averages over no
        /// samples.
        /// </summary>
        public LineCursor()
        {
            Index = -1;
            Position = -1;
            SamplesForAverage = 0;
            CursorType = EnLineCursorType.Unknown;
            Visible = false;
        }

        /// <summary>
        /// The Constructor takes the values as the new values
        /// of the object
        /// </summary>
        public LineCursor( int index, Int64 pos, EnLineCursorType t )
        {
            Index = index;
            Position = pos;
            SamplesForAverage = 5;
            CursorType = t;
            Visible = true;
        }
        #endregion



        public Int64 Position { get; set; }
        public int Index { get; set; }
        public bool Visible { get; set; }
        public int SamplesForAverage { get; set; }
        public EnLineCursorType CursorType { get; set; }


        /// <summary>
        /// The product is computed in long before dividing, then truncated to int: position 250000
        /// at rate 20000 gives 5000.
        /// </summary>
        public int GetIndex( int sampleRate )
        {
            return( ( int )( ( Position * sampleRate ) / 1000000L ) );
        }



    }
}
