/*
 * Reads a codec string, resolves it to a MatroskaCodecMap through MatroskaCodecIdMap, and writes
 * back the mapped entry's CodecId string rather than the text that was read.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementCodecId : ElementBase
	{
		public ElementCodecId(ElementMap id)
		{
			Id = id;
		}

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			string id = ReadString(reader, ElementSize);
            CodecId = MatroskaCodecIdMap.Find(id);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			writer.WriteString(CodecId.CodecId);

			// Written size comes from the writer's byte counter.
			return writer.WrittenBytes - size;
		}

		public MatroskaCodecMap CodecId;
	}
#pragma warning restore 1591
}
