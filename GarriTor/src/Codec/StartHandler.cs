namespace Codec
{
	/// <summary>
	/// No arguments and no result; a distinct type from StopHandler despite the same shape.
	/// </summary>
	internal delegate void StartHandler();
}
