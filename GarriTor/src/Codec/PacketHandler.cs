namespace Codec
{
	/// <summary>
	/// Takes a single Granule and returns nothing.
	/// </summary>
	internal delegate void PacketHandler(Granule p0);
}
