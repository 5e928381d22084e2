namespace Codec
{
	/// <summary>
	/// Takes one BlockSize per call, unlike BatchHandler's array.
	/// </summary>
	internal delegate void SingleItemHandler(BlockSize p0);
}
