/*
 * Parses a fixed 4-byte header at the start of an RTP payload and, when Q or L is set, an optional
 * block of typed, length-prefixed entries padded to a multiple of 4 bytes. While reading, Parse
 * grows packetSize by the bytes each part needs and checks it against DataSize before reading
 * further. One Q entry type is parsed into an MP4 RootBox. The offset reached after the blocks is
 * stored so GetStreamReader can expose the rest of the payload as an MP4 stream; only instances
 * made by Parse have the packet that reader uses.
 */
using System;
using System.IO;

using GarriTor.Container.MP4;
using GarriTor.Helpers;

namespace GarriTor.Rtp
{
    class XqtHeader
    {
        RtpPacket associatedPacket;

        /// <summary>
        /// Payload position where data after the optional blocks starts, e.g. 4 when neither Q nor
        /// L is set.
        /// </summary>
        public int FirstSampleDescriptionOffset;

        public RootBox RootBox;

        public Byte Ver { get; set; }
        public Byte Pck { get; set; }
        public Boolean S { get; set; }
        public Boolean Q { get; set; }
        public Boolean L { get; set; }
        public Boolean D { get; set; }
        public UInt16 PayloadId { get; set; }

        public Boolean IsStart { get; set; }
        public Boolean IsEnd { get; set; }

        public XqtHeader()
        {
            S = Q = L = D = false;
        }

        public MP4StreamReader GetStreamReader()
        {
            // Covers the payload from FirstSampleDescriptionOffset to its end, so the reader sees
            // only what follows the parsed headers.
            return new MP4StreamReader(new MemoryStream(associatedPacket.DataPointer.Array, associatedPacket.DataPointer.Offset + FirstSampleDescriptionOffset, associatedPacket.DataPointer.Count - FirstSampleDescriptionOffset));
        }

