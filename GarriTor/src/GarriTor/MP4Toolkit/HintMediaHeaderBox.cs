/*
 * Parses and writes the hint media header: two 16-bit PDU sizes, two 32-bit bitrates and a
 * reserved word, 16 payload bytes in all, plus a helper that hashes a byte array with a given
 * HashAlgorithm.
 */
namespace GarriTor.MP4Toolkit
{
	public class HintMediaHeaderBox : FullBox
	{
		public ushort MaxPduSize;
		public ushort AvgPduSize;
		public uint MaxBitrate;
		public uint AvgBitrate;
		public uint reserved;
		public HintMediaHeaderBox(Box box)
			:
			base(box)
		{
			ReadDebugData();
			MaxPduSize = reader.ReadUShort();
			AvgPduSize = reader.ReadUShort();
			MaxBitrate = reader.ReadUint();
			AvgBitrate = reader.ReadUint();
			reserved = reader.ReadUint();
			VerifyDebugData();
		}
		public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
		{
			MP4StreamWriter bufferWriter = new MP4StreamWriter();
			bufferWriter.WriteUShort(MaxPduSize);
			bufferWriter.WriteUShort(AvgPduSize);
			bufferWriter.WriteUint(MaxBitrate);
			bufferWriter.WriteUint(AvgBitrate);
			// Zero is written here instead of the reserved value read in, so a nonzero reserved
			// word does not survive a round trip.
			bufferWriter.WriteUint(0);
			bufferWriter.ReadFrom(hostWriter);
			return base.WriteBox(bufferWriter);
		}
		[System.Security.SecuritySafeCritical]
		internal static byte[] ComputeHashBytes<T0>(
			T0 algorithm,
			byte[] data,
			char key1,
			char key2)
			where T0 : System.Security.Cryptography.HashAlgorithm
		{
			return algorithm.ComputeHash(data);
		}
	}
}
