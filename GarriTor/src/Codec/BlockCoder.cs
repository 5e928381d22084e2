    /*
     * Encodes token lists for interleaved rows into one or more partitions using a binary
     * arithmetic coder. Each coded bit splits the current range by an 8-bit probability, and bit
     * order and the next probability come from tree tables. A 3-byte size field is written for
     * every partition except the last. The smaller helpers clamp an enum before a table-driven
     * write, form a two-component difference, or emit two flag values chosen from a slice field.
     */
    namespace Codec 
{ 
 

  internal static partial class BlockCoder  {

        /// <summary>
        /// totalSize returns the whole byte count, the size fields plus every partition's payload.
        /// The coder state is kept in locals during the loops and written back to writer before
        /// each partition is finished.
        /// </summary>
        internal static void DecodeBlocks(EncoderState state, global::Codec.BitReader sizeOutput, int partitions, ref int totalSize)
        {
            SliceData writer = state.caw;
            // Every partition except the last gets a 3-byte size, so 4 partitions reserve 3 * 3 =
            // 9 bytes before any payload.
            totalSize = 3 * (partitions - 1);
            // Partition payloads start right after the reserved size fields.
            global::Codec.BitReader output = sizeOutput + totalSize;

            for (int partition = 0; partition < partitions; partition++)
            {
                ႭႰ(writer, output);
                int count = writer.Ⴓ;
                uint range = writer.Ⴐ;
                uint lowValue = writer.Ⴄ;

                // Rows are dealt round-robin. With 3 partitions, partition 1 codes rows 1, 4, 7
                // and so on.
                for (int row = partition; row < state.cau.ႷႷ; row += partitions)
                {
                    ContextSlot[] tokens = state.cfc[row].Ⴐ;
                    int index = state.cfc[row].cao;
                    int stop = state.cfc[row].Ⴃ;

                    // Only the slots from cao up to, but not including, Ⴃ are coded for this row.
                    for (; index < stop; index++)
                    {
                        int token = tokens[index].Ⴍ;
                        CodeBlock[] encodings = ArrayHelpers.iq;
                        ResidualEntry[] extraBits = ArrayHelpers.jl;
                        int treeIndex = 0;
                        byte[] probs = tokens[index].Ⴐ;
                        int value = encodings[token].Ⴓ;
                        int bits = encodings[token].Ⴗ;

                        // When Ⴄ is set, the first bit of the code is left out and the tree walk
                        // starts one branch in (index 2).
                        if (tokens[index].Ⴄ != 0)
                        {
                            bits--;
                            treeIndex = 2;
                        }

                        do
                        {
                            // Code bits are taken from the most significant of the bits counted by
                            // Ⴗ down to the lowest.
                            int bit = (value >> --bits) & 1;
                            // The split scales the range by the probability over 256 and is never
                            // zero. With range 255 and probability 128, split is 1 + (254 * 128 >>
                            // 8) = 128.
                            uint split = 1u + ((range - 1u) * probs[treeIndex >> 1] >> 8);
                            // The tree table gives the next node. Its index halved selects the
                            // next probability.
                            treeIndex = ArrayHelpers.ip[treeIndex + bit];

                            // A 1 takes the upper part of the interval and a 0 keeps the lower
                            // part.
                            if (bit != 0)
                            {
                                lowValue += split;
                                range -= split;
                            }
                            else
                            {
                                range = split;
                            }

                            // BitMasks gives the shift needed to bring range back to its
                            // normalized size. count tracks the bits waiting before a byte can be
                            // written.
                            uint shift = BitMasks[range];
                            range <<= (int)shift;
                            count += (int)shift;

                            // A non-negative count means at least one full byte is ready to leave
                            // lowValue.
                            if (count >= 0)
                            {
                                // offset is the part of the shift that happens before the byte
                                // boundary. The remaining count bits are shifted after the byte is
                                // written.
                                int offset = (int)shift - count;

                                // A set top bit here is a carry into bytes already written, so it
                                // is passed backward through earlier output before this byte is
                                // stored.
                                if (((lowValue << (offset - 1)) & 0x80000000u) != 0u)
                                {
                                    int carry = (int)writer.car - 1;
                                    while (carry >= 0 && writer.cas.ႤႤ(carry, 255))
                                    {
                                        writer.cas.Ⴜ(carry, (byte)0);
                                        carry--;
                                    }
                                    writer.cas.ႤႳ(carry, 1);
                                }

                                // The top byte of the 24-bit window is written and the write
                                // position advances.
                                writer.cas.Ⴜ((int)writer.car++, (byte)(lowValue >> (24 - offset)));
                                lowValue <<= offset;
                                shift = (uint)count;
                                // Only 24 bits of lowValue are kept after a byte is written. Eight
                                // bits are taken off count for that byte.
                                lowValue &= 0xFFFFFFu;
                                count -= 8;
                            }

                            lowValue <<= (int)shift;
                        }
                        while (bits != 0);

                        // Tokens with no extra-bits entry end here, with no magnitude or sign.
                        if (extraBits[token].Ⴗ == 0)
                        {
                            continue;
                        }

                        // Bit 0 of Ⴅ is the sign and the remaining bits are the magnitude. For
                        // example, 7 means magnitude 3, sign bit 1.
                        int extra = tokens[index].Ⴅ;
                        int length = extraBits[token].Ⴄ;

                        if (length != 0)
                        {
                            byte[] extraProbs = extraBits[token].Ⴓ;
                            int extraValue = extra >> 1;
                            int remaining = length;
                            int extraIndex = 0;

                            do
                            {
                                int bit = (extraValue >> --remaining) & 1;
                                uint split = 1u + ((range - 1u) * extraProbs[extraIndex >> 1] >> 8);
                                extraIndex = extraBits[token].Ⴈ[extraIndex + bit];

                                if (bit != 0)
                                {
                                    lowValue += split;
                                    range -= split;
                                }
                                else
                                {
                                    range = split;
                                }

                                uint shift = BitMasks[range];
                                range <<= (int)shift;
                                count += (int)shift;

                                if (count >= 0)
                                {
                                    int offset = (int)shift - count;

                                    if (((lowValue << (offset - 1)) & 0x80000000u) != 0u)
                                    {
                                        int carry = (int)writer.car - 1;
                                        while (carry >= 0 && writer.cas.ႤႤ(carry, 255))
                                        {
                                            writer.cas.Ⴜ(carry, (byte)0);
                                            carry--;
                                        }
                                        writer.cas.ႤႳ(carry, 1);
                                    }

                                    writer.cas.Ⴜ((int)writer.car++, (byte)(lowValue >> (24 - offset)));
                                    lowValue <<= offset;
                                    shift = (uint)count;
                                    lowValue &= 0xFFFFFFu;
                                    count -= 8;
                                }

                                lowValue <<= (int)shift;
                            }
                            while (remaining != 0);
                        }

                        // The sign is coded at one-half probability. For range 200 the split is
                        // 100, and for range 201 it is 101.
                        uint signSplit = (range + 1u) >> 1;

                        if ((extra & 1) != 0)
                        {
                            lowValue += signSplit;
                            range -= signSplit;
                        }
                        else
                        {
                            range = signSplit;
                        }

                        // After halving, a single shift normalizes the range, and count moves up
                        // by exactly one.
                        range <<= 1;

                        if ((lowValue & 0x80000000u) != 0u)
                        {
                            int carry = (int)writer.car - 1;
                            while (carry >= 0 && writer.cas.ႤႤ(carry, 255))
                            {
                                writer.cas.Ⴜ(carry, (byte)0);
                                carry--;
                            }
                            writer.cas.ႤႳ(carry, 1);
                        }

                        lowValue <<= 1;

                        // When count reaches zero a whole byte is ready. count is reset to -8 for
                        // the next byte.
                        if (++count == 0)
                        {
                            count = -8;
                            writer.cas.Ⴜ((int)writer.car++, (byte)(lowValue >> 24));
                            lowValue &= 0xFFFFFFu;
                        }
                    }
                }

                // The local coder state is stored back so ႥႨ works on the final values for this
                // partition.
                writer.Ⴓ = count;
                writer.Ⴄ = lowValue;
                writer.Ⴐ = range;
                ႥႨ(writer);
                totalSize += (int)writer.car;

                // The last partition has no size field. Its length is taken from what remains.
                if (partition < partitions - 1)
                {
                    // This partition's byte length goes into the next 3-byte size slot, and the
                    // payload pointer moves past the bytes just written.
                    ႭႳ(sizeOutput, (int)writer.car);
                    sizeOutput += 3;
                    output = output + (int)writer.car;
                }
            }
        }

