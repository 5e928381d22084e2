namespace GarriTor.Decoder
{
    using System;
    using GarriTor.Encoder;
    using GarriTor.Helpers;

    /// <summary>
    /// The H.264 parameter sets of an SDP sprop-parameter-sets value ("base64 SPS,base64 PPS"):
    /// GetMetrics reads the sequence parameter set (ITU-T H.264, 7.3.2.1.1 and E.1.1) into picture
    /// size, cropping, profile, level and timing.
    /// </summary>
    public class H264ParameterSet
    {
        private readonly byte[] sps;

        public H264ParameterSet(string spropParameterSets)
        {
            foreach (var set in (spropParameterSets ?? "").Split(','))
            {
                if (set.Trim().Length == 0)
                    continue;
                var nal = StringCoding.FromBase64ToByteArray(set.Trim());
                if (nal.Length > 1 && (nal[0] & 0x1F) == 7)
                {
                    sps = nal;
                    break;
                }
            }
        }

        public H264Metrics GetMetrics()
        {
            if (sps == null)
                throw new FormatException("The parameter sets hold no sequence parameter set.");
            var r = new BitReader(sps);
            var metrics = new H264Metrics();
            int profile = r.Bits(8);
            r.Bits(8);
            metrics.Profile = (H264Profile)profile;
            metrics.Level = r.Bits(8);
            metrics.SequenceId = r.Ue();
            long chromaFormat = 1;
            if (profile == 100 || profile == 110 || profile == 122 || profile == 244 || profile == 44 || profile == 83 ||
                profile == 86 || profile == 118 || profile == 128 || profile == 138 || profile == 139 || profile == 134 || profile == 135)
            {
                chromaFormat = r.Ue();
                if (chromaFormat == 3)
                    r.Bits(1);
                r.Ue();
                r.Ue();
                r.Bits(1);
                if (r.Bits(1) == 1)
                    for (int i = 0; i < (chromaFormat != 3 ? 8 : 12); i++)
                        if (r.Bits(1) == 1)
                            for (int j = 0, last = 8, next = 8; j < (i < 6 ? 16 : 64) && next != 0; j++)
                            {
                                next = (int)((last + r.Se() + 256) % 256);
                                last = next == 0 ? last : next;
                            }
            }
            r.Ue();
            metrics.PictureOrderCount = r.Ue();
            if (metrics.PictureOrderCount == 0)
                r.Ue();
            else if (metrics.PictureOrderCount == 1)
            {
                r.Bits(1);
                r.Se();
                r.Se();
                for (long i = r.Ue(); i > 0; i--)
                    r.Se();
            }
            metrics.NumberOfReferenceFrames = r.Ue();
            metrics.GapsInFrameAllowed = r.Bits(1) == 1;
            metrics.MacroblockWidth = r.Ue() + 1;
            metrics.MacroblockHeight = r.Ue() + 1;
            int frameMbsOnly = r.Bits(1);
            if (frameMbsOnly == 0)
                r.Bits(1);
            r.Bits(1);
            metrics.Cropping = r.Bits(1) == 1;
            if (metrics.Cropping)
            {
                metrics.CropLeft = (int)r.Ue();
                metrics.CropRight = (int)r.Ue();
                metrics.CropTop = (int)r.Ue();
                metrics.CropBottom = (int)r.Ue();
            }
            int cropUnitX = chromaFormat == 0 || chromaFormat == 3 ? 1 : 2;
            int cropUnitY = (chromaFormat == 1 ? 2 : 1) * (2 - frameMbsOnly);
            metrics.PixelWidth = (int)metrics.MacroblockWidth * 16 - cropUnitX * (metrics.CropLeft + metrics.CropRight);
            metrics.PixelHeight = (2 - frameMbsOnly) * (int)metrics.MacroblockHeight * 16 - cropUnitY * (metrics.CropTop + metrics.CropBottom);

            if (r.More && r.Bits(1) == 1)
            {
                if (r.Bits(1) == 1 && r.Bits(8) == 255)
                    r.Bits(32);
                if (r.Bits(1) == 1)
                    r.Bits(1);
                if (r.Bits(1) == 1)
                {
                    r.Bits(4);
                    if (r.Bits(1) == 1)
                        r.Bits(24);
                }
                if (r.Bits(1) == 1)
                {
                    r.Ue();
                    r.Ue();
                }
                if (r.Bits(1) == 1)
                {
                    metrics.TimingInformation.TimingInformationPresent = true;
                    metrics.TimingInformation.NumUnitsInTick = (uint)r.Bits(32);
                    metrics.TimingInformation.Timescale = (uint)r.Bits(32);
                    metrics.TimingInformation.FixedFramerate = r.Bits(1) == 1;
                }
            }
            return metrics;
        }

        // Reads the RBSP of a NAL unit (emulation prevention bytes removed), most significant bit first.
        private sealed class BitReader
        {
            private readonly byte[] data;
            private int length;
            private long position;

            public BitReader(byte[] nal)
            {
                data = new byte[nal.Length];
                for (int i = 1, zeros = 0; i < nal.Length; i++)
                {
                    if (zeros >= 2 && nal[i] == 3)
                    {
                        zeros = 0;
                        continue;
                    }
                    zeros = nal[i] == 0 ? zeros + 1 : 0;
                    data[length++] = nal[i];
                }
            }

            public bool More => position < length * 8L;

            public int Bits(int count)
            {
                long value = 0;
                for (int i = 0; i < count; i++, position++)
                {
                    if (!More)
                        throw new FormatException("The sequence parameter set ends early.");
                    value = value << 1 | (uint)(data[position >> 3] >> (7 - (int)(position & 7)) & 1);
                }
                return (int)value;
            }

            public long Ue()
            {
                int zeros = 0;
                while (Bits(1) == 0)
                    zeros++;
                return (1L << zeros) - 1 + (zeros == 0 ? 0 : (uint)Bits(zeros));
            }

            public long Se()
            {
                long k = Ue();
                return (k & 1) == 1 ? (k + 1) / 2 : -(k / 2);
            }
        }
    }
}
