namespace Codec
{
	/// <summary>
	/// Input 0 through Finalize 10, consecutive in declaration order.
	/// </summary>
	internal enum Stage2
	{
		Input,
		Decode,
		Transform,
		Filter,
		Encode,
		Mux,
		Demux,
		Render,
		Output,
		Flush,
		Finalize
	}
}
