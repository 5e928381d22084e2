/*
 * Gathers a stream handle's key, metadata, timestamp and listener buffers together with a bit
 * state and payload. The handle constructor copies these values from the handle, while the
 * parameterless one leaves the defaults in place.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Support
{
	internal sealed class BoxReader
	{
		public BoxReader()
		{
		}

		public BoxReader(StreamHandle handle)
		{
			this.Flags = ((ItemBase)handle).Key;
			this.Header = ((ItemBase)handle).Metadata;
			this.Source = handle;
			this.Timestamp = handle.Timestamp;
			this.Receiver.Input = handle.Listeners.Input;
			this.Receiver.Output = handle.Listeners.Output;
		}

		[StructLayout(LayoutKind.Auto)]
		internal struct ThreadInfo
		{
			internal Thread Worker;

			internal string Label;

			internal string Tag;
		}

		public uint Flags;

		public ProtocolState Header = new ProtocolState();

		public StreamHandle Source;

		public BitState Position = new BitState();

		public SocketReceiver Receiver = new SocketReceiver();

		public byte[] Payload;

		public long Timestamp;
	}
}
