namespace Codec
{
	/// <summary>
	/// A single CoefficientTable argument and a void result.
	/// </summary>
	internal delegate void ConsumeHandler(CoefficientTable p0);
}
