/*
 * Holds one decoding run's shared state, which FrameDecoder creates in Initialize and passes to
 * the dispatcher.
 */
namespace Support
{
	internal sealed class DecodingSession
	{
		public string Name;

		public ProtocolState Reader;

		public TenKinds Header;

		public byte[] Payload;

		public long Length;

		public BoxReader FrameMeta;

		public StreamBinding Scratch = new StreamBinding();
	}
}
