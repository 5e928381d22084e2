using System;
namespace Codec
{
	sealed class SpanMath
	{
		public ႤႳႨ First;
		public ႤႳႨ Second;
		public ႤႳႨ Third;
		public ႤႳႨ Fourth;
		public ႤႳႨ Fifth;
		public ႤႳႨ Sixth;
		public ႤႳႨ Seventh;
		public ႤႳႨ Eighth;
		public SpanMath() { }
		/// <summary>
		/// Returns the smaller of a and b; for example a = 7 and b = 3 gives 3.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal
		static int ClampMin(int a, int b, short key, short check)
		{
			int min = 0;
			{
				min = System.Math.Min(a, b);
			}
			return min;
		}
	}
}
