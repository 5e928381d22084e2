/*
 * Keeps a fixed block of 17 ints copied from a caller's array, and offers a generic helper that
 * hashes a byte array with any HashAlgorithm. The helper runs a loop that steps between numbered
 * cases. Some of those paths hash the data and some return null.
 */
using System;
using System.Security;

namespace Codec {
    internal sealed class HashState {
        internal int[] words;

        public HashState(int[] source) {
            // The array is always allocated with 17 slots, whatever the length of source.
            words = new int[17];
            ArrayUtil.Copy<Array, Array>(source, 0, words, 0, source.Length, 801, '͕');
        }

        /// <summary>
        /// Copies from other.words into the new array made by the main constructor, so the two
        /// instances do not share one array.
        /// </summary>
        public HashState(HashState other)
            : this(other.words) {
        }

        [SecuritySafeCritical]
        internal static byte[] ComputeDigest<T0>(T0 algorithm, byte[] data, short seed, int key) where T0 : System.Security.Cryptography.HashAlgorithm {
            // o holds the result; it stays null unless case 9 runs and nothing clears it
            // afterwards.
            object o = null;

            int j = 0, len = 0;
            char[] chars = StreamContext.CharTable;
            byte[] bytes = GarriTor.MotionJpeg.HttpJpegSource.StateTable;
            byte[] bytes2 = GarriTor.MP4Toolkit.EsDescriptor.StateTable;
            char[] chars2 = GarriTor.Rtsp.RequestHeader.StateTable;
            int i = bytes[238] - 148;
            // Each case sets the next value of i and continues; returning from case 1 is the only
            // way out.
            while(true) {
                switch(i) {
                case 0:
                    if(len % 2 == 0)
                        i = 1;
                    else
                        i = chars2[65] - 19488;
                    continue;
                case 1:
                    return o as byte[];
                case 2:
                case 4:
                case 5:
                    j++;
                    // len becomes seed*(seed+1), which is always even, so case 0 then always picks
                    // case 1. For example, seed 3 gives 9+3=12.
                    len = seed * seed;
                    len = seed + len;
                    i = 0;
                    continue;
                case 3:
                    i = 10;
                    continue;
                case 6:
                case 11:
                    // Paths through cases 6 and 11 discard any digest, so they end up returning
                    // null.
                    o = null;
                    i = 4;
                    continue;
                case 7:
                    j = 0;
                    i = bytes[238] - 148;
                    continue;
                case 9:
                    o = algorithm.ComputeHash(data);
                    i = bytes2[294] - 172;
                    continue;
                case 10:
                    // Subtraction binds tighter than ^, so this is zero only when (seed^key)-125
                    // equals j; for example seed^key = 125 with j = 0.
                    switch((seed ^ key) - 125 ^ j) {
                    case 0:
                        i = bytes[27] - 199;
                        break;
                    default:
                        i = 11;
                        break;
                    }
                    continue;
                default:
                    i = chars[56] - 17605;
                    continue;
                }
            }
        }
    }
}