        public static XqtHeader Parse(RtpPacket p)
        {
            XqtHeader h = new XqtHeader() { associatedPacket = p };

            int offset = 0;
            Byte[] data = null;

            int pSize = p.DataSize;

            // Bytes known to be needed so far, checked against pSize.
            int packetSize = 4;
            Precondition.Evaluate(pSize >= packetSize, () => ErrorMessages.System_InvalidParameter);

            // Byte 0 holds Ver in its top four bits, Pck in bits 3-2, S in bit 1 and Q in bit 0;
            // Pck must be 3.
            h.Ver = (Byte)((p.DataPointer[offset] & 0xF0) >> 4);
            h.Pck = (Byte)((p.DataPointer[offset] & 0x0C) >> 2);
            Precondition.Evaluate(h.Pck == 0x3, () => ErrorMessages.System_InvalidOperation);
            h.S = (p.DataPointer[offset] & 0x02) != 0;
            h.Q = (p.DataPointer[offset] & 0x01) != 0;

            offset++;

            h.L = (p.DataPointer[offset] & 0x80) != 0;

            offset++;

            h.D = (p.DataPointer[offset] & 0x80) != 0;

            // PayloadId is 15 bits: the low seven of byte 2, whose top bit is D, followed by all
            // of byte 3.
            h.PayloadId = (UInt16)(((p.DataPointer[2] & 0x7F) << 8) | p.DataPointer[3]);

            //done
            offset += 2;

            if (h.Q)
            {
                packetSize += 4;
                Precondition.Evaluate(pSize >= packetSize, () => ErrorMessages.System_InvalidParameter);
                // IsStart and IsEnd are bits 5 and 4 of the block's first byte; the block length
                // is its bytes 2-3.
                h.IsStart = ((p.DataPointer[offset] >> 5) & 0x1) == 0x1;
                h.IsEnd = ((p.DataPointer[offset] >> 4) & 0x1) == 0x1;
                Precondition.Evaluate(h.IsStart && h.IsEnd, () => ErrorMessages.System_InvalidOperation);

                UInt32 length = (UInt32)(p.DataPointer[offset + 2] << 8) | p.DataPointer[offset + 3];
                //done
                offset += 4;

                Precondition.Evaluate(length >= 12, () => ErrorMessages.System_InvalidOperation);

                // Length counts the block's own 4-byte header, so the needed total becomes 4 +
                // length.
                packetSize += (int)length - 4;

                //move after everything
                int afterPos = packetSize;

                // Rounds up to a multiple of 4: length 13 gives 17, then 20, leaving afterAdd 3
                // padding bytes to skip after the entries.
                packetSize += 3;
                packetSize -= packetSize % 4;
                Precondition.Evaluate(pSize >= packetSize, () => ErrorMessages.System_InvalidOperation);

                int afterAdd = packetSize - afterPos;

                Byte b0 = p.DataPointer[offset + 4];
                Byte b1 = p.DataPointer[offset + 5];
                Byte b2 = p.DataPointer[offset + 6];
                Byte b3 = p.DataPointer[offset + 7];

                // Passes 8 more bytes, the last four being b0 to b3; with the block header they
                // make the 12 taken off length.
                offset += 8;

                length -= 12;

                //continue with packet parse
                while (length > 3)
                {
                    // Each entry is a 2-byte payload size and a 2-byte type followed by size
                    // payload bytes; fewer than 4 remaining bytes end the loop.
                    UInt16 size = (UInt16)((p.DataPointer[offset] << 8) | p.DataPointer[offset + 1]);
                    //skip 2 bytes
                    UInt16 type = (UInt16)(p.DataPointer[offset + 2] << 8 | p.DataPointer[offset + 3]);
                    length -= 4;

                    Precondition.Evaluate(size <= length, () => ErrorMessages.System_InvalidOperation);

                    //skip
                    offset += 4;

                    switch (type)
                    {
                        case 0x7364:
                            {
                                Precondition.Evaluate(size >= 4, () => ErrorMessages.System_InvalidOperation);
                                // This entry's payload must begin with its own size as a 32-bit
                                // big-endian value; it is then copied out and parsed as an MP4 box
                                // tree.
                                Precondition.Evaluate(((p.DataPointer[offset] << 24) | (p.DataPointer[offset + 1] << 16) | (p.DataPointer[offset + 2] << 8) | p.DataPointer[offset + 3]) == size, () => ErrorMessages.System_InvalidOperation);

                                data = new Byte[size];

                                Array.Copy(p.DataPointer.Array, p.DataPointer.Offset + offset, data, 0, size);

                                RootBox root = new RootBox(new MemoryStream(data));
                                root.Parse();
                                h.RootBox = root;

                                break;
                            }
                        case 0x7477:
                            {
                                Precondition.Evaluate(size >= 2, () => ErrorMessages.System_InvalidOperation);
                                Byte b4 = p.DataPointer[offset];
                                Byte b5 = p.DataPointer[offset + 1];
                                break;
                            }
                        case 0x7468:
                            {
                                Precondition.Evaluate(size >= 2, () => ErrorMessages.System_InvalidOperation);
                                Byte b4 = p.DataPointer[offset];
                                Byte b5 = p.DataPointer[offset + 1];
                                break;
                            }
                        default:
                            {
                                // Any other entry type stops the parse with the NotImplemented
                                // message.
                                Precondition.Evaluate(false, () => ErrorMessages.System_NotImplemented);
                                break;
                            }
                    }

                    length -= size;
                    offset += size;
                }

                // Entries must use up the block exactly; a leftover of 1 to 3 bytes fails here.
                Precondition.Evaluate(length == 0, () => ErrorMessages.System_InvalidOperation);

                // Skips the padding so offset lands on the 4-byte boundary at packetSize.
                offset += afterAdd;

            }

            if (h.L)
            {
                packetSize += 4;
                Precondition.Evaluate(pSize >= packetSize, () => ErrorMessages.System_InvalidParameter);
                //skip 2 bytes
                UInt16 qTempLength = (UInt16)(p.DataPointer[offset + 2] << 8 | p.DataPointer[offset + 3]);
                //done
                offset += 4;

                Precondition.Evaluate(qTempLength >= 4, () => ErrorMessages.System_InvalidOperation);
                packetSize += qTempLength - 4;

                int afterPos = packetSize;

                packetSize += 3;
                packetSize -= packetSize % 4;
                Precondition.Evaluate(pSize >= packetSize, () => ErrorMessages.System_InvalidOperation);
                int afterAdd = packetSize - afterPos;

                qTempLength -= 4;

                // Entries are only measured and skipped; their types are read but not acted on.
                while (qTempLength > 3)
                {
                    UInt16 size = (UInt16)((p.DataPointer[offset] << 8) | p.DataPointer[offset + 1]);
                    //skip 2 bytes to 2cc
                    UInt16 type = (UInt16)(p.DataPointer[offset + 2] << 8 | p.DataPointer[offset + 3]);
                    qTempLength -= 4;

                    Precondition.Evaluate(size <= qTempLength, () => ErrorMessages.System_InvalidOperation);
                    qTempLength -= size;

                    offset += 4 + size;
                }

                Precondition.Evaluate(qTempLength == 0, () => ErrorMessages.System_InvalidOperation);

                offset += afterAdd;
            }

            // Without optional blocks this is 4; otherwise it is the padded end of the last block
            // parsed.
            h.FirstSampleDescriptionOffset = offset;

            return h;
        }
    }
}
