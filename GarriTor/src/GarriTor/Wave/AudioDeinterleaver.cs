/*
 * Splits interleaved audio made of 2-byte samples into one buffer per channel. Sample k, which is
 * bytes 2k and 2k+1, goes to channel k modulo the channel count, at that channel's current frame
 * position.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GarriTor.Wave
{
    public static class AudioDeinterleaver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<OffsetBuffer<byte>> Deinterleave(OffsetBuffer<byte> inputBuffer, int numberOfChannels)
        {
            List<OffsetBuffer<byte>> resultList = new List<OffsetBuffer<byte>>();

            for (int channelIndex = 0; channelIndex < numberOfChannels; channelIndex++)
            {
                // Per-channel capacity is the input byte count divided by the channel count, made
                // even; for example, 18 bytes over 3 channels gives 6.
                int n = inputBuffer.Count / numberOfChannels;

                n += n % 2;

                // Count starts at 0 and then tracks the bytes actually written to each channel.
                resultList.Add(new OffsetBuffer<byte>(n) { Count = 0 });
            }

            int outputPosition = 0;

            for (int position = 0; position < inputBuffer.Count; position += 2)
            {
                // position / 2 is the sample index, so with 2 channels the samples alternate 0, 1,
                // 0, 1.
                int currentChannel = ((position) / 2) % numberOfChannels;

                resultList[currentChannel].Array[outputPosition] = inputBuffer.Array[position];
                resultList[currentChannel].Array[outputPosition + 1] = inputBuffer.Array[position + 1];

                resultList[currentChannel].Count += 2;

                // The write position moves on only after a full frame; with 2 channels, positions
                // 0 and 2 both write at output 0, and then outputPosition becomes 2.
                if ((position + 2) % (numberOfChannels * 2) == 0)
                {
                    outputPosition += 2;
                }
            }

            return resultList;

        }

    }
}
