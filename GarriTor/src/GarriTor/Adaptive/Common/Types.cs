using System;
using System.IO;
using GarriTor;
using GarriTor.Helpers;

namespace GarriTor.Adaptive.Common
{
	/// <summary>
	/// Track info with a per-instance identity and a codec, exposing bitrate and decoder data from
	/// the audio or video descriptor.
	/// </summary>
	public class ExtendedTrackInfo : TrackInfo
	{
		public readonly Guid Id;

		public int Bitrate
		{
			get
			{
				// Content types other than audio and video, or a missing descriptor, report a
				// bitrate of 0.
				if (this.MediaContentType == MediaContentType.Audio && Media != null)
					return (Media as AudioTrackDescriptor).Bitrate;
				if (this.MediaContentType == MediaContentType.Video && Media != null)
					return (Media as VideoTrackDescriptor).Bitrate;
				return 0;
			}
		}
		public DecoderSpecificData DecoderSpecificData
		{
			get
			{
				if (this.MediaContentType == MediaContentType.Audio && Media != null)
					return (Media as AudioTrackDescriptor).DecoderSpecificData;
				if (this.MediaContentType == MediaContentType.Video && Media != null)
					return (Media as VideoTrackDescriptor).DecoderSpecificData;
				return null;
			}
		}

		public ITransform CodecObject { get; set; }

		public ExtendedTrackInfo()
		{
			// A fresh Guid per instance, so two tracks with equal fields still have distinct ids.
			this.Id = Guid.NewGuid();
		}
	}

	/// <summary>
	/// The wave format header fields in their on-disk order, readable from and writable to a binary
	/// stream.
	/// </summary>
	public class WaveFormatExtensible
	{
	
		/// <summary>
		/// Converts a <see cref="TrackInfo"/> into a <see cref="WaveFormatExtensible"/>, only if the format
		///  is <see cref="MediaContentType.Audio"/> and <see cref="Codec.Pcm"/>.
		/// </summary>
		/// <param name="info">The source <see cref="TrackInfo"/></param>
		/// <returns>It returns a <see cref="WaveFormatExtensible"/> representing the data attached to the TrackInfo refer</returns>
		public static WaveFormatExtensible CreateFrom(TrackInfo info)
		{
			// Non-audio and non-PCM tracks give null rather than an exception, so callers must
			// check the result.
			if (info.MediaContentType != MediaContentType.Audio)
				return null;

			if (info.Codec != Codec.Pcm)
				return null;

			// Format tag 1 marks plain PCM; Size and ExtraBytes stay zero and null.
			var value = new WaveFormatExtensible()
			{
				FormatTag = 0x0001,
				BitsPerSample = (short)(info.Media.As<AudioTrackDescriptor>().BitsPerSample),
				Channels = (short)(info.Media.As<AudioTrackDescriptor>().Channels),
				SamplesPerSec = info.Media.As<AudioTrackDescriptor>().SampleFrequency
			};
			// Bytes per frame; 2 channels of 16 bits give (2*16)>>3 = 4.
			value.BlockAlign = (short)((value.Channels * value.BitsPerSample) >> 3);
			// 4 bytes per frame at 44,100 Hz gives 176,400 bytes per second.
			value.AverageBytesPerSecond = value.BlockAlign * value.SamplesPerSec;
			return value;
		}
		/// <summary>
		/// Converts a <see cref="System.IO.BinaryReader"/> into a <see cref="WaveFormatExtensible"/>
		/// </summary>
		/// <param name="reader">The reader that will be used in the transformation</param>
		/// <returns>It returns a <see cref="WaveFormatExtensible"/> representing the data attached to the TrackInfo refer</returns>
		public static WaveFormatExtensible CreateFrom(BinaryReader reader)
		{
			// Object initializers run in written order, so this matches the header's field layout;
			// this overload always reads the Size field.
			WaveFormatExtensible value = new WaveFormatExtensible()
			{
				FormatTag = reader.ReadInt16(),
				Channels = reader.ReadInt16(),
				SamplesPerSec = reader.ReadInt32(),
				AverageBytesPerSecond = reader.ReadInt32(),
				BlockAlign = reader.ReadInt16(),
				BitsPerSample = reader.ReadInt16(),
				Size = reader.ReadInt16(),
			};
			// A zero or negative Size reads no extra bytes and leaves ExtraBytes null.
			if (value.Size > 0)
			{
				value.ExtraBytes = reader.ReadBytes(value.Size);
			}

			return value;
		}

