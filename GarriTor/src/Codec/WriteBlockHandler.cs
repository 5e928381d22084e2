namespace Codec
{
	/// <summary>
	/// Reports its outcome as a ResultCode, where Ok is 0.
	/// </summary>
	internal delegate ResultCode WriteBlockHandler(RandomSource p0, byte[] p1, int p2, uint p3, DecodeContext p4, int p5);
}
