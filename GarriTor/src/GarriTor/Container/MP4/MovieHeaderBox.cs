/*
 * Reads and writes a movie header full box holding times counted from 1904, a time scale and a
 * duration, a fixed-point rate and volume, a nine-entry matrix and the next track ID. Both
 * constructors set the same defaults. The parsing constructor then overwrites them field by field
 * in file order, using the lengths of the default arrays as the counts to read. Version 1 stores
 * times and duration in 64 bits and version 0 in 32, and ContentSize mirrors the byte count that
 * WriteBox produces.
 */
using GarriTor.Helpers;
using System;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    public class MovieHeaderBox : FullBox
    {
        #region Fields

        public DateTime CreationTime;

        public TimeSpan Duration;

        public uint[] Matrix;

        public DateTime ModificationTime;

        public int NextTrackID;

        public uint[] Predefined;

        public double Rate;

        public ushort reserved;

        public uint[] reserved2;

        public uint TimeScale;

        public double Volume;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovieHeaderBox() : base(BoxType.mvhd, 0, 0)
        {
            CreationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            Matrix = new uint[] { 65536, 0, 0, 0, 65536, 0, 0, 0, 0x40000000 };
            ModificationTime = DateTime.UtcNow;
            NextTrackID = 1;
            Predefined = new uint[6];
            Rate = 1;
            reserved2 = new uint[2];
            TimeScale = 1000;
            Volume = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MovieHeaderBox(Box box)
            : base(box)
        {
            CreationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            // These defaults are needed before reading, because Matrix.Length and
            // Predefined.Length below decide how many values are read (9 and 6).
            Matrix = new uint[] { 65536, 0, 0, 0, 65536, 0, 0, 0, 0x40000000 };
            ModificationTime = DateTime.UtcNow;
            NextTrackID = 1;
            Predefined = new uint[6];
            Rate = 1;
            reserved2 = new uint[2];
            TimeScale = 1000;
            Volume = 1;
            ReadDebugData();
            if (Version == 1)
            {
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());
                TimeScale = streamReader.ReadUnsignedInt32();
                // Duration is the raw count divided by TimeScale, in seconds. For example, 90000
                // at a scale of 1000 gives 90 seconds.
                Duration = ((double)streamReader.ReadUnsignedInt64() / TimeScale).SecondsToTimeSpanAccurate();
            }
            else
            {
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());
                TimeScale = streamReader.ReadUnsignedInt32();
                Duration = ((double)streamReader.ReadUnsignedInt32() / TimeScale).SecondsToTimeSpanAccurate();
            }
            // Rate is read as 16.16 fixed point and volume as 8.8 fixed point, so 0x00010000 reads
            // as 1.0 and 0x0100 reads as 1.0.
            Rate = streamReader.ReadUnsignedInt32() / 65536.0;
            Volume = streamReader.ReadUShort() / 256.0;
            reserved = streamReader.ReadUShort();
            reserved2 = streamReader.ReadUnsignedInt32Buffer(2);
            Matrix = streamReader.ReadUnsignedInt32Buffer(Matrix.Length);
            Predefined = streamReader.ReadUnsignedInt32Buffer(Predefined.Length);
            NextTrackID = (int)streamReader.ReadUnsignedInt32();
            VerifyDebugData();
        }

        #endregion

        #region Properties

        public override long ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                long result = 0;
                if (Version == 1)
                {
                    result = 28;
                }
                else
                {
                    result = 16;
                }

                // Rate (4), volume (2), reserved (2) and reserved2 (8) make 4 * 4 bytes. Then come
                // 36 matrix bytes, 24 predefined bytes and 4 for the next track ID, giving 96 for
                // version 0 and 108 for version 1.
                result += 4 * 4 + 4 * Matrix.Length + 4 * 6 + 4;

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
                // Duration is turned back into time scale units and truncated, so 90 seconds at a
                // scale of 1000 writes 90000.
                streamWriter.WriteUnsignedInt64((ulong)(Duration.TotalSeconds * TimeScale));
            }
            else
            {
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(CreationTime));
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(ModificationTime));
                streamWriter.WriteUnsignedInt32(TimeScale);
                streamWriter.WriteUnsignedInt32((uint)(Duration.TotalSeconds * TimeScale));
            }
            streamWriter.WriteUnsignedInt32((uint)(Rate * 65536));
            // Rate and volume are scaled back to fixed point and truncated, so a rate of 1.0
            // writes 65536.
            streamWriter.WriteUShort((ushort)(Volume * 256));
            // The reserved fields and the predefined values are written as zeros, whatever was
            // read into reserved, reserved2 and Predefined.
            streamWriter.WriteUShort(0);
            streamWriter.FillUnsignedInt32(2, 0);
            streamWriter.WriteUnsignedInt32Buffer(Matrix);
            streamWriter.FillUnsignedInt32(6, 0);
            streamWriter.WriteUnsignedInt32((uint)NextTrackID);
        }

        #endregion
    }
}
