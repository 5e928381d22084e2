using System;

namespace Codec {
	/// <summary>
	/// Plain holder; every field stays null or zero until a caller assigns it.
	/// </summary>
	internal sealed class StreamState {
		public CodecRegistry2 Registry;
		public ResultCode Source;
		public String Name;
		public Byte[] Payload;
		public Int32 Length;
		public ExceptionFactory Segments;
		public FrameStateBase Timing;
	}
}
