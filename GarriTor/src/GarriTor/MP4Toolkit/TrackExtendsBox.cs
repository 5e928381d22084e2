namespace GarriTor.MP4Toolkit {
	/// <summary>
	/// This sets up default values used by the movie fragments. By setting defaults in this way, space and complexity
	/// can be saved in each Track Fragment Box
	/// </summary>
	// -----------------------------------------------------------------------
	public class TrackExtendsBox : FullBox {
		/// <summary>Track ID to be extended by this box</summary>
		public uint TrackID;
		/// <summary>Default sample desciption index for fragments</summary>
		public uint DefaultSampleDescriptionIndex;
		/// <summary>Default sample duration of fragments</summary>
		public uint DefaultSampleDuration;
		/// <summary>Default sampple size of fragments</summary>
		public uint DefaultSampleSize;
		/// <summary>Default sample flags of fragments</summary>
		public uint DefaultSampleFlags;
		// -----------------------------------------------------------------------
		/// <summary>Constructs this box from existing box</summary>
		// -----------------------------------------------------------------------
		public TrackExtendsBox(Box box) : base(box) {
			// Read the content of this box
			TrackID = reader.ReadUint();
			// Each field is a 32-bit unsigned value read in this fixed order, so moving one line
			// shifts every later value.
			DefaultSampleDescriptionIndex = reader.ReadUint();
			DefaultSampleDuration = reader.ReadUint();
			DefaultSampleSize = reader.ReadUint();
			DefaultSampleFlags = reader.ReadUint();
		}
	}
}
