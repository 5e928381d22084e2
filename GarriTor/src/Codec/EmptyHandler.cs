namespace Codec
{
	/// <summary>
	/// No parameters and no return value; a separate type from VoidHandler.
	/// </summary>
	internal delegate void EmptyHandler();
}
