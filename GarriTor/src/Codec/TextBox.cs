/*
 * Reads an element's whole body as text, using the encoding from FormatBox.GetEncoding, and turns
 * it into a TextValue through DateParser.Parse.
 */
using System;
using GarriTor.Container;
using GarriTor.MP4Toolkit;
using GarriTor.Rtsp;

namespace Codec
{
	internal sealed class TextBox : ElementBox
	{
		public TextValue Value;

		internal static char[] Separators;

		public TextBox(ActivatorEntry entry)
		{
			this.Element = entry;
		}

		public override ParseResult Parse(BitStreamReader reader)
		{
			base.ReadSize(reader);
			IConvertible convertible = this.ReadText(reader, this.Size);
			this.Value = DateParser.Parse((string)convertible);
			return ParseResult.Success;
		}
	}
}
