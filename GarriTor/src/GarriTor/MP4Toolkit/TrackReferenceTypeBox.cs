using System.Collections.Generic;
using System.Linq;
namespace GarriTor.MP4Toolkit {
	// -----------------------------------------------------------------------
	/// <summary>
	/// Typed track reference box holding the IDs of the referenced tracks.
	/// </summary>
	// -----------------------------------------------------------------------
	public class TrackReferenceTypeBox : Box {
		/// <summary>Gets a collection of track id reference</summary>
		// -----------------------------------------------------------------------
		public List<uint> TrackIDs = new List<uint>();
		// -----------------------------------------------------------------------
		/// <summary>Constructs this box from existing box</summary>
		// -----------------------------------------------------------------------
		public TrackReferenceTypeBox(Box box) : base(box)
		{
			// Read data
			TrackIDs = reader.ReadUintBuffer((int)(SizeWithoutHeader / 4)).ToList();
		}

		/// <summary>
		/// The IDs are written back to back with no count. The reader gets the count from box size
		/// / 4, so trailing bytes under 4 are dropped.
		/// </summary>
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter) {
			// Create stream writer to read the content of this box
			MP4StreamWriter writer = new MP4StreamWriter();

			// Write entire track id
			foreach (uint trk_id in TrackIDs) writer.WriteUint(trk_id);

			// Now flush this written content to previous stream
			writer.ReadFrom(hostWriter);
			return base.WriteBox(writer);
		}
	}
}
