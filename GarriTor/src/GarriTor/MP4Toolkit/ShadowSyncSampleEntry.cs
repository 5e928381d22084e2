using System;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// The Sync Sample Box identifies the key frames in a media. This provides a compact marking of  the random access points within the stream.  The table is arranged in strictly increasing order of the sample number.
    /// </summary>
    public class ShadowSyncSampleEntry
    {
        
        /// <summary>
        /// integer that gives the sample number of the sample for which there is a sync sample or shadow sync entry. These are positive, monotonically increasing. 
        /// </summary>
        public UInt32 ShadowedSampleNumber;
        /// <summary>
        /// integer that gives the index of a sample that can be used instead of the shadowed sample, as its equivalent.
        /// </summary>
        public UInt32 SyncSampleNumber;
    }
}
