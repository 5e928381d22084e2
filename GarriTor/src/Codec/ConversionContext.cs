/*
 * Mutable per-session state that FrameConverter.Start creates and passes by ref to StreamOps.
 */
using System;

namespace Codec
{
	internal sealed class ConversionContext
	{
		public string Label;

		public EncoderTables Decoder;

		public HeaderInfo Header;

		public byte[] Buffer;

		public long Position;

		public RequestState Options;

		public SignalGate Cache = new SignalGate();
	}
}
