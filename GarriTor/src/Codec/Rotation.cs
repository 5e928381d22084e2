namespace Codec
{
	/// <summary>
	/// FlipHorizontal is 5, leaving 4 unnamed, and later members continue up to Custom 9.
	/// </summary>
	internal enum Rotation
	{
		Degrees0,
		Degrees90,
		Degrees180,
		Degrees270,
		FlipHorizontal = 5,
		FlipVertical,
		Transpose,
		Reserved,
		Custom
	}
}
