namespace Codec
{
	/// <summary>
	/// Parameterless and void, yet not assignable to VoidHandler despite the identical shape.
	/// </summary>
	internal delegate void ActionHandler();
}
