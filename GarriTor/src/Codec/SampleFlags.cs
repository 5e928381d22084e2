namespace Codec
{
	/// <summary>
	/// Bits 1, 2 and 4; Dependent takes 2 implicitly after SyncSample.
	/// </summary>
	internal enum SampleFlags
	{
		SyncSample = 1,
		Dependent,
		Redundant = 4
	}
}
