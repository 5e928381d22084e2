/*
 * Base for all parsed elements. Each Parse implementation first calls ReadSize, which stores the
 * body length in Size and the body's start in the cursor, and later bounds checks in HasRemaining,
 * ReadPayload, Rewind and Offset all measure from that start. ParseChildren and ParseChild read an
 * ID, look it up in ElementIdMap, create the element, link it to this parent, add it to Children
 * and let it parse itself, so the tree is built while the stream is read. FindChild searches
 * direct children only, while FindAll walks the whole subtree, this element included.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GarriTor.Container;
using GarriTor.MP4Toolkit;
using GarriTor.Rtp;

namespace Codec
{
	internal abstract class ElementBox
	{
		public List<ElementBox> Children;

		public ActivatorEntry Element;

		public long Size;

		public ElementBox Parent;

		private Block3.ReadCursor cursor;

		internal string Checksum;

		public long Offset
		{
			get { return cursor.Start; }
		}

		public ElementBox() : base()
		{
			this.cursor = new Block3.ReadCursor();
			this.Children = new List<ElementBox>();
		}

		public abstract ParseResult Parse(BitStreamReader reader);

		/// <summary>
		/// Returns the 1-based position of the highest set bit, counting from the top bit, rather
		/// than a count of set bits: 0x20 gives 3, 0x80 gives 1 and 0 gives 0.
		/// </summary>
		public static int CountSetBits(byte value)
		{
			byte b = 128;
			int count = 1;
			while (b != 0)
			{
				if ((value & b) == b)
				{
					return count;
				}
				count++;
				b = (byte)(b >> 1);
			}
			return 0;
		}

		public void AdvanceReader(BitStreamReader reader)
		{
			// Skips the body; this is only correct right after ReadSize, since it adds Size to the
			// current position.
			reader.Position += this.Size;
		}

		public long ReadSize(BitStreamReader reader)
		{
			this.Size = reader.ReadExpandableLength();
			cursor.Start = reader.Position;
			return this.Size;
		}

		public bool HasRemaining(BitStreamReader reader)
		{
			return (reader.Position - cursor.Start) < this.Size;
		}

		public void Rewind(BitStreamReader reader)
		{
			reader.Position = cursor.Start;
		}

		public byte[] ReadBytes(BitStreamReader reader)
		{
			return reader.ReadPrefixedBytes();
		}

		public byte[] ReadPayload(BitStreamReader reader, long length)
		{
			long end = cursor.Start + this.Size;
			// Rejects negative lengths and any read past the end of the body; with start 10, Size
			// 20 and position 25, at most 5 bytes may be read.
			if (length < 0L || length > end - reader.Position)
			{
				throw new InvalidDataException("Element payload length is out of range.");
			}
			return reader.ReadBytes(length) as byte[];
		}

		public string ReadText(BitStreamReader reader, long length)
		{
			byte[] array = this.ReadPayload(reader, length);
			return FormatBox.GetEncoding('\u0245', 593).GetString(array);
		}

		public virtual ParseResult ParseChildren(BitStreamReader reader)
		{
			while (this.HasRemaining(reader))
			{
				reader.GetOffset();
				byte[] id = this.ReadBytes(reader);
				ActivatorEntry entry = ElementIdMap.FindEntry(id) as ActivatorEntry;
				if (entry == null)
				{
					throw new Exception(StreamState3.FormatText<object, string>(
						StringCodec.DecodeString(1424434286, 7, 7L), RecordingSession.BytesToHex(id, '\u025d', '\u0219'), 691, 662));
				}
				// The child is linked and added before it parses, so it stays in Children even if
				// its Parse throws.
				ElementBox child = (ElementBox)entry.CreateInstance();
				child.Parent = this;
				this.Children.Add(child);
				ParseResult result = child.Parse(reader);
				// A Stop result ends the loop at once and is passed up, leaving the rest of this
				// body unread.
				if (result == ParseResult.Stop)
				{
					return result;
				}
			}
			return ParseResult.Success;
		}

		public ElementBox ParseChild(BitStreamReader reader)
		{
			// Returns null when the body is used up; unlike ParseChildren, it ignores the child's
			// result.
			if (!this.HasRemaining(reader))
			{
				return null;
			}
			reader.GetOffset();
			byte[] id = this.ReadBytes(reader);
			ActivatorEntry entry = ElementIdMap.FindEntry(id) as ActivatorEntry;
			if (entry == null)
			{
				throw new Exception(StreamState3.FormatText<object, string>(
					StringCodec.DecodeString(1424434282, 3, 3L), RecordingSession.BytesToHex(id, '\u03b8', '\u03fc'), 175, 138));
			}
			ElementBox child = entry.CreateInstance() as ElementBox;
			child.Parent = this;
			this.Children.Add(child);
			child.Parse(reader);
			return child;
		}

		public ElementBox FindChild(ElementType kind)
		{
			foreach (ElementBox child in this.Children)
			{
				if (child.Element.Kind == kind)
				{
					return child;
				}
			}
			return null;
		}

		public List<ElementBox> FindAll(ElementType kind)
		{
			List<ElementBox> list = new List<ElementBox>();
			this.Collect(kind, list);
			return list;
		}

		public List<T> FindAll<T>(ElementType kind) where T : ElementBox
		{
			List<T> list = new List<T>();
			this.Collect<T>(kind, list);
			return list;
		}

		public T FindChild<T>(ElementType kind) where T : ElementBox
		{
			ElementBox child = this.FindChild(kind);
			if (child == null)
			{
				return default(T);
			}
			// Gives null when the first child of that kind is not a T.
			return child as T;
		}

		private void Collect(ElementType kind, List<ElementBox> results)
		{
			if (this.Element.Kind == kind)
			{
				results.Add(this);
			}
			foreach (ElementBox child in this.Children)
			{
				child.Collect(kind, results);
			}
		}

		private void Collect<T>(ElementType kind, List<T> results) where T : ElementBox
		{
			if (this.Element.Kind == kind)
			{
				results.Add(this as T);
			}
			foreach (ElementBox child in this.Children)
			{
				child.Collect<T>(kind, results);
			}
		}

		public void WriteTree(string indent)
		{
			foreach (ElementBox child in this.Children)
			{
				child.WriteTree(TextBuilder.ConcatenateText<string, string>(VisualSampleEntry.Decode(null, 0, 724299556), indent, 329, 315));
			}
		}

		public override string ToString()
		{
			return string.Format(TypeBuilder.Decode(1105746323, 3, typeof(H264FrameCreator), null), BitWriter.Wrap<object>(this.Element.Kind, 284, '\u013e'));
		}
	}
}
