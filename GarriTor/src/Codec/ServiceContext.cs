using System;

namespace Codec {
	internal sealed class ServiceContext {
		/// <summary>
		/// Only one slot exists, so Index must stay 0 for Initialize to store defaults.
		/// </summary>
		public EncoderOptions[] Slots = new EncoderOptions[1];
		public Int32 Index;
		public ContextHandler Handler;
		public ReaderHandler Reader;
		public WriterHandler Writer;
		public ResolverHandler Resolver;
		public LoggerHandler Logger;
	}
}
