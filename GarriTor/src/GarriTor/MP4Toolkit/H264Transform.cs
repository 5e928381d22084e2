/*
 * Splits an H.264 byte stream, where units are separated by 00 00 01 or 00 00 00 01 start codes,
 * into NAL units. GetNalType works as a cursor: it scans from iPointer to the next start code and
 * leaves iPointer on it. ExtractNals and TransformNal reset iPointer and iBufferLength from the
 * buffer's segment, then alternate between cutting at the cursor and scanning again, so calls on
 * one instance must not overlap. ExtractNals keeps each unit's start code, while TransformNal
 * strips it, keeps SPS and PPS as raw bytes and wraps slice, SEI and auxiliary units as
 * length-prefixed samples.
 */
using GarriTor.Common;
using System;
using System.IO;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class H264Transform
    {
        /// <summary>
        /// Scan cursor, an absolute index into the buffer's array.
        /// </summary>
        private int iPointer;
        /// <summary>
        /// End of the segment as an absolute index (offset plus count), not a length.
        /// </summary>
        private int iBufferLength;
        /// <summary>
        /// Length of the start code GetNalType found last: 4 when a zero precedes 00 00 01,
        /// otherwise 3.
        /// </summary>
        private int iNalRefId = 3;

        public H264Transform()
        {
            DelegateInvocation.Invoke();
        }

        /// <summary>
        /// Returns at once if iPointer already sits on a 00 00 01; otherwise it advances to one. If
        /// none is found, it returns Unknown with iPointer at iBufferLength - 3, which callers test
        /// to detect the last unit.
        /// </summary>
        private H264NalType GetNalType(byte[] bBuffer)
        {
            while (iPointer < iBufferLength - 3)
            {
                /* found NAL start */
                if (bBuffer[iPointer] == 0 && bBuffer[iPointer + 1] == 0 && bBuffer[iPointer + 2] == 1)
                {
                    // The type is the low five bits of the header byte, e.g. 0x65 & 0x1F = 5.
                    H264NalType result = (H264NalType)(bBuffer[iPointer + 3] & 0x1F);

                    // a preceding zero means a four byte start code
                    if (iPointer > 0)
                    {
                        // At absolute index 0 there is no earlier byte, so iNalRefId keeps its
                        // previous value, even one left from an earlier call.
                        if (bBuffer[iPointer - 1] == 0)
                            iNalRefId = 4;
                        else
                            iNalRefId = 3;
                    }

                    return result;
                }

                /* NAL start not identified , continue */
                iPointer++;
            }

            return H264NalType.Unknown;
        }

        /// <summary>
        /// Each unit runs from its start code to the next one, so the zero of a following four byte
        /// code stays at the end of the earlier unit. Example: with 20 bytes and codes at 0 and 10,
        /// the first unit is bytes 0-9; for the second no code is found, iPointer stops at 17, and
        /// 17 + 3 = 20 gives bytes 10-19.
        /// </summary>
        public List<MediaBuffer<byte>> ExtractNals(MediaBuffer<byte> buffer)
        {
            List<MediaBuffer<byte>> nalList = new List<MediaBuffer<byte>>();

            iPointer = buffer.Buffer.Offset;
            iBufferLength = buffer.Buffer.Offset + buffer.Buffer.Count;
            H264NalType nalType = GetNalType(buffer.Buffer.Array);

            int nalStart = 0;

            //start finding
            while (iPointer < iBufferLength - 3 && nalType != H264NalType.Unknown)
            {
                nalStart = iPointer;
                // Steps past the current start code so the scan finds the following one.
                iPointer++;
                GetNalType(buffer.Buffer.Array);

                // no further NAL start, take the rest of the buffer
                if (iPointer == iBufferLength - 3)
                    iPointer += 3;

                int nalLenth = iPointer - nalStart;

                //create one
                byte[] nalArray = new byte[nalLenth];

                Array.Copy(buffer.Buffer.Array, nalStart, nalArray, 0, nalLenth);

                //we got a NAL unit
                nalList.Add(new MediaBuffer<byte>(nalArray));

                // The cursor already sits on the next start code, so this returns immediately;
                // after the last unit iPointer equals iBufferLength and the loop ends.
                nalType = GetNalType(buffer.Buffer.Array);
            }

            return nalList;
        }

        /// <summary>
        /// Drops the three start code bytes and, when the next code has four bytes, its leading
        /// zero. Example: a code at 0 and 00 00 00 01 at 12: the scan stops at 13 with iNalRefId 4,
        /// iPointer drops to 12, and the unit is bytes 3-11. A later SPS or PPS replaces an earlier
        /// one.
        /// </summary>
        public H264TransformPackage TransformNal(
            MediaBuffer<byte> buffer)
        {
            H264TransformPackage transformPackage = new H264TransformPackage();

            iPointer = buffer.Buffer.Offset;
            iBufferLength = buffer.Buffer.Offset + buffer.Buffer.Count;
            H264NalType nalType = GetNalType(buffer.Buffer.Array);
            H264NalType nalTypeNext = H264NalType.Unknown;
            int nalTypeStart = 0;

            while (iPointer < iBufferLength - 3 && nalType != H264NalType.Unknown)
            {
                nalTypeStart = iPointer;
                iPointer++;
                // iNalRefId now describes the next unit's start code, which the trimming below
                // needs.
                nalTypeNext = GetNalType(buffer.Buffer.Array);

                if (nalType == H264NalType.Sps || nalType == H264NalType.SpsEx)
                {
                    if (iPointer == iBufferLength - 3)
                        iPointer += 3;
                    else if (iNalRefId == 4)
                        iPointer--; //excludes the extra zero

                    nalTypeStart += 3;
                    int spsLength = iPointer - nalTypeStart;
                    transformPackage.sps = new byte[spsLength];

                    Array.Copy(buffer.Buffer.Array, nalTypeStart, transformPackage.sps, 0, spsLength);

                    // With iPointer moved back onto the extra zero, this scan steps one byte
                    // forward to reach 00 00 01 again.
                    nalType = GetNalType(buffer.Buffer.Array);
                }
                else if (nalType == H264NalType.Pps)
                {
                    if (iPointer == iBufferLength - 3)
                        iPointer += 3;
                    else if (iNalRefId == 4)
                        iPointer--; //excludes the extra zero

                    nalTypeStart += 3;
                    int ppsLength = iPointer - nalTypeStart;
                    transformPackage.pps = new byte[ppsLength];

                    Array.Copy(buffer.Buffer.Array, nalTypeStart, transformPackage.pps, 0, ppsLength);

                    nalType = GetNalType(buffer.Buffer.Array);
                }
                else if (nalType == H264NalType.SliceNonIdr || nalType == H264NalType.SliceIdr ||
                         nalType == H264NalType.Auxiliary || nalType == H264NalType.Sei)
                {
                    if (iPointer == iBufferLength - 3)
                        iPointer += 3;
                    else if (iNalRefId == 4)
                        iPointer--; //excludes the extra zero

                    nalTypeStart += 3;
                    int frameLength = iPointer - nalTypeStart;

                    // length prefixed MP4 sample
                    MP4StreamWriter pWriter = new MP4StreamWriter();
                    // The length prefix takes the start code's place in the MP4 sample.
                    pWriter.WriteInt(frameLength);
                    pWriter.WriteBuffer(buffer.Buffer.Array, nalTypeStart, frameLength);

                    MediaBuffer<byte> sample =
                        new MediaBuffer<byte>((pWriter.stream as MemoryStream).ToArray(), 0, (int)pWriter.BytesWritten, buffer.StartTime, buffer.EndTime);

                    //slice idr
                    if (nalType == H264NalType.SliceIdr)
                        sample.IsKeyFrame = true;

                    if (nalType == H264NalType.Auxiliary || nalType == H264NalType.Sei)
                    {
                        sample.StartTime = TimeSpan.Zero;
                        sample.EndTime = TimeSpan.Zero;
                    }

                    transformPackage.frameData.Add(sample);

                    nalType = GetNalType(buffer.Buffer.Array);
                }
                else
                {
                    // Other types are skipped: the cursor is already on the next start code, and
                    // an Unknown there ends the loop.
                    nalType = nalTypeNext;
                }
            }

            // returns a package
            return transformPackage;
        }
    }
}
