namespace Codec
{
	/// <summary>
	/// Reports a ResultCode, and ends with the same int and byte array as SeekHandler.
	/// </summary>
	internal delegate ResultCode FetchHandler(WriterContext p0, int p1, byte[] p2);
}
