namespace Support
{
	/// <summary>
	/// Holds eight byte-block processors. They are all null until they are assigned.
	/// </summary>
	internal sealed class TimeHelper
	{
		public ByteBlockProcessor BaseTime;

		public ByteBlockProcessor ProcessorB;

		public ByteBlockProcessor ProcessorC;

		public ByteBlockProcessor ProcessorD;

		public ByteBlockProcessor ProcessorE;

		public ByteBlockProcessor ProcessorF;

		public ByteBlockProcessor ProcessorG;

		public ByteBlockProcessor ProcessorH;
	}
}
