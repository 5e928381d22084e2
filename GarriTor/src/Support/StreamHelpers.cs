namespace Support
{
	internal sealed class StreamHelpers
	{
		public ChunkBuffer ReadBuffer = new ChunkBuffer();

		public ChunkBuffer WriteBuffer = new ChunkBuffer();

		public EncodedText Reader = new EncodedText();

		/// <summary>
		/// The scratch buffer is fixed at 128 bytes.
		/// </summary>
		public byte[] ScratchBytes = new byte[128];

		[System.Security.SecuritySafeCriticalAttribute]
		internal static long GetTicks(ref System.TimeSpan span, char key1, char key2)
		{
			return span.Ticks;
		}

		[System.Security.SecuritySafeCriticalAttribute]
		internal static float ClampValue(float first, float second, short key1, char key2)
		{
			// (key1 ^ key2) - 83 picks the operation: 0 gives the larger value, 1 the smaller.
			int selector = (key1 ^ key2) - 83;
			if (selector == 0)
			{
				return System.Math.Max(first, second);
			}
			if (selector == 1)
			{
				return System.Math.Min(first, second);
			}
			// Any other selector returns this constant and ignores both inputs.
			return 5.9298596f;
		}

		[System.Security.SecuritySafeCriticalAttribute]
		internal static System.IO.Stream GetResponseStream<TResponse>(TResponse response, char key1, char key2) where TResponse : System.Net.WebResponse
		{
			return response.GetResponseStream();
		}
	}
}
