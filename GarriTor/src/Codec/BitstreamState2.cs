/*
 * Plain field holder for paged bitstream state; callers read and write every field directly.
 */
namespace Codec
{
	internal sealed class BitstreamState2
	{
		internal ResidueTables Header;

		internal int PageCount;

		internal int Serial;

		internal Page[] Pages;

		internal Page CurrentPage;

		internal Page[][] PageGroups;

		internal int Granule;

		internal int[][] Lookup;

		internal int Flags;

		internal int Offset;

		internal int State;

		/// <summary>
		/// Timestamped byte payload, whose fields start at their defaults.
		/// </summary>
		internal sealed class Packet
		{
			internal long Timestamp;

			internal GarriTor.MediaBuffer<byte> Payload;

			internal Packet()
			{
			}
		}
	}
}
