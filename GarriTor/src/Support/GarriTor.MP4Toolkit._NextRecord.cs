/*
 * Entropy-codes block data with a binary arithmetic (range) coder that writes into a Counters
 * writer. EncodeMatch weighs old against freshly built tree probabilities and sends the new set
 * only when that looks cheaper. SyncStateArrays runs EncodeMatch for the primary and secondary
 * mode probability sets. The Encode* wrappers send one token through a fixed tree via
 * DecodeHuffmanPairInfo. EncodeBlockData codes token segments bit by bit, keeping the coder state
 * in the writer's Alpha, Beta and Delta fields and the output position in Epsilon, so calls must
 * run in stream order.
 */
namespace Support
{
    static partial class BlockDecoder2
    {
        /// <summary>
        /// Builds new probabilities from the event counts and writes a one-bit flag: 1 followed by
        /// every new probability as an 8-bit literal, or 0 to keep currentProbs unchanged.
        /// </summary>
        static internal void EncodeMatch(Counters/*!*/ writer, int _range, HuffmanParams[]/*!*/ tokens, sbyte[]/*!*/ tree, byte[]/*!*/ newProbs, byte[]/*!*/ currentProbs, uint[][]/*!*/ branchCounts, uint[]/*!*/ eventCounts)
        {
            uint _encSum;
            uint _decSum;
            int _i;
            int _idx;
            byte _val;

            _encSum = 0;
            _decSum = 0;
            _i = 0;
            // BuildTreeProbabilities gets the original _range, and the post-decrement leaves
            // _range as the probability count, e.g. 5 gives 4 probabilities.
            for (BlockMath.BuildTreeProbabilities(_range--, tokens, tree, newProbs, branchCounts, eventCounts, 1u << 8, 1); ; )
            {
                _encSum += InterpolateWindow(branchCounts[_i], newProbs[_i]);
                _decSum += InterpolateWindow(branchCounts[_i], currentProbs[_i]);
                // The test comes after the body, so index 0 is always summed even when _range is
                // 0.
                if (++_i >= _range) break;
            };

            // The new set must win by more than 256 per probability sent, e.g. 4 probabilities add
            // 1024 to the new cost before comparing.
            if (_encSum + (_range << 8) < _decSum) 
            {
                // Flag bit 1 is coded with probability 128, an even split.
                EncodeBit(writer, 1, 1 << 7);
                
                for (_idx = 0; ; )
                {
                    _val = newProbs[_idx];
                    // A stored probability is never 0; a new value of 0 is kept and sent as 1.
                    currentProbs[_idx] = (byte)(_val == 0 ? 1 : (_val));
                    EncodeLiteral(writer, currentProbs[_idx], 8);
                    if (++_idx >= _range) break;
                };

                return;
            };

            // Flag 0 tells the reader to keep the current probabilities, which are left untouched.
            EncodeBit(writer, 0, 1 << 7);
        }

        /// <summary>
        /// Sends possible updates for both mode probability sets in context.RightState, converting
        /// the int counts to uint for EncodeMatch.
        /// </summary>
        static internal void SyncStateArrays(DecoderState/*!*/ state)
        {
            uint[]/*!*/ _srcValues;
            uint[]/*!*/ _swVs;
            int _slot;

            var context = state.Context;
            var writer = state.Writer;
            _srcValues = new uint[state.PrimaryModeCounts.Length];
            for (_slot = 0; _slot < state.PrimaryModeCounts.Length; _slot++)
            {
                _srcValues[_slot] = (uint)state.PrimaryModeCounts[_slot];
            };
            // Zeroed scratch arrays sized for 4 probabilities and 4 branch pairs match the range
            // of 5; the secondary call below uses 3 for a range of 4.
            EncodeMatch(writer, 5, BlockMath.PrimaryModeTokens, BlockMath.PrimaryModeTree, new byte[4] { 0, 0, 0, 0 }, context.RightState.PrimaryModeProbabilities, JaggedArrays.CreateUintJagged(4, 2), _srcValues);
            // Counts are copied back so the int arrays hold whatever the uint copy contains after
            // the call.
            for (_slot = 0; _slot < state.PrimaryModeCounts.Length; _slot++)
            {
                state.PrimaryModeCounts[_slot] = (int)(_srcValues[_slot]);
            };
            _swVs = new uint[state.SecondaryModeCounts.Length];
            for (_slot = 0; _slot < state.SecondaryModeCounts.Length; _slot++)
            {
                _swVs[_slot] = (uint)state.SecondaryModeCounts[_slot];
            };
            EncodeMatch(writer, 4, BlockMath.SecondaryModeTokens, BlockMath.SecondaryModeTree, new byte[3], context.RightState.SecondaryModeProbabilities, JaggedArrays.CreateUintJagged(3, 2), _swVs);
            for (_slot = 0; _slot < state.SecondaryModeCounts.Length; _slot++)
            {
                state.SecondaryModeCounts[_slot] = (int)(_swVs[_slot]);
            };
        }

