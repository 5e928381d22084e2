namespace Codec
{
	/// <summary>
	/// Parameterless void signature, shared with several distinct delegate types here.
	/// </summary>
	internal delegate void VoidHandler();
}
