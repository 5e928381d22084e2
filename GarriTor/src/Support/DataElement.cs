/*
 * Element whose body is read whole as raw bytes: after the size field, Size bytes go into Value.
 */
using System;
using Support;

namespace Support
{
    class DataElement : Element
    {
        public DataElement(ElementDescriptor a) {
            Descriptor = a;
        }

        public Byte[] Value;

        public override ThreeStateKind Parse(BitStreamReader a)
        {
            ReadSize(a);
            Value = ReadBytesAt(a, Size);

            return ThreeStateKind.Value0;
        }
    }
}
