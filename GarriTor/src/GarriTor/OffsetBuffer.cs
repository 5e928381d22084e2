using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
// ReSharper disable InconsistentNaming

namespace GarriTor
{
    /// <summary>
    /// View over a range of an array: elements Offset..Offset+Count-1 are the valid data, and Count
    /// may be less than the array length.
    /// </summary>
    [DebuggerDisplay( "Offset {Offset}, Count {Count}, Array Length {Array.Length}" )]
    public class OffsetBuffer<T> : LockableOperationClient, IOffsetBuffer<T>, IOffsetBuffer where T : struct
    {
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Lazy<Stack<Tuple<int, int>>> valueStack = new Lazy<Stack<Tuple<int, int>>>();
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pinIncref;

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        GCHandle pinnedPtr;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPinned;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int offset;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int count;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private T[] array;

        [MethodImpl( MethodImplOptions.NoInlining )]
        public OffsetBuffer()
        {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public OffsetBuffer( T[] array )
            : this( array, 0, array.Length )
        {
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public OffsetBuffer( T[] array, int offset, int count )
        {
            // No bounds check here, so offset + count may exceed the array length until an access
            // fails.
            Array = array;
            Offset = offset;
            Count = count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OffsetBuffer(int size)
        {
            // For size 0 or less no array is created, so Array stays null while Count keeps the
            // given size.
            if (size > 0)
            {
                Array = new T[size];
            }
            Offset = 0;
            Count = size;
        }

        public bool IsPinned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isPinned; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                isPinned = value;
            }
        }

        public int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return offset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { offset = value; }
        }

        /// <summary>
        /// The index is relative to Offset: this[0] is Array[Offset], and Array bounds still apply.
        /// </summary>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Array[Offset + index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Array[Offset + index] = value; }
        }

