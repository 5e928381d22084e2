/*
 * Merges per-channel buffers of 2-byte samples into one interleaved buffer by taking one sample
 * from each input in turn. Each input's Offset serves as its read cursor, with Push called on
 * every input before reading and Pop after. The MediaBuffer overload applies the same loop to the
 * wrapped OffsetBuffers and copies metadata from the first input.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GarriTor.Wave
{
    public static class AudioInterleaver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static OffsetBuffer<byte> Interleave(List<OffsetBuffer<byte>> inputBuffers)
        {
            // The output holds exactly the sum of all input byte counts.
            int resultSize = inputBuffers.Sum(o => o.Count);

            OffsetBuffer<byte> result = new OffsetBuffer<byte>(resultSize);

            foreach (OffsetBuffer<byte> buffer in inputBuffers)
            {
                buffer.Push();
            }

            int offset = 0;
            // Inputs are read round-robin, and an exhausted input is skipped; for example, input A
            // with 4 bytes and input B with 2 bytes give A0, B0, A1.
            while (offset < resultSize)
            {
                foreach (OffsetBuffer<byte> buffer in inputBuffers)
                {
                    // This check is what lets inputs of different lengths finish at different
                    // times.
                    if (buffer.Offset < buffer.Count)
                    {
                        result[offset] = buffer.Array[buffer.Offset];

                        result[offset + 1] = buffer.Array[buffer.Offset + 1];

                        // The offset moves by one 2-byte sample, which pairs with the two copied
                        // bytes above.
                        buffer.Offset += 2;

                        offset += 2;

                    }
                }
            }

            foreach (OffsetBuffer<byte> buffer in inputBuffers)
            {
                buffer.Pop();
            }

            return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MediaBuffer<byte> Interleave(List<MediaBuffer<byte>> inputBuffers)
        {
            // Sizes are taken from the wrapped buffers, so the metadata adds nothing to the output
            // length.
            int resultSize = inputBuffers.Sum(o => o.Buffer.Count);

            OffsetBuffer<byte> result = new OffsetBuffer<byte>(resultSize);

            foreach (MediaBuffer<byte> buffer in inputBuffers)
            {
                buffer.Buffer.Push();
            }

            int offset = 0;
            while (offset < resultSize)
            {
                foreach (MediaBuffer<byte> buffer in inputBuffers)
                {
                    // Same round-robin step as the OffsetBuffer overload, applied to each
                    // wrapper's inner buffer.
                    if (buffer.Buffer.Offset < buffer.Buffer.Count)
                    {
                        result[offset] = buffer.Buffer.Array[buffer.Buffer.Offset];

                        result[offset + 1] = buffer.Buffer.Array[buffer.Buffer.Offset + 1];

                        buffer.Buffer.Offset += 2;

                        offset += 2;

                    }
                }
            }

            foreach (MediaBuffer<byte> buffer in inputBuffers)
            {
                buffer.Buffer.Pop();
            }

            MediaBuffer<byte> resultMedia = new MediaBuffer<byte>(result);

            // Metadata comes only from the first input; with an empty list, FirstOrDefault passes
            // null.
            resultMedia.CopyMetaDataFrom(inputBuffers.FirstOrDefault());

            return resultMedia;

        }

    }
}
