using System;
using System.Collections.Generic;
namespace Codec
{
	/// <summary>
	/// Encoder configuration. The parameterless constructor supplies defaults, and the copy
	/// constructor copies the same set of fields.
	/// </summary>
	sealed class EncoderSettings
	{
		internal sealed class ChannelInfo
		{
			internal List<string> Tracks;
			internal string Name;
			internal string Path;
			internal ChannelInfo()
			{
			}
		}
		public uint Format;
		public uint Variant;
		public uint Level;
		public uint Width;
		public uint Height;
		public uint Flags;
		public FrameKind FrameKind;
		public uint OffsetX;
		public uint OffsetY;
		public uint Channels;
		public uint KeyFrameInterval;
		public uint FrameRate;
		public ChannelKind2 ChannelKind;
		public ChunkBuffer Options;
		public uint Bitrate;
		public uint QualityLevel;
		public uint MaxQuantizer;
		public uint MaxQuality;
		public uint BufferSize;
		public uint UpperLimit;
		public uint LowerLimit;
		public uint MiddleLimit;
		public uint MinimumRate;
		public uint Extra;
		public uint MaximumRate;
		public MarkerKind Mode;
		public uint Retries;
		public uint Timeout;
		public ႼႠ Extension = new ႼႠ();
		/// <summary>
		/// Defaults give 320x240 at 30 frames per second with a key frame every 60 frames, one
		/// every 2 seconds. The limits keep LowerLimit &lt; MiddleLimit &lt; UpperLimit (4000,
		/// 5000, 6000).
		/// </summary>
		public EncoderSettings()
		{
			Width = 320;
			Height = 240;
			this.Bitrate = 256;
			this.FrameRate = 30;
			KeyFrameInterval = 60;
			this.QualityLevel = 4;
			this.MaxQuantizer = 63;
			this.MaxQuality = 95;
			this.BufferSize = 200;
			this.LowerLimit = 4000;
			this.MiddleLimit = 5000;
			this.UpperLimit = 6000;
			this.MinimumRate = 50;
			this.MaximumRate = 400;
			this.Timeout = 9999;
			Mode = MarkerKind.Ⴈ;
			Options = new ChunkBuffer();
		}
		/// <summary>
		/// Only the fields the default constructor sets are copied. Format, Flags, Channels, the
		/// offsets and the rest stay zero, and Extension is new. Passing null throws
		/// NullReferenceException.
		/// </summary>
		public EncoderSettings(EncoderSettings other)
		{
			Width = other.Width;
			Height = other.Height;
			this.Bitrate = other.Bitrate;
			this.FrameRate = other.FrameRate;
			KeyFrameInterval = other.KeyFrameInterval;
			this.QualityLevel = other.QualityLevel;
			this.MaxQuantizer = other.MaxQuantizer;
			this.MaxQuality = other.MaxQuality;
			this.BufferSize = other.BufferSize;
			this.LowerLimit = other.LowerLimit;
			this.MiddleLimit = other.MiddleLimit;
			this.UpperLimit = other.UpperLimit;
			this.MinimumRate = other.MinimumRate;
			this.MaximumRate = other.MaximumRate;
			this.Timeout = other.Timeout;
			Mode = other.Mode;
			// A fresh empty buffer is used, so the copy never shares Options with other.
			Options = new ChunkBuffer();
		}
	}
}
