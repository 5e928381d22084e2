namespace Codec
{
	/// <summary>
	/// None is 0, so an unset field reads as None.
	/// </summary>
	internal enum Interlace
	{
		None,
		TopFirst,
		BottomFirst
	}
}
