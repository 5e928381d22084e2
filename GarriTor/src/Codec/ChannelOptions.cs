using System;
namespace Codec
{
	sealed class ChannelOptions
	{
		public uint FirstValue;
		public ulong Flags;
		public uint ThirdValue;
		public uint FourthValue;
		public TextTokenizer Tokenizer;
		public SessionBase Session;
		/// <summary>
		/// Fixed step sizes of 1, 2 and 4 are set on every instance; Tokenizer and Session start
		/// null.
		/// </summary>
		public int StepOne = 1;
		public int StepTwo = 2;
		public int StepFour = 4;
		public ChannelOptions() { }
	}
}
