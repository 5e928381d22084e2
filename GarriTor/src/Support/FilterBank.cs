using System;

namespace Support
{
	internal sealed class FilterBank
	{
		internal sealed class StateRef
		{
			internal DecodeState State;

			internal StateRef()
			{
			}
		}

		internal sealed class Cursor
		{
			internal BitStreamReader Source;

			internal RootReader Context;

			internal long Length;

			internal Cursor()
			{
			}
		}

		internal int Channels;

		internal float Bias;

		internal float Scale;

		internal float[] Weights;

		internal float Offset;

		internal float Gain;

		internal float Threshold;

		internal float[] Coefficients;

		internal int Order;

		internal float Decay;

		internal float Attack;

		internal float Release;

		internal int Mode;

		internal int Taps;

		internal int Stages;

		internal float[][] Matrix;

		internal float[] Envelope;

		internal float Ratio;

		internal int Width;

		internal int Height;

		internal int Depth;

		internal int Stride;

		internal float Ceiling;

		public FilterBank(int channels, float bias, float scale, float[] weights, float offset, float gain, float threshold, float[] coefficients, int order, float decay, float attack, float release, int mode, int taps, int stages, float[][] matrix, float[] envelope, float ratio, int width, int height, int depth, int stride, float ceiling)
		{
			this.Channels = channels;
			this.Bias = bias;
			this.Scale = scale;
			// Fixed capacities are Weights 3, Coefficients 17 and Envelope 40. A longer input
			// array throws, and a shorter one leaves trailing zeros.
			this.Weights = new float[3];
			Array.Copy(weights, 0, this.Weights, 0, weights.Length);
			this.Offset = offset;
			this.Gain = gain;
			this.Threshold = threshold;
			this.Coefficients = new float[17];
			Array.Copy(coefficients, 0, this.Coefficients, 0, coefficients.Length);
			this.Order = order;
			this.Decay = decay;
			this.Attack = attack;
			this.Release = release;
			this.Mode = mode;
			this.Taps = taps;
			this.Stages = stages;
			// The matrix is 3 rows by 17 columns. More than 3 input rows, or any row longer than
			// 17, makes the copy throw.
			this.Matrix = ArrayFactory.CreateFloatRows(3, 17);
			int index = 0;
			while (index < matrix.Length)
			{
				Array.Copy(matrix[index], 0, this.Matrix[index], 0, matrix[index].Length);
				index++;
			}
			this.Envelope = new float[40];
			Array.Copy(envelope, 0, this.Envelope, 0, envelope.Length);
			this.Ratio = ratio;
			this.Width = width;
			this.Height = height;
			this.Depth = depth;
			this.Stride = stride;
			this.Ceiling = ceiling;
		}

		/// <summary>
		/// Copy constructor. Array fields are duplicated by the main constructor, not shared.
		/// </summary>
		public FilterBank(FilterBank other) : this(other.Channels, other.Bias, other.Scale, other.Weights, other.Offset, other.Gain, other.Threshold, other.Coefficients, other.Order, other.Decay, other.Attack, other.Release, other.Mode, other.Taps, other.Stages, other.Matrix, other.Envelope, other.Ratio, other.Width, other.Height, other.Depth, other.Stride, other.Ceiling)
		{
		}
	}
}
