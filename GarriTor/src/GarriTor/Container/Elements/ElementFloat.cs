/*
 * Reads a floating-point value of ElementSize bytes and writes it back, with the writer's byte
 * counter giving the written length.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementFloat : ElementBase
	{
		public ElementFloat(ElementMap id)
		{
			Id = id;
		}

		public ElementFloat(ElementMap id, double Default)
		{
			Id = id;
			Value = Default;
		}

		public double Value;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Value = reader.ReadDataFloat(ElementSize);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			writer.WriteDataFloat(Value);

			return writer.WrittenBytes - size;
		}
	}
#pragma warning restore 1591
}
