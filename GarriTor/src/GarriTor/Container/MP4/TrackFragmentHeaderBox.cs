/*
 * Parses, sizes and writes a track fragment header whose optional fields are present only when
 * matching bits are set in the full-box flags. The reading constructor, ContentSize and WriteBox
 * test the same five flags in the same order, so all three must change together.
 * TrackFragmentHeaderFlags wraps the flag value so that those tests read as named TrackHeaderFlag
 * bits.
 */
using System;
using System.ComponentModel.Composition;


namespace GarriTor.Container.MP4
{
    public class TrackFragmentHeaderBox : FullBox
    {
        public ulong BaseDataOffset;
        public uint DefaultSampleDuration;
        public uint DefaultSampleFlags;
        public uint DefaultSampleSize;
        public uint SampleDescriptionIndex;
        public uint TrackID;

        /// <summary>
        /// The flags passed here need to be a TrackFragmentHeaderFlags, because ContentSize and
        /// WriteBox cast Flags to that type with as and call HasFlag on the result.
        /// </summary>
        public TrackFragmentHeaderBox(IFullBoxFlags flags)
            : base(BoxType.tfhd, 0, flags)
        {
        }

        public TrackFragmentHeaderBox(Box box)
            : base(box)
        {
            ReadDebugData();
            // The base constructor leaves a generic flags object. Rewrapping it copies its value
            // into the typed class, which the flag tests below and later ContentSize and WriteBox
            // depend on.
            Flags = new TrackFragmentHeaderFlags(Flags);
            TrackFragmentHeaderFlags flags = Flags as TrackFragmentHeaderFlags;
            // TrackID is read unconditionally. Each optional field after it is read only when its
            // flag is set, in stream order, so a skipped field keeps its default of 0.
            TrackID = streamReader.ReadUnsignedInt32();
            if (flags.HasFlag(TrackHeaderFlag.BaseDataOffsetPresent))
            {
                BaseDataOffset = streamReader.ReadUnsignedInt64();
            }
            if (flags.HasFlag(TrackHeaderFlag.SampleDescriptionIndexPresent))
            {
                SampleDescriptionIndex = streamReader.ReadUnsignedInt32();
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleDurationPresent))
            {
                DefaultSampleDuration = streamReader.ReadUnsignedInt32();
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleSizePresent))
            {
                DefaultSampleSize = streamReader.ReadUnsignedInt32();
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleFlagsPresent))
            {
                DefaultSampleFlags = streamReader.ReadUnsignedInt32();
            }
            VerifyDebugData();
        }

        public override long ContentSize
        {
            get
            {
                TrackFragmentHeaderFlags flags = Flags as TrackFragmentHeaderFlags;
                // Example: with BaseDataOffsetPresent and DefaultSampleSizePresent set, the size
                // is 4 + 8 + 4 = 16 bytes.
                long size = 4; //TrackID
                if (flags.HasFlag(TrackHeaderFlag.BaseDataOffsetPresent))
                {
                    size += 8; //BaseDataOffset
                }
                if (flags.HasFlag(TrackHeaderFlag.SampleDescriptionIndexPresent))
                {
                    size += 4; //SampleDescriptionIndex
                }
                if (flags.HasFlag(TrackHeaderFlag.DefaultSampleDurationPresent))
                {
                    size += 4; //DefaultSampleDuration
                }
                if (flags.HasFlag(TrackHeaderFlag.DefaultSampleSizePresent))
                {
                    size += 4; //DefaultSampleSize
                }
                if (flags.HasFlag(TrackHeaderFlag.DefaultSampleFlagsPresent))
                {
                    size += 4; //DefaultSampleFlags
                }
                return size;
            }
        }

        protected override void WriteBox()
        {
            // The header goes first, then the fields in the same order and under the same flags as
            // the reading constructor, so a parsed box writes back exactly the byte count that
            // ContentSize reports.
            base.WriteBox();
            TrackFragmentHeaderFlags flags = Flags as TrackFragmentHeaderFlags;
            streamWriter.WriteUnsignedInt32(TrackID);
            if (flags.HasFlag(TrackHeaderFlag.BaseDataOffsetPresent))
            {
                streamWriter.WriteUnsignedInt64(BaseDataOffset);
            }
            if (flags.HasFlag(TrackHeaderFlag.SampleDescriptionIndexPresent))
            {
                streamWriter.WriteUnsignedInt32(SampleDescriptionIndex);
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleDurationPresent))
            {
                streamWriter.WriteUnsignedInt32(DefaultSampleDuration);
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleSizePresent))
            {
                streamWriter.WriteUnsignedInt32(DefaultSampleSize);
            }
            if (flags.HasFlag(TrackHeaderFlag.DefaultSampleFlagsPresent))
            {
                streamWriter.WriteUnsignedInt32(DefaultSampleFlags);
            }
        }
    }

    /// <summary>
    /// Typed view over the full-box flag value that lets callers build and test flags as
    /// TrackHeaderFlag bits.
    /// </summary>
    public class TrackFragmentHeaderFlags : FullBoxFlagsArbitraryValue
    {
        public TrackFragmentHeaderFlags()
        {
            FlagValue = TrackHeaderFlag.None;
        }

        public TrackFragmentHeaderFlags(IFullBoxFlags flagsToCopy)
        {
            // Copies the numeric value of any flags object, so bits that have no enum name are
            // kept as well.
            FlagValue = (TrackHeaderFlag)(int)flagsToCopy.GetValue();
        }

        /// <summary>
        /// Has no backing field: it reads and writes the value held by the base class through
        /// GetValue and SetValue.
        /// </summary>
        private TrackHeaderFlag FlagValue
        {
            get
            {
                return (TrackHeaderFlag)(int)GetValue();
            }
            set
            {
                SetValue((uint)value);
            }
        }

        /// <summary>
        /// Returns this so calls can be chained, for example new
        /// TrackFragmentHeaderFlags().Include(a).Include(b).
        /// </summary>
        public TrackFragmentHeaderFlags Include(TrackHeaderFlag flag)
        {
            FlagValue |= flag;
            return this;
        }

        public TrackFragmentHeaderFlags Exclude(TrackHeaderFlag flag)
        {
            // Clears only the bits of flag and leaves all other bits as they were.
            FlagValue &= ~(flag);
            return this;
        }

        public bool HasFlag(TrackHeaderFlag flag)
        {
            // Enum.HasFlag is true only when every bit of flag is set, so it is true for None and
            // false for a combined value that is only partly set.
            return FlagValue.HasFlag(flag);
        }
    }
}
