/*
 * Reads a string of ElementSize bytes and writes it back, measuring the length from the writer's
 * byte counter.
 */
namespace GarriTor.Container.Elements
{
#pragma warning disable 1591
	public class ElementString : ElementBase
	{
		/// <summary>
		/// Starts empty so an unpopulated element writes an empty string.
		/// </summary>
		public string Value = "";

		public ElementString(ElementMap id)
		{
			Id = id;
		}

		public ElementString(ElementMap id, string Default)
		{
			Id = id;
			Value = Default;
		}

		public override PopulateResult Populate(EbmlReader reader)
		{
			ReadElementSize(reader);
			Value = ReadString(reader, ElementSize);

			return PopulateResult.Ok;
		}

		protected override long WriteElementData(EbmlWriter writer)
		{
			long size = writer.WrittenBytes;

			writer.WriteString(Value);

			return writer.WrittenBytes - size;
		}
	}
#pragma warning restore 1591
}
