namespace Support
{
	internal sealed class SequenceCounter
	{
		/// <summary>
		/// Ⴐ holds the numeric value and Ⴀ a separate four-byte array; neither constructor keeps
		/// them in step.
		/// </summary>
		private GarriTor.Decoder.VorbisDecoder.Ⴈ state;

		public SequenceCounter()
		{
			state = new GarriTor.Decoder.VorbisDecoder.Ⴈ();
			state.Ⴀ = new byte[4];
		}

		public SequenceCounter(byte[] bytes)
		{
			state = new GarriTor.Decoder.VorbisDecoder.Ⴈ();
			state.Ⴀ = new byte[4];
			// Copies four bytes from the argument into Ⴀ, so bytes must hold at least four
			// entries.
			StringValueElement.Ⴄ(bytes, state.Ⴀ, 4, 986, 981);
		}

		public SequenceCounter(uint value)
		{
			state = new GarriTor.Decoder.VorbisDecoder.Ⴈ();
			state.Ⴀ = new byte[4];
			// Only the numeric value is set here; the byte array stays all zero.
			state.Ⴐ = value;
		}

		/// <summary>
		/// Compares numeric values only; a null operand throws, and Equals and GetHashCode are not
		/// overridden.
		/// </summary>
		public static bool operator ==(SequenceCounter left, SequenceCounter right)
		{
			return left.state.Ⴐ == right.state.Ⴐ;
		}

		public static bool operator !=(SequenceCounter left, SequenceCounter right)
		{
			return left.state.Ⴐ != right.state.Ⴐ;
		}

		/// <summary>
		/// Compares the four stored bytes with the first four of right; a shorter right array
		/// throws.
		/// </summary>
		public static bool operator ==(SequenceCounter left, byte[] right)
		{
			for (int i = 0; i < 4; i++)
			{
				if (right[i] != left.state.Ⴀ[i])
				{
					return false;
				}
			}
			return true;
		}

		public static bool operator !=(SequenceCounter left, byte[] right)
		{
			for (int i = 0; i < 4; i++)
			{
				if (right[i] != left.state.Ⴀ[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Unary plus yields the numeric value, the same as GetValue.
		/// </summary>
		public static uint operator +(SequenceCounter counter)
		{
			return counter.state.Ⴐ;
		}

		public uint GetValue()
		{
			return state.Ⴐ;
		}
	}
}
