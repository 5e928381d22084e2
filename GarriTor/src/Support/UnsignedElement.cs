/*
 * Holds an element whose body is an unsigned integer: Parse reads the size, then Size bytes as an
 * integer into Value, and returns Value0. The second constructor presets Value, so the element can
 * be built without parsing.
 */
namespace Support
{
    internal sealed class UnsignedElement : Element
    {
        public long Value;

        public UnsignedElement(ElementDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public UnsignedElement(ElementDescriptor descriptor, long value)
        {
            Descriptor = descriptor;
            Value = value;
        }

        public override ThreeStateKind Parse(BitStreamReader reader)
        {
            this.ReadSize(reader);
            Value = reader.ReadUInt64(Size);
            return ThreeStateKind.Value0;
        }
    }
}
