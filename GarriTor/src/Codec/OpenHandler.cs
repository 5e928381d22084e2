namespace Codec
{
	/// <summary>
	/// Takes one CoefficientTable, as do ReadyHandler, NotifyHandler and ConsumeHandler.
	/// </summary>
	internal delegate void OpenHandler(CoefficientTable p0);
}
