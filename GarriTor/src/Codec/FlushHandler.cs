namespace Codec
{
	/// <summary>
	/// Parameterless and void, like CloseHandler, but a separate type.
	/// </summary>
	internal delegate void FlushHandler();
}
