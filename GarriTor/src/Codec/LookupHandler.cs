namespace Codec
{
	/// <summary>
	/// Returns a MacroBlock for the given WriterContext, with no ref parameter.
	/// </summary>
	internal delegate MacroBlock LookupHandler(WriterContext p0);
}
