/*
 * Builds one Matroska Cluster element as an in-memory tree that the owning segment fills one
 * buffer at a time. The constructor creates the Cluster master with its Timecode child. Outside
 * live mode it also attaches the cluster to the segment, so the cluster is written along with the
 * segment; in live mode the segment writes it separately. Write appends either a SimpleBlock
 * directly under the cluster or a Block inside a BlockGroup. In the BlockGroup case it records
 * each track's last block timecode in a dictionary shared by every cluster of the segment, so
 * references reach back across cluster boundaries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using GarriTor.Container.Elements;

namespace GarriTor.Container
{
    /// <summary>
    /// Collects the blocks of one cluster. Every cluster starts with its Timecode child.
    /// </summary>
    internal class MatroskaCluster
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly List<ElementBase> blockGroups;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly long clusterTimeCode;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly MatroskaWriterConfiguration configuration;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly ElementBase parentSegment;

        /// <summary>
        /// Maps track number to the absolute timecode of that track's last Block. The segment
        /// passes this same dictionary to each cluster it creates, and only the BlockGroup path
        /// reads or updates it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Dictionary<long, long> lastBlockTimecodes;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly long segmentTimeCode;

        /// <summary>
        /// The BlockGroup receiving new blocks. It is null before the first block and after a group
        /// fills, which makes GetBlockGroup open another.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ElementBase currentBlockGroup;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ElementMasterElement ThisClusterElement;

        public MatroskaCluster(MatroskaWriterConfiguration configuration, ElementBase parentSegment,
            long segmentTimeCode, long clusterTimeCode, Dictionary<long, long> lastBlockTimecodes)
        {
            blockGroups = new List<ElementBase>();
            this.lastBlockTimecodes = lastBlockTimecodes;
            this.configuration = configuration;
            this.parentSegment = parentSegment;
            this.segmentTimeCode = segmentTimeCode;
            this.clusterTimeCode = clusterTimeCode;
            ThisClusterElement = ElementIdMap.Find(ElementType.Cluster).Instantiate() as ElementMasterElement;

            // In live mode the cluster stays outside the segment tree, because the segment writes
            // and flushes each cluster itself when it closes it.
            if (configuration.LiveStream == false)
            {
                this.parentSegment.Children.Add(ThisClusterElement);
            }

            ElementUInt eleTimecode = ElementIdMap.Find(ElementType.Timecode).Instantiate() as ElementUInt;
            // The absolute cluster timecode, already scaled by the segment from the starting
            // buffer's start time.
            eleTimecode.Value = clusterTimeCode;
            ThisClusterElement.Children.Add(eleTimecode);
        }

        /// <summary>
        /// Counts the children other than the Timecode element, so a cluster holds the configured
        /// number of blocks.
        /// </summary>
        public bool IsFull => !configuration.UseBlockGroups
            ? ThisClusterElement.Children.Count - 1 >= configuration.SimpleBlocksPerCluster
            : ThisClusterElement.Children.Count - 1 >= configuration.BlockGroupsPerCluster;

        /// <summary>
        /// Returns the open block group, or starts a new one in the cluster once it holds
        /// BlocksPerBlockGroup children.
        /// </summary>
        ElementBase GetBlockGroup()
        {
            while (true)
            {
                if (currentBlockGroup == null)
                {
                    ElementBase e = ElementIdMap.Find(ElementType.BlockGroup).Instantiate();
                    currentBlockGroup = e;
                    blockGroups.Add(e);
                    ThisClusterElement.Children.Add(e);
                    return e;
                }

                // The count includes ReferenceBlock children. With BlocksPerBlockGroup of 2, a
                // group that got one non-key block (Block plus ReferenceBlock) is already full,
                // while a key block followed by a non-key block leaves three children.
                if (currentBlockGroup.Children.Count < configuration.BlocksPerBlockGroup)
                {
                    break;
                }

                // Dropping the full group makes the next loop pass create a fresh one, which the
                // method returns directly.
                currentBlockGroup = null;
            }

            return currentBlockGroup;
        }

        public ElementBlock Write(TrackInfo track, MediaBuffer<byte> buffer)
        {
            if (configuration.UseBlockGroups)
            {
                ElementBase blockGroup = GetBlockGroup();
                ElementBlock eleBlock = ElementIdMap.Find(ElementType.Block).Instantiate() as ElementBlock;
                blockGroup.Children.Add(eleBlock);
                // AddSample fills the block from the buffer; the sum below treats the block's
                // Timecode as relative to the cluster.
                eleBlock.AddSample(configuration, track.TrackNumber, buffer, configuration.DefaultTimecodeScale,
                    segmentTimeCode, clusterTimeCode);
                // A non-key frame refers to the previous block of its track (or to time 0 before
                // it), by that block's timecode relative to this one's.
                long timecode = clusterTimeCode + eleBlock.Timecode;
                lastBlockTimecodes.TryGetValue(track.TrackNumber, out long previous);
                if (!buffer.IsKeyFrame)
                {
                    ElementInt reference = ElementIdMap.Find(ElementType.ReferenceBlock).Instantiate() as ElementInt;
                    // Example: the previous block is at 1000 and this one at cluster 960 plus 80 =
                    // 1040, so the reference is -40.
                    reference.Value = previous - timecode;
                    blockGroup.Children.Add(reference);
                }

                // Updated for key and non-key blocks alike, so each reference points at the
                // immediately preceding block of the same track, even one in an earlier cluster.
                lastBlockTimecodes[track.TrackNumber] = timecode;
                return eleBlock;
            }

            ElementSimpleBlock eleSimpleBlock =
                ElementIdMap.Find(ElementType.SimpleBlock).Instantiate() as ElementSimpleBlock;
            // SimpleBlocks sit directly under the cluster, and this path neither writes references
            // nor touches lastBlockTimecodes.
            ThisClusterElement.Children.Add(eleSimpleBlock);
            eleSimpleBlock.AddSample(configuration, track.TrackNumber, buffer, configuration.DefaultTimecodeScale,
                segmentTimeCode, clusterTimeCode);
            return eleSimpleBlock;
        }
    }
}