        /// <summary>
        /// Each wrapper indexes a token table by value and passes the token with its tree and
        /// probabilities to DecodeHuffmanPairInfo; only this one takes a caller offset.
        /// </summary>
        static internal void EncodeAlignBits(Counters/*!*/ writer, int value, byte[]/*!*/ probs, int offset)
        {
            DecodeHuffmanPairInfo(
				writer,
				BlockMath.PrimaryModeTree,
				probs, offset,
				BlockMath.PrimaryModeTokens[value]
			);
        }

        static internal void EncodeLength(Counters/*!*/ writer, int value, byte[]/*!*/ probs)
        {
            DecodeHuffmanPairInfo(
				writer,
				BlockMath.LengthTree,
				probs, 0,
				BlockMath.LengthTokens[value]
			);
        }

        static internal void EncodeSpecialDistance(Counters/*!*/ writer, int value, byte[]/*!*/ probs)
        {
            DecodeHuffmanPairInfo(
				writer,
				BlockMath.SecondaryModeTree,
				probs, 0,
				BlockMath.SecondaryModeTokens[value]
			);
        }

        static internal void EncodeRepLength(Counters/*!*/ writer, int value, byte[]/*!*/ probs)
        {
            DecodeHuffmanPairInfo(
				writer,
				BlockMath.RepLengthTree,
				probs, 0,
				BlockMath.RepLengthTokens[value]
			);
        }

        static internal void EncodeShortRep(Counters/*!*/ writer, int value)
        {
            // Unlike the other wrappers, this always uses the fixed ShortRepProbabilities table.
            DecodeHuffmanPairInfo(writer, BlockMath.ShortRepTree, BlockMath.ShortRepProbabilities, 0, BlockMath.ShortRepTokens[value]);
        }

