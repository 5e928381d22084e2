namespace Support
{
	/// <summary>
	/// Each buffer is fixed at four elements.
	/// </summary>
	internal sealed class BufferSet
	{
		public uint[] UIntBuffer = new uint[4];

		public ulong[] ULongBuffer = new ulong[4];

		public double[] DoubleBuffer = new double[4];
	}
}
