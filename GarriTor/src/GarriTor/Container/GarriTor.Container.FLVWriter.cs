using System;
using System.Collections.Generic;
using System.IO;
using GarriTor.MP4Toolkit;
using Support;

namespace GarriTor.Container
{
	/// <summary>
	/// This class implements FLV muxer.
	/// </summary>
	public class FLVWriter : IWriter, IDisposable
	{
		private Stream fileStream;
		private List<TrackInfo> tracks;
		private FLVHeader header;
		private Dictionary<string, object> properties;
		private bool disposed;
		private uint streamPointer;
		private bool isSeekable;
		private bool compatibilityMode;
		private InitialObjectDescriptorBox.WriterState writer = new InitialObjectDescriptorBox.WriterState();

		/// <summary>
		/// create new instance.
		/// </summary>
		public FLVWriter()
		{
			tracks = new List<TrackInfo>();
			properties = new Dictionary<string, object>();
			IsSeekable = true;
			// Each tag is built whole in this 200 KB buffer before it is written, so one sample
			// tag must fit in it.
			writer.Buffer = new byte[1024 * 200];
			streamPointer = 0;
		}

		~FLVWriter()
		{
			Dispose(false);
		}

		/// <summary>
		/// Causes disposing object and closing file stream and release all used resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Causes disposing object and closing file stream and release all used resources.
		/// </summary>
		/// <param name="disposing">Determine that this method called directly or by garbage collector.</param>
		public void Dispose(bool disposing)
		{
			if (disposed)
				return;

			// When called from the finalizer, the stream is not touched, because it may already
			// have been finalized.
			if (disposing)
			{
				CloseFile();
				tracks.Clear();
			}

			disposed = true;
			
		}

		/// <summary>
		/// add a track to creating FLV file.
		/// </summary>
		public TrackInfo AddTrack(TrackInfo track)
		{
			tracks.Add(track);
			track.TrackNumber = tracks.Count;
			return track;
		}

		/// <summary>
		/// end a track in creating FLV file.
		/// </summary>
		public void EndTrack(TrackInfo track)
		{
			// Only a video track rewrites the metadata. Duration is the sum of video sample
			// durations accumulated in writer.Ratio.
			switch (track.TrackCategory)
			{
				case TrackCategories.Video:
					// The stream goes back to just after the file header, so the new metadata
					// block overwrites the one written by Init. Every value is already present
					// from Init and duration is an 8-byte double, so the rewritten block has the
					// same length as the original.
					long resumePosition = IsSeekable ? fileStream.Position : 0;
					if (IsSeekable)
						fileStream.Position = writer.Offset;
					properties["duration"] = writer.Ratio;
					WriteDurationProperty();
					if (IsSeekable)
						fileStream.Position = resumePosition;
					break;
			}
		}

		/// <summary>
		/// Determine that output file or stream is seekable or not.
		/// </summary>
		public bool IsSeekable
		{
			get { return isSeekable; }
			set { isSeekable = value; }
		}

		/// <summary>
		/// Determine that output file or stream must be compatible with old players.
		/// </summary>
		public bool CompatibilityMode
		{
			get { return compatibilityMode; }
			set { compatibilityMode = value; }
		}

