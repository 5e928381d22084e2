/*
 * Packetizes H.265 video into RTP packets collected in an H265Frame. CreateFrame splits the input
 * with NalSplitter and sends each NAL of at most Mtu bytes whole. Larger NALs go to
 * CreateFragmentationUnit, which slices them into fragmentation units of at most Mtu bytes. Every
 * packet takes the next value of the shared SequenceNumber and a timestamp derived from the
 * input's StartTime, and the frame's last packet gets the marker bit.
 */
#region

using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;

#endregion

namespace GarriTor.Rtp
{
    public class H265FrameCreator : FrameCreator
    {
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly NalSplitter splitter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public H265FrameCreator(int mtuSize, int ssrc, double clockResolution, int payloadType)
            : base(mtuSize, ssrc, clockResolution, payloadType)
        {
            splitter = new NalSplitter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RtpFrame CreateFrame(MediaBuffer<byte> inputData)
        {
            var destinationFrame = new H265Frame();
			
            foreach (MediaBuffer<byte> item in splitter.GetNals(inputData))
            {
	            H265Helper.GetNalType(item.Buffer[0]);

                // NALs that fit in Mtu bytes travel whole in one packet, header included.
                if (item.Buffer.Count <= Mtu)
                {
                    var packet = new RtpPacket
                    {
                        DataPointer = new OffsetBuffer<byte>(item.Buffer.Count)
                    };
                    var bytesToCopy = item.Buffer.Count;
                    Array.Copy(item.Buffer.Array, item.Buffer.Offset, packet.DataPointer.Array, 0, bytesToCopy);
                    packet.Ssrc = Ssrc;
                    // The timestamp comes from the whole input's StartTime, so all NALs of one
                    // input share it.
                    packet.Timestamp = (Timestamp + (inputData.StartTime.TotalSeconds * Clock)).ToIntSafeTrunc();
                    packet.SequenceNumber = SequenceNumber;
                    packet.PayloadType = PayloadType;
                    SequenceNumber++;
                    destinationFrame.AddPacketNonParse(packet);
                }
                else
                {
                    CreateFragmentationUnit(item, destinationFrame);
                }
            }
            // Only the last packet gets the marker; Last throws if the input produced no packets.
            destinationFrame.Packets.Last().Value.Marker = true;

            return destinationFrame;
        }

        /// <summary>
        /// Each packet starts with a fixed two-byte payload header, then a third byte holding the
        /// NAL type with the start or end bit; the NAL's own two-byte header is not sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateFragmentationUnit(MediaBuffer<byte> inputData, RtpFrame destinationFrame)
        {
            // Push here and Pop at the end bracket the Offset and Count changes made while
            // slicing.
            inputData.Buffer.Push();

            var nalType = H265Helper.GetNalType(inputData.Buffer[0]);
            // Two payload-header bytes plus the FU header byte.
            const int HEADER_SIZE = 3;
			
			var currentUnitCount = 0;

			// Every packet built in this loop is exactly Mtu bytes. E.g. Mtu 1000 and a 2500-byte
			// NAL: the first packet skips the two header bytes and takes 997, leaving 1501; the
			// second takes 997, leaving 504; the final packet is 504 + 3 = 507 bytes.
			while (inputData.Buffer.Count > Mtu - HEADER_SIZE)
			{
			    currentUnitCount++;

				var packet = new RtpPacket
				{
					DataPointer = new OffsetBuffer<byte>(Mtu)
					{
						[0] = 98,
						[1] = 1,
						[2] = (byte) nalType
					}
				};
				if (currentUnitCount == 1)
				{
                    packet.DataPointer[2] |= 0x80; // set start bit

                    // The first fragment skips the NAL's own two-byte header.
                    inputData.Buffer.Offset += 2;
                    inputData.Buffer.Count -= 2;
				}

				var dataLength = Mtu - HEADER_SIZE;
				Array.Copy(inputData.Buffer.Array, inputData.Buffer.Offset, packet.DataPointer.Array, HEADER_SIZE, dataLength);
				inputData.Buffer.Offset += dataLength;
				inputData.Buffer.Count -= dataLength;

				packet.Ssrc = Ssrc;
				packet.Timestamp = (Timestamp + (inputData.StartTime.TotalSeconds * Clock)).ToIntSafeTrunc();
				packet.SequenceNumber = SequenceNumber;
				packet.PayloadType = PayloadType;
				SequenceNumber++;
                destinationFrame.AddPacketNonParse(packet);
			}

            if (inputData.Buffer.Count + HEADER_SIZE > 0)
			{
			    var packet = new RtpPacket
			    {
			        DataPointer = new OffsetBuffer<byte>(inputData.Buffer.Count + HEADER_SIZE)
			        {
			            [0] = 98,
			            [1] = 1,
			            [2] = (byte) nalType
			        }
			    };
			    // The closing fragment carries the end bit and whatever bytes remain.
			    packet.DataPointer[2] |= 0x40; // set end bit

                var dataLength = inputData.Buffer.Count;
				Array.Copy(inputData.Buffer.Array, inputData.Buffer.Offset, packet.DataPointer.Array, HEADER_SIZE, dataLength);
				inputData.Buffer.Offset += dataLength;
				inputData.Buffer.Count -= dataLength;

				packet.Ssrc = Ssrc;
				packet.Timestamp = (Timestamp + (inputData.StartTime.TotalSeconds * Clock)).ToIntSafeTrunc();
				packet.SequenceNumber = SequenceNumber;
				packet.PayloadType = PayloadType;
				SequenceNumber++;
                destinationFrame.AddPacket(packet);
			}


			inputData.Buffer.Pop();
        }
    }
}
