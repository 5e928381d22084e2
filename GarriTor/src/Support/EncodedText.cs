namespace Support
{
	/// <summary>
	/// Data and Indexes start null; EncodeText is a static helper unrelated to these fields.
	/// </summary>
	internal sealed class EncodedText
	{
		public byte[] Data;

		public int Offset2;

		public int[] Indexes;

		public long Length;

		public uint Hash;

		public int Count;

		[System.Security.SecuritySafeCriticalAttribute]
		internal static byte[] EncodeText<TEncoding, TText>(TEncoding encoding, TText text, short key1, int key2) where TEncoding : System.Text.Encoding where TText : class
		{
			// TText must really be a string, or the cast throws InvalidCastException.
			return encoding.GetBytes((string)(object)text);
		}
	}
}
