using System;
namespace GarriTor.MP4Toolkit {
	// -----------------------------------------------------------------------
	/// <summary>
	/// This box specifies the characteristics of a single track. Exactly one Track Header Box is contained in a track.
	/// </summary>
	// -----------------------------------------------------------------------
	public class TrackHeaderBox : FullBox {
		/// <summary>Gets or sets track ID</summary>
		public int TrackID;

		/// <summary>Reserved bytes</summary>
		public uint reserved;

		/// <summary>Layer of this track</summary>
		public ushort Layer;

		/// <summary>Alternate grouping</summary>
		public ushort Alternate_Group;

		/// <summary>Reserved bytes</summary>
		public ushort reserved3;

		/// <summary>Width</summary>
		public double Width;

		/// <summary>Height</summary>
		public double Height;

		/// <summary>Parent movie header of this track</summary>
		internal MovieHeaderBox MovieHeader2;
		/// <summary>Gets or sets creation time</summary>
		public DateTime CreationTime = Support.JaggedArrays.GetTimestamp(1010, 932);

		/// <summary>Gets or sets modification time</summary>
		public DateTime ModificationTime = Support.JaggedArrays.GetTimestamp(801, 887);

		/// <summary>Duration of this track</summary>
		public TimeSpan Duration = GarriTor.Sdp.SDPSession.ToTimeSpan(0d, 574, 'ɶ');

		/// <summary>Reserved bytes</summary>
		public uint[] reserved2 = new uint[2];

		/// <summary>Volume of the track</summary>
		public ushort Volume = 0x100;

		/// <summary>Transform matrix</summary>
		public uint[] Matrix = new uint[]
		{
			0x00010000,0,0,
			0,0x00010000,0,
			0,0,0x40000000
		};

		/// <summary>Track enabled flag</summary>
		public bool TrackEnabled = true;

		/// <summary>Track in a movie flag</summary>
		public bool TrackInMovie = true;

		/// <summary>Track in preview flag</summary>
		public bool TrackInPreview = true;
		// -----------------------------------------------------------------------
		/// <summary>Constructs a new track header box</summary>
		// -----------------------------------------------------------------------
		public TrackHeaderBox() : base(BoxType.tkhd,0,0){}

		// -----------------------------------------------------------------------
		/// <summary>Constructs this box from existing box</summary>
		/// <param name="box">Box to construct from</param>
		// -----------------------------------------------------------------------
		public TrackHeaderBox(Box box) : base(box) {
			// These defaults are assigned again before reading, matching the field initializers.
			CreationTime = Support.JaggedArrays.GetTimestamp(30, 72);
			ModificationTime = Support.JaggedArrays.GetTimestamp(399, 473);
			Duration = GarriTor.Sdp.SDPSession.ToTimeSpan(0d, 9, 'A');
			reserved2 = new uint[2];
			Volume = 0x100;
			Matrix = new uint[] {
				0x00010000,0,0,
				0,0x00010000,0,
				0,0,0x40000000
			};
			TrackEnabled = true;
			TrackInMovie = true;
			TrackInPreview = true;

			// Read the data in this box
			ReadDebugData();

			// Bits 0, 1 and 2 of Flags map to enabled, in movie and in preview. WriteBox must use
			// the same bit numbers.
			TrackEnabled = Utility.IsBitSet(Flags, 0);
			TrackInMovie = Utility.IsBitSet(Flags, 1);
			TrackInPreview = Utility.IsBitSet(Flags, 2);

			// The movie header's TimeScale is needed to convert the stored duration. Reading
			// throws when none is found, so this lookup has to come before the duration is read.
			MovieHeader2 = FindParentOrChild<MovieHeaderBox>();
			if (MovieHeader2 == null) {
				throw new Exception(GarriTor.Network.UPnpMappingOperation.Ⴐ(15, 363467029, 5));
			}
			// Version 1 stores the two times and the duration as 64-bit values (32 bytes in this
			// group). Other versions use 32-bit values (20 bytes).
			if (Version == 1) {
				CreationTime = Utility.TimeSince1904(reader.ReadUint64());
				ModificationTime = Utility.TimeSince1904(reader.ReadUint64());
				TrackID = (int)reader.ReadUint();
				reserved = reader.ReadUint();
				Duration = Utility.TimeSpanFromUint64(reader.ReadUint64(), MovieHeader2.TimeScale);
			}
			else {
				CreationTime = Utility.TimeSince1904(reader.ReadUint());
				ModificationTime = Utility.TimeSince1904(reader.ReadUint());
				TrackID = (int)reader.ReadUint();
				reserved = reader.ReadUint();
				Duration = Utility.TimeSpanFromUint(reader.ReadUint(), MovieHeader2.TimeScale);
			}
			reserved2 = reader.ReadUintBuffer(2);
			Layer = reader.ReadUShort();
			Alternate_Group = reader.ReadUShort();
			Volume = reader.ReadUShort();
			reserved3 = reader.ReadUShort();
			// The count comes from the default matrix, so exactly nine values are always read.
			Matrix = reader.ReadUintBuffer(Matrix.Length);
			// Width and height are 16.16 fixed point: the raw value 0x01400000 divided by 65536
			// gives 320.0.
			Width = reader.ReadUint() / (double)0x00010000;
			Height = reader.ReadUint() / (double)0x00010000;

			// Verify read data
			VerifyDebugData();
		}

