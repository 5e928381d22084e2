namespace Support
{
	/// <summary>
	/// Buffer starts null and must be assigned before use; Schedule always has 80 bytes.
	/// </summary>
	internal sealed class Sha1State
	{
		public TenKinds Digest;

		public int Length;

		public int Position;

		public byte[] Buffer;

		public byte[] Schedule = new byte[80];
	}
}
