/*
 * Reads and writes a table of sample-number pairs. The constructor reads a 32-bit count, then that
 * many pairs of 32-bit values (shadowed sample, then sync sample) into ShadowSyncSampleEntries,
 * between ReadDebugData and VerifyDebugData. WriteBox writes the list length followed by each pair
 * in list order, so entries are written back in the order they were read.
 */
using System.Collections.Generic;
using System.Linq;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// this box provides a list of sync samples
    /// </summary>
    public class ShadowSyncSampleBox : FullBox
    {
        /// <summary>
        /// List of sync sample entries
        /// </summary>
        public List<ShadowSyncSampleEntry> ShadowSyncSampleEntries = new List<ShadowSyncSampleEntry>();
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="box">primary box</param>
        public ShadowSyncSampleBox(Box box):base(box)
        {
            ReadDebugData();
            uint entry_count = chu.ReadUint();
            // Each entry consumes 8 bytes, so a count of 3 reads 24 bytes after the count; a count
            // of 0 leaves the list empty.
            for (int cnt = 0; cnt < entry_count; cnt++)
            {
                object entry = new ShadowSyncSampleEntry();
                (entry as ShadowSyncSampleEntry).ShadowedSampleNumber = chu.ReadUint();
                (entry as ShadowSyncSampleEntry).SyncSampleNumber = chu.ReadUint();
                ShadowSyncSampleEntries.Add(entry as ShadowSyncSampleEntry);
            }
            VerifyDebugData();
        }
        /// <summary>
        /// packs box data
        /// </summary>
        /// <param name="hostWriter">host writer</param>
        /// <returns>packed data</returns>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            object writer = new MP4StreamWriter();
            (writer as MP4StreamWriter).WriteUint((uint)ShadowSyncSampleEntries.LongCount());
            // The count written before this loop is the list length cast to uint, matching the
            // 32-bit count the constructor reads.
            foreach (object entry in ShadowSyncSampleEntries)
            {
                (writer as MP4StreamWriter).WriteUint((entry as ShadowSyncSampleEntry).ShadowedSampleNumber);
                (writer as MP4StreamWriter).WriteUint((entry as ShadowSyncSampleEntry).SyncSampleNumber);
            }
            (writer as MP4StreamWriter).ReadFrom(hostWriter);
            return base.WriteBox(writer as MP4StreamWriter);
        }
    }
}
