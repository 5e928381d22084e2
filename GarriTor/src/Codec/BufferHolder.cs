#pragma warning disable 1591

namespace Codec
{
	/// <summary>
	/// All arrays start null. Size is stored apart from any array's Length.
	/// </summary>
	internal sealed class BufferHolder
	{
		public byte[] FirstBuffer;
		public int Size;
		public byte[] SecondBuffer;
		public byte[] ThirdBuffer;
		public uint[] Values;
	}
}
