namespace Support
{
	/// <summary>
	/// Eight 32-bit words, a round count and two references, all starting at zero or null.
	/// </summary>
	internal sealed class HashContext
	{
		public TrackTable Buffer3;

		public ThreeCodes Parent;

		public int Rounds;

		public uint WordA;

		public uint WordB;

		public uint WordC;

		public uint WordD;

		public uint WordE;

		public uint WordF;

		public uint WordG;

		public uint WordH;
	}
}
