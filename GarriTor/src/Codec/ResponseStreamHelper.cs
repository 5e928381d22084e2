namespace Codec
{
	internal sealed class ResponseStreamHelper
	{
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct ResponseBuffer
		{
			internal byte[] Data;
		}
		public ႣႣႣ First;
		public ႣႣႣ Second;
		[System.Security.SecuritySafeCritical]
		internal static System.IO.Stream GetResponseStream<T0>(T0 response, char key1, short key2) where T0 : System.Net.WebResponse
		{
			// The caller owns the returned stream and should dispose it to release the connection.
			return response.GetResponseStream();
		}
	}
}
