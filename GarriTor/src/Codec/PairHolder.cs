namespace Codec {
	/// <summary>
	/// Both members are created with the holder, so neither starts out null.
	/// </summary>
	internal sealed class PairHolder {
		public SessionInfo First = new SessionInfo();
		public SessionInfo Second = new SessionInfo();
	}
}
