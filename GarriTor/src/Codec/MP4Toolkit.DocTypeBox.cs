/*
 * Reads a document-type element: after the header, a string of Length size is read and kept in
 * docType.
 */
using System.Collections;
using GarriTor.Container;
using GarriTor.MP4Toolkit;

namespace Codec
{
	internal sealed class DocTypeBox : Element
	{
		private DataCompressionBox.aw docType;

		public DocTypeBox()
		{
			IEnumerable enumerable = BitRateBox.Ⴓ(7, 561253448, 4);
			// Because of the as cast, the field stays null if BitRateBox does not return a string.
			docType.Ⴍ = (object)enumerable as string;
			Header = ElementIdMap.Ⴜ(ElementType.DocType);
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			object value = ReadString(reader, Length);
			docType.Ⴍ = value as string;
			return ParseResult.Completed;
		}
	}
}
