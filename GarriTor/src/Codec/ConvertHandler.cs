namespace Codec
{
	/// <summary>
	/// Reports its outcome for one StreamInfo as a ResultCode.
	/// </summary>
	internal delegate ResultCode ConvertHandler(StreamInfo p0);
}
