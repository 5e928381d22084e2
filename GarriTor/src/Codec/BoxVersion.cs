namespace Codec
{
	/// <summary>
	/// Only 256 and 257 are named, and the default value 0 matches neither.
	/// </summary>
	internal enum BoxVersion
	{
		Version256 = 256,
		Version257 = 257
	}
}