		public WaveFormatExtensible(Stream inputStream)
		{
			var reader = new BinaryReader(inputStream);

			this.FormatTag = reader.ReadInt16();
			this.Channels = reader.ReadInt16();
			this.SamplesPerSec = reader.ReadInt32();
			this.AverageBytesPerSecond = reader.ReadInt32();
			this.BlockAlign = reader.ReadInt16();
			this.BitsPerSample = reader.ReadInt16();

			// Here the Size field is read only when the tag is not 1, so plain PCM headers end
			// after BitsPerSample.
			if (this.FormatTag != 0x0001)
			{
				this.Size = reader.ReadInt16();

				// Nonzero size is taken as the count of extra bytes that follow.
				if (this.Size != 0)
				{
					this.ExtraBytes = reader.ReadBytes(this.Size);
				}
			}
		}

		/// <summary>
		/// Used only by the factory methods, which fill the fields themselves.
		/// </summary>
		private WaveFormatExtensible()
		{

		}

		public short FormatTag { get; set; }
		public short Channels { get; set; }
		public int SamplesPerSec { get; set; }
		public int AverageBytesPerSecond { get; set; }
		public short BlockAlign { get; set; }
		public short BitsPerSample { get; set; }
		public short Size { get; set; }
		public byte[] ExtraBytes { get; set; }

		/// <summary>
		/// Writes itself to the binary <see cref="Stream"/> thorugh the <see cref="BinaryWriter"/>
		/// </summary>
		/// <param name="writer">The <see cref="BinaryWriter"/> to be used</param>
		public void WriteTo(BinaryWriter writer)
		{
			writer.Write(this.FormatTag);
			writer.Write(this.Channels);
			writer.Write(this.SamplesPerSec);
			writer.Write(this.AverageBytesPerSecond);
			writer.Write(this.BlockAlign);
			writer.Write(this.BitsPerSample);
			// Size is written for every non-PCM tag and the extra bytes only for a nonzero size,
			// matching what the stream constructor reads back.
			if (this.FormatTag != 0x0001)
			{
				writer.Write(Size);
				if (this.Size != 0)
				{
					writer.Write(ExtraBytes);
				}
			}
		}
		/// <summary>
		/// Converts the <see cref="WaveFormatExtensible"/> data to a hexadecimal string.
		/// </summary>
		/// <returns>It returns a string representing the data on the <see cref="WaveFormatExtensible"/></returns>

		public virtual string ToHexString()
		{
			// Each field is padded to its byte width in hex, then reordered to little-endian to
			// match the binary layout; Size is always included.
			return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x4}", this.FormatTag)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x4}", this.Channels)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x8}", this.SamplesPerSec)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x8}", this.AverageBytesPerSecond)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x4}", this.BlockAlign)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x4}", this.BitsPerSample)).ToLittleEndian() +
				   (string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:x4}", this.Size)).ToLittleEndian();
		}

		/// <summary>
		/// Returnes a string representing the <see cref="WaveFormatExtensible"/> instance
		/// </summary>
		/// <returns>It returns a string representing the data on the <see cref="WaveFormatExtensible"/> object</returns>

		public override string ToString()
		{
			// Invariant culture keeps the numbers' formatting independent of the machine's locale.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"    FormatTag: {0}
    Channels: {1}
    SampleFrequency: {2}
    Average Bytes Per Seconds: {3}
    Block Align: {4}
    Bits Per Sample: {5}
    Size: {6}", this.FormatTag,
   this.Channels,
   this.SamplesPerSec,
   this.AverageBytesPerSecond,
   this.BlockAlign,
   this.BitsPerSample,
   this.Size);
		}
	}

}
