using System;
using System.Net;
namespace Codec
{
	sealed class ConnectionEndpoint
	{
		public int Port;
		public CoderState Coder = new CoderState();
		/// <summary>
		/// Only the text of s is parsed. A value that is not a string becomes null, so the call
		/// returns false and ipAddress is set to null.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal static bool TryParseEndpoint<T1>(T1 s, ref IPAddress ipAddress, int startIndex, char c) where T1 : class
		{
			bool ret = false;
			ret = IPAddress.TryParse(s as string, out ipAddress);
			return ret;
		}
		public TextExtractor Extractor = new TextExtractor();
		public SpanMath Span = new SpanMath();
		public ႥႷ First = new ႥႷ();
		public ႥႰ Second = new ႥႰ();
		public ConnectionEndpoint() { }
	}
}
