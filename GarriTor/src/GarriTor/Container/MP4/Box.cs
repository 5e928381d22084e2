using System;
using System.Collections.Generic;
using System.IO;

namespace GarriTor.Container.MP4
{
    /// <summary>
    /// An ISO base media box: header (size, type, optional 64-bit size and uuid), own content and
    /// child boxes. Reading goes through streamReader, writing through WriteInto, which writes the
    /// header and own content (WriteBox) followed by the children.
    /// </summary>
    public class Box
    {
        public BoxType BoxType;
        public uint BoxValueType;
        public ulong Size;
        public byte[] UserType = new byte[16];
        public ulong SizeExcludingHeader;

        protected internal MP4StreamReader streamReader;
        protected internal MP4StreamWriter streamWriter;
        protected internal ulong localReaderOffset;

        public Box Parent;
        public readonly List<Box> Children = new List<Box>();

        /// <summary>Raised by WriteInto before the box is written, with its position in the output.</summary>
        public event EventHandler<OnBeforeWriteEventArgs> OnBeforeWrite;

        private bool dirty;

        protected internal Box() { }

        /// <summary>
        /// Copies the header and reader state of a box read by Box(MP4StreamReader), so a typed
        /// box can go on reading its body.
        /// </summary>
        public Box(Box box)
        {
            Size = box.Size;
            BoxType = box.BoxType;
            BoxValueType = box.BoxValueType;
            UserType = box.UserType;
            streamReader = box.streamReader;
            Parent = box.Parent;
            SizeExcludingHeader = box.SizeExcludingHeader;
            localReaderOffset = box.localReaderOffset;
        }

        public Box(BoxType boxtype)
        {
            BoxType = boxtype;
            BoxValueType = BoxHeaderUtility.GetHeaderValue(boxtype);
            if (boxtype == BoxType.uuid)
                UserType = BoxHeaderUtility.FindUUidBoxBytes(GetType()) ?? UserType;
        }

        /// <summary>Reads a box header; unknown box bodies are skipped.</summary>
        public Box(MP4StreamReader sr)
        {
            streamReader = sr;
            ReadHeader();
            if (sr.EOS)
                return;
            if (BoxType == BoxType.unkn)
                sr.Advance(SizeExcludingHeader);
        }

        /// <summary>
        /// Reads size, type, the 64-bit size when size is 1 and the user type of uuid boxes. A
        /// size of 0 means the box runs to the end of the stream.
        /// </summary>
        internal void ReadHeader()
        {
            Size = streamReader.ReadUnsignedInt32();
            BoxValueType = streamReader.ReadUnsignedInt32();
            if (streamReader.EOS)
                return;
            BoxType = BoxValueType == 0 ? BoxType.Inval : BoxHeaderUtility.GetBoxType(BoxValueType);
            var header = 8uL;
            if (Size == 1)
            {
                Size = streamReader.ReadUnsignedInt64();
                header = 16;
            }
            else if (Size == 0)
            {
                Size = streamReader.Length - streamReader.BytesAvailable + 8;
            }
            if (BoxType == BoxType.uuid)
            {
                UserType = streamReader.ReadByteBuffer(16);
                header += 16;
            }
            if (Size < header)
                throw new InvalidDataException("Box size is smaller than its header.");
            SizeExcludingHeader = Size - header;
            localReaderOffset = streamReader.BytesAvailable;
        }

        /// <summary>
        /// Reads child boxes until this box's body is used up or the stream ends. Unknown and
        /// unsupported types are skipped and not added.
        /// </summary>
        public virtual bool Parse()
        {
            while (LocalReaderBytesRead < SizeExcludingHeader)
            {
                var child = new Box(streamReader) { Parent = this };
                if (streamReader.EOS)
                    break;
                if (child.BoxType == BoxType.unkn)
                    continue;
                if (child.BoxType == BoxType.Inval)
                {
                    child.Skip();
                    continue;
                }
                var boxObjectType = BoxHeaderUtility.GetBoxObjectType(child);
                // Boxes known but not parsed by this library are passed over.
                if (boxObjectType == typeof(UnsupportedBox))
                {
                    child.Skip();
                    continue;
                }
                var typed = Utility.CreateBox(boxObjectType, child);
                AddChild(typed);
                typed.Parse();
            }
            return true;
        }

        /// <summary>Consumes the unread rest of the body.</summary>
        public void Skip()
        {
            if (LocalReaderBytesRead >= SizeExcludingHeader)
                return;
            streamReader.Advance(BytesLeftInBox);
        }

        public ulong LocalReaderBytesRead
        {
            get { return streamReader.BytesAvailable - localReaderOffset; }
        }

        public long BytesLeftInBox
        {
            get { return (long)SizeExcludingHeader - (long)LocalReaderBytesRead; }
        }

        /// <summary>Size of the box's own content, without header and children.</summary>
        public virtual long ContentSize { get { return 0; } }

        /// <summary>8 bytes, 16 when the size needs 64 bits, plus 16 for a uuid box.</summary>
        public virtual long HeaderSize
        {
            get
            {
                long header = BoxType == BoxType.uuid ? 24 : 8;
                return NeedsLargeSize ? header + 8 : header;
            }
        }

