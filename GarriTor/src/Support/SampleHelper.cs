namespace Support
{
	/// <summary>
	/// Groups the routines that are plugged in for each sample operation; every field stays null
	/// until it is assigned.
	/// </summary>
	internal sealed class SampleHelper
	{
		public SampleHelper.BlockCompareCallback RowCallbackA;

		public SampleHelper.FrameValueCallback RowCallbackB;

		public SampleHelper.FrameCallback FrameHandler;

		public SampleHelper.TableCallback TableHandler;

		public SampleHelper.TwoBufferCallback TwoBufferHandler;

		public SampleHelper.ThreeBufferCallback ThreeBufferHandler;

		public delegate int FrameCallback(FrameInfo frame);

		public delegate int BlockCompareCallback(short[] first, short[] second);

		/// <summary>
		/// Each buffer carries its own offset, while all the buffers share one stride.
		/// </summary>
		public delegate void ThreeBufferCallback(short[] source, int sourceOffset, byte[] first, int firstOffset, byte[] second, int secondOffset, byte[] third, int thirdOffset, int stride);

		public delegate void TwoBufferCallback(short[] source, int sourceOffset, byte[] first, int firstOffset, byte[] second, int secondOffset, int stride);

		public delegate int FrameValueCallback(FrameInfo frame, int value);

		public delegate void TableCallback(ObjectFactory factory, CharTables tables, int value);
	}
}
