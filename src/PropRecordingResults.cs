/*
 * Stores analysis results per well. A SortedDictionary keyed by well index makes enumeration run
 * in ascending well order, and each well's results keep insertion order. A well must be registered
 * with AddNewWell before AddResult, GetRecordingCountForWell or GetRecordingResult, since the
 * dictionary indexer throws KeyNotFoundException for unknown keys.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace PropRobo2Analyzer
{
    public class PropRecordingResults
    {
        public SortedDictionary<int, WellRecordingResults> WellResults
        {
            get;
            set;
        }


        public PropRecordingResults()
        {
            WellResults = new SortedDictionary<int, WellRecordingResults>();
        }


        /// <summary>
        /// Clear all recording results of all wells
        /// </summary>
        public void Clear()
        {
            WellResults.Clear();
        }


        /// <summary>
        /// A duplicate well index returns false and keeps the existing results.
        /// </summary>
        public bool AddNewWell( int wellIndex )
        {
            // requires that the well is not known yet
            if( !WellResults.ContainsKey( wellIndex ) )
            {
                WellResults.Add( wellIndex, new WellRecordingResults() );
                return ( true );
            }
            else
            {
                return ( false );
            }
        }


        public void AddResult( int wellIndex, AnalyzerResult res )
        {
            AssertWellIsSet( wellIndex );
            // Throws KeyNotFoundException if AddNewWell was not called for this well.
            WellResults[wellIndex].Add( res );
        }


        /// <summary>
        /// Sums results over all wells; returns 0 when there are no wells.
        /// </summary>
        public int GetResultCount()
        {
            int cnt = 0;
            foreach( KeyValuePair<int, WellRecordingResults> p in WellResults )
            {
                cnt += p.Value.RecordingResults.Count;
            }

            return ( cnt );
        }


        public int GetRecordingCountForWell( int wellIndex )
        {
            return ( WellResults[wellIndex].RecordingResults.Count );
        }


        public AnalyzerResult GetRecordingResult( int wellIndex, int recIndex )
        {
            // Throws for an unknown well or a recIndex outside that well's list.
            return ( WellResults[wellIndex].RecordingResults[recIndex] );
        }


        /// <summary>
        /// Checks whether the well with well index already has an
        /// entry in WellResults
        /// </summary>
        [Conditional( "DEBUG" )]
        public void AssertWellIsSet( int wellIndex )
        {
            WellResults.ContainsKey( wellIndex );
        }


        [Conditional( "DEBUG" )]
        public void DebugDump()
        {
            foreach( KeyValuePair<int, WellRecordingResults> p in WellResults )
            {
                foreach ( AnalyzerResult r in p.Value.RecordingResults )
                {
                    r.DebugDump();
                }
            }
        }
    }
}
