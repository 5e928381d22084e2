/*
 * Turns received H.265 RTP payloads back into a byte stream of NAL units separated by start codes.
 * AddPacket splits aggregation packets into their NAL units joined by the 0,0,1 start code before
 * storing them in the base frame; other packets pass through unchanged. GetAssembledFrame drains
 * the stored packets in order, writing a start code before each unit. It joins fragmentation units
 * into one NAL, rebuilding a two-byte header from the first fragment. Packet types come from
 * H265Helper, and the FU header sits in the third payload byte, after the two-byte payload header.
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
    public class H265Frame : RtpFrame
    {
        /// <summary>
        /// When true, the first packet added to an empty frame with the marker bit set has its
        /// timestamp lowered by one; the constructor sets it to false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly bool HasDuplicateMarkers;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public H265Frame()
        {
            CustomHeader = new byte[] { 0, 0, 1 };
            HasDuplicateMarkers = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPacket(RtpPacket p)
        {
            // H265Helper maps the first payload-header byte to the packet type checked below.
            var packetType = H265Helper.GetPayloadHeaderType(p.DataPointer[0]);

            var parsed = false;
            if ((PacketCount == 0) && p.Marker && HasDuplicateMarkers)
            {
                p.Timestamp -= 1;
            }

            if (packetType == H265RtpNaluType.AggregationPacketsUnit)
            {
                // Aggregation packets begin with a two-byte payload header, then repeated 16-bit
                // big-endian sizes, each followed by that many NAL bytes; offset skips the header.
                var offset = 2 + p.DataPointer.Offset;
                var data = p.DataPointer.Array;
                var nalCount = GetNalCount(p.DataPointer.Array, offset, p.DataSize - 1);
                // The size allows for each NAL losing two size bytes and gaining a three-byte
                // start code.
                var newData = new byte[p.DataSize - 2 * nalCount + CustomHeader.Length * nalCount];
                uint nalUnits = 0;
                uint parsedIndex = 0;
                var end = p.DataPointer.Offset + p.DataSize;
                while (offset + 3 < end)
                {
                    var nalSize = (ushort) (data[offset++] << 8);
                    nalSize |= data[offset++];
                    // Stops when the size field reached the end or the named NAL would run past
                    // the packet; NALs copied so far are kept.
                    if (offset >= end || nalSize > end - offset)
                    {
                        break;
                    }

                    // Only NALs after the first get a start code, since assembly writes one before
                    // each stored packet.
                    var headerLength = (nalUnits != 0) && (CustomHeader != null) ? CustomHeader.Length : 0;
                    // Computed as long so the sum cannot wrap before the bounds check.
                    if ((long) parsedIndex + headerLength + nalSize > newData.Length)
                    {
                        break;
                    }

                    H265Helper.GetPayloadHeaderType(data[offset]);

                    if ((nalUnits != 0) && (CustomHeader != null))
                    {
                        var header = CustomHeader;
                        Array.Copy(header, 0, newData, (int)parsedIndex, header.Length);
                        parsedIndex += (uint) header.Length;
                    }

                    Array.Copy(data, offset, newData, (int)parsedIndex, nalSize);
                    offset += nalSize;
                    parsedIndex += nalSize;
                    nalUnits++;
                }

                // Nothing usable was found, so the packet is dropped without reaching the base
                // frame.
                if (parsedIndex == 0)
                {
                    newData = null;
                    return;
                }

                // The packet now carries plain NAL data, so assembly treats it as a single unit.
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
        /// Counts size-prefixed entries by hopping over each two-byte size and the bytes it names;
        /// an overrunning last entry is counted too.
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
        /// The buffer holds every payload byte plus a three-byte start code per packet; the private
        /// overload is called until all packets are consumed, and an offset of zero yields null.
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

            if (offset != 0)
            {
                return
                    FillPresentationTime(new MediaBuffer<byte>(new OffsetBuffer<byte>(data, 0, offset)));
            }

            data = null;
            return null;
        }

        /// <summary>
        /// Writes a start code, then consumes packets until one unit ends, either at a non-FU
        /// packet or at the FU with the end bit. If packets run out first, the original offset is
        /// returned and the partial bytes are discarded.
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
                var type = H265Helper.GetPayloadHeaderType(packet.DataPointer[0]);
                if (type == H265RtpNaluType.FragmentationUnit)
                {
                    // The third byte is the FU header: bit 7 is start, bit 6 is end, and the low
                    // six bits are the NAL type.
                    var startBit = ((packet.DataPointer[2] >> 7) & 0x1) == 1;
                    var endBit = ((packet.DataPointer[2] >> 6) & 0x1) == 1;

                    if (startBit)
                    {
                        fragmentedUnitParsing = true;
                        // Builds a byte from the FU type shifted left by one plus the top bit of
                        // byte 1, puts it in byte 1 and moves the old byte 1 to byte 2, then skips
                        // byte 0, so the unit starts with these two bytes; e.g. FU header 0x93 and
                        // byte 1 0x01 give 0x26 then 0x01.
                        var oldByte = (byte) (((packet.DataPointer[2] & 63) << 1) + ((packet.DataPointer[1] >> 7) & 0x1));
                        var byte2 = packet.DataPointer[1];
                        packet.DataPointer[1] = oldByte;
                        packet.DataPointer[2] = byte2;
                        parsedByes = 1;
                    }
                    else
                    {
                        // A fragment without a preceding start fragment is handled as a start, and
                        // its header is rebuilt the same way.
                        if (!fragmentedUnitParsing)
                        {
                            var newByte = (byte) (((packet.DataPointer[2] & 63) << 1) + ((packet.DataPointer[1] >> 7) & 0x1));
                            var byte2 = packet.DataPointer[1];
                            packet.DataPointer[1] = newByte;
                            packet.DataPointer[2] = byte2;
                            parsedByes = 1;
                        }
                        else
                        {
                            // The 3rd octet of the FU payload header MUST NOT be included as a part of the bitstream sent to the decoder.
                            parsedByes = 3;
                        }
                    }
                    if (endBit)
                    {
                        frameEnd = true;
                    }
                }
                else
                {
                    // A non-FU packet is a complete unit on its own.
                    frameEnd = true;
                }

                if (buffer != null)
                {
                    Array.Copy(packet.DataPointer.Array, packet.DataPointer.Offset + parsedByes, buffer, newOffset,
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
