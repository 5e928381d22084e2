/*
 * Two mdat box types differ in how they read: MediaDataBox skips the payload and leaves Data null,
 * while FragmentedMediaDataBox copies the whole payload into Data.
 */
namespace GarriTor.MP4Toolkit
{
	public class MediaDataBox : Box
	{
		public byte[] Data;
		public MediaDataBox()
			:
			base(BoxType.mdat)
		{
		}
		public MediaDataBox(Box box)
			:
			base(box)
		{
			reader.Advance(SizeWithoutHeader);
		}
	}
	public class FragmentedMediaDataBox : Box
	{
		public byte[] Data;
		public FragmentedMediaDataBox()
			:
			base(BoxType.mdat)
		{
		}
		public FragmentedMediaDataBox(Box box)
			:
			base(box)
		{
			Data = reader.ReadBuffer(SizeWithoutHeader);
		}
	}
}
