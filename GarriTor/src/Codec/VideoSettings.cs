#pragma warning disable 1591

namespace Codec
{
	/// <summary>
	/// The defaults give a 320 by 240 frame. Fields not set in the constructors keep their type
	/// defaults.
	/// </summary>
	internal sealed class VideoSettings
	{
		public uint Setting01;
		public uint Setting02;
		public uint Setting03;
		public uint Width;
		public uint Height;
		public uint Setting04;
		public ႠႣႼ FirstOption;
		public uint Setting05;
		public uint Setting06;
		public uint Setting07;
		public uint Setting08;
		public uint Setting09;
		public ႠႷႤ SecondOption;
		public ChunkBuffer Chunk;
		public uint Setting10;
		public uint Setting11;
		public uint Setting12;
		public uint Setting13;
		public uint Setting14;
		public uint Setting15;
		public uint Setting16;
		public uint Setting17;
		public uint Setting18;
		public uint Setting19;
		public uint Setting20;
		public ႠႷႠ Mode;
		public uint Setting21;
		public uint Setting22;
		public ႼႳ Extra = new ႼႳ();
		public VideoSettings()
		{
			Width = 320u;
			this.Height = 240u;
			Setting10 = 256u;
			Setting09 = 30u;
			Setting08 = 60u;
			Setting11 = 4u;
			Setting12 = 63u;
			Setting13 = 95u;
			Setting14 = 200u;
			Setting16 = 4000u;
			Setting17 = 5000u;
			Setting15 = 6000u;
			Setting18 = 50u;
			Setting20 = 400u;
			Setting22 = 9999u;
			Mode = ႠႷႠ.Ⴍ;
			Chunk = new ChunkBuffer();
		}
		/// <summary>
		/// Only Width, Height, Setting08 to Setting18, Setting20, Setting22 and Mode are copied.
		/// Other fields keep their defaults, and Chunk is a fresh buffer, not shared with source.
		/// </summary>
		public VideoSettings(VideoSettings source)
		{
			Width = source.Width;
			this.Height = source.Height;
			Setting10 = source.Setting10;
			Setting09 = source.Setting09;
			Setting08 = source.Setting08;
			Setting11 = source.Setting11;
			Setting12 = source.Setting12;
			Setting13 = source.Setting13;
			Setting14 = source.Setting14;
			Setting16 = source.Setting16;
			Setting17 = source.Setting17;
			Setting15 = source.Setting15;
			Setting18 = source.Setting18;
			Setting20 = source.Setting20;
			Setting22 = source.Setting22;
			Mode = source.Mode;
			Chunk = new ChunkBuffer();
		}
	}
}
