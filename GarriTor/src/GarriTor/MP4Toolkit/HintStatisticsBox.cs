/*
 * Represents a hint statistics box whose payload is left unparsed, with a small nested holder for
 * elapsed time and an enabled flag.
 */
using System;

namespace GarriTor.MP4Toolkit
{
	public class HintStatisticsBox : Box
	{
		public HintStatisticsBox(Box box)
			:
			base(box)
		{
		}
		internal sealed class StatisticsState
		{
			internal TimeSpan Elapsed;
			internal bool IsEnabled;
		}
	}
}
