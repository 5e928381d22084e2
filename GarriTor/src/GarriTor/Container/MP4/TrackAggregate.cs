/*
 * Groups a chunk, its root box and its track together.
 */
namespace GarriTor.Container.MP4
{
#pragma warning disable 1591
	public class TrackAggregate
	{
		public Mp4Chunk Chunk;
		public RootBox Rootbox;
		public Mp4Track Track;
	}
}
#pragma warning restore 1591
