namespace Support
{
	internal sealed class UriChecker
	{
		public uint[] Words = new uint[4];

		public ulong[] Hashes = new ulong[4];

		public double[] Weights = new double[4];

		[System.Security.SecuritySafeCriticalAttribute]
		internal static bool IsValidUri<TText>(TText uri, System.UriKind kind, short key1, char key2) where TText : class
		{
			// uri must be a string or the cast throws; a null string gives false rather than an
			// exception.
			return System.Uri.IsWellFormedUriString((string)(object)uri, kind);
		}
	}
}
