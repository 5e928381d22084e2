/*
 * Bundles lookup-table segments and tracks as two arrays, stored by reference.
 */
namespace Codec
{
	internal sealed class PageSet
	{
		internal LookupTables[] Segments;

		internal Track[] Tracks;

		public PageSet(LookupTables[] segments, Track[] tracks)
		{
			Segments = segments;
			Tracks = tracks;
		}
	}
}
