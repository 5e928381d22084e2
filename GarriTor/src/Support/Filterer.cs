/*
 * Configures band filtering from a DecodeState. When the attached BandSpec has a positive Count,
 * it sets the ratio, three bin indices, gain and lengths; otherwise every field stays zero,
 * including Enabled.
 */
using System;

namespace Support
{
	internal sealed class Filterer
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct Pair
		{
			internal string First;
			internal string Second;
		}

		internal int Enabled;

		internal int Length;

		internal int Width;

		internal int LowBin;

		internal int MidBin;

		internal int HighBin;

		internal int Ratio;

		internal float Gain;

		internal SpectrumProcessor Processor;

		internal int Position;

		public Filterer(DecodeState a)
		{
			object obj = a.Buffer;
			object obj2 = ((ScratchBuffer)obj).awh;
			if (((BandSpec)obj2).Count > 0)
			{
				int num = a.Mode;
				// Each bound is scaled by num2/num, e.g. Low 1000, Ⴄ[0] 512 (num2 256), Mode 8000
				// gives 32 before ContextRef.Ⴗ.
				int num2 = ((ScratchBuffer)obj).Ⴄ[0] >> 1;
				// Integer division truncates, e.g. 1000/512 gives 1.
				this.Ratio = ((ScratchBuffer)obj).Ⴄ[1] / ((ScratchBuffer)obj).Ⴄ[0];
				Enabled = 1;
				LowBin = (int)ContextRef.Ⴗ(1.0 * (double)((BandSpec)obj2).Low * (double)num2 / (double)num, 0, '˾', 713);
				MidBin = (int)ContextRef.Ⴗ(1.0 * (double)((BandSpec)obj2).Mid * (double)num2 / (double)num, 0, 'Ⱥ', 525);
				HighBin = (int)ContextRef.Ⴗ(1.0 * (double)((BandSpec)obj2).High * (double)num2 / (double)num, 0, '΅', 946);
				Gain = 7f;
				// Count times Scale is truncated toward zero, e.g. 4 * 2.5 gives 10 for both Width
				// and Length.
				Width = (Length = (int)(((BandSpec)obj2).Count * ((BandSpec)obj2).Scale));
			}
		}
	}
}
