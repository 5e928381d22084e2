namespace Codec
{
	/// <summary>
	/// Fill is 0, so Fill is the default.
	/// </summary>
	internal enum DrawMode
	{
		Fill,
		Outline
	}
}
