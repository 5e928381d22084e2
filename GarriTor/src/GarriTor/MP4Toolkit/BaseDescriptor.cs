/*
 * Models a tree of MPEG-4 descriptors. A node created from an MP4StreamReader reads its tag byte
 * and its variable-length size, then records the reader's BytesAvailable so that later consumption
 * is measured from the start of the payload. Parse builds children recursively from that shared
 * reader until Size payload bytes are used, replacing each child with a tag-specific class.
 * WriteDescriptor serializes the tree back out, recomputing each Size from the bottom up.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.MP4Toolkit
{
    public class BaseDescriptor
    {
        public DescriptorTag Tag;
        public uint Size;
        public BaseDescriptor Parent;

        internal ulong BytesAvailableAtStart;
        internal MP4StreamReader Reader;
        
        /// <summary>
        /// Reads the size as up to four bytes, each adding 7 low bits; a set high bit means another
        /// byte follows. For example 0x81 0x10 gives (1&lt;&lt;7)|0x10 = 144, so the largest value
        /// is 28 bits.
        /// </summary>
        internal uint ReadSize()
        {
            byte b;
            byte count = 0;
            uint num2 = 0;
            do
            {
                b = this.Reader.ReadByte();
                count++;
                uint num3 = num2 << 7;
                byte num4 = (byte) (b & 0x7f);
                num2 = num3 | num4;
            }
            while ((b & 0x80) != 0 && count < 4);
            return num2;
        }

        internal List<BaseDescriptor> Children = new List<BaseDescriptor>();
        internal BaseDescriptor() { }

        /// <summary>
        /// Copies the header fields and the reader so that a tag-specific subclass can carry on
        /// parsing from the same stream position.
        /// </summary>
        public BaseDescriptor(BaseDescriptor bd)
        {
            this.Tag = bd.Tag;
            this.Size = bd.Size;
            this.Parent = bd.Parent;
            this.BytesAvailableAtStart = bd.BytesAvailableAtStart;
            this.Reader = bd.Reader;
        }

        public BaseDescriptor(MP4StreamReader sr)
        {
            this.Reader = sr;
            byte tag = sr.ReadByte();
            this.Tag = MPEG4SystemUtility.GetDescriptorTagType(tag);
            this.Size = this.ReadSize();
            // Taken after the tag and size are read, so BytesConsumed counts only payload bytes.
            this.BytesAvailableAtStart = sr.BytesAvailable;
        }

        public BaseDescriptor(DescriptorTag Tag)
        {
            this.Tag = Tag;
        }

        public virtual bool Parse()
        {
            BaseDescriptor obj;
            while (!this.Reader.EOS && this.BytesConsumed < ((ulong) this.Size))
            {
                // Reads only the child's tag and size here; its body is parsed below, once its
                // concrete class is known.
                obj = new BaseDescriptor(this.Reader);
                obj.Parent = this;
                if (!MPEG4SystemUtility.IsValidTag(obj.Tag))
                {
                    throw new Exception("Box size exceeded Header size!");
                }
                // Swaps the generic header for an instance of the class MPEG4SystemUtility maps to
                // this tag, built from the header that was just read.
                obj = Utility.CreateDescriptor(MPEG4SystemUtility.GetDescriptorClass(obj.Tag), obj) as BaseDescriptor;
                this.AddChild(obj);
                // Parsing recurses depth first, so each child consumes its whole subtree before
                // the loop checks this node's Size again.
                obj.Parse();
            }
            return true;
        }

        /// <summary>
        /// hostWriter holds this node's own payload. Each child is serialized into its own writer
        /// first, because the size field written before the payload must include every child's
        /// bytes. For example, a 5-byte payload with children of 3 and 4 bytes gives Size 12.
        /// </summary>
        public virtual MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            List<MP4StreamWriter> list = new List<MP4StreamWriter>();
            this.Size = (uint) hostWriter.BytesWritten;
            foreach (BaseDescriptor child in this.Children)
            {
                MP4StreamWriter currentDest = new MP4StreamWriter();
                MP4StreamWriter childWriter = child.WriteDescriptor(currentDest);
                list.Add(childWriter);
                this.Size += (uint) childWriter.BytesWritten;
            }
            MP4StreamWriter writer = new MP4StreamWriter();
            writer.WriteByte(MPEG4SystemUtility.GetDescriptorTagValue(this.Tag));
            writer.WriteDescriptorSize(this.Size);
            // Output order is tag byte, size, own payload, then the children in list order.
            writer.ReadFrom(hostWriter);
            foreach (MP4StreamWriter childWriter in list)
            {
                writer.ReadFrom(childWriter);
            }
            return writer;
        }

        internal ulong BytesConsumed
        {
            get
            {
                return (this.Reader.BytesAvailable - this.BytesAvailableAtStart);
            }
        }

        internal ulong BytesRemaining
        {
            get
            {
                return (ulong) (this.Size - this.BytesConsumed);
            }
        }

        public void AddChild(BaseDescriptor desc)
        {
            desc.Parent = this;
            this.Children.Add(desc);
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses of T are not returned. Searches direct
        /// children only and returns null if none match.
        /// </summary>
        public T FindChild<T>() where T: BaseDescriptor
        {
            BaseDescriptor obj2;
            using (
                List<BaseDescriptor>.Enumerator enumerator = this.Children.GetEnumerator()
            )
            {
                while (
                    enumerator.MoveNext()
                )
                {
                    obj2 = enumerator.Current;
                    if (obj2.GetType() == typeof(T))
                    {
                        return (obj2 as BaseDescriptor as T);
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// Pre-order depth-first search: each child is checked, then its whole subtree, before
        /// moving to the next sibling. Matching is by exact type, and the result is null if nothing
        /// matches.
        /// </summary>
        public T FindChildAll<T>() where T: BaseDescriptor
        {
            BaseDescriptor obj2;
            using (
                List<BaseDescriptor>.Enumerator enumerator = this.Children.GetEnumerator()
            )
            {
                while (
                    enumerator.MoveNext()
                )
                {
                    obj2 = enumerator.Current;
                    if (obj2.GetType() == typeof(T))
                    {
                        return (BaseDescriptor) obj2 as T;
                    }
                    object objA = (obj2 as BaseDescriptor).FindChildAll<T>();
                    if (objA != null)
                    {
                        return (objA as BaseDescriptor as T);
                    }
                }
            }
            return default(T);
        }

        public void ReadDebugData()
        {
        }

        public void VerifyDebugData()
        {
        }
    }
}
