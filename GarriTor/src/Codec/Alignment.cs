namespace Codec
{
	/// <summary>
	/// Only Left 0 and Right 1 are named.
	/// </summary>
	internal enum Alignment
	{
		Left,
		Right
	}
}
