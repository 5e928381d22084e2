/*
 * Represents the mdia container box, either parsed from an existing box or created empty, plus a
 * nested root, stream and position holder.
 */
using System.IO;

namespace GarriTor.MP4Toolkit
{
	public class MediaBox : Box
	{
		public MediaBox(Box box)
			:
			base(box)
		{
		}
		public MediaBox()
			:
			base(BoxType.mdia)
		{
		}
		internal sealed class MediaState
		{
			internal RootBox Root;
			internal Stream Source;
			internal long Position;
		}
	}
}
