/*
 * Reassembles media samples from RTP packets carrying an Xqt header and queues each completed
 * sample. Each GetAssembledFrame call returns one sample, with its presentation time filled in by
 * the base class. In packing type 2 packets, length-prefixed samples may continue into following
 * packets. Packing type 3 packets carry raw data that accumulates until a packet with the marker
 * bit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using GarriTor.Container.MP4;
using GarriTor.Helpers;
namespace GarriTor.Rtp
{
	public class QuickTimeFrame : RtpFrame
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Queue<MemoryStream> outBuffers;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QuickTimeFrame()
		{
			outBuffers = new Queue<MemoryStream>();
			byte[] header = new byte[3];
			header[0] = 0;
			header[1] = 0;
			header[2] = 1;
			CustomHeader = header;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MediaBuffer<byte> GetAssembledFrame()
		{
			RtpPacket rtpPacket = null;
			MemoryStream memoryStream = new MemoryStream();
			while ((rtpPacket = GetNextPacket()) != null)
			{
				XqtHeader xqtHeader = XqtHeader.Parse(rtpPacket);
				MP4StreamReader reader = xqtHeader.GetStreamReader();
				if (xqtHeader.Pck == 2)
				{
					while (!reader.EOS)
					{
						// Each sample entry has a skipped 16-bit field, a 16-bit length, a 32-bit
						// sample timestamp and then the data.
						reader.ReadShort();
						int length = (int)reader.ReadShort();
						int sampleTimestamp = reader.ReadInt32();
						// Rounds the length up to a multiple of 4: 5 becomes 8, 8 stays 8.
						length += 3;
						length -= length % 4;
						int read = 0;
						while (read < length)
						{
							byte[] bytes = reader.ReadByteBuffer(length, ref read);
							Precondition.Evaluate(read > 0, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36360));
							memoryStream.Write(bytes, 0, read);
							// A sample longer than this packet's remainder continues in the next
							// packet; the remaining length carries over and the read count
							// restarts from zero.
							if (read < length)
							{
								RtpPacket nextPacket = GetNextPacket();
								xqtHeader = XqtHeader.Parse(nextPacket);
								reader = xqtHeader.GetStreamReader();
								Precondition.Evaluate(nextPacket != null, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36430));
								length -= read;
								read = 0;
							}
						}
						if (read == length)
						{
							outBuffers.Enqueue(memoryStream);
							memoryStream = new MemoryStream();
						}
						Console.WriteLine(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36628), new object[]
						{
							sampleTimestamp,
							length,
							read
						});
					}
				}
				if (xqtHeader.Pck == 3)
				{
					int count = 0;
					// Reads up to 10000 bytes, the rest of this packet's payload; the check
					// requires some data and less than the full buffer.
					byte[] bytes2 = reader.ReadByteBuffer(10000, ref count);
					Precondition.Evaluate(count != 0 && count < 10000, lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(36688));
					memoryStream.Write(bytes2, 0, count);
					if (rtpPacket.Marker)
					{
						outBuffers.Enqueue(memoryStream);
						memoryStream = new MemoryStream();
					}
				}
			}
			// Queue.Dequeue throws InvalidOperationException if no sample was completed.
			return base.FillPresentationTime(new MediaBuffer<byte>(outBuffers.Dequeue().ToOffsetBuffer()));
		}
	}
}
