using System;

namespace Support
{
	internal sealed class QuantizerTable
	{
		internal int Level;

		internal int Profile;

		internal int Tier;

		internal int Format;

		internal int Flags;

		internal int[] Quantizers;

		internal int[] Lookup;

		internal float[] Scales;

		internal float[] Offsets;

		public QuantizerTable(int level, int profile, int tier, int format, int flags, int[] quantizers, int[] lookup, float[] scales, float[] offsets)
		{
			this.Level = level;
			this.Profile = profile;
			this.Tier = tier;
			this.Format = format;
			this.Flags = flags;
			// Quantizers, Scales and Offsets take at most 64 entries, and Lookup takes at most
			// 256. Longer inputs throw, and shorter ones leave zeros.
			this.Quantizers = new int[64];
			Array.Copy(quantizers, 0, this.Quantizers, 0, quantizers.Length);
			this.Lookup = new int[256];
			Array.Copy(lookup, 0, this.Lookup, 0, lookup.Length);
			this.Scales = new float[64];
			Array.Copy(scales, 0, this.Scales, 0, scales.Length);
			this.Offsets = new float[64];
			Array.Copy(offsets, 0, this.Offsets, 0, offsets.Length);
		}

		/// <summary>
		/// The clone gets fresh copies of all four arrays.
		/// </summary>
		public QuantizerTable(QuantizerTable other) : this(other.Level, other.Profile, other.Tier, other.Format, other.Flags, other.Quantizers, other.Lookup, other.Scales, other.Offsets)
		{
		}
	}
}
