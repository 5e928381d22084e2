/*
 * Parses one FLV tag from a byte buffer, starting at its type byte, and moves the caller's index
 * past the tag and its trailing 4-byte previous-tag-size field, so the same index can be passed
 * from tag to tag. The constructor reads the 11-byte header and then branches on tag type. Audio
 * and video tags decode their leading format bytes into audioTag or videoTag and copy the rest
 * into Data. Script tags decode a property list into ObjectValues, with NextObject and
 * NextObjectProperties recursing into nested values. All multi-byte integers are read big-endian
 * by the NextUIntN helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarriTor.Timing;

namespace GarriTor.Container
{
	public class FLVTag
	{
		/// <summary>
		/// Marker byte that, after a zero-length property name, ends a property list.
		/// </summary>
		private const byte ObjectEndMarker = 9;
		/// <summary>
		/// Offset just past this script tag's data and its 4-byte previous-tag-size field;
		/// NextScriptData jumps here when the first value is not an ECMA array.
		/// </summary>
		private uint scriptDataEnd;

		public FLVTagTypes TagType;
		/// <summary>
		/// After an audio or video tag is parsed, this holds one more than the length of Data,
		/// because the AAC and AVC branches subtract their extra header bytes.
		/// </summary>
		public uint DataSize;
		public uint Timestamp;
		public byte TimestampExtended;
		public int TimestampComplete;
		public double TimestampCompleteSeconds;
		public uint StreamID;
		public byte[] Data;
		public FLVAudioTag audioTag;
		public FLVVideoTag videoTag;
		public Dictionary<string, ObjectDataReference> ObjectValues;

		public FLVTag(byte[] buffer, ref uint index)
		{
			ObjectValues = new Dictionary<string, ObjectDataReference>();
			TagType = (FLVTagTypes) buffer[index++];
			DataSize = NextUInt24(buffer, ref index);
			Timestamp = NextUInt24(buffer, ref index);
			TimestampExtended = buffer[index++];
			// The extended byte supplies bits 24 to 31 above the 24-bit timestamp. For example,
			// Timestamp 0x000100 with extended byte 0x01 gives 0x01000100.
			TimestampComplete = (int) ((uint) (TimestampExtended << 0x18) | Timestamp);
			TimestampCompleteSeconds = ((double) TimestampComplete) / 1000.0;
			StreamID = NextUInt24(buffer, ref index);
			switch (TagType)
			{
				case FLVTagTypes.ScriptData :
				{
					// Computed before index moves on, while index still points at the first data
					// byte.
					scriptDataEnd = index + DataSize + 4;
					// Skips the type byte of the leading name value.
					index++;
					uint num = NextUInt16(buffer, ref index);
					string backtext = Encoding.UTF8.GetString(buffer, (int) index, (int) num);
					if (backtext.Equals(ThisThread.Ⴀ(1747625807, null, 8), StringComparison.OrdinalIgnoreCase))
					{
						// The index only skips the name when it matches; otherwise NextScriptData
						// starts reading at the name's length bytes.
						index += num;
					}
					NextScriptData(buffer, ref index);
					return;
				}
				case FLVTagTypes.AudioData :
					NextAudioData(buffer, ref index);
					// This lands just past the previous-tag-size field. For plain audio, the index
					// after the format byte is start+1, and start+1+DataSize+3 equals
					// start+DataSize+4. The AAC and AVC branches shrink DataSize by exactly the
					// extra bytes they consume, so the sum is the same.
					index += DataSize;
					index += 3;
					return;
				case FLVTagTypes.VideoData :
					NextVideoData(buffer, ref index);
					index += DataSize;
					index += 3;
					return;
			}
		}

		private void NextVideoData(byte[] Buffer, ref uint Index)
		{
			this.videoTag = new FLVVideoTag();
			this.videoTag.FrameType = (FLVFrameTypes) ((Buffer[Index] >> 4) & 15);
			this.videoTag.Format = (FLVVideoFormats) (Buffer[Index] & 15);
			Index += (uint) 1u;
			// These checks keep DataSize - 1 from wrapping below zero. The AVC check requires at
			// least 5 before subtracting 4.
			if (this.DataSize < 1u)
			{
				throw new ArgumentOutOfRangeException("DataSize");
			}
			if (this.videoTag.Format == FLVVideoFormats.AVC)
			{
				if (this.DataSize < 5u)
				{
					throw new ArgumentOutOfRangeException("DataSize");
				}
				this.videoTag.AVC = new AVCVideoPacket();
				this.videoTag.AVC.AVCType = (AVCPacketType) Buffer[Index++];
				this.videoTag.AVC.CompositionTime = (int) NextUInt24(Buffer, ref Index);
				this.DataSize -= (uint) 4u;
			}
			// Data excludes the format byte and, for AVC, the packet type and the 3-byte
			// composition time.
			CheckPayloadLength(Buffer, Index, this.DataSize - 1u);
			this.Data = new byte[this.DataSize - 1u];
			Array.Copy(Buffer, Index, this.Data, 0, this.DataSize - 1u);
		}

		private void NextAudioData(byte[] Buffer, ref uint Index)
		{
			this.audioTag = new FLVAudioTag();
			this.audioTag.Format = (FLVSoundFormats) ((Buffer[Index] >> 4) & 15);
			this.audioTag.Khz = (KHzValues) ((Buffer[Index] >> 2) & 3);
			this.audioTag.SampleSize = (SoundSize) ((Buffer[Index] >> 1) & 1);
			this.audioTag.Channels = (ChannelMode) (Buffer[Index] & 1);
			Index += (uint) 1u;
			if (this.DataSize < 1u)
			{
				throw new ArgumentOutOfRangeException("DataSize");
			}
			if (this.audioTag.Format == FLVSoundFormats.AAC)
			{
				if (this.DataSize < 2u)
				{
					throw new ArgumentOutOfRangeException("DataSize");
				}
				this.audioTag.AACType = (AACPacketType) Buffer[Index];
				Index += (uint) 1u;
				this.DataSize--;
			}
			// Data excludes the format byte and, for AAC, the packet-type byte.
			CheckPayloadLength(Buffer, Index, this.DataSize - 1u);
			this.Data = new byte[this.DataSize - 1u];
			Array.Copy(Buffer, Index, this.Data, 0, this.DataSize - 1u);
		}
		
		private void NextScriptData(byte[] Buffer, ref uint Index)
		{
			ScriptDataValuesTypes valueType = (ScriptDataValuesTypes) Buffer[Index++];
			if (valueType != ScriptDataValuesTypes.SDV_ECMAArray)
			{
				Index = scriptDataEnd;
				return;
			}
			// The array's declared count is read and discarded. The loop below ends on the end
			// marker, on an overlong name, on reaching the final 4 buffer bytes, or after 100
			// properties.
			this.NextUInt32(Buffer, ref Index);
			uint maxProperties = 100;
			for (uint ObjectAllocated = 0; ObjectAllocated < maxProperties; ObjectAllocated++)
			{
				uint propNameLength = this.NextUInt16(Buffer, ref Index);
				// A later duplicate name overwrites the earlier value in ObjectValues.
				if (propNameLength == 0 && Buffer[Index] == ObjectEndMarker)
				{
					Index++;
					break;
				}
				if (propNameLength > Buffer.Length - Index)
				{
					Index++;
					break;
				}
				string propName = Encoding.UTF8.GetString(Buffer, (int) Index, (int) propNameLength);
				Index += propNameLength;
				this.ObjectValues[propName] = this.NextObject(Buffer, ref Index);
				if (Index + 4 == Buffer.Length)
				{
					break;
				}
			}
			// Consumes the 4 bytes after the list, which are the previous-tag-size field in a
			// well-formed tag.
			this.NextUInt32(Buffer, ref Index);
		}
		
		private ObjectDataReference NextObject(byte[] Buffer, ref uint Index)
		{
			switch ((ScriptDataValuesTypes) Buffer[Index++])
			{
				case ScriptDataValuesTypes.SDV_Number:
				{
					byte[] data = new byte[8];
					Array.Copy(Buffer, Index, data, 0, 8);
					// The stored double is big-endian, and BitConverter uses the machine's byte
					// order. The reverse matches a little-endian host.
					Array.Reverse(data);
					double value = BitConverter.ToDouble(data, 0);
					Index += 8;
					return new ObjectDataReference(value);
				}
				case ScriptDataValuesTypes.SDV_Boolean:
				{
					bool isTrue = (Buffer[Index++] != 0);
					return new ObjectDataReference(isTrue);
				}
				case ScriptDataValuesTypes.SDV_String:
				{
					uint size = this.NextUInt16(Buffer, ref Index);
					string text = Encoding.UTF8.GetString(Buffer, (int) Index, (int) size);
					Index += size;
					return new ObjectDataReference(text);
				}
				case ScriptDataValuesTypes.SDV_Object:
					return this.NextObjectProperties(Buffer, ref Index);
				case ScriptDataValuesTypes.SDV_MovieClip:
				case ScriptDataValuesTypes.SDV_Null:
				case ScriptDataValuesTypes.SDV_Undefinied:
					return null;
				case ScriptDataValuesTypes.SDV_Reference:
					Index += 2u;
					return null;
				case (ScriptDataValuesTypes) 11:
					// A date: a double and a 2-byte time zone.
					Index += 10u;
					return null;
				// Like the string case, but with a 32-bit length prefix.
				case (ScriptDataValuesTypes) 12:
				{
					uint size = this.NextUInt32(Buffer, ref Index);
					string text = Encoding.UTF8.GetString(Buffer, (int) Index, (int) size);
					Index += size;
					return new ObjectDataReference(text);
				}
				// The 4-byte count is skipped, and the entries are read like object properties
				// until the end marker.
				case ScriptDataValuesTypes.SDV_ECMAArray:
					Index += 4u;
					return this.NextObjectProperties(Buffer, ref Index);
				case ScriptDataValuesTypes.SDV_StrictArray:
				{
					uint num5 = this.NextUInt32(Buffer, ref Index);
					// Each element takes at least its type byte, so a count larger than the
					// remaining bytes cannot fit. Comparing as long avoids uint wraparound.
					if ((long) num5 > (long) Buffer.Length - (long) Index)
					{
						throw new ArgumentOutOfRangeException("Buffer");
					}
					List<ObjectDataReference> list = new List<ObjectDataReference>();
					for (uint i = 0; i < num5; i++)
					{
						list.Add(this.NextObject(Buffer, ref Index));
					}
					return new ObjectDataReference(list);
				}
				default:
					return null;
			}
		}

		private ObjectDataReference NextObjectProperties(byte[] Buffer, ref uint Index)
		{
			Dictionary<string, ObjectDataReference> properties = new Dictionary<string, ObjectDataReference>();
			while (true)
			{
				uint size = this.NextUInt16(Buffer, ref Index);
				if (size == 0 && Buffer[Index] == ObjectEndMarker)
				{
					Index++;
					return new ObjectDataReference(properties);
				}
				string text = Encoding.UTF8.GetString(Buffer, (int) Index, (int) size);
				Index += size;
				properties[text] = this.NextObject(Buffer, ref Index);
				// This also stops when the index reaches exactly the last 4 buffer bytes, so a
				// list cut off before its end marker still returns what was read.
				if (Index + 4 == Buffer.Length)
				{
					return new ObjectDataReference(properties);
				}
			}
		}

		private static void CheckPayloadLength(byte[] Buffer, uint Index, uint length)
		{
			// Widening to long keeps Index + length from overflowing uint.
			if ((long) Index > (long) Buffer.Length || (long) length > (long) Buffer.Length - (long) Index)
			{
				throw new ArgumentOutOfRangeException("DataSize");
			}
		}

		private uint NextUInt32(byte[] Buffer, ref uint Index)
		{
			uint num = (uint) (Buffer[Index++] << 0x18);
			uint num2 = (uint) (Buffer[Index++] << 0x10);
			uint num3 = (uint) (Buffer[Index++] << 8);
			uint num4 = Buffer[Index++];
			return (((num | num2) | num3) | num4);
		}

		/// <summary>
		/// Big-endian: the bytes 01 02 03 give 0x010203, which is 66051.
		/// </summary>
		private uint NextUInt24(byte[] Buffer, ref uint Index)
		{
			uint num = (uint) (Buffer[Index++] << 0x10);
			uint num2 = (uint) (Buffer[Index++] << 8);
			uint num3 = Buffer[Index++];
			return ((num | num2) | num3);
		}

		private uint NextUInt16(byte[] Buffer, ref uint Index)
		{
			uint num = (uint) (Buffer[Index++] << 8);
			uint num2 = Buffer[Index++];
			return (num | num2);
		}


	}
}