        internal static void ResetState(ref EncoderState state, SliceData writer)
        {
        }

        internal static void WriteLength(SliceData writer, Stage2 stage, byte[] output)
        {
            // The stage is clamped to 5..9 so the lookup index is stage - 5. For example, stage 7
            // reads entry 2 of ki.
            if ((int)stage < 5)
            {
                stage = Stage2.Flush;
            }

            if ((int)stage > 9)
            {
                stage = Stage2.Mux;
            }

            ႤႣ(writer, ArrayHelpers.kb, output, 0, ArrayHelpers.ki[-5 + (int)stage]);
        }

        internal static void WriteCount(SliceData writer, Opcode opcode, byte[] output)
        {
            // The opcode is clamped to 10..13 before it is used as kj index opcode - 10.
            if ((int)opcode < 10)
            {
                opcode = Opcode.Return;
            }

            if ((int)opcode > 13)
            {
                opcode = Opcode.Compare;
            }

            ႤႣ(writer, ArrayHelpers.kc, output, 0, ArrayHelpers.kj[-10 + (int)opcode]);
        }

        internal static void WriteDelta(SliceData writer, CharTable vector, CharTable reference, ArrayCopier[] contexts)
        {
            // Compute the prediction error.
            CharTable delta = new CharTable();
            // Each component difference is cast to short, so results outside the short range wrap.
            // For example, 10 - 3 gives 7.
            delta.Ⴍ = (short)(vector.Ⴍ - reference.Ⴍ);
            delta.Ⴗ = (short)(vector.Ⴗ - reference.Ⴗ);

            ႰႼ(writer, delta, contexts);
        }

        internal static void WriteChannelMap(SliceData writer, SliceState slice, CoefficientTable table)
        {
            // Nothing is written when lz or ma is zero.
            if (table.lz == 0 || table.ma == 0)
            {
                return;
            }

            // The two first arguments to ႰႠ are the binary digits of Ⴅ, high bit first: 1 gives
            // 0,1, 2 gives 1,0 and 3 gives 1,1. Any other value writes 0,0. Cases 2 and 3 pass
            // me[2] as the second value, and the others pass me[1].
            switch (slice.Ⴅ)
            {
                case 1:
                    ႰႠ(writer, 0, (int)table.me[0]);
                    ႰႠ(writer, 1, (int)table.me[1]);
                    return;

                case 2:
                    ႰႠ(writer, 1, (int)table.me[0]);
                    ႰႠ(writer, 0, (int)table.me[2]);
                    return;

                case 3:
                    ႰႠ(writer, 1, (int)table.me[0]);
                    ႰႠ(writer, 1, (int)table.me[2]);
                    return;

                default:
                    ႰႠ(writer, 0, (int)table.me[0]);
                    ႰႠ(writer, 0, (int)table.me[1]);
                    return;
            }
        }
  }
}  //namespace
