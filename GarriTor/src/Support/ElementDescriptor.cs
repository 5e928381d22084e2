/*
 * Links an element id signature to its Kind and to the Element subclass built for it. Instantiate
 * creates that subclass by reflection, passing the descriptor itself and, when set, Payload as
 * constructor arguments.
 */
using System;

using Support;

namespace Support
{
    sealed class ElementDescriptor
    {
        public Byte[] Signature;
        public GarriTor.Container.ElementType Kind;
        public Type TargetType;
        
        public object Payload;

        public Element Instantiate()
        {
            object[] par = null;

            if (TargetType == null)
                throw new Exception(String.Format("No element type for {0}", Kind));

            if(Payload == null)
                par = new object[] { this };
            else
                par = new object[] { this, Payload };

            // TargetType needs a constructor taking exactly these arguments, such as
            // DataElement(ElementDescriptor) when Payload is null; otherwise Activator throws.
            return (Element)Activator.CreateInstance(TargetType, par);
        }

        public bool MatchesSignature(byte[] a)
        {
            if (a.Length != Signature.Length)
                return false;

            for (int i = 0;i < a.Length;i++)
            {
                if (a[i] != Signature[i])
                    return false;
            }

            return true;
        }

        public override string ToString()
        {
            return String.Format("{0}", Kind);
        }
    }
}
