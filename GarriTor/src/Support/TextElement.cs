/*
 * Reads an element with a string body: the size first, then ReadString over Size bytes, always
 * returning Value0.
 */
namespace Support
{
    internal sealed class TextElement : Element
    {
        private string text;

        public TextElement(ElementDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        /// <summary>
        /// A call with only a descriptor binds to the first constructor, which leaves text null.
        /// This one stores value, or an empty string by default.
        /// </summary>
        public TextElement(ElementDescriptor descriptor, string value = "")
        {
            Descriptor = descriptor;
            text = value;
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            ReadString(reader, Size);
            return ThreeStateKind.Value0;
        }
    }
}
