namespace Codec
{
	/// <summary>
	/// Receives a whole BlockSize array, while SingleItemHandler takes one element.
	/// </summary>
	internal delegate void BatchHandler(BlockSize[] p0);
}