        /// <summary>
        /// Range-codes segments _start to _start + _range - 1: each token's tree bits, then
        /// optional extra bits and a final even-odds bit.
        /// </summary>
        static internal void EncodeBlockData(Counters/*!*/ writer, Segment[]/*!*/ segments, int _start, int _range)
        {
            int _end;
            int _count;
            uint _rg;
            uint _low;
            uint _bound;
            uint _shift;
            int _offset;
            int _bit;
            int _node;
            int _length;
            int _value;
            int _token;
            int _extra;
            byte[]/*!*/ _probs;
            Segment _lr;
            int _slot;

            _end = _start + _range;
            // Coder state is kept in locals for the loop and written back to the writer at the
            // end.
            _count = writer.Delta;
            _rg = writer.Beta;
            _low = writer.Alpha;
            while (_start < _end) 
            {
                _lr = segments[_start];
                _token = _lr.StartOffset;
                _node = 0;
                _probs = _lr.Payload;
                _value = BlockMath.TokenEncodings[_token].Value;
                _length = BlockMath.TokenEncodings[_token].Length;
                // For a nonzero Kind the first tree decision is not sent: coding starts at node 2
                // with one bit fewer, e.g. length 5 sends 4 bits.
                if (_lr.Kind != 0) 
                {
                    _length--;
                    _node = 2;
                }
                do
                {
                    // Bits go most significant first; node >> 1 picks the probability, as tree
                    // nodes come in pairs.
                    _bit = (_value >> --_length) & 1;
                    // Example: range 200, probability 128 gives split 1 + (199 * 128 >> 8) = 100;
                    // bit 0 keeps range 100, bit 1 adds 100 to low and leaves 100.
                    _bound = 1 + (((_rg - 1) * _probs[_node >> 1]) >> 8);
                    _node = BlockMath.TokenTree[_node + _bit];
                    if (_bit != 0) 
                    {
                        _low += _bound;
                        _rg -= _bound;
                    }
                    else 
                    {
                        _rg = _bound;
                    }
                    // CrcTable is indexed by the new range and gives the left shift that
                    // renormalises it; Delta (_count) counts up towards the next whole output
                    // byte.
                    _shift = CrcTable[_rg];
                    _rg <<= (int)_shift;
                    _count += (int)_shift;
                    if (_count >= 0) 
                    {
                        // Once _count reaches 0 a byte is complete; _offset is how many of this
                        // shift's bits finish it.
                        _offset = (int)(_shift - _count);
                        // A carry out of low turns trailing 0xFF bytes already written into 0 and
                        // adds 1 to the byte before them.
                        if (((_low << (_offset - 1)) & 0x80000000) != 0) 
                        {
                            _slot = (int)writer.Epsilon - 1;
                            while (_slot >= 0 && writer.PayloadBuffer.GetByte(_slot) == 255) 
                            {
                                writer.PayloadBuffer.SetByte(_slot, (byte)0);
                                _slot--;
                            }
                            writer.PayloadBuffer.AddToByte(_slot, 1);
                        }
                        writer.PayloadBuffer.SetByte((int)writer.Epsilon++, (byte)(_low >> (24 - _offset)));
                        _low <<= _offset;
                        _shift = (uint)_count;
                        // After emitting, low keeps 24 bits and _count restarts 8 lower for the
                        // next byte.
                        _low &= 0x00ffffff;
                        _count -= 8;
                    }
                    _low <<= (int)_shift;
                }
                while (_length != 0);

                // A zero BaseValue means the token carries no extra bits.
                if (BlockMath.ExtraBitTables[_token].BaseValue != 0) 
                {
                    _extra = _lr.EndOffset;
                    _length = BlockMath.ExtraBitTables[_token].BitLength;
                    if (_length != 0) 
                    {
                        _probs = BlockMath.ExtraBitTables[_token].Probabilities;
                        // The extra value is sent in two parts: all but its lowest bit through the
                        // token's own tree, then the lowest bit below.
                        _value = _extra >> 1;
                        _node = 0;
                        do
                        {
                            _bit = (_value >> --_length) & 1;
                            _bound = 1 + (((_rg - 1) * _probs[_node >> 1]) >> 8);
                            _node = BlockMath.ExtraBitTables[_token].Tree[_node + _bit];
                            if (_bit != 0) 
                            {
                                _low += _bound;
                                _rg -= _bound;
                            }
                            else 
                            {
                                _rg = _bound;
                            }
                            _shift = CrcTable[_rg];
                            _rg <<= (int)_shift;
                            _count += (int)_shift;
                            if (_count >= 0) 
                            {
                                _offset = (int)(_shift - _count);
                                if (((_low << (_offset - 1)) & 0x80000000) != 0) 
                                {
                                    _slot = (int)writer.Epsilon - 1;
                                    while (_slot >= 0 && writer.PayloadBuffer.ByteEquals(_slot, 255)) 
                                    {
                                        writer.PayloadBuffer.SetByte(_slot, (byte)0);
                                        _slot--;
                                    }
                                    writer.PayloadBuffer.AddToByte(_slot, 1);
                                }
                                writer.PayloadBuffer.SetByte((int)writer.Epsilon++, (byte)(_low >> (24 - _offset)));
                                _low <<= _offset;
                                _shift = (uint)_count;
                                _low &= 0x00ffffff;
                                _count -= 8;
                            }
                            _low <<= (int)_shift;
                        }
                        while (_length != 0);
                    }

                    // The lowest extra bit uses an even split, (range + 1) >> 1, then a fixed
                    // one-bit shift instead of a table lookup.
                    _bound = (_rg + 1) >> 1;
                    if ((_extra & 1) != 0) 
                    {
                        _low += _bound;
                        _rg -= _bound;
                    }
                    else 
                    {
                        _rg = _bound;
                    }
                    _rg <<= 1;
                    // The carry is tested on bit 31 before low shifts left by one.
                    if ((_low & 0x80000000) != 0) 
                    {
                        _slot = (int)writer.Epsilon - 1;
                        while (_slot >= 0 && writer.PayloadBuffer.ByteEquals(_slot, 255)) 
                        {
                            writer.PayloadBuffer.SetByte(_slot, (byte)0);
                            _slot--;
                        }
                        writer.PayloadBuffer.AddToByte(_slot, 1);
                    }
                    _low <<= 1;
                    // Each one-bit step moves _count up by 1; at 0 the top byte of low is written
                    // and _count resets to -8.
                    if (++_count == 0) 
                    {
                        _count = -8;
                        writer.PayloadBuffer.SetByte((int)writer.Epsilon++, (byte)(_low >> 24));
                        _low &= 0x00ffffff;
                    }
                }
                _start++;
            }
            // The updated state is stored so the next call continues the same stream.
            writer.Delta = _count;
            writer.Alpha = _low;
            writer.Beta = _rg;
        }

        /// <summary>
        /// Writes only the low three bytes, least significant first: PutByte for byte 0, then
        /// SetByte at indices 1 and 2, e.g. 0x123456 gives 0x56, 0x34, 0x12.
        /// </summary>
        static internal void WriteInt32LittleEndian(BufferRef/*!*/ buffer, int value)
        {
            byte _i;
            _i = (byte)(value & 0xff);
            buffer.PutByte(_i);
            _i = (byte)((value >> 8) & 0xff);
            buffer.SetByte(1, _i);
            _i = (byte)((value >> 16) & 0xff);
            buffer.SetByte(2, _i);
        }
    }
}
