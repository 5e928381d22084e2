/*
 * Builds a playout entry from a received RTP frame, copying its timestamp and first sequence
 * number along with the given access unit number, and queues it in the buffer.
 */
using System;

namespace GarriTor.Rtp
{
    public partial class PlayoutBuffer
    {
        private void forward(RTPFrame frame, int num_of_accessUnit)
        {
            PlayoutItem item = new PlayoutItem();
            item.Timestamp = frame.Timestamp;
            item.AccessUnitNumber = num_of_accessUnit;
            item.FirstSeqNumOfPayload = frame.SequenceNumber;
            // Jitter is set to zero here rather than measured.
            item.Jitter = TimeSpan.FromMilliseconds(0.0f);
            //add it to the playout buffer
            items.Enqueue(item);
        }

        private void playout(RTPFrame frame, int num_of_accessUnit)
        {
          
        }
    }

}
