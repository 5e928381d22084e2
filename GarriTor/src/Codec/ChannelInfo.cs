using System;

namespace Codec {
    internal sealed class ChannelInfo {
        internal int Profile;
        internal int Channels;
        internal long[] Sizes;
        internal int Rate;
        internal int Depth;
        internal int Gain;
        internal int Offset;
        internal int Order;
        internal long[] Weights;
        internal BandFrame Context;
        internal SampleBlock Filter;
        internal GainSettings Map;
        internal int Flags;
        /// <summary>
        /// Widens each int array into a new long array. A null array stays null.
        /// </summary>
        public ChannelInfo(int profile, int channels, int[] sizes, int rate, int depth, int gain, int offset, int order, int[] weights, BandFrame context,
            SampleBlock filter, GainSettings map, int flags) {
            Profile = profile;
            Channels = channels;
            if (sizes == null) {
                Sizes = null;
            } else {
                Sizes = new long[sizes.Length];
                for (int index = 0; index < sizes.Length; index++) {
                    Sizes[index] = (long)sizes[index];
                }
            }

            Rate = rate;
            Depth = depth;
            Gain = gain;
            Offset = offset;
            Order = order;
            if (weights == null) {
                Weights = null;
            } else {
                Weights = new long[weights.Length];
                for (int index = 0; index < weights.Length; index++) {
                    Weights[index] = (long)weights[index];
                }
            }

            Context = context;
            Filter = filter;
            Map = map;
            Flags = flags;
        }

        /// <summary>
        /// Clones both arrays, so later changes to the caller's arrays do not reach this object.
        /// Context, Filter and Map stay null.
        /// </summary>
        public ChannelInfo(int profile, int channels, long[] sizes, int rate, int depth, int gain, int offset, int order, long[] weights,
            int flags) {
            Profile = profile;
            Channels = channels;
            if (sizes == null) {
                Sizes = null;
            } else {
                Sizes = (long[])sizes.Clone();
            }

            Rate = rate;
            Depth = depth;
            Gain = gain;
            Offset = offset;
            Order = order;
            if (weights == null) {
                Weights = null;
            } else {
                Weights = (long[])weights.Clone();
            }

            Flags = flags;
        }

        /// <summary>
        /// Arrays start empty rather than null. Context, Filter and Map stay null.
        /// </summary>
        public ChannelInfo(int value) {
            Profile = value;
            Channels = value;
            Sizes = new long[0];
            Rate = value;
            Depth = value;
            Gain = value;
            Offset = value;
            Order = value;
            Weights = new long[0];
            Flags = value;
        }

        /// <summary>
        /// Goes through the long[] overload, so the copy gets its own arrays but leaves Context,
        /// Filter and Map null.
        /// </summary>
        public ChannelInfo(ChannelInfo other)
            : this(other.Profile, other.Channels, other.Sizes, other.Rate, other.Depth, other.Gain, other.Offset, other.Order, other.Weights, other.Flags) {
        }

        /// <summary>
        /// Returns the largest value whose Profile-th power does not exceed Channels. For Channels
        /// 10 and Profile 2 that is 3, since 9 ≤ 10 &lt; 16.
        /// </summary>
        public int CountMatches() {
            int value = (int)Math.Floor(Math.Pow(Channels, 1f / Profile));
            // The floating-point estimate can be off by one either way, so this loop steps it
            // until value^Profile ≤ Channels < (value+1)^Profile.
            for (; ; ) {
                long low = 1L, high = 1L;
                for (int step = 0; step < Profile; step++) {
                    low *= value;
                    high *= value + 1;
                }

                if (low > Channels) {
                    value--;
                } else if (high > Channels) {
                    return value;
                } else {
                    value++;
                }
            }
        }
    }
}
