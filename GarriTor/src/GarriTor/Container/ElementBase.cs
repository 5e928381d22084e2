using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace GarriTor.Container
{
    /// <summary>
    /// The class ElementBase.
    /// </summary>
    public abstract class ElementBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementBase" /> class.
        /// </summary>
        protected ElementBase()
        {
            this.Children = new List<ElementBase>();
        }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>The children.</value>
        public List<ElementBase> Children;

        /// <summary>
        /// Gets or sets the size of the element.
        /// </summary>
        /// <value>The size of the element.</value>
        public long ElementSize;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has unknown size.
        /// </summary>
        /// <value><c>true</c> if this instance has unknown size; otherwise, <c>false</c>.</value>
        public bool HasUnknownSize;

        ///<summary>Gets or Sets the identifier.</summary>
        public ElementMap Id;

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ElementBase Parent;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long ElementOffsetBacker;

        /// <summary>
        /// Gets ands Sets the offset where the element data body begins.
        /// </summary>
        public long ElementOffset
        {
            get => this.ElementOffsetBacker;
            private set => this.ElementOffsetBacker = value;
        }

        /// <summary>
        /// Gets the integer length.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.Int32.</returns>
        public static int GetIntLength(byte value)
        {
            // Scans from the most significant bit and returns the 1-based position of the first
            // set bit. In EBML that position is the byte length of a variable-length integer. For
            // example, 0x80 gives 1, 0x40 gives 2 and 0x1A gives 4. A zero byte has no marker bit
            // and gives 0.
            byte m = 0x80;
            int i = 1;
            while (m != 0)
            {
                if ((value & m) == m)
                {
                    return i;
                }

                m = (byte)(m >> 1);
                i++;
            }

            return 0;
        }

        /// <summary>
        /// Skips the element.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void SkipElement(EbmlReader reader)
        {
            // A seekable stream just moves its position. Otherwise the body bytes are read and
            // discarded so the stream still ends up past this element.
            if (reader.CanBaseStreamSeek)
            {
                reader.Position += this.ElementSize;
            }
            else
            {
                reader.ReadBytes(this.ElementSize);
            }
        }

        /// <summary>
        /// Reads the size of the element.
        /// <para>This will initialize ElementOffset</para>
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>Size of this element in bytes or -1 is size is unknown</returns>
        public long ReadElementSize(EbmlReader reader)
        {
            // A size of -1 marks an unknown size. HasUnknownSize is only ever set here, never
            // cleared.
            this.ElementSize = reader.ReadVInt();
            if (this.ElementSize == -1)
            {
                this.HasUnknownSize = true;
            }

            // Recorded after the size is read, so ElementOffset is the first body byte.
            // ProceedReading and SeekToElement both measure from this point.
            this.ElementOffset = reader.Position;
            return this.ElementSize;
        }

        /// <summary>
        /// Determines whether this element can accept any byte came from the given <paramref name="reader"/>.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns><c>true</c> if this instance can accept more bytes; otherwise, <c>false</c>.</returns>
        public bool ProceedReading(EbmlReader reader)
        {
            // Continues while fewer than ElementSize bytes have been consumed since the body
            // start, or the size is unknown, and the stream is not at its end. For example, with
            // offset 100 and size 20 it stops at position 120. An unknown-size element reads until
            // the end of the stream.
            return ((reader.Position - this.ElementOffset < this.ElementSize || this.ElementSize == -1) && reader.Position < reader.Length);
        }

        /// <summary>
        /// Seek <paramref name="reader"/> to the position where this element starts to get its data body
        /// </summary>
        /// <param name="reader">The reader.</param>
        public void SeekToElement(EbmlReader reader)
        {
            reader.Position = this.ElementOffset;
        }

        /// <summary>
        /// Populates <paramref name="reader"/> contents to this element.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public abstract PopulateResult Populate(EbmlReader reader);

        /// <summary>
        /// Gets the element header.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>Returns byte array header</returns>
        public byte[] ReadId(EbmlReader reader)
        {
            return reader.ReadId();
        }

        /// <summary>
        /// Gets a buffer.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        /// <returns>System.Byte[].</returns>
        public byte[] ReadBuffer(EbmlReader reader, long count)
        {
            return reader.ReadBytes(count);
        }

        /// <summary>
        /// Reads the string.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        /// <returns>System.String.</returns>
        public string ReadString(EbmlReader reader, long count)
        {
            var data = this.ReadBuffer(reader, count);
            return Encoding.ASCII.GetString(data);
        }

        /// <summary>
        /// Populates the children.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public virtual PopulateResult PopulateChildren(EbmlReader reader)
        {
            // Each child is added to Children before it is populated, so a child that fails stays
            // in the tree. An unregistered ID stops the whole parse with Error.
            while (this.ProceedReading(reader))
            {
                var pos = reader.GetBytesRead();

                var headr = this.ReadId(reader);

                ElementMap id = ElementIdMap.Find(headr);
                if (id == null)
                {
                    return PopulateResult.Error;
                }
                var e = id.Instantiate();
                e.Parent = this;
                Children.Add(e);

                PopulateResult ok = e.Populate(reader);
                if (ok == PopulateResult.Error)
                {
                    return ok;
                }
            }

            return PopulateResult.Ok;
        }

        /// <summary>
        /// Reads exactly one child. Null means end of body, an unregistered ID or a failed
        /// populate. In the last case the child has already been added to Children.
        /// </summary>
        public ElementBase PopulateNextChild(EbmlReader reader)
        {
            if (!ProceedReading(reader))
            {
                return null;
            }

            var pos = reader.GetBytesRead();

            var headr = this.ReadId(reader);

            ElementMap id = ElementIdMap.Find(headr);
            if (id == null)
            {
                return null;
            }

            var e = id.Instantiate();
            e.Parent = this;
            Children.Add(e);

            PopulateResult ok = e.Populate(reader);
            if (ok == PopulateResult.Ok)
            {
                return e;
            }

            return null;
        }

        /// <summary>
        /// Finds the first child.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>Returns <see cref="ElementBase" /></returns>
        public ElementBase FindFirstChild(ElementType element)
        {
            // Only direct children are searched, unlike FindAll, which walks the whole subtree.
            foreach (var c in Children)
            {
                if (c.Id.ElementId == element)
                {
                    return c;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds all matching the elements with given <paramref name="element"/> Id in the child tree
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns><see cref="ElementBase" /> list</returns>
        public List<ElementBase> FindAll(ElementType element)
        {
            List<ElementBase> items = new List<ElementBase>();
            this.FindAllPrivate(element, items);
            return (items);
        }

        /// <summary>
        /// Gets all children for the given type
        /// </summary>
        /// <typeparam name="T">Derived from <see cref="ElementBase"/></typeparam>
        /// <param name="element">The element.</param>
        /// <returns>List&lt;T&gt;.</returns>
        public List<T> FindAll<T>(ElementType element)
            where T: ElementBase
        {
            List<T> items = new List<T>();
            this.FindAllPrivate(element, items);
            return (items);
        }

        /// <summary>
        /// Finds the first child.
        /// </summary>
        /// <typeparam name="T">Derived from <see cref="ElementBase"/></typeparam>
        /// <param name="element">The element.</param>
        /// <returns><typeparamref name="T"/></returns>
        public T FindFirstChild<T>(ElementType element)
            where T: ElementBase
        {
            var ee = this.FindFirstChild(element);
            if (ee == null)
            {
                return null;
            }

            // Only the first child with this ID is considered. If that child is not a T, the
            // result is null even when a later matching child is a T.
            return ee as T;
        }

        private void FindAllPrivate(ElementType element, List<ElementBase> items)
        {
            // The element itself is included when its ID matches. The order is depth-first, parent
            // before children.
            if (this.Id.ElementId == element)
            {
                items.Add(this);
            }

            foreach (var c in this.Children)
            {
                c.FindAllPrivate(element, items);
            }
        }

        private void FindAllPrivate<T>(ElementType element, List<T> items)
            where T: ElementBase
        {
            if (this.Id.ElementId == element)
            {
                // An element whose ID matches but whose type is not T is added as null.
                items.Add(this as T);
            }

            foreach (var c in this.Children)
            {
                c.FindAllPrivate<T>(element, items);
            }
        }

        /// <summary>
        /// Writes the specified string.
        /// </summary>
        /// <param name="pre">The pre.</param>
        public void ToString(string pre)
        {
            Trace.WriteLine($"{pre}{this.Id.ElementId},{this.ElementSize}");
            foreach (var c in this.Children)
            {
                // The indent grows by two spaces per tree level.
                c.ToString("  " + pre);
            }
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"{Id.ElementId}";
        }

        /// <summary>
        /// Updates the size of the element when <see cref="ElementSize"/> is unknown.
        /// </summary>
        protected virtual void UpdateElementSizeForWriting()
        {
            // The body is serialized into a memory writer only to measure its length. The body is
            // therefore written twice per WriteElement call.
            var dataWriter = EbmlWriter.CreateMemoryWriter();
            this.ElementSize = this.WriteElementData(dataWriter);
            dataWriter.Close();
        }

        /// <summary>
        /// Writes the header for this element to <paramref name="writer"/>
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <returns>It returns the number of bytes written.</returns>
        protected virtual long WriteHeader(EbmlWriter writer)
        {
            // Runs on every header write, even when the size is known, so the size written always
            // matches the current data.
            this.UpdateElementSizeForWriting();

            long st = writer.WrittenBytes;

            writer.WriteId(this.Id.IdData);
            if (this.HasUnknownSize)
            {
                // A one-byte VInt with every value bit set is the EBML marker for an unknown size.
                writer.WriteByte(0xff);
            }
            else
            {
                writer.WriteVInt(this.ElementSize);
            }

            return writer.WrittenBytes - st;
        }

        /// <summary>
        /// Writes this element to the <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <returns>It returns the number of bytes written.</returns>
        public virtual long WriteElement(EbmlWriter writer)
        {
            // On the write path ElementOffset points at the header start. On the read path it
            // points at the body start.
            this.ElementOffset = writer.Position;
            // The header must come first, and it also fixes ElementSize from the data.
            return this.WriteHeader(writer) + this.WriteElementData(writer);
        }

        protected abstract long WriteElementData(EbmlWriter writer);
    }
}
