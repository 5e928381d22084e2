namespace Codec
{
	sealed class PositionedReader :
		Element
	{
		public long Position;

		public PositionedReader(InstanceFactory f)
		{
			Header = f;
		}

		public PositionedReader(InstanceFactory f, long dataoffset)
		{
			Header = f;
			Position = dataoffset;
		}

		public override ParseResult Read(BitReader s)
		{
			ReadHeader(s);

			// Position takes base.Length bits from the stream after the header, replacing any
			// dataoffset given to the constructor.
			Position = s.ReadBitsLong(base.Length);

			return null;
		}
	}
}
