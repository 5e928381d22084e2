namespace Codec
{
	/// <summary>
	/// Parameterless and void; a StartHandler instance cannot be assigned here directly.
	/// </summary>
	internal delegate void StopHandler();
}
