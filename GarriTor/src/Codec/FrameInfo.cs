/*
 * Plain holder of a byte buffer with offset, count, stride, index and size.
 */
namespace Codec
{
	internal sealed class FrameInfo
	{
		public byte[] Data;

		public int Offset;

		public int Count;

		public int Stride;

		public int Index;

		public int Size;
	}
}
