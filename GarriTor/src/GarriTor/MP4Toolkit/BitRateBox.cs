/*
 * Stores the three 32-bit fields of a btrt box. The constructor that takes a Box reads the buffer
 * size, the maximum bit rate and the average bit rate from the box's reader, in that order.
 * WriteBox writes them in the same order, appends any bytes from hostWriter and hands the result
 * to the base Box.WriteBox.
 */
using System.Net;
using System.Threading;
using GarriTor.Network;

namespace GarriTor.MP4Toolkit
{
    public class BitRateBox : Box
    {
        public uint BufferSizeDB;
        public uint MaxBitRate;
        public uint AvgBitRate;

        public BitRateBox(Box box) : base(box)
        {
            this.BufferSizeDB = this.reader.ReadUint();
            this.MaxBitRate = this.reader.ReadUint();
            this.AvgBitRate = this.reader.ReadUint();
        }

        public BitRateBox() : base(BoxType.btrt)
        {
        }

        public override MP4StreamWriter WriteBox(MP4StreamWriter hostWriter)
        {
            MP4StreamWriter writer = new MP4StreamWriter();
            // Field order must match the read order in the constructor, or a round trip would swap
            // the values.
            writer.WriteUint(this.BufferSizeDB);
            writer.WriteUint(this.MaxBitRate);
            writer.WriteUint(this.AvgBitRate);
            writer.ReadFrom(hostWriter);
            return base.WriteBox(writer);
        }

        /// <summary>
        /// Groups the transport completion and error arguments, retry count, current state,
        /// completion signal and remote endpoint for one connection.
        /// </summary>
        internal sealed class ConnectionContext
        {
            internal TransportOperationCompleteArgs SendCompleteArgs;
            internal TransportOperationCompleteArgs ReceiveCompleteArgs;
            internal TransportOperationCompleteArgs CloseCompleteArgs;
            internal TransportOperationErrorArgs ErrorArgs;
            internal int RetryCount;
            internal State CurrentState;
            internal ManualResetEvent CompletedSignal;
            internal EndPoint RemoteEndPoint;

            internal ConnectionContext()
            {
            }
        }
    }
}
