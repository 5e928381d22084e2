/*
 * Holds the fixed-header fields of an ADTS frame as plain integers, each starting at zero until a
 * parser fills it in.
 */
using Support;

namespace GarriTor.MP4Toolkit
{
	public class AdtsFixedData
	{
		public int ID = 0;

		public int Layer = 0;

		public int protection_absent = 0;

		public int Profile = 0;

		public int sampling_frequency_index = 0;

		public int private_bit = 0;

		public int channel_configuration = 0;

		public int original_copy = 0;

		public int Home = 0;
	}
}
