namespace Support
{
	/// <summary>
	/// Holds the copy and fill routines; each one is null until it is set.
	/// </summary>
	internal sealed class ParameterSet
	{
		public ShortArrayCopy Start;

		public ShortArrayCopy End;

		public ByteBlockFill Fill;

		public ShortArrayCopyPair PairA;

		public ShortArrayCopyPair PairB;
	}
}
