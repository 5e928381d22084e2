namespace Support
{
	/// <summary>
	/// Holds picture bytes along with their auxiliary data and offsets; Length is kept apart from
	/// Data.Length.
	/// </summary>
	internal sealed class PictureBuffer
	{
		public byte[] Data;

		public int Length;

		public byte[] AuxData;

		public byte[] ExtraData;

		public uint[] Offsets;
	}
}
