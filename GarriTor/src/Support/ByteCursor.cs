/*
 * Holds a byte buffer with mutable offset, position, capacity, limit and stride values.
 */
namespace Support
{
	internal sealed class ByteCursor
	{
		public byte[] Data;

		public int Offset;

		public int Position;

		public int Capacity;

		public int Limit;

		public int Stride;
	}
}