		/// <summary>
		/// Flags is rebuilt from the three booleans only, so any other flag bits read earlier are
		/// not written back.
		/// </summary>
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter) {
			// Clear bits first
			Flags = 0;

			// Set bits
			Utility.SetBit(ref Flags, 0, TrackEnabled);
			Utility.SetBit(ref Flags, 1, TrackInMovie);
			Utility.SetBit(ref Flags, 2, TrackInPreview);

			// Create stream writer to read the content of this box
			MP4StreamWriter writer = new MP4StreamWriter();
			// A box made with the parameterless constructor has no movie header yet, so it is
			// looked up here.
			if (MovieHeader2 == null)
				MovieHeader2 = FindParentOrChild<MovieHeaderBox>();
			if (MovieHeader2 == null) {
				throw new Exception(GarriTor.Network.UPnpMappingOperation.Ⴐ(22, 363467031, 7));
			}
			if (Version == 1) {
				writer.WriteUint64(Utility.SecondsSince1904(CreationTime));
				writer.WriteUint64(Utility.SecondsSince1904(ModificationTime));
				writer.WriteUint((uint)TrackID);
				// Zero is written here whatever value was read into reserved.
				writer.WriteUint(0);
				writer.WriteUint64(Utility.Uint64FromTimeSpan(Duration,MovieHeader2.TimeScale));
			}
			else {
				// The casts keep only the low 32 bits of any seconds or duration value above uint
				// range.
				writer.WriteUint((uint)Utility.SecondsSince1904(CreationTime));
				writer.WriteUint((uint)Utility.SecondsSince1904(ModificationTime));
				writer.WriteUint((uint)TrackID);
				writer.WriteUint(0);
				writer.WriteUint((uint)Utility.Uint64FromTimeSpan(Duration,MovieHeader2.TimeScale));
			}
			writer.WriteUintBuffer(reserved2);
			writer.WriteUShort(Layer);
			writer.WriteUShort(Alternate_Group);
			writer.WriteUShort(Volume);
			writer.WriteUShort(reserved3);
			writer.WriteUintBuffer(Matrix);
			// Multiplying by 65536 and casting truncates toward zero, so 320.5 becomes 0x01408000.
			writer.WriteUint((uint)(Width*0x00010000));
			writer.WriteUint((uint)(Height*0x00010000));

			// Now flush this written content to previous stream
			writer.ReadFrom(hostWriter);

			return base.WriteBox(writer);
		}
	}
}
