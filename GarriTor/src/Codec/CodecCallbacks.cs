namespace Codec
{
	/// <summary>
	/// Routines chosen at run time. Every field starts null and must be assigned before it is
	/// invoked.
	/// </summary>
	sealed class CodecCallbacks
	{
		public delegate int ComparePredicate(short[] first, short[] second);
		public ComparePredicate Compare;
		public delegate int ProbeHandler(FrameContext frame, int value);
		public ProbeHandler Filter;
		public delegate int ReadHandler(FrameContext frame);
		public ReadHandler Read;
		public delegate void BlockHandler(BlockInfo info, ChannelBuffer channel, int index);
		public BlockHandler Probe;
		public delegate void RowCopyHandler(short[] src, int skip_src, byte[] dst, int skip_dst, byte[] off1, int skip_off1, int count);
		public RowCopyHandler Copy;
		public delegate void RowFilterHandler(short[] src, int skip_src, byte[] dst, int skip_dst, byte[] off1, int skip_off1, byte[] off2, int skip_off2, int bytes);
		public RowFilterHandler Block;
		public CodecCallbacks() {}
	}
}
