namespace Codec
{
	/// <summary>
	/// The MacroBlock is passed by ref, so the handler may replace the caller's value as well as
	/// return one.
	/// </summary>
	internal delegate MacroBlock ResolveHandler(RandomSource p0, ref MacroBlock p1);
}
