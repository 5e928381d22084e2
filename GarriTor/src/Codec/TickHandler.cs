namespace Codec
{
	/// <summary>
	/// A parameterless void delegate, distinct from the other identical-shaped handlers.
	/// </summary>
	internal delegate void TickHandler();
}
