/*
 * Describes one track by id, sample rate, length, format, start and end packet info, and head and
 * tail block tables.
 */
namespace Codec
{
	internal sealed class Track
	{
		internal int Id;

		internal int SampleRate;

		internal int Length;

		internal ResidueTables Format;

		internal PacketInfo StartPoint;

		internal PacketInfo EndPoint;

		internal BlockTable Head;

		internal BlockTable Tail;

		public Track(int id, int sampleRate, int length, ResidueTables format, PacketInfo startPoint, PacketInfo endPoint, BlockTable head, BlockTable tail)
		{
			Length = length;
			Id = id;
			SampleRate = sampleRate;
			Format = format;
			StartPoint = startPoint;
			EndPoint = endPoint;
			Head = head;
			Tail = tail;
		}

		/// <summary>
		/// Length is not set here, so it keeps its default of zero.
		/// </summary>
		public Track(int id, int sampleRate, ResidueTables format, PacketInfo startPoint, PacketInfo endPoint, BlockTable head, BlockTable tail)
		{
			Id = id;
			SampleRate = sampleRate;
			Format = format;
			StartPoint = startPoint;
			EndPoint = endPoint;
			Head = head;
			Tail = tail;
		}

		/// <summary>
		/// Builds new ResidueTables, PacketInfo and BlockTable objects from the source's, so the
		/// copy does not hold the same instances as the source.
		/// </summary>
		public Track(Track other)
			: this(other.Id, other.SampleRate, other.Length, new ResidueTables(other.Format), new PacketInfo(other.StartPoint), new PacketInfo(other.EndPoint), new BlockTable(other.Head), new BlockTable(other.Tail))
		{
		}
	}
}
