/*
 * Seek-ID element whose raw bytes are resolved to a known ElementMap.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementSeekId : ElementBinary
	{
		public ElementSeekId(ElementMap id) : base(id)
		{
			Id = id;
		}

		public ElementMap MappedId;

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Data = ReadBuffer(reader, ElementSize);

			// Data stays as read, but MappedId is what gets written.
			MappedId = ElementIdMap.Find(Data);

			return PopulateResult.Ok;
		}

		public override string ToString()
		{
			return string.Format("MappedId = {0}", MappedId);
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			// Output bytes come from the map entry's IdData, not from Data.
			writer.WriteBytes(MappedId.IdData);

			return writer.WrittenBytes - size;
		}
	}
#pragma warning restore 1591
}
