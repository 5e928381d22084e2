using System;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// trun: the samples of one run of a track fragment, with the fields that its flags mark as
    /// present. When reading, GetNextSampleOffset walks the samples in order.
    /// </summary>
    public class TrackFragmentRunBox : FullBox
    {
        public uint SampleCount;
        public bool DataOffsetPresent;
        public int DataOffset;
        public uint FirstSampleFlags;
        public List<TrackRunSampleEntry> TrackRunSampleEntries = new List<TrackRunSampleEntry>();
        public int CurrentSample;
        private long runningOffset;

        public TrackFragmentRunBox(TrackFragmentRunFlags flags)
            : base(BoxType.trun, 0, flags)
        {
        }

        public TrackFragmentRunBox(Box box)
            : base(box)
        {
            Flags = new TrackFragmentRunFlags(Flags);
            SampleCount = streamReader.ReadUnsignedInt32();
            if (HasFlag(TrackRunFlag.DataOffsetPresent))
            {
                DataOffsetPresent = true;
                DataOffset = streamReader.ReadInt32();
            }
            var firstSampleFlagsPresent = HasFlag(TrackRunFlag.FirstSampleFlagsPresent);
            if (firstSampleFlagsPresent)
                FirstSampleFlags = streamReader.ReadUnsignedInt32();
            for (var i = 0; i < SampleCount; i++)
            {
                var entry = new TrackRunSampleEntry();
                if (HasFlag(TrackRunFlag.SampleDurationPresent))
                    entry.SampleDuration = streamReader.ReadUnsignedInt32();
                if (HasFlag(TrackRunFlag.SampleSizePresent))
                    entry.SampleSize = streamReader.ReadUnsignedInt32();
                if (HasFlag(TrackRunFlag.SampleFlagsPresent))
                    entry.SampleFlags = new FragmentSampleFlags(streamReader.ReadUnsignedInt32());
                if (i == 0 && firstSampleFlagsPresent)
                    entry.SampleFlags = new FragmentSampleFlags(FirstSampleFlags);
                if (HasFlag(TrackRunFlag.SampleCompositionTimeOffsetPresent))
                    entry.SampleCompositionTimeOffset = streamReader.ReadUnsignedInt32();
                TrackRunSampleEntries.Add(entry);
            }
        }

        public bool HasFlag(TrackRunFlag flag)
        {
            return Flags.HasFlag((uint)flag);
        }

        public void AddSample(TrackRunSampleEntry entry)
        {
            TrackRunSampleEntries.Add(entry);
            SampleCount = (uint)TrackRunSampleEntries.Count;
        }

        /// <summary>Brings the sample count in line with the entries before the box is written.</summary>
        public void Update()
        {
            SampleCount = (uint)TrackRunSampleEntries.Count;
        }

        public override long ContentSize
        {
            get
            {
                long size = 4;
                if (HasFlag(TrackRunFlag.DataOffsetPresent))
                    size += 4;
                if (HasFlag(TrackRunFlag.FirstSampleFlagsPresent))
                    size += 4;
                long perSample = 0;
                if (HasFlag(TrackRunFlag.SampleDurationPresent))
                    perSample += 4;
                if (HasFlag(TrackRunFlag.SampleSizePresent))
                    perSample += 4;
                if (HasFlag(TrackRunFlag.SampleFlagsPresent))
                    perSample += 4;
                if (HasFlag(TrackRunFlag.SampleCompositionTimeOffsetPresent))
                    perSample += 4;
                return size + perSample * TrackRunSampleEntries.Count;
            }
        }

        protected override void WriteBox()
        {
            base.WriteBox();
            streamWriter.WriteUnsignedInt32((uint)TrackRunSampleEntries.Count);
            if (HasFlag(TrackRunFlag.DataOffsetPresent))
                streamWriter.WriteInt32(DataOffset);
            if (HasFlag(TrackRunFlag.FirstSampleFlagsPresent))
                streamWriter.WriteUnsignedInt32(FirstSampleFlags);
            foreach (var entry in TrackRunSampleEntries)
            {
                if (HasFlag(TrackRunFlag.SampleDurationPresent))
                    streamWriter.WriteUnsignedInt32(entry.SampleDuration);
                if (HasFlag(TrackRunFlag.SampleSizePresent))
                    streamWriter.WriteUnsignedInt32(entry.SampleSize);
                if (HasFlag(TrackRunFlag.SampleFlagsPresent))
                    streamWriter.WriteUnsignedInt32(entry.SampleFlags?.GetFlags() ?? 0);
                if (HasFlag(TrackRunFlag.SampleCompositionTimeOffsetPresent))
                    streamWriter.WriteUnsignedInt32(entry.SampleCompositionTimeOffset);
            }
        }

        /// <summary>
        /// The next sample and its offset: the sizes of the samples before it, plus the data
        /// offset when present (counted from the start of the movie fragment).
        /// </summary>
        public TrackRunSample GetNextSampleOffset()
        {
            if (CurrentSample >= SampleCount)
                throw new IndexOutOfRangeException();
            var entry = TrackRunSampleEntries[CurrentSample++];
            var sample = new TrackRunSample
            {
                SampleOffset = (uint)(runningOffset + (DataOffsetPresent ? DataOffset : 0)),
                SampleEntry = entry
            };
            runningOffset += entry.SampleSize;
            return sample;
        }
    }
}
