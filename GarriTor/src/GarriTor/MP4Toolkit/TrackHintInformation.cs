namespace GarriTor.MP4Toolkit {
	/// <summary>
	/// This box contains general information about the hint track, and 'udta' boxes for statistics
	/// and other information which may be appropriate to include.
	/// </summary>
	public class TrackHintInformation : Box {
		// -----------------------------------------------------------------------
		/// <summary>Constructs this box from existing box</summary>
		// -----------------------------------------------------------------------
		public TrackHintInformation(Box box) : base(box) {
		}
	}
}
