namespace Codec
{
	/// <summary>
	/// One CoefficientTable in and nothing out, like OpenHandler and ReadyHandler.
	/// </summary>
	internal delegate void NotifyHandler(CoefficientTable p0);
}
