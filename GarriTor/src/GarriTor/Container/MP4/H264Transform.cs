using System;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>One H.264 NAL unit and its type (the low five bits of its first byte).</summary>
    public class H264NalUnit
    {
        public H264NalUnit(MediaBuffer<byte> payload, H264NalType nalType)
        {
            Payload = payload;
            NalType = nalType;
        }

        public MediaBuffer<byte> Payload { get; }

        public H264NalType NalType { get; }
    }

    /// <summary>
    /// Splits an Annex B byte stream (00 00 01 or 00 00 00 01 start codes) into NAL units and turns
    /// it into MP4 samples: SPS and PPS are taken out, every slice, auxiliary and SEI unit becomes
    /// one sample with a four-byte length in front.
    /// </summary>
    public class H264Transform
    {
        public H264Transform()
        {
            DelegateInvocation.Invoke();
        }

        /// <summary>Position of the next 00 00 01 at or after start, or -1.</summary>
        private static int FindStartCode(byte[] a, int start, int end)
        {
            for (var i = start; i + 2 < end; i++)
                if (a[i] == 0 && a[i + 1] == 0 && a[i + 2] == 1)
                    return i;
            return -1;
        }

        /// <summary>
        /// Each unit in stream order, as (begin, end) of its bytes without the start code; the
        /// leading zero of a four-byte start code is not counted in the unit before it.
        /// </summary>
        private static List<KeyValuePair<int, int>> FindUnits(OffsetBuffer<byte> input)
        {
            var units = new List<KeyValuePair<int, int>>();
            var a = input.Array;
            var end = input.Offset + input.Count;
            var start = FindStartCode(a, input.Offset, end);
            while (start >= 0)
            {
                var begin = start + 3;
                var next = FindStartCode(a, begin, end);
                var stop = next < 0 ? end : next;
                while (next >= 0 && stop > begin && a[stop - 1] == 0)
                    stop--;
                if (stop > begin)
                    units.Add(new KeyValuePair<int, int>(begin, stop));
                start = next;
            }
            return units;
        }

        /// <summary>The units of the stream; with withStartCode each keeps a 00 00 00 01 in front.</summary>
        public List<H264NalUnit> ExtractNals(OffsetBuffer<byte> input, bool withStartCode)
        {
            var nals = new List<H264NalUnit>();
            var prefix = withStartCode ? 4 : 0;
            foreach (var unit in FindUnits(input))
            {
                var nal = new byte[unit.Value - unit.Key + prefix];
                if (withStartCode)
                    nal[3] = 1;
                Array.Copy(input.Array, unit.Key, nal, prefix, unit.Value - unit.Key);
                nals.Add(new H264NalUnit(new MediaBuffer<byte>(new OffsetBuffer<byte>(nal)), (H264NalType)(input.Array[unit.Key] & 0x1F)));
            }
            return nals;
        }

        public List<MediaBuffer<byte>> ExtractNals(MediaBuffer<byte> buffer)
        {
            var list = new List<MediaBuffer<byte>>();
            foreach (var nal in ExtractNals(buffer.Buffer, true))
                list.Add(nal.Payload);
            return list;
        }

        /// <summary>
        /// SPS and PPS go to the package; slices, auxiliary and SEI units become length-prefixed
        /// samples with the buffer's timing (auxiliary and SEI with zero timing), IDR slices as key
        /// frames. Other unit types are skipped.
        /// </summary>
        public H264TransformPackage TransformNal(MediaBuffer<byte> buffer)
        {
            var package = new H264TransformPackage();
            var a = buffer.Buffer.Array;
            foreach (var unit in FindUnits(buffer.Buffer))
            {
                var nalType = (H264NalType)(a[unit.Key] & 0x1F);
                var length = unit.Value - unit.Key;
                if (nalType == H264NalType.Sps || nalType == H264NalType.SpsEx)
                {
                    package.Sps = new byte[length];
                    Array.Copy(a, unit.Key, package.Sps, 0, length);
                }
                else if (nalType == H264NalType.Pps)
                {
                    package.Pps = new byte[length];
                    Array.Copy(a, unit.Key, package.Pps, 0, length);
                }
                else if (nalType == H264NalType.SliceNonIdr || nalType == H264NalType.SliceIdr ||
                         nalType == H264NalType.Auxiliary || nalType == H264NalType.Sei)
                {
                    var writer = new MP4StreamWriter();
                    writer.WriteInt32(length);
                    writer.WriteByteBuffer(a, unit.Key, length);
                    var sample = new MediaBuffer<byte>(((System.IO.MemoryStream)writer.stream).ToArray(), buffer.StartTime, buffer.EndTime);
                    sample.IsKeyFrame = nalType == H264NalType.SliceIdr;
                    if (nalType == H264NalType.Auxiliary || nalType == H264NalType.Sei)
                    {
                        sample.StartTime = TimeSpan.Zero;
                        sample.EndTime = TimeSpan.Zero;
                    }
                    package.FrameData.Add(sample);
                }
            }
            return package;
        }
    }
}
