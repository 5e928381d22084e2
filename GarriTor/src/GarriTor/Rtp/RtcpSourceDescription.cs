using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    /// <summary>
    /// RTCP source description, PT=202 (RFC 3550, 6.5): one chunk of SDES items per source,
    /// each chunk ending with a zero byte and padded to 32 bits.
    /// </summary>
    public class RtcpSourceDescription : RtcpPacket
    {
        public readonly List<RtcpSourceDescriptionChunk> Chunks = new List<RtcpSourceDescriptionChunk>();

        public RtcpSourceDescription()
        {
            PacketType = RtcpType.SourceDescription;
        }

        /// <summary>
        /// Adds a chunk (its CNAME is the machine name) and returns it.
        /// </summary>
        public RtcpSourceDescriptionChunk AddChunk()
        {
            var chunk = new RtcpSourceDescriptionChunk();
            Chunks.Add(chunk);
            return chunk;
        }

        public override int Size
        {
            get
            {
                int size = 4;
                foreach (var chunk in Chunks)
                    size += ChunkBytes(chunk).Length;
                return size;
            }
        }

        // The chunk's own writer ends it with one zero byte; the rest of the padding is zeros too.
        private static byte[] ChunkBytes(RtcpSourceDescriptionChunk chunk)
        {
            var scratch = new byte[4 + 9 * 257 + 1];
            uint length = 0;
            chunk.ToByteArray(scratch, ref length);
            var bytes = new byte[(length + 3) & ~3u];
            Array.Copy(scratch, bytes, length);
            return bytes;
        }

        public override void ToByteArray(byte[] buffer, ref uint offset)
        {
            WriteHeader(buffer, ref offset, Chunks.Count);
            foreach (var chunk in Chunks)
            {
                var bytes = ChunkBytes(chunk);
                Array.Copy(bytes, 0, buffer, offset, bytes.Length);
                offset += (uint)bytes.Length;
            }
        }

        public override void ParseData(byte[] buffer, ref uint offset)
        {
            int count = ReadHeader(buffer, ref offset, out uint end);
            Chunks.Clear();
            for (int i = 0; i < count && offset + 4 <= end; i++)
            {
                var chunk = new RtcpSourceDescriptionChunk { Cname = null };
                chunk.ParseData(buffer, ref offset);
                Chunks.Add(chunk);
            }
            offset = end;
        }

        public override string ToString()
        {
            return base.ToString() + string.Concat(Chunks);
        }
    }
}
