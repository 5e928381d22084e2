/*
 * Reads an element's raw payload into a byte array and writes it back unchanged, measuring the
 * written length from the writer's byte counter.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementBinary : ElementBase
	{
		public ElementBinary(ElementMap id)
		{
			Id = id;
		}

		public byte[] Data;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Data = ReadBuffer(reader, ElementSize);
			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			writer.WriteBytes(Data);

			return writer.WrittenBytes - size;
		}
	}
#pragma warning restore 1591
}
