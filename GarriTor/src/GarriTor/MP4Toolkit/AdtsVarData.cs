/*
 * Holds the variable-header fields of an ADTS frame, such as frame length and buffer fullness, as
 * integers starting at zero.
 */
using Support;

namespace GarriTor.MP4Toolkit
{
	public class AdtsVarData
	{
		public int copyright_identification_bit = 0;

		public int copyright_identification_start = 0;

		public int aac_frame_length = 0;

		public int adts_buffer_fullness = 0;

		public int no_raw_data_blocks_in_frame = 0;
	}
}
