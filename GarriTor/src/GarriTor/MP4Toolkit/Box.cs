/*
 * Models an MP4 box as a node in a tree: it reads a box header from an MP4StreamReader, parses
 * child boxes recursively, and serializes the tree back through MP4StreamWriter. ReadHeader
 * records the reader position just after the header in streamStartOffset, and BytesRead and
 * BytesRemaining measure progress through the body against SizeWithoutHeader. Parse loops, reading
 * a plain Box for each child, turning each known type into a typed instance via Utility.CreateBox
 * and recursing into it. WriteBox works bottom-up: each child is serialized into its own writer
 * first, the sizes are summed, then the header is emitted and the body and children are appended.
 * The Find methods walk the parentBox and children links that AddChild keeps in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security;
using GarriTor.MP4Toolkit;

namespace GarriTor.MP4Toolkit
{
    public class Box
    {
        /// <summary>
        /// Type and ValueType describe the same four-byte code; WriteBox writes ValueType but
        /// checks Type for uuid, so both must change together.
        /// </summary>
        public BoxType Type;
        public uint ValueType;
        /// <summary>
        /// Size counts the whole box, header included; SizeWithoutHeader is what remains after the
        /// 8- or 16-byte size/type header and any 16-byte uuid.
        /// </summary>
        public ulong Size = 0uL;

        public byte[] UserType = new byte[16];
        public ulong SizeWithoutHeader = 0uL;
        internal MP4StreamReader reader;
        /// <summary>
        /// BytesRead subtracts this from the reader's current BytesAvailable, so it measures body
        /// progress only if BytesAvailable grows as bytes are consumed.
        /// </summary>
        internal ulong streamStartOffset;

        internal Box parentBox;
        internal List<Box> children = new List<Box>();
        internal string label;

        internal TimeCodeDescriptionFlags descriptionFlags;

        internal Box() { }

        /// <summary>
        /// Copies the header fields and stream position but not children, label, descriptionFlags
        /// or UserType, so a uuid box copied this way keeps a fresh zeroed UserType.
        /// </summary>
        public Box(Box box)
        {
            Size = box.Size;
            Type = box.Type;
            ValueType = box.ValueType;
            reader = box.reader;
            parentBox = box.parentBox;
            SizeWithoutHeader = box.SizeWithoutHeader;
            streamStartOffset = box.streamStartOffset;

            ReadDebugData();
        }
        /// <summary>
        /// A box built for writing has no reader, so Parse, Skip, BytesRead and BytesRemaining must
        /// not be called on it.
        /// </summary>
        public Box(BoxType boxtype)
        {
            Type = boxtype;
            ValueType = BoxHeaderUtility.GetHeaderValue(boxtype);
        }

        /// <summary>
        /// The header is read at once; for an unknown type the body is skipped with Advance,
        /// leaving the reader at the next sibling.
        /// </summary>
        public Box(MP4StreamReader sr)
        {
            reader = sr;

            ReadHeader();

            if (sr.EOS)
                return;

            if (Type == BoxType.unkn)
            {
                string typeString = Utility.CreateStringFromTypeValue(this.ValueType);
                sr.Advance(SizeWithoutHeader);
            }
        }

        // Write the Box Header and leave the body but update the size when the size is known
        public virtual MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter hdr;
            List<MP4StreamWriter> childsWriter = new List<MP4StreamWriter>();

            // hostWriter holds this box's own body bytes, so they are counted first and the
            // children's sizes are added on top.
            if (hostWriter != null)
                Size = hostWriter.BytesWritten;
            else
                Size = 0;

            foreach (Box box in children)
            {
                MP4StreamWriter childWriter = new MP4StreamWriter();
                // write body first
                MP4StreamWriter childResult = ((Box)box).WriteBox(childWriter);
                childsWriter.Add(childResult);
                Size += childResult.BytesWritten;
            }

            // create header
            hdr = new MP4StreamWriter();
            // Example: a 20-byte body plus one 12-byte child gives 32, plus 8 is 40, written as a
            // 32-bit size; a uuid box would reach 56.
            Size += 8;

            if (BoxType.uuid == Type) Size += 16;

            // Values from 0xFFFFFFFF up need the 64-bit form, which adds 8 more header bytes,
            // since 8 + 8 gives the 16-byte header with the 64-bit size field. Checking before adding
            // the 8 keeps a size near the limit from landing on the 32-bit path.
            if (Size < 0xFFFFFFFFuL)
            {
                hdr.WriteUint((uint)Size);
            }
            else
            {
                Size += 8uL;
                hdr.WriteUint(1u);
            }

            // Field order is size, type, optional 64-bit size, optional uuid, matching the order
            // ReadHeader expects.
            hdr.WriteUint(ValueType);
            if (Size >= 0xFFFFFFFFuL)
                hdr.WriteUint64(Size);

            if (BoxType.uuid == Type)
                hdr.WriteBuffer(UserType);
            // The box's own body follows the header, then each child in list order.
            hdr.ReadFrom(hostWriter);
            // read body;
            foreach (MP4StreamWriter childWriter in childsWriter)
            {
                hdr.ReadFrom(childWriter as MP4StreamWriter);
            }

            return hdr;
        }
        internal void ReadHeader()
        {
            // A 32-bit size of 1 means a 64-bit size follows the type field; sizes smaller than
            // the header throw InvalidDataException.
            Size = reader.ReadUint();
            SizeWithoutHeader = Size - 8;
            this.ValueType = reader.ReadUint();
            Type = BoxHeaderUtility.GetBoxType(ValueType);

            // At end of stream this returns before streamStartOffset is set.
            if (reader.EOS)
                return;

            if (Size == 1)
            {
                Size = reader.ReadUint64();
                if (Size < 16)
                    throw new InvalidDataException("Box size is smaller than its header.");
                SizeWithoutHeader = Size - 16;
            }
            else if (Size != 0 && Size < 8)
            {
                throw new InvalidDataException("Box size is smaller than its header.");
            }

            if (this.Type == BoxType.uuid)
            {
                UserType = reader.ReadBuffer(16);
                // Example: a uuid box with Size 40 has 32 left after the 8-byte header and 16
                // after the uuid; Size 20 would throw.
                if (Size != 0 && SizeWithoutHeader < 16)
                    throw new InvalidDataException("Box size is smaller than its header.");
                SizeWithoutHeader -= 16;
            }

            streamStartOffset = reader.BytesAvailable;
        }

        public virtual bool Parse()
        {
            Box child;
            Box childclassed;
            // A body that is already fully consumed, such as an empty one, returns without
            // touching the reader.
            if (this.BytesRead >= this.SizeWithoutHeader)
                return true;
            while (true)
            {
                child = new Box(reader);

                // Only a box whose exact type is Support.BoxWrapper is checked; when one of these
                // audio entry types turns up, its body is skipped and parsing of the wrapper ends,
                // leaving any later siblings unread.
                if (GetType() == typeof(Support.BoxWrapper))
                {
                    if (child.Type == BoxType.mp4a
                        || child.Type == BoxType.mp3
                        || child.Type == BoxType.samr
                        || child.Type == BoxType.sawb
                        || child.Type == BoxType.sawp)
                    {
                        (child as Box).Skip();
                        return true;
                    }
                }

                (child as Box).parentBox = this;

                // Unknown children were already skipped by their constructor and are not added to
                // the tree.
                if (child.Type != BoxType.unkn)
                {
                    childclassed = Utility.CreateBox(BoxHeaderUtility.GetBoxObjectType(child), child as Box);
                    AddChild(childclassed);
                    childclassed.Parse();
                }

                // Parsing stops at end of stream or once this box's body is used up; a child that
                // overruns the body also ends the loop, since BytesRead then exceeds
                // SizeWithoutHeader.
                if (reader.EOS)
                    break;

                if (this.BytesRead >= this.SizeWithoutHeader)
                    break;
            }
            return true;
        }


        public void Skip()
        {
            if (BytesRead >= SizeWithoutHeader)
                return;
            // ReadBuffer takes an int, so larger remainders throw instead of being truncated by
            // the cast.
            if (BytesRemaining > int.MaxValue)
                throw new InvalidDataException("Box size exceeds the supported length.");
            reader.ReadBuffer((int)BytesRemaining);
        }

        internal ulong BytesRead
        {
            get
            {
                return reader.BytesAvailable - streamStartOffset;
            }
        }

        internal ulong BytesRemaining
        {
            get
            {
                // Unsigned subtraction: callers must first check BytesRead is below
                // SizeWithoutHeader, as Skip does.
                return SizeWithoutHeader - BytesRead;
            }
        }
        public void AddChild(Box box)
        {
            box.parentBox = this;
            children.Add(box);
        }

        /// <summary>
        /// Returns the nearest ancestor whose runtime type is exactly T; subclasses of T do not
        /// match.
        /// </summary>
        public T FindParent<T>() where T : Box
        {
            object tParent = this.parentBox;
            if (tParent == null)
                return null;
            while (true)
            {
                if (typeof(T) == (tParent as Box).GetType())
                    return (T)(object)(tParent as Box);
                tParent = (tParent as Box).parentBox;
                if ((tParent as Box) == null)
                    break;
            }
            return null;
        }

        /// <summary>
        /// Searches only direct children, in insertion order, by exact type.
        /// </summary>
        public T FindChild<T>() where T : Box
        {
            object child = null;

            foreach (Box box in children)
            {
                child = box;
                if (typeof(T) == (child as Box).GetType())
                    return child as T;
            }

            return null;
        }
        public List<T> FindChildren<T>() where T : Box
        {
            List<T> ret = new List<T>();
            object child = null;

            foreach (Box box in children)
            {
                child = box;
                if (typeof(T) == (child as Box).GetType())
                    ret.Add(child as T);
            }
            return ret;
        }

        /// <summary>
        /// Depth-first, pre-order search by exact type: each child is checked before its own
        /// descendants, and the first hit in children order wins.
        /// </summary>
        public T FindChildFull<T>() where T : Box
        {
            object child = null;
            Box bchild = null;
            foreach (Box box in children)
            {
                child = box;
                if (typeof(T) == (child as Box).GetType())
                    return (T)(object)(Box)child;
                else
                {
                    bchild = (child as Box).FindChildFull<T>();
                    if (bchild != null)
                        return (T)(object)(Box)bchild;
                }
            }
            return null;
        }
        /// <summary>
        /// IsSubclassOf excludes T itself, so a box of exactly type T is not returned, though its
        /// descendants are still searched.
        /// </summary>
        public T FindChildFullSubClassed<T>() where T : Box
        {
            object child = null;
            Box bchild = null;
            foreach (Box box in children)
            {
                child = box;
                if ((child as Box).GetType().IsSubclassOf(typeof(T)))
                    return (T)(object)(Box)child;
                else
                {
                    bchild = (child as Box).FindChildFullSubClassed<T>();
                    if (bchild != null)
                        return (T)(object)(Box)bchild;
                }
            }
            return null;


        }

        /// <summary>
        /// Collects every match in pre-order; a matching box's descendants are searched too, so
        /// nested matches are all returned.
        /// </summary>
        public List<T> FindChildrenFullSubClassed<T>() where T : Box
        {
            List<T> ret = new List<T>();
            object child = null;
            List<T> opChildren;
            foreach (Box box in children)
            {
                child = box;
                if ((child as Box).GetType().IsSubclassOf(typeof(T)))
                    ret.Add(child as T);

                opChildren = (child as Box).FindChildrenFullSubClassed<T>();
                if (opChildren.Count > 0)
                {
                    ret.AddRange(opChildren);
                }

            }
            return ret;
        }

        /// <summary>
        /// Starts at the parent, not this box, and at each ancestor checks it and then its direct
        /// children, so siblings and siblings of ancestors are found by exact type.
        /// </summary>
        public T FindParentOrChild<T>() where T : Box
        {
            object parent = this.parentBox;

            while (parent is Box)
            {
                if (typeof(T) == (parent as Box).GetType())
                    return (T)(object)(Box)parent;

                foreach (Box child in (parent as Box).children)
                {
                    if (typeof(T) == (child as Box).GetType())
                        return (T)(object)(Box)child;
                }

                parent = (parent as Box).parentBox;
            }

            return default(T);
        }



        /// <summary>
        /// Returns the first direct child with the given type, or null.
        /// </summary>
        public Box FindChild(BoxType Element)
        {
            foreach (object child in children)
            {
                if ((child as Box).Type == Element)
                    return child as Box;
            }
            return null;
        }

        /// <summary>
        /// Follows the first child of each type in turn; any missing step returns null, and an
        /// empty path returns this box.
        /// </summary>
        public Box FindChild(BoxType[] Path)
        {
            object ret = this;
            for (int i = 0; i < Path.Length; i++)
            {
                ret = (ret as Box).FindChild(Path[i]);
                if (ret == null)
                    return null;
            }

            return ret as Box;
        }

        #region [ ... /* Debug */ ... ]

        public void ReadDebugData()
        {
        }

        public void VerifyDebugData()
        {
        }

        public void VerifyDebugData(string infoStr)
        {
        }

        #endregion

        [SecuritySafeCritical]
        internal static byte[] ToBytes(uint v, int factor, int offset)
        {
            if ((factor ^ offset) - 72 != 0)
                return null;

            byte[] n = BitConverter.GetBytes(v);

            return n;

        }
    }
}
