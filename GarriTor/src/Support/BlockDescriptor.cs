/*
 * Describes a block by its channel count, rate, offset and weight arrays and other integer
 * settings. It can be built from int or long arrays, from one value or from another descriptor,
 * and it computes the integer Channels-th root of Rate.
 */
using System;

namespace Support {
	internal sealed class BlockDescriptor {
		internal int Channels;
		internal int Rate;
		internal long[] Offsets;
		internal int Depth;
		internal int Stride;
		internal int Bias;
		internal int Gain;
		internal int Limit;
		internal long[] Weights;
		internal LookupTable Lookup;
		internal Transform Mapper;
		internal Reducer Filter;
		internal int Order;
		/// <summary>
		/// Widens each int offset and weight into a new long array; a null array stays null.
		/// </summary>
		public BlockDescriptor(int channels, int rate, int[] offsets, int depth, int stride, int bias, int gain, int limit, int[] weights, LookupTable lookup, Transform mapper, Reducer filter, int order) {
			Channels = channels;
			Rate = rate;
			if (offsets == null) {
				Offsets = null;
			} else {
				Offsets = new long[offsets.Length];
				for (int index = 0; index < offsets.Length; index++) {
					Offsets[index] = offsets[index];
				}
			}
			Depth = depth;
			Stride = stride;
			Bias = bias;
			Gain = gain;
			Limit = limit;
			if (weights == null) {
				Weights = null;
			} else {
				Weights = new long[weights.Length];
				for (int index = 0; index < weights.Length; index++) {
					Weights[index] = weights[index];
				}
			}
			Lookup = lookup;
			Mapper = mapper;
			Filter = filter;
			this.Order = order;
		}
		public BlockDescriptor(int channels, int rate, long[] offsets, int depth, int stride, int bias, int gain, int limit, long[] weights, int order) {
			Channels = channels;
			Rate = rate;
			if (offsets == null) {
				Offsets = null;
			} else {
				Offsets = (long[])CloneHolder.CloneValue<System.Array>(offsets, 408, 'Ɵ');
			}
			Depth = depth;
			Stride = stride;
			Bias = bias;
			Gain = gain;
			Limit = limit;
			if (weights == null) {
				Weights = null;
			} else {
				Weights = (long[])CloneHolder.CloneValue<System.Array>(weights, 853, '͒');
			}
			this.Order = order;
		}
		/// <summary>
		/// Sets every integer field to value and both arrays to empty, while Lookup, Mapper and
		/// Filter stay null.
		/// </summary>
		public BlockDescriptor(int value) {
			Channels = value;
			Rate = value;
			Offsets = new long[0];
			Depth = value;
			Stride = value;
			Bias = value;
			Gain = value;
			Limit = value;
			Weights = new long[0];
			this.Order = value;
		}
		/// <summary>
		/// Chains to the long-array constructor, which takes no Lookup, Mapper or Filter, so the
		/// copy leaves those three null.
		/// </summary>
		public BlockDescriptor(BlockDescriptor other): this(other.Channels, other.Rate, other.Offsets, other.Depth, other.Stride, other.Bias, other.Gain, other.Limit, other.Weights, other.Order) {
		}
		/// <summary>
		/// Returns the largest v with v^Channels &lt;= Rate; for example Channels 2 and Rate 10
		/// give 3, since 9 &lt;= 10 &lt; 16.
		/// </summary>
		public int Evaluate() {
			// 367 XOR 322 is 45, so Quantize takes its floor branch; the loop below then corrects
			// any float rounding of the root by stepping one at a time.
			int values = (int)FrameContext.Quantize(System.Math.Pow(Rate, 1f / Channels), 367, 322);
			while (true) {
				long product = 1L;
				long nextProduct = 1L;
				for (int index = 0; index < Channels; index++) {
					product *= values;
					nextProduct *= values + 1;
				}
				if (product <= Rate && nextProduct > Rate) {
					return values;
				}
				if (product > Rate) {
					values--;
				} else {
					values++;
				}
			}
		}
	}
}
