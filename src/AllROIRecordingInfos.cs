/*
 * Holds per-ROI recording settings: clamp voltage and current, valve, and Gilson tube and slot.
 * The list's first entry is created by the constructor and kept by Clear, and belongs to the
 * standard analysis ROI. AnalysisROIs adds and removes entries here together with the matching
 * analysis ROIs, so the same index addresses both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YAXLib;

namespace PropRobo2Analyzer
{
    public class ROIRecordingInfo
    {
        public ROIRecordingInfo()
        {
            ClampVoltage = 0;
            ClampCurrent = 0;
            // -1 marks a setting as not chosen; IsValidValve and IsValidGilsonTube test for
            // exactly this value.
            Valve = -1;
            GilsonTube = -1;
            GilsonSlot = -1;
        }

        public int ClampVoltage { get; set; }
        public int ClampCurrent { get; set; }
        public int Valve { get; set; }
        public int GilsonTube { get; set; }
        public int GilsonSlot { get; set; }
    }


    public class AllROIRecordingInfos
    {
        [YAXCollection( YAXCollectionSerializationTypes.Recursive,
        SerializeSizeInAttribute = true )]
        public List<ROIRecordingInfo> AllAdditionalROIRecInfos
        {
            get;
            set;
        }


        public AllROIRecordingInfos()
        {
            AllAdditionalROIRecInfos = new List<ROIRecordingInfo>();
            AllAdditionalROIRecInfos.Add( new ROIRecordingInfo() );
        }


        /// <summary>
        /// Keeps the entry at STD_ANALYSIS_ROI and re-adds it at index 0; throws if the list is
        /// already empty.
        /// </summary>
        public void Clear()
        {
            ROIRecordingInfo r = AllAdditionalROIRecInfos[AnalyzerResult.STD_ANALYSIS_ROI];
            AllAdditionalROIRecInfos.Clear();
            AllAdditionalROIRecInfos.Add( r );
        }


        public ROIRecordingInfo GetDefaultROIRecordingInfo()
        {
            return( AllAdditionalROIRecInfos[AnalyzerResult.STD_ANALYSIS_ROI] );
        }


        public ROIRecordingInfo GetAdditionalROIRecordingInfo( int index )
        {
            return( AllAdditionalROIRecInfos[index] );
        }


        public bool IsValidValve( int roiIndex )
        {
            if( AllAdditionalROIRecInfos[roiIndex].Valve == -1 )
            {
                return( false );
            }
            else
            {
                return( true );
            }
        }


        public bool IsValidGilsonTube( int roiIndex )
        {
            // A tube position is usable only when both slot and tube are set; -1 in either makes
            // it invalid.
            if( ( AllAdditionalROIRecInfos[roiIndex].GilsonSlot == -1 ) ||
                ( AllAdditionalROIRecInfos[roiIndex].GilsonTube == -1 ) )
            {
                return( false );
            }
            else
            {
                return( true );
            }
        }


        /// <summary>
        /// No upper limit is checked here; AnalysisROIs.AddAdditionalAnalysisROI applies the cap.
        /// </summary>
        public void Add( ROIRecordingInfo roiRecInfo )
        {
            AllAdditionalROIRecInfos.Add( roiRecInfo );
        }


        /// <summary>
        /// Throws on an empty list; the caller is expected to keep the standard entry.
        /// </summary>
        public void RemoveLast()
        {
            AllAdditionalROIRecInfos.RemoveAt( AllAdditionalROIRecInfos.Count - 1 );
        }


        public int GetROICount()
        {
            return( AllAdditionalROIRecInfos.Count );
        }
    }
}
