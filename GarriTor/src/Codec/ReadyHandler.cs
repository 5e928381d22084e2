namespace Codec
{
	/// <summary>
	/// Same shape as OpenHandler, but a separate delegate type.
	/// </summary>
	internal delegate void ReadyHandler(CoefficientTable p0);
}
