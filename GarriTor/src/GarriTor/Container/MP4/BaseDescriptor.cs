using System;
using System.Collections.Generic;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// An MPEG-4 system descriptor (ISO 14496-1): tag, expandable size, own fields and child
    /// descriptors. Derived descriptors read their fields from sr after the header.
    /// </summary>
    public class BaseDescriptor
    {
        public DescriptorTag Tag;
        public uint Size;
        public BaseDescriptor Parent;

        protected internal ulong BytesAvailableAtStart;
        protected internal MP4StreamReader sr;

        protected internal readonly List<BaseDescriptor> Children = new List<BaseDescriptor>();

        /// <summary>Copies the header and reader state of a descriptor read by BaseDescriptor(MP4StreamReader).</summary>
        public BaseDescriptor(BaseDescriptor bd)
        {
            Tag = bd.Tag;
            Size = bd.Size;
            Parent = bd.Parent;
            BytesAvailableAtStart = bd.BytesAvailableAtStart;
            sr = bd.sr;
        }

        /// <summary>Reads the tag and the size (up to four bytes of 7 bits).</summary>
        public BaseDescriptor(MP4StreamReader sr)
        {
            this.sr = sr;
            Tag = Mpeg4SystemUtility.GetDescriptorTagType(sr.ReadByte());
            Size = ReadSize();
            BytesAvailableAtStart = sr.BytesAvailable;
        }

        public BaseDescriptor(DescriptorTag tag)
        {
            Tag = tag;
        }

        private uint ReadSize()
        {
            byte b;
            var count = 0;
            uint size = 0;
            do
            {
                b = sr.ReadByte();
                count++;
                size = size << 7 | (byte)(b & 0x7f);
            }
            while ((b & 0x80) != 0 && count < 4);
            return size;
        }

        /// <summary>Bytes of this descriptor's body read so far.</summary>
        public ulong LocalReaderBytesRead
        {
            get { return sr.BytesAvailable - BytesAvailableAtStart; }
        }

        /// <summary>Reads the child descriptors that fill the rest of the body.</summary>
        public virtual bool Parse()
        {
            while (!sr.EOS && LocalReaderBytesRead < Size)
            {
                var header = new BaseDescriptor(sr) { Parent = this };
                if (!Mpeg4SystemUtility.IsValidTag(header.Tag))
                    throw new Exception("Box size exceeded Header size!");
                var child = Utility.CreateDescriptor(Mpeg4SystemUtility.GetDescriptorClass(header.Tag), header);
                AddChild(child);
                child.Parse();
            }
            return true;
        }

        /// <summary>
        /// Returns a writer holding tag, size, the body that hostWriter holds and the children.
        /// </summary>
        public virtual MP4StreamWriter WriteDescriptor(MP4StreamWriter hostWriter)
        {
            var childWriters = new List<MP4StreamWriter>();
            Size = (uint)hostWriter.BytesWritten;
            foreach (var child in Children)
            {
                var childWriter = child.WriteDescriptor(new MP4StreamWriter());
                childWriters.Add(childWriter);
                Size += (uint)childWriter.BytesWritten;
            }
            var writer = new MP4StreamWriter();
            writer.WriteByte(Mpeg4SystemUtility.GetDescriptorTagValue(Tag));
            writer.WriteDescriptorSize(Size);
            hostWriter.WriteTo(writer);
            foreach (var childWriter in childWriters)
                childWriter.WriteTo(writer);
            return writer;
        }

        public void AddChild(BaseDescriptor desc)
        {
            desc.Parent = this;
            Children.Add(desc);
        }

        public T FindChild<T>() where T : BaseDescriptor
        {
            foreach (var child in Children)
                if (child.GetType() == typeof(T))
                    return (T)child;
            return null;
        }

        public T FindChildAll<T>() where T : BaseDescriptor
        {
            foreach (var child in Children)
            {
                if (child.GetType() == typeof(T))
                    return (T)child;
                var found = child.FindChildAll<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        public void ReadDebugData()
        {
        }

        public void VerifyDebugData()
        {
        }
    }
}
