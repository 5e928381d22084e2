/*
 * Reads and writes an RTP hint sample entry, which after the base sample entry fields holds two
 * 16-bit version numbers and a 32-bit maximum packet size.
 */
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class RtpHintSampleEntry : SampleEntry
    {
        public ushort HintTrackVersion = 1;
        public ushort HighestCompatibleVersion = 1;
        public uint MaxPacketSize;

        /// <summary>
        /// The base constructor consumes the shared sample entry fields, so the three values here
        /// follow in this order, 8 bytes in all, replacing the initializer defaults.
        /// </summary>
        public RtpHintSampleEntry(Box box)
            : base(box)
        {
            ReadDebugData();
            HintTrackVersion = reader.ReadUShort();
            HighestCompatibleVersion = reader.ReadUShort();
            MaxPacketSize = reader.ReadUint();
            VerifyDebugData();
        }

        /// <summary>
        /// The payload is written in the same order the constructor reads it, so the two must
        /// change together. It is then passed to the base WriteBox.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter inner = new MP4StreamWriter();
            inner.WriteUShort(HintTrackVersion);
            inner.WriteUShort(HighestCompatibleVersion);
            inner.WriteUint(MaxPacketSize);
            inner.ReadFrom(hostWriter);
            return base.WriteBox(inner);
        }

        /// <summary>
        /// Auto layout lets the runtime reorder these fields in memory.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct TrackCursor
        {
            internal ulong Offset;
            internal TrackBox Track;
            internal List<MediaBuffer<byte>> Buffers;
        }
    }
}