        /// <summary>
        /// Pins the current buffer and returns a pointer to the memory area of the buffer.
        /// </summary>
        /// <returns>The pointer as <see cref="IntPtr"/></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntPtr Pin()
        {
            lock (this)
            {
                // A nested pin reuses the existing handle; every Pin must be matched by exactly
                // one Unpin.
                if (IncPinRef() > 1)
                {
                    // IntPtr.Add adds bytes, so Offset is scaled by the element size.
                    return IntPtr.Add(pinnedPtr.AddrOfPinnedObject(), Offset * Marshal.SizeOf(default(T)));
                }
                else
                {
                    pinnedPtr = GCHandle.Alloc(Array, GCHandleType.Pinned);
                    IsPinned = true;

                    return IntPtr.Add(pinnedPtr.AddrOfPinnedObject(), Offset * Marshal.SizeOf(default(T)));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unpin()
        {
            lock (this)
            {
                // Handle is kept while other pins are outstanding; an Unpin without a matching Pin
                // drives the count negative and frees a handle that was never allocated.
                if (DecPinRef() > 0)
                {
                    return;
                }

                pinnedPtr.Free();
                IsPinned = false;
            }
        }

        /// <summary>
        /// Pushes the current <see cref="Offset"/> and <see cref="Count"/> to the value stack.
        /// <para>This can be used, if you need to read from the buffer and you don't want to mess up the values from your current caller.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Push()
        {
            lock (this)
            {
                // Saves the window so a reader can move Offset/Count and restore them with Pop;
                // calls must nest in order.
                valueStack.Value.Push( Tuple.Create( Offset, Count ) );
            }
        }

        /// <summary>
        /// Pops the values into the current <see cref="Offset"/> and <see cref="Count"/> from the value stack.
        /// <para>This can be used, if you need to read from the buffer and you don't want to mess up the values from your current caller.</para>
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Pop()
        {
            lock ( this )
            {
                // Throws InvalidOperationException if Pop is called more often than Push.
                var item = valueStack.Value.Pop();
                Offset = item.Item1;
                Count = item.Item2;
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { count = value; }
        }

        public T[] Array
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return array; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                array = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetArrayLength()
        {
            return Array?.Length ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int IncPinRef()
        {
            return Interlocked.Increment(ref pinIncref);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int DecPinRef()
        {
            return Interlocked.Decrement(ref pinIncref);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OffsetBuffer<T> CopyFrom(T[] buffer, int offset, int count)
        {
            // Only count is checked against Count; the source range and Offset + count within
            // Array are left to Array.Copy.
            if (count > Count)
                throw new IndexOutOfRangeException(string.Format("Requested Byte count ({0}) is bigger than Buffer Size ({1}).", count, Array.Length));

            System.Array.Copy(buffer, offset, Array, Offset, count);

            return this;
        }

        /// <summary>
        /// Extracts the buffer into a new buffer and returns it.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] ExtractArray(int offset, int count)
        {
            var buffer = new T[count];
            // offset is an absolute index into Array, not relative to Offset.
            System.Array.Copy(Array, offset, buffer, 0, count);

            return buffer;
        }

        /// <summary>
        /// Extracts the buffer into a new buffer and returns it with the current <see cref="Offset"/> and <see cref="Count"/>.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T[] ExtractArray()
        {
            return ExtractArray(Offset, Count);
        }

        /// <summary>
        /// Creates a new buffer with all data from the old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OffsetBuffer<T> DeepCopy()
        {
            if (Array == null)
            {
                // Null is returned for an empty buffer, not an empty copy.
                return null;
            }

            // The whole array is copied, not just the window, so the copy keeps the same Offset
            // and Count.
            var result = new OffsetBuffer<T>(Array.Length);
            System.Array.Copy(Array, 0, result.Array, 0, Array.Length);
            result.Offset = Offset;
            result.Count = Count;

            return result;
        }

        /// <summary>
        /// Converts to a memory stream. <para>NOTE THAT THIS TYPE WAS INTRODUCED FOR TESTING PURPOSE. DO NOT USE THIS METHOD TO MAKE YOUR CODE EXECUTE FASTER.</para>
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MemoryStream ToMemoryStream()
        {
            if (Array == null)
            {
                return null;
            }

            var bytes = Array as byte[];
            if (bytes != null)
            {
                // The stream wraps the same array without copying, so later writes to the buffer
                // show through it.
                return new MemoryStream( bytes, Offset, Count );
            }

            // Byte length of the window: Count 10 of int gives 10 * 4 = 40 bytes.
            var offsetInByte = Count * Marshal.SizeOf(Array[0]);
            var tempBytes = new byte[offsetInByte];
            // Buffer.BlockCopy works in bytes, so the element Offset is scaled the same way
            // (Offset 3 of int -> byte 12).
            Buffer.BlockCopy(Array, Offset * Marshal.SizeOf(Array[0]), tempBytes, 0, offsetInByte);

            return new MemoryStream(tempBytes, 0, offsetInByte);
        }

        /// <summary>
        /// Saves the buffer to file (just for debugging purpose).
        /// </summary>
        /// <param name="filename">The filename.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(string filename)
        {
            if (Array == null)
                return;
            if (Count == 0)
                return;

            // Byte buffers are written directly; other element types are copied out as raw bytes
            // through a pinned pointer.
            if (typeof(T) == typeof(byte))
            {
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(Array as byte[], Offset, Count);
                }
            }
            else
            {
                IntPtr ptr;
                // Pinning state is recorded so that only a pin taken here is released afterwards.
                var alreadyPinned = IsPinned;
                if (!IsPinned)
                    ptr = Pin();
                else
                    ptr = IntPtr.Add(pinnedPtr.AddrOfPinnedObject(), Offset * Marshal.SizeOf(default(T)));
                // Count elements of Marshal.SizeOf(T) bytes each, read from the pointer at Offset.
                var raw = new byte[Count * Marshal.SizeOf(default(T))];
                Marshal.Copy(ptr, raw, 0, raw.Length);
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(raw, 0, raw.Length);
                }
                if (!alreadyPinned)
                {
                    Unpin();
                }
            }
        }

        /// <summary>
        /// Appends the buffer to an existing file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendToFile(string filename)
        {
            if (Array == null)
                return;
            if (Count == 0)
                return;

            if (typeof(T) == typeof(byte))
            {
                using (var fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // Writes go after the existing file content; OpenOrCreate keeps what is there.
                    fs.Seek(0, SeekOrigin.End);
                    fs.Write(Array as byte[], Offset, Count);
                }
            }
            else
            {
                IntPtr ptr;
                var alreadyPinned = IsPinned;
                if (!IsPinned)
                    ptr = Pin();
                else
                    ptr = IntPtr.Add(pinnedPtr.AddrOfPinnedObject(), Offset * Marshal.SizeOf(default(T)));
                // Same raw byte layout as SaveToFile, so appended chunks line up with saved ones.
                var raw = new byte[Count * Marshal.SizeOf(default(T))];
                Marshal.Copy(ptr, raw, 0, raw.Length);
                using (var fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    fs.Seek(0, SeekOrigin.End);
                    fs.Write(raw, 0, raw.Length);
                }
                if (!alreadyPinned)
                {
                    Unpin();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PostOffsetIncCountDec()
        {
            // Consumes one element from the front of the window and returns the index that was
            // current before the move.
            Count--;
            return Offset++;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int PostOffsetInc()
        {
            return Offset++;
        }

        /// <summary>
        /// Called by the <see cref="OperationClient"/> when reset is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternals()
        {
            // Restores the window to cover the whole array; with no array Count becomes 0.
            Offset = 0;
            Count = GetArrayLength();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            var builder = new StringBuilder("");
            builder.Append(string.Format("Offset {0}, Count {1}, IsPinned {2}", Offset, Count, IsPinned));

            return builder.ToString();
        }
    }
}
