/*
 * Declares a sealed moov container box with no payload fields of its own.
 */
namespace Support
{
	sealed class MovieBox
		:
		GarriTor.MP4Toolkit.Box
	{
		public MovieBox()
			:
			base(GarriTor.MP4Toolkit.BoxType.moov)
		{
		}
		public MovieBox(GarriTor.MP4Toolkit.Box box)
			:
			base(box)
		{
		}
	}
}
