namespace Codec
{
	/// <summary>
	/// Starts at 1, so 0 is not a named format.
	/// </summary>
	internal enum ImageFormat
	{
		Jpeg = 1,
		Png,
		Bmp,
		Gif
	}
}