        private bool NeedsLargeSize
        {
            get { return ContentSize + ChildrenSize + 32 > uint.MaxValue; }
        }

        public long ChildrenSize
        {
            get
            {
                long size = 0;
                foreach (var child in Children)
                    size += child.FullTreeSize;
                return size;
            }
        }

        /// <summary>The whole box as written: header, content and children.</summary>
        public long FullTreeSize
        {
            get { return HeaderSize + ContentSize + ChildrenSize; }
        }

        public bool IsDirty { get { return dirty; } }

        /// <summary>Marks the box as changed after it was sized, so it is recomputed when written.</summary>
        public void SetDirty()
        {
            dirty = true;
        }

        /// <summary>Writes the box header; derived boxes write their content after it.</summary>
        protected virtual void WriteBox()
        {
            var size = (ulong)FullTreeSize;
            if (NeedsLargeSize)
            {
                streamWriter.WriteUnsignedInt32(1);
                streamWriter.WriteUnsignedInt32(BoxValueType);
                streamWriter.WriteUnsignedInt64(size);
            }
            else
            {
                streamWriter.WriteUnsignedInt32((uint)size);
                streamWriter.WriteUnsignedInt32(BoxValueType);
            }
            if (BoxType == BoxType.uuid)
                streamWriter.WriteByteBuffer(UserType);
        }

        /// <summary>Writes this box and its children into the writer.</summary>
        public void WriteInto(MP4StreamWriter writer)
        {
            var handler = OnBeforeWrite;
            if (handler != null)
                handler(this, new OnBeforeWriteEventArgs { AbsolutePosition = writer.Position });
            streamWriter = writer;
            WriteBox();
            dirty = false;
            foreach (var child in Children)
                child.WriteInto(writer);
        }

        public void AddChild(Box box)
        {
            box.Parent = this;
            Children.Add(box);
        }

        /// <summary>Walks up from the parent; matches the exact type.</summary>
        public T FindParent<T>() where T : Box
        {
            for (var p = Parent; p != null; p = p.Parent)
                if (p.GetType() == typeof(T))
                    return (T)p;
            return null;
        }

        public T FindChild<T>() where T : Box
        {
            foreach (var box in Children)
                if (box.GetType() == typeof(T))
                    return (T)box;
            return null;
        }

        public List<T> FindChildren<T>() where T : Box
        {
            var ret = new List<T>();
            foreach (var box in Children)
                if (box.GetType() == typeof(T))
                    ret.Add((T)box);
            return ret;
        }

        /// <summary>Depth-first, pre-order; the first exact type match.</summary>
        public T FindChildFull<T>() where T : Box
        {
            foreach (var box in Children)
            {
                if (box.GetType() == typeof(T))
                    return (T)box;
                var found = box.FindChildFull<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Every box of exactly type T at any depth, parents before descendants.</summary>
        public List<T> FindChildrenFull<T>() where T : Box
        {
            var ret = new List<T>();
            foreach (var box in Children)
            {
                if (box.GetType() == typeof(T))
                    ret.Add((T)box);
                ret.AddRange(box.FindChildrenFull<T>());
            }
            return ret;
        }

        /// <summary>Uses IsSubclassOf, so a box whose type is exactly T is not matched.</summary>
        public T FindChildFullSubClassed<T>() where T : Box
        {
            foreach (var box in Children)
            {
                if (box.GetType().IsSubclassOf(typeof(T)))
                    return (T)box;
                var found = box.FindChildFullSubClassed<T>();
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Every strict subclass match at any depth, parents before descendants.</summary>
        public List<T> FindChildrenFullSubClassed<T>() where T : Box
        {
            var ret = new List<T>();
            foreach (var box in Children)
            {
                if (box.GetType().IsSubclassOf(typeof(T)))
                    ret.Add((T)box);
                ret.AddRange(box.FindChildrenFullSubClassed<T>());
            }
            return ret;
        }

        /// <summary>
        /// At each ancestor level, checks the ancestor itself and then its direct children.
        /// </summary>
        public T FindParentOrChild<T>() where T : Box
        {
            for (var p = Parent; p != null; p = p.Parent)
            {
                if (p.GetType() == typeof(T))
                    return (T)p;
                foreach (var child in p.Children)
                    if (child.GetType() == typeof(T))
                        return (T)child;
            }
            return null;
        }

        public Box FindChild(BoxType element)
        {
            foreach (var child in Children)
                if (child.BoxType == element)
                    return child;
            return null;
        }

        /// <summary>Follows the types one level at a time; an empty path returns this box.</summary>
        public Box FindChild(BoxType[] path)
        {
            var ret = this;
            for (var i = 0; i < path.Length && ret != null; i++)
                ret = ret.FindChild(path[i]);
            return ret;
        }

        public void ReadDebugData()
        {
        }

        public void VerifyDebugData()
        {
        }

        public void VerifyDebugData(string infoStr)
        {
        }
    }
}
