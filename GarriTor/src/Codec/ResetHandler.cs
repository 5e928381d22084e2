namespace Codec
{
	/// <summary>
	/// Takes nothing and returns nothing; a separate type from the other parameterless handlers.
	/// </summary>
	internal delegate void ResetHandler();
}