		/// <summary>
		/// Initializing FLV file and writing header.
		/// </summary>
		/// <param name="Filename">file path for writing FLV file.</param>
		public bool Init(string Filename)
		{
			// Tracks must be added before Init, because header flags and metadata properties are
			// taken from the track list here.
			fileStream = new FileStream(Filename,FileMode.Create);
			writer.Writer = new BinaryWriter(fileStream);
			header = new FLVHeader();
			foreach (TrackInfo track in tracks)
			{
				switch (track.TrackCategory)
				{
					case TrackCategories.Audio:
						header.hasAudio = true;
						properties["audiodatarate"] = track.Audio.Bitrate/1000.0;
						properties["audiosamplerate"] = (double) track.Audio.SampleFrequency;
						properties["stereo"] = (double)track.Audio.Channels;
						break;
					case TrackCategories.Video:
						header.hasVideo = true;
						properties["width"] = (double)track.Video.Width;
						properties["height"] = (double)track.Video.Height;
						properties["framewidth"] = (double)((int)track.Video.Framerate);
						properties["frameRate"] = (double)((int)track.Video.Framerate);
						break;
				}
			}
			properties["canSeekToEnd"] = IsSeekable;
			// Duration starts at 0 and is replaced in EndTrack once samples have been written.
			properties["duration"] = 0d;

			// The header must go first, and the stream position right after it is saved in
			// writer.Offset so that EndTrack can seek back and overwrite the metadata block that
			// follows.
			WriteBoxData(header.CompileBuffer());
			if (IsSeekable)
				writer.Offset = fileStream.Position;

			WriteDurationProperty();
			return true;
		}


		/// <summary>
		/// Writing a buffer as media sample.
		/// </summary>
		/// <param name="track">track for writing.</param>
		/// <param name="mediaPack">media pack that contains information about presentation time and buffer.</param>
		/// <param name="isKeyFrame">Determine this sample is keyframe or not.</param>
		public bool WriteTrack(TrackInfo track, MediaBuffer<byte> mediaPack, bool isKeyFrame)
		{
			switch (track.TrackCategory)
			{
				case TrackCategories.Audio:
					WriteAudio(track, mediaPack, isKeyFrame);
					break;
				case TrackCategories.Video:
					WriteVideo(track, mediaPack, isKeyFrame);
					break;
			}
			return true;
		}

		/// <summary>
		/// Writing a buffer as media sample without keyframe information.
		/// </summary>
		/// <param name="track">track for writing.</param>
		/// <param name="mediaPack">media pack that contains information about presentation time and buffer.</param>
		public bool WriteTrack(TrackInfo track, MediaBuffer<byte> mediaPack)
		{
			return WriteTrack(track, mediaPack, false);
		}

		#region video
		private bool WriteVideo(TrackInfo track, MediaBuffer<byte> mediaPack, bool isKeyFrame)
		{
			uint lenPosition;
			uint dataStart;
			int timestamp;

			streamPointer = 0;
			writer.Ratio = writer.Ratio + mediaPack.Duration.TotalSeconds;

			BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, 9);//tag type
			lenPosition = streamPointer;
			// This size is a placeholder. It is rewritten through lenPosition once the payload is
			// built.
			BigEndianWriter.WriteInt24(writer.Buffer, ref streamPointer, mediaPack.Buffer.Count);//data size (updated at the end)

			timestamp = (int)(mediaPack.StartTime.TotalSeconds * 1000d);
			// Shifting left by 8 puts the low 24 bits of the millisecond timestamp in the first
			// three bytes and leaves the extended-timestamp byte at zero.
			BigEndianWriter.WriteInt32(writer.Buffer, ref streamPointer, timestamp << 8);
			BigEndianWriter.WriteInt24(writer.Buffer, ref streamPointer, 0);//stream id
			dataStart = streamPointer;

			switch(track.Codec)
			{
				case Codec.H263:
					return true;
				case Codec.H264:
					break;
				default:
					return false;
			}

			// The high nibble is the frame type (1 = keyframe, 2 = inter frame) and the low nibble
			// is codec id 7 (AVC). A keyframe gives 0x17 and an inter frame gives 0x27. Config
			// packets are always marked as keyframes.
			byte videoInfo=0;
			if(isKeyFrame || mediaPack.PackageType == PackageType.Config)
				videoInfo=1;
			else
				videoInfo=2;
			videoInfo <<=4;
			videoInfo |=7;

			BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, videoInfo);

