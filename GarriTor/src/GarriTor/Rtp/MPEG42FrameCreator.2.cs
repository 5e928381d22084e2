/*
 * Cuts one media buffer into RTP packets of at most mtuSize bytes and collects them in an
 * RTPFrame. Each packet gets the fixed SSRC and payload type, a sequence number that rises by one
 * per packet, and a timestamp offset from a random base. Both counters live in the shared state
 * object behind the two properties, so numbering carries on across calls to CreateFrame.
 */
using System;
using Support;
namespace GarriTor.Rtp
{
    public class MPEG42FrameCreator
    {
        private readonly uint clockResolution;
        private readonly int mtuSize;
        private readonly uint payloadType;
        private readonly uint ssrc;
        public int LengthSizeMinusOne;
        private TreeNode.NodeData state;
        public uint SequenceNumber
        {
            get
            {
                uint sequence = state.Ⴗ;
                return sequence;
            }
            private set
            {
                this.state.Ⴗ = value;
            }
        }
        public int Timestamp
        {
            get
            {
                return this.state.Ⴅ;
            }
            set
            {
                this.state.Ⴅ = value;
            }
        }
        public MPEG42FrameCreator(int mtuSize, uint SSRC, uint clockResolution, uint framerate, uint payloadType)
        {
            this.state = new TreeNode.NodeData();
            this.state.Ⴃ = new byte[] { 0, 0, 0, 1 };
            this.LengthSizeMinusOne = 3;
            this.mtuSize = mtuSize;
            this.ssrc = SSRC;
            this.clockResolution = clockResolution;
            this.state.Ⴓ = framerate;
            this.payloadType = payloadType;
            DateTime now = JaggedArrays.GetTimestamp(491, 445);
            Random random = new Random(ArrayFactory.ResolveMillisecond(ref now, 254, '²'));
            // Random.Next excludes its upper bound, so the base timestamp falls in 0 to 99999 and
            // the first sequence number in 0 to 999.
            this.Timestamp = random.Next(0, 100000);
            this.SequenceNumber = (uint)random.Next(0, 1000);
        }
        public RTPFrame CreateFrame(MediaBuffer<byte> inputData)
        {
            uint length;
            RTPFrame frame = new RTPFrame();
            RTPPacket packet;
            int position = inputData.Buffer.Offset;
            int end = inputData.Buffer.Offset + inputData.Buffer.Count;
            while (position < end)
            {
                packet = new RTPPacket();
                // Only the final slice, the one that fits, gets Marker; e.g. 3000 bytes with
                // mtuSize 1400 give 1400, 1400 and 200 bytes, marked on the third. An empty buffer
                // yields a frame without packets.
                if (end - position <= this.mtuSize)
                {
                    length = (uint)(end - position);
                    packet.Marker = true;
                }
                else
                {
                    length = (uint)this.mtuSize;
                    packet.Marker = false;
                }
                packet.SSRC = ssrc;
                // The offset depends only on the buffer's StartTime, so every packet of one frame
                // shares a timestamp; e.g. a computed 0.5 at clockResolution 90000 adds 45000.
                packet.Timestamp = Timestamp + (int)(ScalarReader.ComputeSeconds(ref inputData.StartTime, 668, 'ʽ') * clockResolution);
                packet.SequenceNumber = SequenceNumber;
                packet.PayloadType = (int)payloadType;
                SequenceNumber++;
                packet.DataPointer = new byte[(int)length];
                // position starts at the segment's Offset, so it indexes the underlying array
                // directly.
                Array.Copy(inputData.Buffer.Array, position, packet.DataPointer, 0, (int)length);
                frame.AddPacket(packet);
                position += (int)length;
            }
            return frame;
        }
    }
}
