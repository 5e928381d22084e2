namespace Codec
{
	/// <summary>
	/// Forward is 0 and is therefore the default.
	/// </summary>
	internal enum Direction
	{
		Forward,
		Backward
	}
}
