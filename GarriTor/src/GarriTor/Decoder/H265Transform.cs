using System;
using System.Collections.Generic;
using GarriTor.Container.MP4;

namespace GarriTor.Decoder
{
    /// <summary>
    /// One H.265 NAL unit. Payload holds the whole unit, its two header bytes included, without a
    /// start code or length field.
    /// </summary>
    public class H265NalUnit
    {
        public H265NalUnit(MediaBuffer<byte> payload, HevcNalType nalType)
        {
            Payload = payload;
            NalType = nalType;
        }

        public MediaBuffer<byte> Payload { get; }

        public HevcNalType NalType { get; }
    }

    /// <summary>
    /// Splits an H.265 Annex B byte stream (00 00 01 or 00 00 00 01 start codes) into NAL units.
    /// </summary>
    public class H265Transform
    {
        /// <summary>
        /// The units in stream order, each without its start code. The type is bits 1-6 of the
        /// first header byte.
        /// </summary>
        public List<H265NalUnit> ExtractNals(OffsetBuffer<byte> input)
        {
            var nals = new List<H265NalUnit>();
            byte[] a = input.Array;
            int end = input.Offset + input.Count;
            int start = FindStartCode(a, input.Offset, end);
            while (start >= 0)
            {
                int begin = start + 3;
                int next = FindStartCode(a, begin, end);
                int stop = next < 0 ? end : next;
                // A four-byte start code leaves its leading zero at the end of the previous unit.
                while (next >= 0 && stop > begin && a[stop - 1] == 0)
                    stop--;
                if (stop - begin >= 2)
                {
                    var nal = new byte[stop - begin];
                    Array.Copy(a, begin, nal, 0, nal.Length);
                    nals.Add(new H265NalUnit(new MediaBuffer<byte>(new OffsetBuffer<byte>(nal)), (HevcNalType)((nal[0] >> 1) & 0x3F)));
                }
                start = next;
            }
            return nals;
        }

        /// <summary>
        /// VPS, SPS and PPS go to ParameterSet. Every other unit becomes one length-prefixed
        /// (4-byte) sample in FrameData with the input's timing; IRAP slices (types 16-23) are key
        /// frames.
        /// </summary>
        public H265TransformPackage TransformNal(MediaBuffer<byte> buffer)
        {
            var package = new H265TransformPackage();
            foreach (H265NalUnit nal in ExtractNals(buffer.Buffer))
            {
                if (nal.NalType == HevcNalType.VpsNut || nal.NalType == HevcNalType.SpsNut || nal.NalType == HevcNalType.PpsNut)
                {
                    package.ParameterSet.Add(nal);
                    continue;
                }
                int length = nal.Payload.Buffer.Count;
                var sample = new byte[length + 4];
                sample[0] = (byte)(length >> 24);
                sample[1] = (byte)(length >> 16);
                sample[2] = (byte)(length >> 8);
                sample[3] = (byte)length;
                Array.Copy(nal.Payload.Buffer.Array, nal.Payload.Buffer.Offset, sample, 4, length);
                int type = (int)nal.NalType;
                package.FrameData.Add(new MediaBuffer<byte>(new OffsetBuffer<byte>(sample), buffer.StartTime, buffer.EndTime)
                {
                    IsKeyFrame = type >= 16 && type <= 23
                });
            }
            return package;
        }

        private static int FindStartCode(byte[] a, int from, int end)
        {
            for (int i = from; i + 2 < end; i++)
            {
                if (a[i] == 0 && a[i + 1] == 0 && a[i + 2] == 1)
                    return i;
            }
            return -1;
        }
    }
}
