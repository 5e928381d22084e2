namespace Support
{
	internal sealed class CodecContext
	{
		internal int[] PrimaryTable;

		internal int[] SecondaryTable;

		internal int[] TertiaryTable;

		internal int[] WeightsA;

		internal int[] WeightsB;

		internal int Phase;

		internal int Shift;

		internal int Pivot;

		/// <summary>
		/// Not set by the constructor, so it stays null until assigned.
		/// </summary>
		internal CodecTable Tables;

		internal int Reserve;

		internal int Limit;

		internal int Checksum;

		public CodecContext()
		{
			// The three tables are sized to 65 entries and the weight arrays to 63. The remaining
			// scalar fields start at zero.
			this.PrimaryTable = new int[65];
			this.SecondaryTable = new int[65];
			this.TertiaryTable = new int[65];
			this.WeightsA = new int[63];
			this.WeightsB = new int[63];
		}
	}
}
