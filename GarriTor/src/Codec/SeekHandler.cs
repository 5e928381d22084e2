namespace Codec
{
	/// <summary>
	/// The outcome comes back as a ResultCode, and the byte array follows an int.
	/// </summary>
	internal delegate ResultCode SeekHandler(RandomSource p0, int p1, byte[] p2);
}
