/*
 * Holds one channel's samples, its gain and a set of fifteen band decoders that the constructor
 * allocates.
 */
using System;

namespace Support
{
	internal sealed class ChannelData
	{
		internal float[][] Samples;
		internal float Gain;
		internal int BandCount;
		internal BandDecoder[] Bands;
		
		public ChannelData()
		{
			Bands = new BandDecoder[15];
		}
		
		internal sealed class TimeStamp
		{
			internal System.DateTime Moment;
			internal TimeStamp()
			{
			}
		}
	}
}
