namespace Codec
{
	/// <summary>
	/// After None, each member is a distinct power of two, so values combine bitwise.
	/// </summary>
	internal enum Capability
	{
		None,
		Seekable,
		Resizable = 2,
		Streamable = 4,
		Threadsafe = 8,
		Cacheable = 16,
		Hardware = 32,
		Realtime = 64,
		Encryptable = 128,
		Scalable = 256,
		Extensible = 512
	}
}
