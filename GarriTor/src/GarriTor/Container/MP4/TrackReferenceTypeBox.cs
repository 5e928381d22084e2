using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Make the trck value has reference to other tracks
    /// </summary>
    public class TrackReferenceTypeBox : Box
    {
        /// <summary>
        /// Make the trck value has reference to other tracks
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackReferenceTypeBox(Box box) : base(box)
        {
            TrackIDs = new List<uint>();
            // The ID count is the payload size divided by 4. Any 1 to 3 bytes left after the last
            // whole ID are not read.
            TrackIDs = streamReader.ReadUnsignedInt32Buffer((int)(SizeExcludingHeader/ 4)).ToList();

        }

        /// <summary>
        /// Gets the ids of the tracks
        /// </summary>
        public List<uint> TrackIDs;

        /// <summary>
        /// Gets the size of the box, i.e. 4 times the number of track ids
        /// </summary>
        public override long ContentSize { [MethodImpl(MethodImplOptions.NoInlining)] get => TrackIDs.Count * 4; }
        /// <summary>
        /// Writes the track ids to the stream
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            // No count field is written. A reader takes the number of IDs from the box size,
            // matching ContentSize = 4 × count.
            base.WriteBox();
            foreach (uint trackId in TrackIDs)
                streamWriter.WriteUnsignedInt32(trackId);
        }
    }
}
