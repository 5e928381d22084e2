namespace GarriTor.MP4Toolkit {
	/// <summary>
	/// This box provides a reference from the containing track to another track in the presentation.
	/// These references are typed.
	/// </summary>
	// -----------------------------------------------------------------------
	public class TrackReferenceBox : Box {
		// -----------------------------------------------------------------------
		/// <summary>
		/// Constructs this box from existing box
		/// </summary>
		/// <param name="box">Box to construct from</param>
		// -----------------------------------------------------------------------
		public TrackReferenceBox(Box box) : base(box) {}
	}
}
