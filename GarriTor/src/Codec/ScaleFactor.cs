/*
 * Turns a Table's code lengths and quantized parameters into lookup data. Init copies the sizes,
 * builds one bit-reversed prefix code per entry, expands the quantized list into a flat float
 * table, and stores the unpacked minimum and step. BuildCodeList only converts the long lengths to
 * int before BuildCodewords assigns the codes. Unquantize and Init both use UnpackFloat to decode
 * the packed minimum and delta. Init passes offset 0 and a null position map, so CodeList and
 * ValueList are both indexed directly by entry number.
 */
namespace Codec
{
    internal sealed class ScaleFactor
    {
        internal int Dimensions;
        internal int Entries;
        internal int UsedEntries;
        internal Table Source;
        /// <summary>
        /// Holds Dimensions floats per entry, row by row. It is null when the map type is not 1 or
        /// 2 or when Unquantize's size checks fail.
        /// </summary>
        internal float[] ValueList;
        /// <summary>
        /// Holds one bit-reversed code per entry, with 0 in the slots of zero-length entries. It is
        /// null when the lengths overfill the code space or the arguments are invalid.
        /// </summary>
        internal int[] CodeList;
        internal int[] DecodeIndex;
        internal char[] DecodeCodeLengths;
        internal int[] DecodeFirstTable;
        internal int DecodeFirstTableBits;
        internal int DecodeMaxLength;
        internal int QuantValues;
        internal int MinValue;
        internal int Delta;

        public void Init(Table buf)
        {
            this.Dimensions = buf.Dimensions;
            this.Entries = buf.Entries;
            this.UsedEntries = buf.Entries;
            this.Source = buf;
            this.CodeList = this.BuildCodeList(buf.LengthList, buf.Entries, 0);
            // MB_NUM equals Entries, so the check that entries fit in the output passes.
            this.ValueList = this.Unquantize(buf, buf.Entries, null);
            this.QuantValues = buf.GetQuantValues();
            this.MinValue = FloatConverter.ToInt32(this.UnpackFloat(buf.QuantMin));
            this.Delta = FloatConverter.ToInt32(this.UnpackFloat(buf.QuantDelta));
        }

        private int[] BuildCodeList(long[] rawData, int MB_WIDTH, int offset)
        {
            int[] tabOld = new int[rawData.Length];
            for (int i = 0; i < rawData.Length; i++)
            {
                tabOld[i] = (int) rawData[i];
            }

            int[] result = this.BuildCodewords(tabOld, MB_WIDTH, offset);
            return result;
        }

        private int[] BuildCodewords(int[] lengths, int count, int sparseCount)
        {
            int index = 0;
            if (lengths == null || count < 0 || count > lengths.Length || sparseCount < 0)
            {
                return null;
            }

            int[] codes = sparseCount == 0 ? new int[count] : new int[sparseCount];
            // marker[n] holds the next free code of length n, for lengths 1 to 32.
            int[] marker = new int[33];

            for (int entry = 0; entry < count; entry++)
            {
                int length = lengths[entry];
                if (length > 0)
                {
                    int code = marker[length];
                    // If the next free code needs more than length bits, every code of that length
                    // is taken, so the set of lengths is over-full and null is returned.
                    if (length < 32 && ((uint) code >> length) != 0)
                    {
                        return null;
                    }

                    codes[index++] = code;

                    // Advances the next free code for this length and the shorter ones. For
                    // lengths {1,2,2} this yields the codes 0, 2 and 3, which are 0, 10 and 11 in
                    // binary.
                    for (int bit = length; bit > 0; bit--)
                    {
                        if ((marker[bit] & 1) != 0)
                        {
                            if (bit == 1)
                            {
                                marker[1]++;
                            }
                            else
                            {
                                marker[bit] = marker[bit - 1] << 1;
                            }
                            break;
                        }
                        marker[bit]++;
                    }

                    // Longer lengths whose next free code still extends the code just taken are
                    // moved under the shorter length's new next code, so a used prefix is never
                    // extended.
                    for (int bit = length + 1; bit < 33; bit++)
                    {
                        if (((uint) marker[bit] >> 1) != code)
                        {
                            break;
                        }
                        code = marker[bit];
                        marker[bit] = marker[bit - 1] << 1;
                    }
                }
                else if (sparseCount == 0)
                {
                    // Dense mode keeps a slot for each zero-length entry, so index stays equal to
                    // entry.
                    index++;
                }
            }

            // Reverses each code within its own length. For example, code 2 of length 2 (10)
            // becomes 1 (01), so {0,2,3} turns into {0,1,3}.
            index = 0;
            for (int entry = 0; entry < count; entry++)
            {
                int reversed = 0;
                for (int bit = 0; bit < lengths[entry]; bit++)
                {
                    reversed <<= 1;
                    reversed |= (int) ((uint) codes[index] >> bit) & 1;
                }

                if (sparseCount == 0)
                {
                    codes[index++] = reversed;
                }
                else if (lengths[entry] != 0)
                {
                    codes[index++] = reversed;
                }
            }

            return codes;
        }

