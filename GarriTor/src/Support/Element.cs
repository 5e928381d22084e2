/*
 * Base for a tree of size-prefixed elements read from a shared BitStreamReader. Each Parse must
 * call ReadSize first, since it sets Size and startOffset, which IsWithinBounds, SeekToStart and
 * Skip rely on. ParseElement and ReadChild read an id, look up the ElementDescriptor returned by
 * ElementIdMap.ႨႰ, instantiate the child, link Parent and Children, then call the child's Parse,
 * so nesting arises when a child's Parse calls back into them. The Find methods then search the
 * built tree by descriptor Kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Support;

namespace Support
{
    abstract class Element
    {
        public ElementDescriptor Descriptor;

        /// <summary>
        /// Body length in the reader's Position units, set by ReadSize and measured from
        /// startOffset.
        /// </summary>
        public long Size;
        /// <summary>
        /// Reader position just after the size field, so bounds checks cover the body only, not the
        /// id or size.
        /// </summary>
        private Int64 startOffset;

        public Element Parent;

        public List<Element> Children = new List<Element>();

        public long StartOffset
        {
            get
            {
                return startOffset;
            }
        }

        internal string Name;
        internal double Ratio;
        internal Byte[] Data;

        public abstract ThreeStateKind Parse(BitStreamReader a);

        /// <summary>
        /// Width is one plus the count of zero bits above the first set bit, scanning from the top:
        /// 0x80 gives 1, 0x40 gives 2, 0x01 gives 8, and 0x00 has no set bit and returns 0.
        /// </summary>
        public static int GetVintWidth(byte a)
        {
            byte mask = 0x80;
            int width = 1;
            while (true)
            {
                if ((a & mask) == mask)
                    break;

                width++;
                mask >>= 0x1;

                if (mask == 0)
                    return 0;
            }

            return width;
        }

        /// <summary>
        /// Advances Size from the current position, not from startOffset, so it reaches the
        /// element's end only if none of the body has been read yet.
        /// </summary>
        public void Skip(BitStreamReader a)
        {
            BitStreamReader channelDevice = a;
            long aVarI = channelDevice.Position + Size;
            channelDevice.Position = aVarI;
        }
        public Int64 ReadSize(BitStreamReader a)
        {
            Size = a.ReadExpGolomb();

            startOffset = a.Position;

            return Size;
        }

        public Boolean IsWithinBounds(BitStreamReader a)
        {
            // With Size 0 this is false at once, so an empty element yields no children.
            return a.Position - startOffset < Size;
        }

        public void SeekToStart(BitStreamReader a)
        {
            a.Position = startOffset;
        }

        public byte[] ReadBytes(BitStreamReader a)
        {
            Byte[] id = a.ReadPrefixedBytes();

            return id;
        }

        public byte[] ReadBytesAt(BitStreamReader a, Int64 b)
        {
            object id = a.ReadBytes(b);
            return (byte[])id;
        }

        public string ReadString(BitStreamReader a, Int64 b)
        {
            return Encoding.ASCII.GetString(
                ReadBytesAt(a, b) as byte[]);
        }

        /// <summary>
        /// Reads children until the body is exhausted, returning Value0, or until a child's Parse
        /// returns Value2, which stops the loop and is passed up to the caller; any other result
        /// moves on to the next child.
        /// </summary>
        public virtual ThreeStateKind ParseElement(BitStreamReader a)
        {
            Byte[] id = null;
            Object descriptor;
            Element child = null;
            ThreeStateKind result;

            while (true)
            {
                if (this.IsWithinBounds(a) == false)
                    return ThreeStateKind.Value0;

                a.GetBytesRead();

                id = this.ReadBytes(a);

                descriptor = GarriTor.Container.ElementIdMap.ႨႰ(id);

                // An unknown id stops parsing with an exception showing the id bytes in hex;
                // children added before it stay in Children.
                if (descriptor == null)
                {
                    throw new Exception(String.Format("??? {0}", BitConverter.ToString(id)));
                }

                // The child is attached before it parses, so its Parse can already reach this
                // element through Parent.
                child = ((ElementDescriptor)descriptor).Instantiate();
                child.Parent = this;
                Children.Add(child);

                result = child.Parse(a);
                
                if (result == ThreeStateKind.Value2)
                    break;
            }

            return result;
        }

        /// <summary>
        /// Reads exactly one child and ignores its Parse result; returns null without reading when
        /// the body is exhausted.
        /// </summary>
        public Element ReadChild(BitStreamReader a)
        {
            object descriptor;
            Element child = null;

            if (this.IsWithinBounds(a) == false)
                return null;

            a.GetBytesRead();

            Byte[] id = this.ReadBytes(a);

            descriptor = GarriTor.Container.ElementIdMap.ႨႰ(id);

            if (descriptor == null)
            {
                throw new Exception(String.Format("??? {0}", BitConverter.ToString(id as byte[])));
            }

            child = ((ElementDescriptor)descriptor).Instantiate();
            child.Parent = this;
            Children.Add(child);
            
            child.Parse(a);

            return child;
        }

        /// <summary>
        /// Searches direct children only and returns the first match in parse order, or null.
        /// </summary>
        public Element FindChild(GarriTor.Container.ElementType a)
        {
            foreach (object item in Children)
            {
                if ((item as Element).Descriptor.Kind == a)
                    return item as Element;
            }

            return null;
        }

        /// <summary>
        /// Unlike FindChild, walks the whole subtree depth-first and includes this element itself
        /// when its Kind matches.
        /// </summary>
        public List<Element> FindChildren(GarriTor.Container.ElementType a)
        {
            List<Element> found = new List<Element>();

            CollectAll(a, found);

            return found;
        }

        public List<T> FindChildren<T>(GarriTor.Container.ElementType a) where T : Element
        {
            var found = new List<T>();

            CollectAll<T>(a, found);

            return found;
        }

        /// <summary>
        /// Also returns null when a child of that Kind exists but is not a T, because of the as
        /// cast.
        /// </summary>
        public T FindChild<T>(GarriTor.Container.ElementType a) where T : Element
        {
            Element match = this.FindChild(a);

            if (match == null)
                return default(T);

            return match as T;
        }

        void CollectAll(GarriTor.Container.ElementType a, List<Element> b)
        {
            if (Descriptor.Kind == a)
                b.Add(this);

            foreach (Element item in Children)
                item.CollectAll(a, b);
        }

        void CollectAll<T>(GarriTor.Container.ElementType a, List<T> b) where T : Element
        {
            if (Descriptor.Kind == a)
                b.Add((object)this as T);

            foreach (Element item in Children)
                (item as Element).CollectAll<T>(a, b);
        }

        /// <summary>
        /// Recurses into every descendant, adding two spaces of prefix per level.
        /// </summary>
        public void PropagateText(string a)
        {
            foreach (Element item in Children)
                item.PropagateText(String.Concat("  ", a));
        }

        public override string ToString()
        {
            var text = string.Format("Element [{0}]", Descriptor.Kind);
            return text;
        }
    }
}
