using GarriTor.MP4Toolkit;
namespace GarriTor.MP4Toolkit {
	/// <summary>
	/// Information about single track is enclosed in one track box; there are at least as many
	/// individual TrackBoxes as there are media streams in the file.
	/// </summary>
	public class TrackBox : Box {
		/// <summary>
		/// This adds no fields; reading is left entirely to the Box base constructor.
		/// </summary>
		public TrackBox(Box box) : base(box) {}
		// -----------------------------------------------------------------------
		/// <summary>Constructs a new track box</summary>
		// -----------------------------------------------------------------------
		public TrackBox() : base(BoxType.trak){}
	}
}