        private float ScaleByPowerOfTwo(double exp, long scale)
        {
            return (float) (exp * MathUtil.Pow(2.0, scale, 0xaf, 0xbd));
        }

        private float UnpackFloat(int value)
        {
            // The low 21 bits are the mantissa, bit 31 is the sign, and bits 21 to 30 are the
            // exponent field.
            double mantissa = value & 0x1fffff;
            int sign = (int) (value & 0x80000000L);
            long scale = BitUtil.ShiftRight(value & 0x7fe00000L, 21);
            if (sign != 0)
            {
                mantissa = -mantissa;
            }
            // The exponent field is offset by 788. A field of 800 passes a scale of 12, and a
            // field of 788 passes 0.
            return this.ScaleByPowerOfTwo(mantissa, (scale - 0x14L) - 768L);
        }

        /// <summary>
        /// When pos is non-null, only entries with a nonzero length are written, and the n-th such
        /// entry goes to row pos[n]. When pos is null, entry i goes to row i.
        /// </summary>
        private float[] Unquantize(Table buf, int MB_NUM, int[] pos)
        {
            int index = 0;
            if (buf.MapType != 1 && buf.MapType != 2)
            {
                return null;
            }

            // The product is taken as long, so a row count times Dimensions that exceeds int range
            // is rejected before the array is allocated.
            if (MB_NUM < 0 || buf.Dimensions < 0 || buf.Entries < 0 || buf.QuantList == null
                || (long) MB_NUM * buf.Dimensions > int.MaxValue)
            {
                return null;
            }

            if (pos == null && buf.Entries > MB_NUM)
            {
                return null;
            }

            if (pos != null && (buf.LengthList == null || buf.Entries > buf.LengthList.Length))
            {
                return null;
            }

            float minimum = this.UnpackFloat(buf.QuantMin);
            float delta = this.UnpackFloat(buf.QuantDelta);
            float[] alphaRes = new float[MB_NUM * buf.Dimensions];

            switch (buf.MapType)
            {
                case 1:
                {
                    int quantValues = buf.GetQuantValues();
                    if (quantValues <= 0 || quantValues > buf.QuantList.Length)
                    {
                        return null;
                    }

                    for (int entry = 0; entry < buf.Entries; entry++)
                    {
                        if (pos != null && buf.LengthList[entry] == 0L)
                        {
                            continue;
                        }

                        float last = 0f;
                        long divisor = 1;
                        for (int k = 0; k < buf.Dimensions; k++)
                        {
                            // Reads the entry number as digits in base quantValues. With
                            // quantValues 3 and entry 5, component 0 uses index 5 % 3 = 2 and
                            // component 1 uses index 5 / 3 % 3 = 1.
                            int quantIndex = (int) (entry / divisor % quantValues);
                            float value = buf.QuantList[quantIndex];
                            value = NodeQueue.Abs(value, 'Ç', '\u0093') * delta + minimum + last;
                            // A nonzero QuantSequence makes each component add on the one before
                            // it within the same entry. last restarts at 0 for every entry.
                            if (buf.QuantSequence != 0)
                            {
                                last = value;
                            }

                            if (pos != null)
                            {
                                alphaRes[pos[index] * buf.Dimensions + k] = value;
                            }
                            else
                            {
                                alphaRes[index * buf.Dimensions + k] = value;
                            }
                            // Once divisor exceeds entry, the remaining digits are all 0. Stopping
                            // the growth there leaves the results unchanged and keeps divisor from
                            // overflowing.
                            if (divisor <= entry)
                            {
                                divisor *= quantValues;
                            }
                        }
                        index++;
                    }
                    break;
                }
                case 2:
                {
                    // Type 2 stores every component of every entry explicitly, so the list must
                    // hold at least Entries times Dimensions values.
                    if ((long) buf.Entries * buf.Dimensions > buf.QuantList.Length)
                    {
                        return null;
                    }

                    for (int entry = 0; entry < buf.Entries; entry++)
                    {
                        if (pos != null && buf.LengthList[entry] == 0L)
                        {
                            continue;
                        }

                        float last = 0f;
                        for (int k = 0; k < buf.Dimensions; k++)
                        {
                            float value = buf.QuantList[entry * buf.Dimensions + k];
                            value = NodeQueue.Abs(value, 'Ə', 'Ǜ') * delta + minimum + last;
                            if (buf.QuantSequence != 0)
                            {
                                last = value;
                            }

                            if (pos != null)
                            {
                                alphaRes[pos[index] * buf.Dimensions + k] = value;
                            }
                            else
                            {
                                alphaRes[index * buf.Dimensions + k] = value;
                            }
                        }
                        index++;
                    }
                    break;
                }
            }

            return alphaRes;
        }
    }
}
