/*
 * Holds three integer bounds, a count and two floats, set in parameter order by the six-argument
 * constructor or otherwise left zero.
 */
namespace Support
{
	internal sealed class BandSpec
	{
		internal int Low;

		internal int Mid;

		internal int High;

		internal int Count;

		internal float Scale;

		internal float Factor;

		public BandSpec()
		{
		}

		public BandSpec(int a, int b, int c, int d, float f, float i)
		{
			Low = a;
			Mid = b;
			High = c;
			Count = d;
			Scale = f;
			Factor = i;
		}
	}
}
