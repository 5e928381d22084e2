/*
 * Reads a Matroska segment one cluster at a time. The constructor first loads the elements the
 * SeekHead points to, then takes the timecode scale from Info, places the shared EbmlReader at the
 * segment and finds the first cluster. GetNextClusterElement then yields cluster children one at a
 * time and moves on to the next cluster when one runs out. SeekToCluster jumps to an offset
 * relative to the segment. Every method moves the same reader, so moving it elsewhere between
 * calls changes where reading resumes.
 */
using System.ComponentModel;
namespace GarriTor.Container
{
    using System;
    using Elements;

    internal class SegmentReader
    {
        #region Fields

        public long SegmentTimeCode;
        public bool EofIndication;

        private readonly EbmlReader reader;
        private readonly ElementMasterElement thisSegment;
        private ElementMasterElement currentCluster;
        #endregion

        #region Constructors

        public SegmentReader(ElementMasterElement segment, EbmlReader reader)
        {
            // Fallback value, kept when Info has no TimecodeScale child.
            SegmentTimeCode = 10000000;
            thisSegment = segment;
            this.reader = reader;

            // A seek entry whose element id does not match stops the remaining entries, but
            // construction goes on with whatever was already loaded.
            try
            {
                EvaluateSeekHeads();
            }
            catch (Exception)
            {
            }
            var segmentInfo = segment.FindFirstChild<ElementMasterElement>(ElementType.Info);
            if (segmentInfo != null)
            {
                var segmentTimeCode = segmentInfo.FindFirstChild<ElementUInt>(ElementType.TimecodeScale);
                if (segmentTimeCode != null)
                    SegmentTimeCode = segmentTimeCode.Value;
            }
            thisSegment.SeekToElement(reader);
            currentCluster = SeekToNextCluster();
        }

        #endregion

        #region Methods

        #region Internal methods

        /// <summary>
        /// Returns the next child of the current cluster, or of the next cluster once the current
        /// one is used up; returns null and sets EofIndication when the segment holds no more
        /// clusters.
        /// </summary>
        public ElementBase GetNextClusterElement()
        {
            var cluster = GetCluster();
            if (cluster == null)
            {
                EofIndication = true;
                return null;
            }
            return cluster.PopulateNextChild(reader);
        }

        private ElementMasterElement GetCluster()
        {
            if (currentCluster == null || !currentCluster.ProceedReading(reader))
            {
                return SeekToNextCluster();
            }
            return currentCluster;
        }

        /// <summary>
        /// Expects a current cluster to exist; returns 0 when that cluster has no Timecode child.
        /// </summary>
        public long GetClusterTimeCode()
        {
            var timeCode = currentCluster.FindFirstChild<ElementUInt>(ElementType.Timecode);
            if (timeCode != null)
                return timeCode.Value;
            return 0;
        }

        public bool SeekToCluster(long position)
        {
            // Offsets are relative to the segment's ElementOffset, the same way SeekPosition
            // values are used in EvaluateSeekHeads.
            reader.Position = thisSegment.ElementOffset + position;
            currentCluster = SeekToNextCluster();
            return currentCluster != null;
        }
        #endregion
        #region Private methods

        public void EvaluateSeekHeads()
        {
            var originalPos = reader.Position;
            var seekHeads = thisSegment.FindFirstChild<ElementMasterElement>(ElementType.SeekHead);
            if (seekHeads == null)
                return;
            foreach (var seekPoint in seekHeads.Children)
            {
                var seekId = seekPoint.FindFirstChild<ElementSeekId>(ElementType.SeekId);
                var seekPosition = seekPoint.FindFirstChild<ElementUInt>(ElementType.SeekPosition);
                if (seekId != null && seekPosition != null)
                {
                    var position = thisSegment.ElementOffset + seekPosition.Value;
                    reader.Position = position;
                    // Only elements the segment does not already hold are read, so an entry
                    // repeated in the SeekHead is loaded once.
                    if (thisSegment.FindFirstChild<ElementMasterElement>(seekId.MappedId.ElementId) == null)
                    {
                        var id = reader.ReadId();
                        if (!seekId.MappedId.IsMatch(id))
                        {
                            // Restores the reader's position before throwing, so the caller
                            // continues from where it was.
                            reader.Position = originalPos;
                            throw new Exception("Id's don't match!");
                        }
                        var seekedElement = new ElementMasterElement(seekId.MappedId);
                        seekedElement.Populate(reader);
                        thisSegment.Children.Add(seekedElement);
                    }
                }
            }
            reader.Position = originalPos;
        }

        /// <summary>
        /// Scans forward through the segment's remaining data. For a cluster it reads only the id
        /// and size and leaves the children to PopulateNextChild. Any other element, including ids
        /// that ElementIdMap does not know, is skipped by its size. It sets currentCluster on
        /// success but does not clear it when it returns null.
        /// </summary>
        public ElementMasterElement SeekToNextCluster()
        {
            while (thisSegment.ProceedReading(reader))
            {
                var id = reader.ReadId();
                var mappedId = ElementIdMap.Find(id);
                if (mappedId?.ElementId == ElementType.Cluster)
                {
                    var result = new ElementMasterElement(mappedId);
                    result.ReadElementSize(reader);
                    currentCluster = result;
                    return result;
                }
                var size = reader.ReadVInt();
                reader.Position += size;
            }
            return null;
        }
        #endregion
        #endregion
    }
}
