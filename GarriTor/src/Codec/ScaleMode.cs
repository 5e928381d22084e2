namespace Codec
{
	/// <summary>
	/// Stretch is 0 and is therefore the default.
	/// </summary>
	internal enum ScaleMode
	{
		Stretch,
		Fit,
		Crop
	}
}
