/*
 * Parses a track run: a sample count, an optional data offset and first-sample flags, then
 * per-sample fields chosen by flag bits, with each flags word split into its parts.
 * GetNextSampleOffset then walks the samples in order and adds earlier sample sizes into state.Ⴀ
 * to give each sample's offset. Its calls must therefore follow the run's sample order.
 */
using System;
using System.Collections.Generic;
using GarriTor.Container.Compression;
using GarriTor.Container.Compression.Libs.zlib;

namespace GarriTor.MP4Toolkit
{
    public class FragmentSampleFlags
    {
        public UInt32 Reservered6Bit;
        public UInt32 SampleDependsOn;
        public UInt32 SampleIsDependedOn;
        public UInt32 SampleHasRedundancy;
        public Int32 SamplePaddingValue;
        public Boolean SampleIsDifferenceSample;
        public UInt16 SampleDegradationPriority;

        /// <summary>
        /// Returns c bits starting b bits below the most significant bit; for flags 0x01010000 with
        /// b 6 and c 2, it shifts right by 24 and masks with 3, giving 1.
        /// </summary>
        private UInt32 ExtractBits(UInt32 a, int b, int c)
        {
            Int32 d;
            if ((a & 0x80000000) != 0)
            {
                d = (Int32)a;
            }
            else
            {
                d = (Int32)a;
            }

            // The shift on an Int32 is arithmetic, but the mask clears any copied sign bits; with
            // b 16 and c 16 it keeps the low 16 bits.
            int v = (int)(d >> (32 - (c + b)) & (1 << c) - 1);

            return (UInt32)v;
        }

        public FragmentSampleFlags(UInt32 sample_flags)
        {
            Reservered6Bit = ExtractBits(sample_flags, 0, 6);
            SampleDependsOn = ExtractBits(sample_flags, 6, 2);
            SampleIsDependedOn = ExtractBits(sample_flags, 8, 2);
            SampleHasRedundancy = ExtractBits(sample_flags, 10, 2);
            SamplePaddingValue = (int)ExtractBits(sample_flags, 12, 3);
            SampleIsDifferenceSample = ExtractBits(sample_flags, 15, 1) == 1;
            SampleDegradationPriority = (UInt16)ExtractBits(sample_flags, 16, 16);
        }
    }

    public class TrackRunSampleEntry
    {
        /// <summary>
        /// Each Present flag tells a field that was absent from one read as zero.
        /// </summary>
        public Boolean SampleDurationPresent;
        public uint SampleDuration;
        public Boolean SampleSizePresent;
        public uint SampleSize;
        public Boolean SampleFlagsPresent;
        public FragmentSampleFlags SampleFlags;
        public Boolean SampleCompositionTimeOffsetPresent;
        public uint SampleCompositionTimeOffset;
    }

    public class TrackRunSample
    {
        public uint SampleOffset;
        public TrackRunSampleEntry SampleEntry;
    }

    public class TrackFragmentRunBox : FullBox
    {
        public uint SampleCount;
        public Boolean DataOffsetPresent;
        public Int32 DataOffset;
        public uint FirstSampleFlags;
        public List<TrackRunSampleEntry> TrackRunSampleEntries = new List<TrackRunSampleEntry>();
        public Int32 CurrentSample = 0;
        private uint currentSampleSize;
        private bool firstSampleFlagsPresent;
        private SupportClass.StateHolder state;

        public TrackFragmentRunBox(Box box)
            : base(box)
        {
            SampleCount = reader.ReadUint();

            // Flag 0x1 brings a signed data offset, and 0x4 brings a flags word that replaces the
            // per-sample flags of the first sample only.
            if (Utility.IsMaskPresent(Flags, 0x000001))
            {
                DataOffsetPresent = true;
                DataOffset = reader.ReadInt();
            }

            if (Utility.IsMaskPresent(Flags, 0x000004))
            {
                firstSampleFlagsPresent = true;
                FirstSampleFlags = reader.ReadUint();
            }

            // Per-sample fields are read in this order: duration (0x100), size (0x200), flags
            // (0x400), composition offset (0x800).
            for (int x = 0; x < SampleCount; x++)
            {
                TrackRunSampleEntry entry = new TrackRunSampleEntry();

                if (Utility.IsMaskPresent(Flags, 0x000100))
                {
                    entry.SampleDurationPresent = true;
                    entry.SampleDuration = reader.ReadUint();
                }

                if (Utility.IsMaskPresent(Flags, 0x000200))
                {
                    entry.SampleSizePresent = true;
                    entry.SampleSize = reader.ReadUint();

                    // Every sample size read is also added to state.Ⴈ.
                    state.Ⴈ += entry.SampleSize;
                }

                // When first-sample flags are given, no per-sample flags word is read for sample
                // 0, even with 0x400 set.
                if ((x == 0) && (firstSampleFlagsPresent == true))
                {
                    entry.SampleFlagsPresent = true;
                    entry.SampleFlags = new FragmentSampleFlags(FirstSampleFlags);
                }
                else if (Utility.IsMaskPresent(Flags, 0x000400))
                {
                    entry.SampleFlagsPresent = true;
                    entry.SampleFlags = new FragmentSampleFlags(reader.ReadUint());
                }

                if (Utility.IsMaskPresent(Flags, 0x000800))
                {
                    entry.SampleCompositionTimeOffsetPresent = true;
                    entry.SampleCompositionTimeOffset = reader.ReadUint();
                }

                TrackRunSampleEntries.Add(entry);
            }
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            // No run fields are written here, so only hostWriter's content follows the version and
            // flags.
            writer.ReadFrom(hostWriter);

            return base.WriteBox(writer);
        }

        public TrackRunSample GetNextSampleOffset()
        {
            TrackRunSampleEntry entry = null;

            // CurrentSample counts the samples already returned, and the call throws once it
            // reaches SampleCount.
            if (CurrentSample >= SampleCount)
            {
                throw new IndexOutOfRangeException();
            }

            entry = TrackRunSampleEntries[CurrentSample];

            // The previous sample's size is added before this offset is computed, so the first
            // call adds 0 because currentSampleSize starts at 0; with sizes 100 and 200, the
            // second call adds 100 and the third adds 200.
            uint v = currentSampleSize;

            state.Ⴀ += v;

            currentSampleSize = entry.SampleSize;

            CurrentSample++;

            var sample = new TrackRunSample();

            // DataOffset is added only when it was present in the box.
            sample.SampleOffset = (uint)(state.Ⴀ + (DataOffsetPresent ? DataOffset : 0));
            sample.SampleEntry = entry;

            return sample;
        }
    }

    public class H264TransformPackage
    {
        public Byte[] sps;
        public Byte[] pps;
        public List<MediaBuffer<Byte>> frameData = new List<MediaBuffer<Byte>>();
    }
}
