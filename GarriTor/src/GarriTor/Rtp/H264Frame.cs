/*
 * Turns received H.264 RTP payloads back into a byte stream of NAL units separated by start codes.
 * AddPacket rewrites each STAP-A packet (NAL type 24) into its NAL units joined by the 0,0,1 start
 * code before handing it to the base frame, and passes every other packet through unchanged.
 * GetAssembledFrame then drains the stored packets in order. It writes a start code before each
 * unit and joins FU-A fragments (type 28) into one NAL, rebuilding that NAL's header from the
 * first fragment. Both stages use CustomHeader as the start code, and assembly consumes the
 * packets, so it comes after the frame's AddPacket calls.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

#endregion

namespace GarriTor.Rtp
{
    public class H264Frame : RtpFrame
    {
        /// <summary>
        /// When true, the first packet added to an empty frame that already has the marker bit gets
        /// its timestamp lowered by one; the constructor sets it to false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool hasDuplicateMarkers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public H264Frame()
        {
            // Annex-B start code written between NAL units; GetAssembledFrame reserves three bytes
            // per packet for it.
            CustomHeader = new byte[] {0, 0, 1};
            hasDuplicateMarkers = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPacket(RtpPacket p)
        {
            // The low five bits of the first payload byte give the NAL type, e.g. 0x78 & 0x1F =
            // 24.
            var packetType = (byte) (p.DataPointer.Array[p.DataPointer.Offset] & 0x1F);

            var parsed = false;
            if ((PacketCount == 0) && p.Marker && hasDuplicateMarkers)
            {
                p.Timestamp -= 1;
            }

            // STAP-A layout: one header byte, then repeated pairs of a 16-bit big-endian size and
            // that many NAL bytes.
            if (packetType == 24)
            {
                var offset = 1 + p.DataPointer.Offset;
                var data = p.DataPointer.Array;
                // Counting starts after the STAP-A header byte, hence DataSize - 1.
                var nalCount = GetNalCount(p.DataPointer.Array, offset, p.DataSize - 1);
                // Each NAL drops its two size bytes and may gain a start code; for DataSize 21
                // with two NALs this is 21 - 4 + 6 = 23 bytes, a little more than needed because
                // the first NAL gets no start code.
                var newData = new byte[p.DataSize - 2 * nalCount + CustomHeader.Length * nalCount];
                uint nalUnits = 0;
                uint parsedIndex = 0;
                var end = p.DataSize + p.DataPointer.Offset;
                // At least four bytes must remain: the two-byte size field plus NAL data.
                while (offset + 3 < end)
                {
                    var nalSize = (ushort) (data[offset++] << 8);
                    nalSize |= data[offset++];
                    // A size that runs past the packet end stops parsing; NALs already copied are
                    // kept.
                    if (nalSize > end - offset)
                    {
                        break;
                    }

                    _ = data[offset];

                    // No start code goes before the first NAL, because GetAssembledFrame writes
                    // one before each stored packet.
                    var headerLength = (nalUnits != 0) && (CustomHeader != null) ? CustomHeader.Length : 0;
                    // Keeps the copy inside newData; the sum is computed as long so it cannot
                    // wrap.
                    if ((long) parsedIndex + headerLength + nalSize > newData.Length)
                    {
                        break;
                    }

                    if ((nalUnits != 0) && (CustomHeader != null))
                    {
                        var header = CustomHeader;
                        Array.Copy(header, 0, newData, (int) parsedIndex, header.Length);
                        parsedIndex += (uint) header.Length;
                    }

                    Array.Copy(data, offset, newData, (int) parsedIndex, nalSize);
                    offset += nalSize;
                    parsedIndex += nalSize;
                    nalUnits++;
                }

                // A STAP-A with no usable NAL is dropped and never reaches the base frame.
                if (parsedIndex == 0)
                {
                    newData = null;
                    return;
                }

                // The packet now holds plain NAL data, so at assembly its first byte is the first
                // NAL's header rather than type 24.
                p.DataPointer = new OffsetBuffer<byte>(newData, 0, (int)parsedIndex);
                base.AddPacket(p);
                parsed = true;
            }

            if (!parsed)
            {
                base.AddPacket(p);
            }
        }

        /// <summary>
        /// Walks size-prefixed entries starting secondOffset bytes into the buffer's window,
        /// counting one per two-byte size and jumping over the bytes it names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetNalCount(OffsetBuffer<byte> buffer, int secondOffset)
        {
            var offset = buffer.Offset + secondOffset;

            var nalCount = 0;
            while (offset + 2 < buffer.Offset + buffer.Count)
            {
                var nalSize = (ushort) (buffer.Array[offset++] << 8);
                nalSize |= buffer.Array[offset++];
                nalCount++;
                offset += nalSize;
            }
            return nalCount;
        }

        /// <summary>
        /// Counts entries by hopping over each size field and its data, so an entry whose size
        /// overruns is still counted; e.g. count 21 with sizes 8 and 9 moves i by 10 then 11,
        /// reaching offset + 21, and returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetNalCount(byte[] buffer, int offset, int count)
        {
            var i = offset;

            var nalCount = 0;
            while (i + 2 < offset + count)
            {
                var nalSize = (ushort) (buffer[i++] << 8);
                nalSize |= buffer[i++];
                nalCount++;
                i += nalSize;
            }
            return nalCount;
        }

        /// <summary>
        /// Sizes the output as all payload bytes plus a three-byte start code per packet, then
        /// calls the private overload until every packet is consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MediaBuffer<byte> GetAssembledFrame()
        {
            var offset = 0;
            var data = new byte[TotalPayloadSize + PacketCount * 3];
            while (PacketCount > 0)
            {
                offset = GetAssembledFrame(ref data, offset);
            }

            // An offset of zero means no unit completed, so null is returned instead of an empty
            // frame.
            if (offset != 0)
            {
                return FillPresentationTime(new MediaBuffer<byte>(data, 0, offset));
            }

            data = null;
            return null;
        }

        /// <summary>
        /// Writes one start code, then consumes packets until a unit ends: a non-FU-A packet ends
        /// it at once, an FU-A run ends at the fragment with the E bit. If packets run out first,
        /// the original offset is returned, so the partial unit's bytes lie past the returned end
        /// and are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetAssembledFrame(ref byte[] buffer, int offset)
        {
            var newOffset = offset;
            var frameEnd = false;
            if (CustomHeader != null)
            {
                var header = CustomHeader;
                if (buffer != null)
                {
                    Array.Copy(header, 0, buffer, newOffset, header.Length);
                }

                newOffset += header.Length;
            }

            var fragmentedUnitParsing = false;
            while ((PacketCount > 0) && !frameEnd)
            {
                var parsedByes = 0;

                var packet = GetNextPacket();
                var type = (byte) (packet.DataPointer[0] & 0x1f);
                if (type == 28)
                {
                    // The second byte is the FU header: bit 7 is S (start), bit 6 is E (end).
                    var startBit = ((packet.DataPointer[1] >> 7) & 0x1) == 1;
                    var endBit = ((packet.DataPointer[1] >> 6) & 0x1) == 1;

                    if (startBit)
                    {
                        fragmentedUnitParsing = true;
                        // Rebuilds the NAL header over the FU header from the indicator's top
                        // three bits and the FU type bits, then skips only the indicator; e.g.
                        // indicator 0x7C and FU header 0x85 give 0x60 + 0x05 = 0x65.
                        packet.DataPointer[1] = (byte) ((packet.DataPointer[0] & 0xE0) + (packet.DataPointer[1] & 0x1F));
                        parsedByes = 1;
                    }
                    else
                    {
                        // A fragment seen without a preceding start fragment is treated as the
                        // start of a new NAL, so its header is rebuilt too.
                        if (!fragmentedUnitParsing)
                        {
                            packet.DataPointer[1] = (byte) ((packet.DataPointer[0] & 0xE0) + (packet.DataPointer[1] & 0x1F));
                            parsedByes = 1;
                        }
                        else
                        {
                            // Continuation fragments drop both the indicator and the FU header,
                            // leaving only NAL body bytes.
                            parsedByes = 2;
                        }
                    }

                    if (endBit)
                    {
                        frameEnd = true;
                    }
                }
                else
                {
                    // Single NAL packets, including rewritten STAP-A data, form a complete unit by
                    // themselves.
                    frameEnd = true;
                }

                if (buffer != null)
                {
                    Array.Copy(
                        packet.DataPointer.Array, packet.DataPointer.Offset + parsedByes, buffer, newOffset,
                        packet.DataPointer.Count - parsedByes);
                }

                // Advances by DataSize minus the skipped header bytes, matching the copied length.
                newOffset += packet.DataSize - parsedByes;
                packet = null;
            }

            return !frameEnd ? offset : newOffset;
        }
    }
}
