namespace Codec
{
	/// <summary>
	/// Takes a uint as its third argument and returns an int.
	/// </summary>
	internal delegate int ComputeHandler(Granule p0, BitReader p1, uint p2);
}
