namespace Support
{
	/// <summary>
	/// Tracks starts null; TrackCount is stored apart from the array and is not checked against its
	/// length.
	/// </summary>
	internal sealed class TrackTable
	{
		public uint TrackCount;

		public uint Duration;

		public ChannelPair[] Tracks;

		public int Revision;
	}
}
