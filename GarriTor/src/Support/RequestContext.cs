namespace Support
{
	/// <summary>
	/// Pairs a request id with the factory supplied by the caller; both are fixed at construction.
	/// </summary>
	internal sealed class RequestContext
	{
		private int id;

		private ByteBlockResultFactory factory;

		public RequestContext(int id, ByteBlockResultFactory factory)
		{
			this.id = id;
			this.factory = factory;
		}
	}
}
