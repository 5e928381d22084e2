using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// Get the traack header details
    /// </summary>
    public class TrackHeaderBox : FullBox
    {
        /// <summary>
        /// This is an integer that specifies a group or collection of tracks. If this field is 0 there is no information on possible relations to other
        /// tracks. If this field is not 0, it should be the same for tracks that contain alternate data for one another and different for tracks in the same collection.
        /// </summary>
        public ushort Alternate_Group;

        /// <summary>
        /// Gets or sets the track creation time
        /// </summary>
        public DateTime CreationTime;
        /// <summary>
        /// Duration of the track (in the timescale indicated in the Movie Header Box.The value of this field is equal to the sum of the durations of all of the track's edits.
        /// If there is no <see cref="EditListBox"/>, then this value is the same as the sum of the sample durations of all of the track's samples.
        /// If a Track Extends <see cref="TrackExtendsBox"/> Box is in the same Movie Box as this track, it is recommended that this field be set to 0.
        /// </summary>
        public TimeSpan Duration;
        /// <summary>
        /// This value specifies the track's visual presentation size as fixed-point 16.16 values. These need not be the same as the pixel dimensions of the images,
        /// which is documented in the sample description(s); all images in the sequence are scaled to this size, before any overall transformation of the track represented
        /// by the matrix.The pixel dimensions of the images are the default values.
        /// </summary>
        public double Height;
        /// <summary>
        /// This specifies the front-to-back ordering of video tracks;tracks with lower numbers are closer to the viewer.0 is the normal value, and -1 would be in front of track 0, and so on.
        /// </summary>
        public ushort Layer;

        /// <summary>
        /// Gets a matrix structure associated with this track
        /// </summary>
        public uint[] Matrix;

        /// <summary>
        /// Gets or sets the track modification time
        /// </summary>
        public DateTime ModificationTime;

        /// <summary>
        /// Movie header, required for accurate calculation of duration
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal MovieHeaderBox mvhd;

        /// <summary>
        /// A reserved field.Must be 0x00000000
        /// </summary>
        public uint reserved;
        /// <summary>
        /// A reserved field.Must be 0x00000000
        /// </summary>
        public uint[] reserved2;
        /// <summary>
        /// A reserved field.Must be 0x00000000
        /// </summary>
        public ushort reserved3;

        /// <summary>
        /// Gets or sets whether the track is enabled or not
        /// </summary>
        public bool TrackEnabled;

        /// <summary>
        /// Gets a non-zero integer that uniquely identifies the current track over the entire life-time of this presentation.
        /// </summary>
        public int TrackID;

        /// <summary>
        /// Gets or sets whether the track is same as the movie is in container or not
        /// </summary>
        public bool TrackInMovie;
        /// <summary>
        /// Gets or sets whether the track is same as the movie is in previews or not
        /// </summary>
        public bool TrackInPreview;

        /// <summary>
        /// Gets the volume of the current track
        /// </summary>
        public ushort Volume;
        /// <summary>
        /// This value specifies the track's visual presentation size as fixed-point 16.16 values. These need not be the same as the pixel dimensions of the images,
        /// which is documented in the sample description(s); all images in the sequence are scaled to this size, before any overall transformation of the track represented
        /// by the matrix.The pixel dimensions of the images are the default values.
        /// </summary>
        public double Width;

        /// <summary>
        /// Creates new <see cref="TrackHeaderBox"/>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackHeaderBox(): base(BoxType.tkhd, 0, 0)
        {
            TrackEnabled = true;
            TrackInMovie = true;
            TrackInPreview = true;
            Volume = 0x100;

            Matrix = new uint[]{0x00010000,0,0,0,0x00010000,0,0,0,0x40000000};
            CreationTime = DateTime.UtcNow;
            ModificationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            reserved2 = new uint[2] { 0, 0 };
        }

        /// <summary>
        /// Creates new <see cref="TrackHeaderBox"/>
        /// </summary>
        /// <param name="Version">Version of the box to create</param>
        /// <param name="Flags">Flags to set on the current class of flags</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackHeaderBox(byte Version, uint Flags) : base(BoxType.tkhd, Version, Flags)
        {
            TrackEnabled = true;
            TrackInMovie = true;
            TrackInPreview = true;
            Volume = 0x100;

            Matrix = new uint[] { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 };
            CreationTime = DateTime.UtcNow;
            ModificationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            reserved2 = new uint[2] { 0, 0 };
        }

        /// <summary>
        /// Get the traack header details
        /// </summary>
        /// <param name="box"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackHeaderBox(Box box) : base(box)
        {
            // Defaults are set before reading. Matrix in particular must be allocated, because its
            // length sizes the read below.
            TrackEnabled = true;
            TrackInMovie = true;
            TrackInPreview = true;
            Volume = 0x100;

            Matrix = new uint[] { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 };
            CreationTime = DateTime.UtcNow;
            ModificationTime = DateTime.UtcNow;
            Duration = TimeSpan.FromSeconds(0);
            reserved2 = new uint[2] { 0, 0 };

            ReadDebugData();

            // Each flag bit maps to one boolean. WriteBox rebuilds Flags from the same three bits,
            // so a read-then-write round-trips them.
            TrackEnabled = Flags.HasFlag(0x000001);
            TrackInMovie = Flags.HasFlag(0x000002);
            TrackInPreview = Flags.HasFlag(0x000004);

            // The duration is stored in movie timescale units, so the movie header must be found
            // before the duration can be converted. Without it parsing stops with an exception.
            mvhd = this.FindParentOrChild<MovieHeaderBox>();
            if (mvhd == null)
            {
                throw new Exception("Could not find matching Movie Header Box");
            }

            // Version 1 stores the times and duration in 64 bits and version 0 in 32 bits. The
            // resulting field block is 8+8+4+4+8 = 32 bytes against 5×4 = 20, which is what
            // ContentSize uses.
            if (Version == 1)
            {
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt64());

                // A stored ID above int.MaxValue becomes negative here. WriteBox casts it back to
                // uint, so the bits are written out unchanged.
                TrackID = (int)streamReader.ReadUnsignedInt32();

                reserved = streamReader.ReadUnsignedInt32();
                Duration = Utility.ConvertUnsignedInt64ToTimeSpan(streamReader.ReadUnsignedInt64(), mvhd.TimeScale);
            }
            else
            {
                CreationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());
                ModificationTime = Utility.TimeSince1904(streamReader.ReadUnsignedInt32());

                TrackID = (int)streamReader.ReadUnsignedInt32();

                reserved = streamReader.ReadUnsignedInt32();
                Duration = Utility.ConvertUnsignedInt32ToTimeSpan(streamReader.ReadUnsignedInt32(), mvhd.TimeScale);
            }

            reserved2 = streamReader.ReadUnsignedInt32Buffer(2);
            Layer = streamReader.ReadUShort();
            Alternate_Group = streamReader.ReadUShort();
            Volume = streamReader.ReadUShort();

            reserved3 = streamReader.ReadUShort();

            // Reads as many values as the default Matrix holds (9), not a count taken from the
            // file.
            Matrix = streamReader.ReadUnsignedInt32Buffer(Matrix.Length);

            // Width and height are 16.16 fixed point, e.g. 0x07800000 / 65536 = 1920.0.
            Width = streamReader.ReadUnsignedInt32() / (double)65536;
            Height = streamReader.ReadUnsignedInt32() / (double)65536;

            VerifyDebugData();
        }

        /// <summary>
        /// Gets the size of the box (without the header)
        /// </summary>
        public override long ContentSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                long ret = 0;
                if (Version == 1)
                    ret = 32;
                else
                    ret = 20;
                // Fixed tail: 8 (reserved2) + 4 ushorts (8) + 36 (matrix) + 8 (width, height) =
                // 60. That gives 80 bytes for version 0 and 92 for version 1.
                ret += reserved2.Length * 4 + 2 + 2 + 2 + 2 + Matrix.Length * 4 + 4 + 4;

                return ret;
            }
        }

        /// <summary>
        /// Writes all the data to the box
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBox()
        {
            // Flags are cleared and rebuilt from the booleans before base.WriteBox writes them, so
            // the header reflects the current property values.
            Flags.SetValue(0);
            Flags.IncludeIf(TrackEnabled, 0x000001);
            Flags.IncludeIf(TrackInMovie, 0x000002);
            Flags.IncludeIf(TrackInPreview, 0x000004);

            base.WriteBox();

            // Boxes made with the parameter-based constructors have no movie header yet, so it is
            // looked up here before the duration is scaled.
            if (mvhd == null)
            {
                mvhd = this.FindParentOrChild<MovieHeaderBox>();
                if (mvhd == null)
                {
                    throw new Exception("Could not find matching Movie Header Box");
                }
            }

            if (Version == 1)
            {
                streamWriter.WriteUnsignedInt64(Utility.SecondsSince1904(CreationTime));
                streamWriter.WriteUnsignedInt64(Utility.SecondsSince1904(ModificationTime));
                streamWriter.WriteUnsignedInt32((uint)TrackID);
                // The reserved field is always written as 0, whatever value was read.
                streamWriter.WriteUnsignedInt32(0);
                streamWriter.WriteUnsignedInt64(Utility.ConverTimeSpanToUnsignedInt64(Duration, mvhd.TimeScale));
            }
            else
            {
                // In version 0 the casts keep only the low 32 bits of each value.
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(CreationTime));
                streamWriter.WriteUnsignedInt32((uint)Utility.SecondsSince1904(ModificationTime));
                streamWriter.WriteUnsignedInt32((uint)TrackID);
                streamWriter.WriteUnsignedInt32(0);
                streamWriter.WriteUnsignedInt32((uint)Utility.ConverTimeSpanToUnsignedInt64(Duration, mvhd.TimeScale));
            }

            streamWriter.WriteUnsignedInt32Buffer(reserved2);
            streamWriter.WriteUShort(Layer);
            streamWriter.WriteUShort(Alternate_Group);
            streamWriter.WriteUShort(Volume);
            streamWriter.WriteUShort(reserved3);
            streamWriter.WriteUnsignedInt32Buffer(Matrix);

            // Converts back to 16.16. Any fraction finer than 1/65536 is dropped by the cast.
            streamWriter.WriteUnsignedInt32((uint)(Width * 65536));
            streamWriter.WriteUnsignedInt32((uint)(Height * 65536));
        }
    }
}