			// An AVC packet type of 0 is a sequence header, and 1 is NAL unit data.
			byte avcPacketType = 1;
			if (mediaPack.PackageType == PackageType.Config)
				avcPacketType = 0;
			BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, avcPacketType);
			BigEndianWriter.WriteInt24(writer.Buffer, ref streamPointer, 0);//composition time

			if (avcPacketType == 0)
			{
				// The sequence header is assembled from the first SPS (type 7) and PPS (type 8)
				// found in the buffer. If either is absent, no tag is written.
				byte[] sps = GetNal(mediaPack.Buffer.Array, 0, 7);
				byte[] pps = GetNal(mediaPack.Buffer.Array, 0, 8);
				if (sps == null || pps == null)
					return false;
				WriteNAL(writer.Buffer, ref streamPointer, sps, pps);
			}
			else
			{
				int offset = 0;
				while (offset < mediaPack.Buffer.Count)
				{
					byte[] nal = GetNal(mediaPack.Buffer.Array, offset, 0);
					if (nal == null)
						break;

					// Each NAL unit is written with a 4-byte big-endian length prefix instead of a
					// start code, matching the length size declared in WriteNAL.
					BigEndianWriter.WriteInteger(writer.Buffer, ref streamPointer, nal.Length);
					BigEndianWriter.WriteBytes(writer.Buffer, ref streamPointer, nal);
					offset += nal.Length + 3;
				}
			}

			//update data size
			BigEndianWriter.WriteInt24(writer.Buffer, ref lenPosition, (int)(streamPointer - dataStart));

			// This value is the full tag length including the 11-byte header. It is written after
			// the tag as the previous-tag-size field.
			int tagSize = (int)streamPointer;
			BigEndianWriter.WriteInteger(writer.Buffer, ref streamPointer, tagSize);
			WriteBytes(writer.Buffer, 0, streamPointer);
			return true;
		}

		#endregion
		#region helper method

		/// <summary>
		/// Writes an AVC decoder configuration record: version 1, profile byte 0x42, compatibility
		/// 0xE0, level 0x1E. The byte 0xFF declares 4-byte NAL length prefixes, and 0xE1 declares
		/// one SPS. SPS and PPS lengths are 16-bit big-endian, so each must be under 65536 bytes.
		/// </summary>
		private void WriteNAL(byte[] buffer, ref uint location, byte[] sps, byte[] pps)
		{
			buffer[location++]=0x01;
			buffer[location++]=0x42;
			buffer[location++]=0xE0;
			buffer[location++]=0x1E;//level
			buffer[location++]=0xFF;
			buffer[location++]=0xE1;//SPS number
			buffer[location++]=(byte)((sps.Length&0xFF00)>>8);
			buffer[location++]=(byte)(sps.Length&0xFF);
			BigEndianWriter.WriteBytes(buffer, ref location, sps);
			buffer[location++]=0x01;//PPS NUMBER
			buffer[location++]=(byte)((pps.Length&0xFF00)>>8);//PPS length
			buffer[location++]=(byte)(pps.Length&0xFF);
			BigEndianWriter.WriteBytes(buffer, ref location, pps);
		}

		/// <summary>
		/// Returns the bytes after a 00 00 01 start code whose NAL type (low 5 bits) equals
		/// nalNumber, with 0 meaning any type. It returns null if no such start code begins before
		/// the last three bytes of data.
		/// </summary>
		private byte[] GetNal(byte[] data, int offset, byte nalNumber)
		{
			int start = offset;
			//Looking for 0x000001
			while (true)
			{
				if (start >= data.Length - 3)
					return null;

				if (data[start] == 0 && data[start + 1] == 0 && data[start + 2] == 1)
				{
					int nalType = data[start + 3] & 0x1F;
					if (nalType == nalNumber || nalNumber == 0)
						break;
				}
				start++;
			}

			bool found = false;
			int end = start + 3;
			//Seeking for the next 0x000001
			while (end < data.Length - 2)
			{
				if (data[end] == 0x00 && data[end + 1] == 0x00 && data[end + 2] == 0x01)
				{
					found = true;
					break;
				}
				end++;
			}

			if (found)
			{
				if (data[end - 1] == 0x00)
					end--;
				byte[] result = new byte[end - start - 3];
				Array.Copy(data, start + 3, result, 0, end - start - 3);
				return result;
			}

			byte[] result2 = new byte[data.Length - start - 3];
			Array.Copy(data, start + 3, result2, 0, data.Length - start - 3);
			return result2;
		}
		#endregion // helper method

		/// <summary>
		/// Writing creating metadata after finalizing FLV file.
		/// </summary>
		private void WriteDurationProperty()
		{
			// Builds a script-data tag (type 0x12) in a scratch buffer. The 3-byte data size is
			// skipped at first and patched once the payload length is known.
			byte[] buf = new byte[10000];
			uint temp=0;
			BigEndianWriter.WriteByte(buf, ref temp, 0x12);
		 
			//datasize
			temp+=3;

			// Writes a zero timestamp and extended byte, then the 3-byte stream id, so the 11-byte
			// tag header is complete before the payload.
			BigEndianWriter.WriteInt32(buf, ref temp, 0);
			BigEndianWriter.WriteInt24(buf, ref temp, 0);

			uint payloadStart;
			uint end;
			payloadStart = temp;

			BigEndianWriter.WriteTaggedString(buf, ref temp, (string)SCMPRecorder.SCMPRecorder.GetRecoderDefinition().RecoderName);
			WriteECMArray(buf, ref temp, properties);
			// Position 1 is the data-size field, just after the tag type byte.
			end=1;
			BigEndianWriter.WriteInt24(buf, ref end, (int)(temp-payloadStart));

			// The previous-tag-size field holds the whole tag length, header included. For
			// example, a 200-byte payload gives 11 + 200 = 211.
			uint filter = temp;
			BigEndianWriter.WriteInt32(buf, ref temp, (int)filter);
			WriteBytes(buf, 0, temp);
		}

		private bool WriteAudio(TrackInfo track, MediaBuffer<byte> mediaPack, bool isKeyFrame)
		{
			streamPointer = 0;
			BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, 8);//tag type

			uint lenPosition = streamPointer;
			BigEndianWriter.WriteInt24(writer.Buffer, ref streamPointer, mediaPack.Buffer.Count);//data size (updated at the end)
			int timestamp = (int)(mediaPack.StartTime.TotalSeconds * 1000d);
			BigEndianWriter.WriteInt32(writer.Buffer, ref streamPointer, timestamp << 8);
			BigEndianWriter.WriteInt24(writer.Buffer, ref streamPointer, 0);//stream id
			uint dataStart = streamPointer;

			if (track.Codec == Codec.AAC)
			{
				// 10 << 4 = 160, and OR-ing 12, 2 and 1 gives 0xAF. This byte declares AAC, 44
				// kHz, 16-bit, stereo, whatever the track's actual audio settings are.
				byte firstByte = 10;
				firstByte<<=4;
				firstByte|=12;
				firstByte|=2;
				firstByte|=1;
				BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, firstByte);//sound info

				// An AAC packet type of 0 is the audio specific config, and 1 is raw frame data.
				byte aac_PacketType = 1;
				if(mediaPack.PackageType == PackageType.Config)
					aac_PacketType = 0;
				BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, aac_PacketType);
				Array.Copy(mediaPack.Buffer.Array, 0, writer.Buffer, (int)streamPointer, mediaPack.Buffer.Count);
				streamPointer += (uint)mediaPack.Buffer.Count;
				BigEndianWriter.WriteInt24(writer.Buffer, ref lenPosition, (int)(streamPointer - dataStart));

				int tagSize = (int)streamPointer;
				BigEndianWriter.WriteInteger(writer.Buffer, ref streamPointer, tagSize);
				WriteBytes(writer.Buffer, 0, streamPointer);
				return true;
			}

			// Sound format 2 (MP3), 11 (Speex), 7 (G.711 A-law) or 8 (G.711 mu-law), else 15 (device
			// specific), with the rate code, 16-bit samples and channels of the track.
			int soundFormat = track.Codec == Codec.MP3 ? 2 : track.Codec == Codec.Speex ? 11 : track.Codec == Codec.G711A ? 7 : track.Codec == Codec.G711U ? 8 : 15;
			int soundRate = track.Audio.SampleFrequency >= 44100 ? 3 : track.Audio.SampleFrequency >= 22050 ? 2 : track.Audio.SampleFrequency >= 11025 ? 1 : 0;
			BigEndianWriter.WriteByte(writer.Buffer, ref streamPointer, (byte)(soundFormat << 4 | soundRate << 2 | 2 | (track.Audio.Channels > 1 ? 1 : 0)));//sound info
			Array.Copy(mediaPack.Buffer.Array, mediaPack.Buffer.Offset, writer.Buffer, (int)streamPointer, mediaPack.Buffer.Count);
			streamPointer += (uint)mediaPack.Buffer.Count;
			BigEndianWriter.WriteInt24(writer.Buffer, ref lenPosition, (int)(streamPointer - dataStart));
			BigEndianWriter.WriteInteger(writer.Buffer, ref streamPointer, (int)streamPointer);
			WriteBytes(writer.Buffer, 0, streamPointer);
			return true;
			
		}
		#region Stream Operators

		/// <summary>
		/// Writes a byte array to the underlying stream.
		/// </summary>
		private void WriteBoxData(byte[] v)
		{
			WriteBytes(v, 0, v.Length);
		}

		/// <summary>
		/// Writes a byte array to the underlying stream.
		/// </summary>
		private void WriteBytes(byte[] v, int pos, uint end)
		{
			WriteBytes(v, pos, (int)end);
		}
		/// <summary>
		/// Writes a byte array to the underlying stream.
		/// </summary>
		private void WriteBytes(byte[] v, int pos, int end)
		{
			writer.Writer.Write(v,pos,end);
		}

		/// <summary>
		/// Closes the current file and its writer.
		/// </summary>
		private void CloseFile()
		{
			// Closing the file stream first and then the BinaryWriter closes the same underlying
			// stream twice. Stream.Close tolerates repeated calls.
			if (fileStream != null)
				fileStream.Close();
			if (writer.Writer != null)
				writer.Writer.Close();
		}

		private void WriteECMArray(byte[] buf, ref uint startPosition, object o)
		{
			if (o is string)
				BigEndianWriter.WriteTaggedString(buf, ref startPosition, (string)o);
			else if (o is double)
				BigEndianWriter.WriteTaggedDouble(buf, ref startPosition, (double)o);
			else if (o is bool)
				BigEndianWriter.WriteBoolean(buf, ref startPosition, (bool)o);
		}

		private void WriteECMArray(byte[] buf, ref uint startPosition, KeyValuePair<string, object> o)
		{
			BigEndianWriter.WriteLengthPrefixedString(buf, ref startPosition, o.Key);
			WriteECMArray(buf, ref startPosition, o.Value);
		}
		/// <summary>
		/// Writes an AMF ECMA array: a type byte 0x08, a 32-bit count, the key/value pairs, and
		/// then the 3-byte end marker 00 00 09.
		/// </summary>
		private void WriteECMArray(byte[] buf, ref uint startPosition, Dictionary<string, object> o)
		{
			//ECMA array type number
			BigEndianWriter.WriteByte(buf, ref startPosition, 0x08);
			//associative-count
			BigEndianWriter.WriteInt32(buf, ref startPosition, o.Count);

			foreach (KeyValuePair<string, object> d in o)
			{
				WriteECMArray(buf, ref startPosition, d);
			}
			//object-end-marker
			BigEndianWriter.WriteInt24(buf, ref startPosition, (int)0x09);
		}
		#endregion
	}
}
