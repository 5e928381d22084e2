namespace Codec
{
	/// <summary>
	/// BigEndian is 0 and is therefore the default when unset.
	/// </summary>
	internal enum Endianness
	{
		BigEndian,
		LittleEndian
	}
}
