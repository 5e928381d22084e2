namespace Codec
{
	/// <summary>
	/// Unknown is 0, so an unset value reads as Unknown.
	/// </summary>
	internal enum ColorSpace2
	{
		Unknown,
		Rgb,
		Yuv,
		Gray
	}
}
