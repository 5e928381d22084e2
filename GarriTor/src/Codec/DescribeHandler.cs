namespace Codec
{
	/// <summary>
	/// Returns a SegmentBuffer for the given WriterContext.
	/// </summary>
	internal delegate SegmentBuffer DescribeHandler(WriterContext p0);
}
