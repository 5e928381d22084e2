/*
 * Parses a tree of length-prefixed binary elements from a BitReader. Each element's Read first
 * calls ReadHeader, which stores the body length and the reader position where the body starts;
 * IsWithinElement, Skip and Rewind all measure against those two values. ReadChildren and
 * ReadChild read an ID with ReadPayload, look up its factory in ElementIdMap, create the child,
 * link it to this parent and let it read itself. DataElement keeps the raw body bytes.
 * BlockElement decodes a timestamp, an identifier and a flags byte, and splits laced bodies into
 * one BlockElement per frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using GarriTor.Container;
using GarriTor.Sdp;

namespace Codec
{
    internal abstract class Element
    {
        /// <summary>
        /// Factory this element was created from; its Kind is what FindChild, Collect and ToString
        /// compare and print.
        /// </summary>
        public InstanceFactory Header;

        /// <summary>
        /// Body size in bytes, not counting the header; set by ReadHeader.
        /// </summary>
        public long Length;

        public Element Parent;

        /// <summary>
        /// Reader position just after the header, so offsets inside the body are measured from
        /// here.
        /// </summary>
        private long startPosition;

        internal string Label;

        public abstract ParseResult Read(BitReader reader);

        public List<Element> Children = new List<Element>();

        public Element()
        {
        }

        public long StartOffset
        {
            get
            {
                return this.startPosition;
            }
        }

        /// <summary>
        /// Returns the 1-based position of the highest set bit, counting from the top bit, or 0
        /// when no bit is set; for example 0x20 gives 3 and 0x01 gives 8.
        /// </summary>
        public static int CountSetBits(byte value)
        {
            byte mask = 128;
            int position = 1;
            while (mask != 0)
            {
                if ((value & mask) == mask)
                {
                    return position;
                }
                position++;
                mask = (byte)(mask >> 1);
            }
            return 0;
        }

        /// <summary>
        /// Moves forward by Length from the current position, so it lands on the element's end only
        /// when called right after ReadHeader.
        /// </summary>
        public void Skip(BitReader reader)
        {
            reader.Position = reader.Position + this.Length;
        }

        public long ReadHeader(BitReader reader)
        {
            // A decoded value that comes out negative after the cast to long is rejected below, so
            // Length is always zero or more once this returns.
            this.Length = (long)reader.ReadExpGolomb();
            if (this.Length < 0L)
            {
                throw new InvalidDataException("Element length is out of range: " + this.Length);
            }
            // Recorded after the length is read, so Length covers only the body that follows.
            this.startPosition = reader.Position;
            return this.Length;
        }

        public bool IsWithinElement(BitReader reader)
        {
            // True while fewer than Length bytes of the body have been consumed, which is what
            // ends the child loops.
            return reader.Position - this.startPosition < this.Length;
        }

        public void Rewind(BitReader reader)
        {
            reader.Position = this.startPosition;
        }

        public byte[] ReadPayload(BitReader reader)
        {
            byte[] bytes = reader.ReadLengthPrefixedBytes();
            return bytes;
        }

        public byte[] ReadBytes(BitReader reader, long count)
        {
            if (count < 0L)
            {
                throw new InvalidDataException("Element size is out of range: " + count);
            }
            return reader.ReadBytes(count);
        }

        public string ReadString(BitReader reader, long count)
        {
            return Encoding.UTF8.GetString(this.ReadBytes(reader, count));
        }

        /// <summary>
        /// Reads children until the body is used up or a child returns Stop, which is passed
        /// straight back to the caller; each child must consume its own body or the loop will
        /// misread the next ID.
        /// </summary>
        public virtual ParseResult ReadChildren(BitReader reader)
        {
            while (this.IsWithinElement(reader))
            {
                reader.BitPosition();
                byte[] id = this.ReadPayload(reader);
                object element = ElementIdMap.Lookup(id);
                // An ID whose lookup is not an InstanceFactory aborts parsing and reports the ID
                // bytes as hex.
                if (!(element is InstanceFactory))
                {
                    throw new Exception("Invalid object type in structure detected: " + BitConverter.ToString(id));
                }
                Element child = (element as InstanceFactory).CreateInstance() as Element;
                child.Parent = this;
                this.Children.Add(child);
                ParseResult result = child.Read(reader);
                if (result == ParseResult.Stop)
                {
                    return result;
                }
            }
            return ParseResult.Completed;
        }

        /// <summary>
        /// Reads at most one child and returns null once the body is exhausted; the child's
        /// ParseResult is ignored, so a Stop does not reach the caller.
        /// </summary>
        public Element ReadChild(BitReader reader)
        {
            if (!this.IsWithinElement(reader))
            {
                return null;
            }
            reader.BitPosition();
            byte[] id = this.ReadPayload(reader);
            object element = ElementIdMap.Lookup(id);
            if (!(element is InstanceFactory))
            {
                throw new Exception("Invalid object type in structure detected: " + BitConverter.ToString(id));
            }
            Element child = (element as InstanceFactory).CreateInstance() as Element;
            child.Parent = this;
            this.Children.Add(child);
            child.Read(reader);
            return child;
        }

        /// <summary>
        /// Searches only direct children and returns the first match, or null.
        /// </summary>
        public Element FindChild(ElementType kind)
        {
            foreach (Element child in this.Children)
            {
                if (child.Header.Kind == kind)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike FindChild, this walks the whole subtree depth first and includes this element
        /// itself when its Kind matches.
        /// </summary>
        public List<Element> FindChildren(ElementType kind)
        {
            List<Element> result = new List<Element>();
            this.Collect(kind, result);
            return result;
        }

        public List<T> FindChildren<T>(ElementType kind) where T : Element
        {
            List<T> result = new List<T>();
            this.Collect<T>(kind, result);
            return result;
        }

        public T FindChild<T>(ElementType kind) where T : Element
        {
            Element element = this.FindChild(kind);
            return element as T;
        }

        private void Collect(ElementType kind, List<Element> result)
        {
            if (this.Header.Kind == kind)
            {
                result.Add(this);
            }
            foreach (Element child in this.Children)
            {
                child.Collect(kind, result);
            }
        }

        private void Collect<T>(ElementType kind, List<T> result) where T : Element
        {
            if (this.Header.Kind == kind)
            {
                // A matching element that is not a T is added as null rather than skipped.
                result.Add(this as T);
            }
            foreach (Element child in this.Children)
            {
                child.Collect<T>(kind, result);
            }
        }

        /// <summary>
        /// Each level adds one more copy of the decoded prefix before passing the label down, so a
        /// grandchild receives the prefix twice.
        /// </summary>
        public void PropagateLabel(string label)
        {
            foreach (Element child in this.Children)
            {
                child.PropagateLabel(StringTable.DecodeString(2, '`', 683161810) + label);
            }
        }

        public override string ToString()
        {
            return string.Format("<{0}>", this.Header.Kind);
        }

        [SecuritySafeCritical]
        internal static WebResponse FetchResponse<T0>(T0 request, char key, int check) where T0 : WebRequest
        {
            if ((key ^ check) - 112 != 0)
            {
                return null;
            }
            return request.GetResponse();
        }
    }

    internal class DataElement : Element
    {
        /// <summary>
        /// Whole body of the element, read in one piece after the header.
        /// </summary>
        public byte[] Payload;

        public DataElement(InstanceFactory header)
        {
            this.Header = header;
        }

        public override ParseResult Read(BitReader reader)
        {
            this.ReadHeader(reader);
            this.Payload = this.ReadBytes(reader, this.Length);
            return ParseResult.Completed;
        }

        [SecuritySafeCritical]
        internal static void WriteToStream<T0>(T0 stream, byte[] buffer, int offset, int count, int key, char check) where T0 : Stream
        {
            if ((check ^ key) - 126 == 0)
            {
                stream.Write(buffer, offset, count);
            }
        }

        internal sealed class AttributeHolder
        {
            internal List<AttributeKeyValue> Attributes;

            internal AttributeHolder()
            {
            }
        }
    }

    internal class BlockElement : Element
    {
        public byte[] Data;

        public List<BlockElement> Entries;

        public bool IsKeyFrame;

        public short Identifier;

        public long SampleOffset;

        public LacingType Kind;

        public static int InstanceCount;

        protected byte flags;

        /// <summary>
        /// -1 until Read has decoded a timestamp.
        /// </summary>
        public long Timestamp = -1L;

        public BlockElement(InstanceFactory header)
        {
            this.Header = header;
        }

        public override ParseResult Read(BitReader reader)
        {
            this.ReadHeader(reader);
            // Offset where the block body starts, used below to work out how many body bytes are
            // left.
            long start = reader.Position;
            this.Timestamp = (long)reader.ReadExpGolomb();
            this.Identifier = (short)reader.ReadFixedBits(2);
            this.flags = (byte)reader.ReadFixedWidthBits(1);
            // Lacing mode sits in bits 1 and 2 of the flags and the key-frame marker in the top
            // bit; for flags 0x86 the lacing value is 3 and IsKeyFrame is true.
            byte lacing = (byte)(this.flags >> 1 & 3);
            this.Kind = (LacingType)lacing;
            this.IsKeyFrame = (this.flags & 128) == 128;
            if (this.Kind != LacingType.None)
            {
                if (this.Kind == LacingType.FixedSize)
                {
                    // This byte holds the index of the last frame, so the frame count is this
                    // value plus one.
                    int lastFrame = (int)reader.ReadFixedWidthBits(1);
                    long consumed = reader.GetPositionDelta(start);
                    // Bytes left in the body are split evenly; with Length 101, 4 bytes consumed
                    // and 3 frames, each frame gets 97 / 3 = 32 bytes and the leftover byte ends
                    // up in Data below.
                    long frameSize = (this.Length - consumed) / (lastFrame + 1);
                    this.Entries = new List<BlockElement>();
                    for (int i = 0; i <= lastFrame; i++)
                    {
                        byte[] frame = this.ReadBytes(reader, frameSize);
                        // Each frame becomes an unlaced BlockElement that copies the parent's
                        // timestamp, identifier and key-frame flag but has no Parent.
                        BlockElement entry = new BlockElement(ElementIdMap.GetFactory(ElementType.Block));
                        entry.Timestamp = this.Timestamp;
                        entry.Identifier = this.Identifier;
                        entry.Kind = LacingType.None;
                        entry.IsKeyFrame = this.IsKeyFrame;
                        entry.Data = frame;
                        this.Entries.Add(entry);
                    }
                }
                else if (this.Kind == LacingType.Ebml)
                {
                    int lastFrame = (int)reader.ReadFixedWidthBits(1);
                    long[] sizes = new long[lastFrame + 1];
                    // The first frame size is stored as an absolute value, and the following sizes
                    // as signed differences from the previous one.
                    long size = (long)reader.ReadExpGolomb();
                    if (size < 0L || size > this.Length)
                    {
                        throw new InvalidDataException("Frame size is out of range: " + size);
                    }
                    long total = size;
                    sizes[0] = size;
                    // Sizes are decoded only for frames 1 to lastFrame - 1; the last frame takes
                    // whatever remains, so its size is never encoded.
                    for (int i = 1; i < lastFrame; i++)
                    {
                        long delta = (long)reader.ReadSignedExpGolomb();
                        size = delta + size;
                        // Each size must fit in what is left of Length after the earlier frames,
                        // so a bad delta is caught before any frame bytes are read.
                        if (size < 0L || size > this.Length - total)
                        {
                            throw new InvalidDataException("Frame size is out of range: " + size);
                        }
                        sizes[i] = size;
                        total += size;
                    }
                    long remaining = this.Length - (reader.Position - start);
                    // For example, with sizes 10 and 15 decoded (total 25) and 40 body bytes left
                    // after the lacing header, the last frame gets 15 bytes.
                    sizes[lastFrame] = remaining - total;
                    this.Entries = new List<BlockElement>();
                    for (int i = 0; i <= lastFrame; i++)
                    {
                        byte[] frame = this.ReadBytes(reader, sizes[i]);
                        BlockElement entry = new BlockElement(ElementIdMap.GetFactory(ElementType.Block));
                        entry.Timestamp = this.Timestamp;
                        entry.Identifier = this.Identifier;
                        entry.Kind = LacingType.None;
                        entry.IsKeyFrame = this.IsKeyFrame;
                        entry.Data = frame;
                        this.Entries.Add(entry);
                    }
                }
                else
                {
                    throw new NotSupportedException(TextHelper.FormatText<string, object>("Multiplexing of \"Fixed size frames in blocks\" is not supported.", this.Kind, 'Ɇ', 'ȑ'));
                }
            }
            // Whatever remains of the body goes into Data: the whole frame for an unlaced block,
            // and anything left after the frames for a laced one.
            long rest = this.Length - (reader.Position - start);
            this.Data = this.ReadBytes(reader, rest);
            return ParseResult.Completed;
        }

        static BlockElement()
        {
        }
    }
}
