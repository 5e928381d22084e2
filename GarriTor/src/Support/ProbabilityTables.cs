using System;

namespace Support
{
	internal sealed class ProbabilityTables
	{
		internal int Identity;

		internal int[] Primary;

		internal int[] Secondary;

		internal int[] Tertiary;

		internal int Shift;

		internal int[] Lookup;

		internal int[] History;

		public ProbabilityTables(int identity, int[] primary, int[] secondary, int[] tertiary, int shift, int[] lookup, int[] history)
		{
			this.Identity = identity;
			// Inputs longer than their fixed sizes (256, 16, 16, 256, 256) throw from Array.Copy.
			// Shorter inputs leave zeros in the unfilled tail.
			this.Primary = new int[256];
			Array.Copy(primary, 0, this.Primary, 0, primary.Length);
			this.Secondary = new int[16];
			Array.Copy(secondary, 0, this.Secondary, 0, secondary.Length);
			this.Tertiary = new int[16];
			Array.Copy(tertiary, 0, this.Tertiary, 0, tertiary.Length);
			this.Shift = shift;
			this.Lookup = new int[256];
			Array.Copy(lookup, 0, this.Lookup, 0, lookup.Length);
			this.History = new int[256];
			Array.Copy(history, 0, this.History, 0, history.Length);
		}

		/// <summary>
		/// Deep copy: the clone shares no arrays with the source.
		/// </summary>
		public ProbabilityTables(ProbabilityTables other) : this(other.Identity, other.Primary, other.Secondary, other.Tertiary, other.Shift, other.Lookup, other.History)
		{
		}
	}
}
