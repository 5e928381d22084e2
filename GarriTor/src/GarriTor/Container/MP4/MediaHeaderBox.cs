/*
 * Reads and writes a media header full box holding creation and modification times counted from
 * 1904, a time scale, a duration in that scale, a language code and a predefined value. The box
 * version picks the layout: version 1 stores times and duration as 64-bit values and version 0 as
 * 32-bit ones. ContentSize has to match what WriteBox emits, so both branch on Version the same
 * way.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MediaHeaderBox : FullBox
    {
        #region Fields

        public DateTime CreationTime;

        public TimeSpan Duration;

        public ushort Language;

        public DateTime ModificationTime;

        public ushort Predefined;

        public uint TimeScale;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaHeaderBox(Box box) : base(box)
        {
            CreationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            Language = 0x55C4;
            ModificationTime = DateTime.UtcNow;
            ReadDebugData();
            if (Version == 1)
            {
                // Version 1 layout: two 64-bit second counts from 1904, then the 32-bit time
                // scale, then a 64-bit duration.
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());
                // TimeScale is read before the duration because the duration conversion is passed
                // TimeScale.
                TimeScale = streamReader.ReadUnsignedInt32();
                Duration = Utility.ConvertUnsignedInt64ToTimeSpan(streamReader.ReadUnsignedInt64(), TimeScale);
            }
            else
            {
                // Version 0 keeps the same order but uses 32-bit times and a 32-bit duration.
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());
                TimeScale = streamReader.ReadUnsignedInt32();
                Duration = Utility.ConvertUnsignedInt32ToTimeSpan(streamReader.ReadUnsignedInt32(), TimeScale);
            }
            // In both layouts the language and the predefined value follow, two bytes each.
            Language = streamReader.ReadUShort();
            Predefined = streamReader.ReadUShort();
            VerifyDebugData();
        }

        /// <summary>
        /// Creates a box for writing with zero flags; the Version argument chooses the 32-bit or
        /// 64-bit layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MediaHeaderBox(byte Version) : base(BoxType.mdhd, Version, 0u)
        {
            CreationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            Language = 0x55C4;
            ModificationTime = DateTime.UtcNow;
        }

        #endregion

        #region Properties

        public override long ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var result = 0L;
                if (Version == 1)
                {
                    // Version 1 needs 8 + 8 + 4 + 8 bytes for the two times, the time scale and
                    // the duration.
                    result = 28;
                }
                else
                {
                    // Version 0 needs four 4-byte fields.
                    result = 16;
                }
                // Adds two bytes of language and two of the predefined value, so version 0 totals
                // 20 bytes and version 1 totals 32.
                result += 4;

                return result;
            }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            base.WriteBox();
            if (Version == 1)
            {
                streamWriter.WriteUnsignedInt64(Utility.SecondsSince1904(CreationTime));
                streamWriter.WriteUnsignedInt64(Utility.SecondsSince1904(ModificationTime));
                streamWriter.WriteUnsignedInt32(TimeScale);
                streamWriter.WriteUnsignedInt64(Utility.ConverTimeSpanToUnsignedInt64(Duration, TimeScale));
            }
            else
            {
                // Version 0 stores 32-bit values, so the 64-bit second counts and the duration are
                // cast down to uint.
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(CreationTime));
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(ModificationTime));
                streamWriter.WriteUnsignedInt32(TimeScale);
                streamWriter.WriteUnsignedInt32((uint)Utility.ConverTimeSpanToUnsignedInt64(Duration, TimeScale));
            }
            streamWriter.WriteUShort(Language);
            streamWriter.WriteUShort(Predefined);
        }

        #endregion
    }
}
