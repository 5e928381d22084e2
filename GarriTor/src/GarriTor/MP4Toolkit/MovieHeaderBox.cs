using System;
using System.Linq;
using GarriTor.MP4Toolkit;

namespace GarriTor.MP4Toolkit
{
    /// <summary>
    /// Represents the MovieHeaderBox, contains global movie information
    /// </summary>
    public class MovieHeaderBox : FullBox
    {
        public ushort reserved;

        /// <summary>
        /// creation_time is an integer that declares the creation time of the presentation 
        /// (in seconds since midnight, Jan. 1, 1904, in UTC time).
        /// </summary>
        public DateTime CreationTime = Utility.DateTimeMin;

        /// <summary>
        /// modification_time is an integer that declares the most recent time the presentation was modified 
        /// (in seconds since midnight, Jan. 1, 1904, in UTC time).
        /// </summary>
        public DateTime ModificationTime = Utility.DateTimeMin;

        /// <summary>
        /// timescale is an integer that specifies the time-scale for the entire presentation; 
        /// this is the number of time units that pass in one second. 
        /// For example, a time coordinate system that measures time in sixtieths of a second 
        /// has a time scale of 60.
        /// </summary>
        public uint TimeScale = 1000;

        /// <summary>
        /// duration is an integer that declares length of the presentation (in the indicated timescale). ]
        /// This property is derived from the presentation’s tracks: the value of this field corresponds to 
        /// the duration of the longest track in the presentation. 
        /// If the duration cannot be determined then duration is set to all 1s.
        /// </summary>
        public TimeSpan Duration = TimeSpan.Zero;

        /// <summary>
        /// rate is a fixed point 16.16 number that indicates the preferred rate to play the presentation; 
        /// 1.0 (0x00010000) is normal forward playback
        /// </summary>
        public double Rate = 1.0;

        /// <summary>
        /// volume is a fixed point 8.8 number that indicates the preferred playback volume. 
        /// 1.0 (0x0100) is full volume.
        /// </summary>
        public double Volume = 1.0;

        /// <summary>
        /// reserved = 0
        /// </summary>
        public uint[] reserved2 = new uint[2];

        /// <summary>
        /// matrix provides a transformation matrix for the video; (u,v,w) are restricted here to (0,0,1), 
        /// hex values (0,0,0x40000000).
        /// </summary>
        public uint[] Matrix = { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 };

        /// <summary>
        /// pre_defined = 0
        /// </summary>
        public uint[] Predefined = new uint[6];

        /// <summary>
        /// next_track_ID is a non-zero integer that indicates a value to use for the track ID of the next track to be added to this presentation.
        /// Zero is not a valid track ID value. The value of next_track_ID shall be larger than the largest track-ID in use. 
        /// If this value is equal to all 1s (32-bit maxint), and a new media track is to be added, then a search must be made in the file for an unused track identifier.
        /// Default NextTrackID = 1;
        /// </summary>
        public int NextTrackID = 1;

        public MovieHeaderBox() : base(BoxType.mvhd, 0, 0)
        { }

        public MovieHeaderBox(Box box) : base(box)
        {
            // Defaults are reset before parsing. The lengths of Matrix (9) and Predefined (6)
            // decide how many uints are read below.
            CreationTime = Utility.DateTimeMin;

            ModificationTime = Utility.DateTimeMin;

            TimeScale = 1000;

            Duration = TimeSpan.Zero;

            Rate = 1.0;

            Volume = 1.0;

            reserved2 = new uint[2];
            Matrix = new uint[] { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 };
            Predefined = new uint[6];
            NextTrackID = 1;

            ReadDebugData();

            // Version 1 stores the times and duration as 64-bit values, version 0 as 32-bit; all
            // later fields are the same.
            if (Version == 1)
            {
                CreationTime = Utility.TimeSince1904(reader.ReadUint64());

                ModificationTime = Utility.TimeSince1904(reader.ReadUint64());

                TimeScale = reader.ReadUint();

                // Duration is in TimeScale units, so 90000 at a TimeScale of 1000 is 90 seconds. A
                // zero TimeScale makes this infinite or NaN, and TimeSpan.FromSeconds throws on
                // either.
                Duration = TimeSpan.FromSeconds(reader.ReadUint64() / (double)TimeScale);
            }
            else
            {
                CreationTime = Utility.TimeSince1904(reader.ReadUint());

                ModificationTime = Utility.TimeSince1904(reader.ReadUint());

                TimeScale = reader.ReadUint();

                Duration = TimeSpan.FromSeconds(reader.ReadUint() / (double)TimeScale);
            }

            // Rate is 16.16 fixed point and Volume is 8.8, so 0x00010000 gives a rate of 1.0 and
            // 0x0180 gives a volume of 1.5.
            Rate = reader.ReadUint() / (double)0x10000;
            Volume = reader.ReadUShort() / (double)0x100;

            reserved = reader.ReadUShort();

            reserved2 = reader.ReadUintBuffer(2);
            Matrix = reader.ReadUintBuffer(Matrix.Length);
            Predefined = reader.ReadUintBuffer(Predefined.Length);
            // NextTrackID is stored unsigned. Values above int.MaxValue become negative here and
            // come back out unchanged when written.
            NextTrackID = (int)reader.ReadUint();

            VerifyDebugData();
        }

        /// <summary>
        /// Fields must be written in exactly the order the constructor reads them.
        /// </summary>
        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();

            if (Version == 1)
                writer.WriteUint64(Utility.SecondsSince1904(CreationTime));
            else
                writer.WriteUint((uint)Utility.SecondsSince1904(CreationTime));

            if (Version == 1)
                writer.WriteUint64(Utility.SecondsSince1904(ModificationTime));
            else
                writer.WriteUint((uint)Utility.SecondsSince1904(ModificationTime));

            writer.WriteUint(TimeScale);

            if (Version == 1)
                writer.WriteUint64((ulong)(Duration.TotalSeconds * TimeScale));
            else
                writer.WriteUint((uint)(Duration.TotalSeconds * TimeScale));

            writer.WriteUint((uint)(Rate * 0x10000));

            writer.WriteUShort((ushort)(Volume * 0x100));

            // The reserved value read by the constructor is not written back; zero is always
            // written here.
            writer.WriteUShort(0);
            writer.FillUint(2);

            writer.WriteUintBuffer(Matrix);
            writer.FillUint(6);

            writer.WriteUint((uint)NextTrackID);
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }
    }
}
