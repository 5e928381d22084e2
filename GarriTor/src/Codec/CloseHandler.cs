namespace Codec
{
	/// <summary>
	/// No arguments and no result; not interchangeable with FlushHandler without wrapping.
	/// </summary>
	internal delegate void CloseHandler();
}
