namespace Codec
{
	/// <summary>
	/// Intra through Marker are 0 to 13, and the last four carry explicit values that are out of
	/// order.
	/// </summary>
	internal enum FrameType
	{
		Intra,
		Predicted,
		Bidirectional,
		Switching,
		Idr,
		Sei,
		Sps,
		Pps,
		Aud,
		Filler,
		Unknown,
		Boundary,
		Trailing,
		Marker,
		Wide = 769,
		Compact = 258,
		Extended = 771,
		Legacy = 260
	}
}
