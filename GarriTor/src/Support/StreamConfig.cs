/*
 * Collects byte chunks, each appended from a string or from a joined pair of strings, in arrays
 * that grow by one slot per append and keep a null entry after the last chunk. ReadFrom packs the
 * whole set through a BandDecoder and, on success, copies the packed bytes into a ByteCursor.
 */
using System;

namespace Support
{
	internal sealed class StreamConfig
	{
		public byte[][] Chunks;
		public int[] ChunkLengths;
		public int Count;
		public byte[] Tail;
		
		public StreamConfig()
		{
			Clear();
		}
		
		public void Clear()
		{
			Chunks = null;
			Count = 0;
			Tail = null;
		}
		
		public void AppendString(string a)
		{
			AppendBytes(ArrayFactory.ParseBytes(a));
		}
		
		private void AppendBytes(byte[] a)
		{
			// Count + 2 leaves room for the new chunk and the null slot after it; with Count 3 the
			// arrays get 5 entries and the chunk goes to index 3.
			byte[][] buf = new byte[Count + 2][];
			if (Chunks != null)
			{
				GarriTor.Network.UPnpServiceEndpoint.CopyArray<System.Array, System.Array>(Chunks, 0, buf, 0, Count, 334, 317);
			}
			Chunks = buf;
			int[] lengths = new int[Count + 2];
			if (ChunkLengths != null)
			{
				GarriTor.Network.UPnpServiceEndpoint.CopyArray<System.Array, System.Array>(ChunkLengths, 0, lengths, 0, Count, 53, 70);
			}
			ChunkLengths = lengths;
			// The copy is one byte longer than the input, so it ends in a zero byte that
			// ChunkLengths does not count.
			byte[] tmp = new byte[a.Length + 1];
			GarriTor.Network.UPnpServiceEndpoint.CopyArray<System.Array, System.Array>(a, 0, tmp, 0, a.Length, 927, 1004);
			Chunks[Count] = tmp;
			ChunkLengths[Count] = a.Length;
			Count++;
			Chunks[Count] = null;
		}
		
		public void AppendFormat(string a, string b)
		{
			if (b == null)
			{
				b = DashUriSource.DecodeString(null, 14, 1624528798, 3);
			}
			AppendString(StringExtensions.ConcatThree<string, string, string>(a, ObjectFactory.GetString(2, null, 523396851, null), b, 348, 340));
		}
		
		public bool ReadFrom(ByteCursor a)
		{
			BandDecoder packer = new BandDecoder();
			// On a failed Pack the cursor is left as it was.
			if (!packer.Pack(this))
			{
				return false;
			}
			a.Data = new byte[packer.ByteCount()];
			GarriTor.Network.UPnpServiceEndpoint.CopyArray<System.Array, System.Array>(packer.Buffer, 0, a.Data, 0, packer.ByteCount(), 406, 485);
			a.Offset = packer.ByteCount();
			a.Position = 0;
			a.Capacity = 0;
			a.Limit = 0;
			a.Stride = 1;
			return true;
		}
	}
}
