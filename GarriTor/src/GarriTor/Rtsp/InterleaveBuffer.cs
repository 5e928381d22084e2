/*
 * Reassembles an incoming byte stream into whole units. A frame that starts with byte 36 ('$') and
 * carries a channel id and a 16-bit length becomes a payload slice. Anything else is read as a
 * text message up to an empty line, plus a body when a content-length header is present, and
 * becomes a signaling slice. Callers append bytes with AddBuffer, call ParseData until it returns
 * false, then dequeue slices in arrival order with GetSlice. Unread bytes sit in internalBuffer
 * from offset for dataLength bytes, and all of these methods share that state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;

namespace GarriTor.Rtsp
{
    public class InterleaveBuffer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int initialBufferSize;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int resizeInc;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int dataLength;

        /// <summary>
        /// Capacity only grows until Clear replaces the array.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] internalBuffer;

        /// <summary>
        /// Index of the first unread byte; offset + dataLength never exceeds internalBuffer.Length.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int offset;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Queue<InterleaveSlice> slices;

        /// <summary>
        /// Counts the payload frames extracted so far; Clear doesn't reset it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long successfulSlices;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InterleaveBuffer(int bufferSize, int growSize)
        {
            resizeInc = growSize;
            initialBufferSize = bufferSize;
            // Must follow the assignments above, since Clear sizes the new array from
            // initialBufferSize.
            Clear();
        }

        /// <summary>
        /// Discards unread bytes and pending slices; slices already taken through GetSlice keep
        /// their own arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            internalBuffer = new byte[initialBufferSize];
            lock (this)
            {
                slices = new Queue<InterleaveSlice>();
            }
            dataLength = 0;
            offset = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~InterleaveBuffer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBuffer(byte[] buffer, int bufferOffset, int bufferLength)
        {
            // If the new bytes don't fit after the unread data, the unread bytes first slide to
            // index 0 to reuse space freed by consumed units.
            if (bufferLength + offset + dataLength > internalBuffer.Length && offset > 0)
            {
                Array.Copy(internalBuffer, offset, internalBuffer, 0, dataLength);
                offset = 0;
            }
            // Offset is 0 whenever this branch runs, so growing by the larger of bufferLength and
            // resizeInc always leaves enough room. E.g. capacity 100, 90 unread, 20 new and
            // resizeInc 50: 110 > 100, so capacity becomes 150.
            if (bufferLength + offset + dataLength > internalBuffer.Length)
            {
                Array.Resize(ref internalBuffer,
                    bufferLength > resizeInc ? internalBuffer.Length + bufferLength : internalBuffer.Length + resizeInc);
            }
            // The caller's bytes are copied, so its array can be reused once the call returns.
            Array.Copy(buffer, bufferOffset, internalBuffer, offset + dataLength, bufferLength);
            dataLength += bufferLength;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBuffer(ArraySegment<byte> buffer)
        {
            AddBuffer(buffer.Array, buffer.Offset, buffer.Count);
        }

        /// <summary>
        /// Forwards the OffsetBuffer's Array, Offset and Count to the array overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBuffer(OffsetBuffer<byte> buffer)
        {
            AddBuffer(buffer.Array, buffer.Offset, buffer.Count);
        }

        /// <summary>
        /// Extracts at most one slice per call; false means the buffer is empty or holds only an
        /// incomplete unit, so call it in a loop after each AddBuffer until it returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ParseData()
        {
            if (dataLength == 0)
            {
                return false;
            }
            // The first unread byte picks the format: 36 ('$') starts a binary frame, and any
            // other byte starts a text message.
            var flag = internalBuffer[offset] == 36 ? ProcessSlice() : ProcessMessage();
            return flag;
        }

        /// <summary>
        /// Returns the oldest pending slice, or null when none is queued.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InterleaveSlice GetSlice()
        {
            lock (slices)
            {
                if (slices.Count == 0)
                {
                    return null;
                }
            }
            lock (slices)
            {
                return slices.Dequeue();
            }
        }

        /// <summary>
        /// Frame layout is marker, channel, a big-endian 16-bit length, then the payload. E.g.
        /// bytes 36, 1, 1, 44 give channel 1 and length 256 + 44 = 300, so 304 bytes must be
        /// buffered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProcessSlice()
        {
            if (dataLength < 4)
            {
                return false;
            }
            var channelId = internalBuffer[offset + 1];
            var num = (internalBuffer[offset + 2] << 8) + internalBuffer[offset + 3];
            // Incomplete frame: nothing is consumed, so the same frame is retried once more bytes
            // arrive.
            if (num + 4 > dataLength)
            {
                return false;
            }
            successfulSlices += 1L;
            // The payload is copied out because the internal buffer is later overwritten or
            // compacted.
            var array = new byte[num];
            Array.Copy(internalBuffer, offset + 4, array, 0, num);
            AdvanceOffset(num + 4);
            var slice = new InterleaveSlice(array, channelId, InterleaveContentType.Payload);
            AddSlice(slice);
            return true;
        }

        /// <summary>
        /// A message header ends at the first CR LF CR LF. If the header holds
        /// RtspHeaders.ContentLength, that many body bytes must also be buffered. A complete
        /// message is consumed as a channel 0 signaling slice; otherwise nothing is consumed and
        /// false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProcessMessage()
        {
            for (var i = offset; i < offset + dataLength - 3; i++)
            {
                if (internalBuffer[i] == 13 && internalBuffer[i + 1] == 10 && internalBuffer[i + 2] == 13 && internalBuffer[i + 3] == 10)
                {
                    // The header length includes the four terminator bytes; e.g. offset 10 and a
                    // terminator at 40 give 34.
                    var headerLength = i - offset + 4;
                    var array = new byte[headerLength];
                    Array.Copy(internalBuffer, offset, array, 0, headerLength);
                    // The ordinal search below runs on this upper-cased UTF-8 text.
                    var text = Encoding.UTF8.GetString(array, 0, array.Length).ToUpper();
                    //on cherche la zone des contenus, indiqué par Content-Length
                    var contentLengthIndex = text.IndexOf(RtspHeaders.ContentLength, StringComparison.Ordinal);
                    //si pas de contenus
                    if (contentLengthIndex == -1)
                    {
                        // No body: the header array already holds the whole message.
                        AdvanceOffset(headerLength);
                        var slice2 = new InterleaveSlice(array, 0, InterleaveContentType.Signaling);
                        AddSlice(slice2);
                        return true;
                    }
                    var lineEndIndex = text.IndexOf(ParserHelper.CarriageReturnLineFeed, contentLengthIndex, StringComparison.Ordinal);
                    if (lineEndIndex == -1)
                    {
                        return false;
                    }
                    // Takes the text between the header name and the line end, trimmed; int.Parse
                    // throws if it isn't an integer.
                    var contentLength = int.Parse(text
                        .Substring(contentLengthIndex + RtspHeaders.ContentLength.Length,
                            lineEndIndex - contentLengthIndex - RtspHeaders.ContentLength.Length).Trim());
                    // Also guards headerLength + contentLength against int overflow.
                    if (contentLength < 0 || contentLength > int.MaxValue - headerLength)
                    {
                        throw new FormatException("Content-Length value is out of range");
                    }
                    var messageLength = headerLength + contentLength;
                    // E.g. headerLength 34 and a content length of 100 need at least 134 buffered
                    // bytes.
                    if (dataLength >= messageLength)
                    {
                        var buffer = new byte[messageLength];
                        Array.Copy(internalBuffer, offset, buffer, 0, messageLength);
                        AdvanceOffset(messageLength);
                        var slice3 = new InterleaveSlice(buffer, 0, InterleaveContentType.Signaling);
                        AddSlice(slice3);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same lock on the queue that GetSlice takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSlice(InterleaveSlice slice)
        {
            lock (slices)
            {
                slices.Enqueue(slice);
            }
        }

        /// <summary>
        /// When nothing is left, offset returns to 0 so the next AddBuffer appends at the start
        /// without compaction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvanceOffset(int advanceBy)
        {
            offset += advanceBy;
            dataLength -= advanceBy;
            if (dataLength == 0)
            {
                offset = 0;
            }
        }
    }

    /// <summary>
    /// Holds one extracted unit: either payload bytes without the frame header or a whole signaling
    /// message. It also records its channel (0 for signaling), its content type and its UTC
    /// creation time.
    /// </summary>
    [DebuggerDisplay("Buffer {Buffer}, ChannelId {ChannelId}, SliceType {SliceType}")]
    public class InterleaveSlice
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _buffer;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _channelId;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InterleaveContentType _sliceType;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _arrivalTime;

        /// <summary>
        /// Keeps the caller's array without copying it; the other two constructors copy into a new
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InterleaveSlice(byte[] sliceBuffer, byte channel, InterleaveContentType sliceType)
        {
            Buffer = sliceBuffer;
            ChannelId = channel;
            SliceType = sliceType;
            ArrivalTime = DateTime.UtcNow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InterleaveSlice(ArraySegment<byte> sliceBuffer, byte channel, InterleaveContentType sliceType)
        {
            Buffer = new byte[sliceBuffer.Count];
            Array.Copy(sliceBuffer.Array, sliceBuffer.Offset, Buffer, 0, sliceBuffer.Count);
            ChannelId = channel;
            SliceType = sliceType;
            ArrivalTime = DateTime.UtcNow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InterleaveSlice(OffsetBuffer<byte> sliceBuffer, byte channel, InterleaveContentType sliceType)
        {
            Buffer = new byte[sliceBuffer.Count];
            Array.Copy(sliceBuffer.Array, sliceBuffer.Offset, Buffer, 0, sliceBuffer.Count);
            ChannelId = channel;
            SliceType = sliceType;
            ArrivalTime = DateTime.UtcNow;
        }

        public byte[] Buffer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _buffer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _buffer = value;
            }
        }

        public byte ChannelId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _channelId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _channelId = value;
            }
        }

        public InterleaveContentType SliceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sliceType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sliceType = value;
            }
        }

        public DateTime ArrivalTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _arrivalTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _arrivalTime = value;
            }
        }

        /// <summary>
        /// Frames any type except Unknown, signaling included, with the same 4-byte header that
        /// ProcessSlice reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ToByteArray()
        {
            switch (SliceType)
            {
                case InterleaveContentType.Unknown:
                    throw new Exception(nameof(InterleaveContentType.Unknown) + " cannot be encoded");
                default:
                    {
                        var array = new byte[4 + Buffer.Length];
                        array[0] = 36;
                        array[1] = ChannelId;
                        // Writes the low 16 bits of the length, big-endian; e.g. 300 becomes 1 and
                        // 44.
                        array[2] = (byte)((Buffer.Length >> 8) & 0xFF);
                        array[3] = (byte)(Buffer.Length & 0xFF);
                        Array.Copy(Buffer, 0, array, 4, Buffer.Length);
                        return array;
                    }
            }
        }
    }
}
