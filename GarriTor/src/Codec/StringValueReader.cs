/*
 * Element box for a text value, which can be given at construction or read from the stream using
 * the element's size.
 */
namespace Codec
{
    internal sealed class StringValueReader : ElementBox
    {
        private GarriTor.Rtsp.ContentLength.ContentLengthHolder text = new GarriTor.Rtsp.ContentLength.ContentLengthHolder();

        public StringValueReader(ActivatorEntry entry)
        {
            Element = entry;
        }

        /// <summary>
        /// A call with only an entry binds to the constructor above, because C# prefers the
        /// overload with no omitted optional parameters, so Text is set here only when a value is
        /// passed.
        /// </summary>
        public StringValueReader(ActivatorEntry entry, string value = "")
        {
            Element = entry;
            this.text.Text = value;
        }

        public override ParseResult Parse(BitStreamReader reader)
        {
            ReadSize(reader);
            // The size just read gives the text's length.
            ReadText(reader, Size);
            return ParseResult.Success;
        }
    }
}
