/*
 * Reads a signed integer of ElementSize bytes; writing lets WriteAutoDataInt pick the width and
 * return the byte count.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementInt : ElementBase
	{
		public ElementInt(ElementMap id)
		{
			Id = id;
		}

		public ElementInt(ElementMap id, long Default)
		{
			Id = id;
			Value = Default;
		}

		public long Value;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Value = reader.ReadDataInt((long)ElementSize);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			return writer.WriteAutoDataInt(Value);
		}
	}
#pragma warning restore 1591
}
