/*
 * Decodes one FLV tag from a byte buffer, starting at an index the caller supplies. The
 * constructor advances that index to the start of the next tag, past the 4-byte previous-tag-size
 * field. It reads the 11-byte tag header, then dispatches on the tag type. For audio and video
 * tags, the first payload bytes are unpacked into FlvAudioTag or FlvVideoTag and the rest is
 * copied into Data. For a script tag, the metadata is parsed recursively into ObjectValues as
 * ObjectDataReference values. TrackContainer is a queue of parsed tags for one track.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace GarriTor.Container.FLV
{
    public class FlvTag
    {
        public FlvTagType TagType;
        public uint DataSize;
        public uint Timestamp;
        public byte TimestampExtended;
        public int TimestampComplete;
        public double TimestampCompleteSeconds;
        public uint StreamId;
        public FlvAudioTag AudioTag;
        public FlvVideoTag VideoTag;
        public byte[] Data;
        public Dictionary<string, ObjectDataReference> ObjectValues;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvTag(byte[] buffer, ref uint index)
        {
            uint scriptDataKeyLength;

            ObjectValues = new Dictionary<string, ObjectDataReference>();
            TagType = (FlvTagType)buffer[index++];
            DataSize = GetUint24(buffer, ref index);
            Timestamp = GetUint24(buffer, ref index);
            TimestampExtended = buffer[index++];
            // The extended byte supplies bits 24 to 31 above the 24-bit timestamp. For example,
            // extended 1 with Timestamp 0 gives 16777216 ms, which is 16777.216 seconds.
            TimestampComplete = (TimestampExtended << 24) | (int)Timestamp;
            TimestampCompleteSeconds = TimestampComplete / 1000.0d;
            StreamId = GetUint24(buffer, ref index);

            switch (TagType)
            {
                case FlvTagType.AudioData:
                    ParseAudioObject(buffer, ref index);
                    index += DataSize;
                    // The parse has already moved index by 1, or by 2 for AAC, whose DataSize was
                    // cut by 1. Adding DataSize and 3 places index past the payload and the 4-byte
                    // size field. For a 100-byte non-AAC payload, that is 1 + 100 + 3 = 104 bytes
                    // after the header.
                    index += 3;
                    break;

                case FlvTagType.ScriptData:
                    // The end is fixed before parsing as the payload plus the 4-byte size field.
                    // That way index lands on the next tag no matter how far the script parse got.
                    uint scriptDataEnd = index + DataSize + 4;
                    // Steps over the type byte of the first value, then reads the 16-bit length of
                    // the name string that follows.
                    index += 1;
                    scriptDataKeyLength = GetUint16(buffer, ref index);

                    // Only a name equal to onMetaData is stepped over before the value parse.
                    if (Encoding.ASCII.GetString(buffer, (int)index, (int)scriptDataKeyLength) == "onMetaData")
                        index += scriptDataKeyLength;

                    ParseScriptObject(buffer, ref index);
                    index = scriptDataEnd;

                    break;

                case FlvTagType.VideoData:
                    ParseVideoObject(buffer, ref index);
                    // This lands in the same place as audio. For AVC, index moved 5 and DataSize
                    // lost 4, so the total is still the original DataSize plus 4.
                    index += DataSize;
                    index += 3;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseVideoObject(byte[] buffer, ref uint index)
        {
            // The high nibble of the first payload byte is the frame type and the low nibble is
            // the codec id. For example, 0x17 gives frame type 1 and codec 7.
            VideoTag = new FlvVideoTag
            {
                FrameType = (FlvFrameTypes)((buffer[index] & 0xF0) >> 4),
                Format = (FlvVideoFormats)(buffer[index] & 0x0F),
            };

            index += 1;

            if (VideoTag.Format == FlvVideoFormats.Avc)
            {
                VideoTag.Avc = new AvcVideoPacket
                {
                    AvcType = (AvcPacketType)buffer[index++],
                    CompositionTime = (int)GetUint24(buffer, ref index),
                };

                // Reserving 4 requires DataSize to be at least 5 before it is reduced, so the
                // subtraction cannot wrap. After it, Data holds the bytes left once the 5
                // already-read bytes are removed.
                CheckDataSize(buffer, index, 4);
                this.DataSize -= 4;
            }

            CheckDataSize(buffer, index, 0);
            Data = new byte[this.DataSize - 1L];
            Array.Copy(buffer, (int)index, Data, 0, (int)(this.DataSize - 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseAudioObject(byte[] buffer, ref uint index)
        {
            // Bit layout of the first byte: format in bits 7 to 4, rate in 3 to 2, sample size in
            // 1, channels in 0. For example, 0xAF gives format 10, rate 3, size 1 and channels 1.
            AudioTag = new FlvAudioTag
            {
                Format = (FlvSoundFormats)((buffer[index] & 0xF0) >> 4),
                Khz = (KHzValues)((buffer[index] & 0x0C) >> 2),
                SampleSize = (SoundSize)((buffer[index] & 0x02) >> 1),
                Channels = (ChannelMode)((buffer[index] & 0x01) >> 0)
            };

            index += 1;

            if (AudioTag.Format == FlvSoundFormats.Aac)
            {
                AudioTag.AacType = (AacPacketType)buffer[index];
                index += 1;

                CheckDataSize(buffer, index, 1);
                // DataSize drops by the one AAC type byte. Together with the "- 1" below, this
                // leaves Data the payload after both header bytes.
                this.DataSize--;
            }

            //---- read data
            CheckDataSize(buffer, index, 0);
            Data = new byte[this.DataSize - 1L];
            Array.Copy(buffer, (int)index, Data, 0, (int)(this.DataSize - 1));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckDataSize(byte[] buffer, uint index, uint reserved)
        {
            // Throws unless DataSize is larger than reserved and the DataSize - 1 - reserved bytes
            // still to copy fit between index and the buffer end. The arithmetic is done in long
            // so it cannot wrap. For example, DataSize 10, reserved 4 and index 90 in a 95-byte
            // buffer need 5 bytes and have 5, so the check passes.
            if (this.DataSize <= reserved || this.DataSize - 1L - reserved > buffer.Length - (long)index)
                throw new InvalidDataException("FLV tag data size exceeds the tag buffer.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseScriptObject(byte[] buffer, ref uint index)
        {
            // Only a top-level ECMA array fills ObjectValues. For other types, only the type byte
            // is consumed.
            ScriptDataValuesTypes currentType = (ScriptDataValuesTypes)buffer[index++];

            switch (currentType)
            {
                case ScriptDataValuesTypes.SdvNumber:
                case ScriptDataValuesTypes.SdvBoolean:
                case ScriptDataValuesTypes.SdvString:
                    break;

                case ScriptDataValuesTypes.SdvObject:
                    break;

                case ScriptDataValuesTypes.SdvEcmaArray:
                    // The declared count is read to step past its 4 bytes, and the loop below then
                    // runs on the fixed cap together with its end checks.
                    uint arraySize = GetUint(buffer, ref index);

                    arraySize = 100; //---- OK, Create a LIMIT on how many values we go in!

                    for (uint i = 0; i < arraySize; i++)
                    {
                        //---- key size
                        uint scriptDataKeyLength = GetUint16(buffer, ref index);

                        if (scriptDataKeyLength == 0 && buffer[index] == 9 && index >= DataSize)
                        {
                            index += 1;
                            break;
                        }

                        // A key length that reaches past the buffer end stops the walk instead of
                        // reading out of range.
                        if (scriptDataKeyLength > buffer.Length - index)
                        {
                            index += 1;
                            break;
                        }

                        string key = Encoding.ASCII.GetString(buffer, (int)index, (int)scriptDataKeyLength);
                        index += scriptDataKeyLength;

                        //---- data type
                        ObjectDataReference val = ParseValue(buffer, ref index);
                        // A later duplicate key overwrites the earlier value.
                        ObjectValues[key] = val;

                        // The walk stops when exactly 4 bytes remain, which is the trailing
                        // previous-tag-size of a tag that ends the buffer.
                        if (index + 4 == buffer.Length)
                            break;
                    }

                    GetUint(buffer, ref index);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ObjectDataReference ParseValue(byte[] buffer, ref uint index)
        {
            ScriptDataValuesTypes currentType = (ScriptDataValuesTypes)buffer[index++];

            switch (currentType)
            {
                case ScriptDataValuesTypes.SdvNumber:
                    byte[] value = new byte[8];
                    // Numbers are stored big-endian, so the 8 bytes are reversed for BitConverter
                    // on a little-endian machine. For example, 3F F0 00 00 00 00 00 00 reads as
                    // 1.0.
                    Array.Copy(buffer, (int)index, value, 0, 8);
                    Array.Reverse(value);
                    double doubleVal = BitConverter.ToDouble(value, 0);
                    index += 8;
                    return new ObjectDataReference(doubleVal);

                case ScriptDataValuesTypes.SdvBoolean:
                    // Any non-zero byte counts as true.
                    return new ObjectDataReference(buffer[index++] == 0 ? false : true);

                case ScriptDataValuesTypes.SdvString:
                    uint stringLen = GetUint16(buffer, ref index);
                    string stringVal = Encoding.ASCII.GetString(buffer, (int)index, (int)stringLen);
                    index += stringLen;
                    return new ObjectDataReference(stringVal);

                case ScriptDataValuesTypes.SdvObject:
                    return ParseObject(buffer, ref index);

                case ScriptDataValuesTypes.SdvStrictArray:
                    // The 32-bit count sets how many full typed values are read, each through a
                    // recursive ParseValue call.
                    uint arraySize = GetUint(buffer, ref index);
                    List<ObjectDataReference> values = new List<ObjectDataReference>();

                    for (uint x = 0; x < arraySize; x++)
                    {
                        ObjectDataReference objVal = ParseValue(buffer, ref index);
                        values.Add(objVal);
                    }

                    return new ObjectDataReference(values);

                case ScriptDataValuesTypes.SdvEcmaArray:
                    // An ECMA array inside a value skips its 4-byte count and is then read as
                    // key/value pairs, exactly like an object.
                    index += 4;
                    return ParseObject(buffer, ref index);

                case ScriptDataValuesTypes.SdvReference:
                    index += 2;
                    break;

                case ScriptDataValuesTypes.SddvDate:
                    // A date is an 8-byte double plus a 2-byte time-zone field, so 10 bytes are
                    // skipped.
                    index += 10;
                    break;

                case ScriptDataValuesTypes.SdvLong:
                    // A long string uses a 32-bit length where a plain string uses a 16-bit one.
                    uint longStringLen = GetUint(buffer, ref index);
                    string longStringVal = Encoding.ASCII.GetString(buffer, (int)index, (int)longStringLen);
                    index += longStringLen;
                    return new ObjectDataReference(longStringVal);
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ObjectDataReference ParseObject(byte[] buffer, ref uint index)
        {
            //---- data type
            Dictionary<string, ObjectDataReference> objVal = new Dictionary<string, ObjectDataReference>();

            do
            {
                //---- key size
                uint scriptDataKeyLength = GetUint16(buffer, ref index);

                if (scriptDataKeyLength == 0 && buffer[index] == 9)
                {
                    index += 1;
                    return new ObjectDataReference(objVal);
                }

                string key = Encoding.ASCII.GetString(buffer, (int)index, (int)scriptDataKeyLength);
                index += scriptDataKeyLength;

                //---- data type
                ObjectDataReference val = ParseValue(buffer, ref index);
                objVal[key] = val;
            } while (index + 4 != buffer.Length);

            return new ObjectDataReference(objVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetUint16(byte[] buffer, ref uint offset)
        {
            // Reads two bytes big-endian: 01 02 gives 258.
            uint s1 = (uint)(buffer[offset++] << 8);
            uint s2 = (uint)(buffer[offset++]);

            return s1 | s2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetUint24(byte[] buffer, ref uint offset)
        {
            // Reads three bytes big-endian: 01 00 00 gives 65536.
            uint s1 = (uint)(buffer[offset++] << 16);
            uint s2 = (uint)(buffer[offset++] << 8);
            uint s3 = (uint)(buffer[offset++]);

            return s1 | s2 | s3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint GetUint(byte[] buffer, ref uint offset)
        {
            // Reads four bytes big-endian: 00 00 01 00 gives 256.
            uint s1 = (uint)(buffer[offset++] << 24);
            uint s2 = (uint)(buffer[offset++] << 16);
            uint s3 = (uint)(buffer[offset++] << 8);
            uint s4 = (uint)(buffer[offset++]);

            return s1 | s2 | s3 | s4;
        }
    }

    public class ObjectDataReference
    {
        public Type DataType;
        public object DataValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectDataReference(object value)
        {
            DataValue = value;
            DataType = value.GetType();
        }
    }

    /// <summary>
    /// FIFO of parsed tags for one track. Dequeue returns null instead of throwing when the queue
    /// is empty, so callers can poll it.
    /// </summary>
    internal class TrackContainer
    {
        public TrackInfo Track;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Queue<FlvTag> queue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackContainer(TrackInfo trackInfo)
        {
            this.Track = trackInfo;
            this.queue = new Queue<FlvTag>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~TrackContainer()
        {
            this.queue.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Enqueue(FlvTag tag)
        {
            this.queue.Enqueue(tag);
        }

        public int Count => this.queue.Count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FlvTag Dequeue()
        {
            return (this.queue.Count == 0) ? null : this.queue.Dequeue();
        }
    }
}
