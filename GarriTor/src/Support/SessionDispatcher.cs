namespace Support
{
	/// <summary>
	/// Keeps a session id and hands the factory to its holder's Target when constructed.
	/// </summary>
	internal sealed class SessionDispatcher
	{
		internal sealed class UrlParts
		{
			internal string Scheme;

			internal string Host;

			internal string Path;

			internal string Query;
		}

		internal sealed class AttributeEntry
		{
			internal GarriTor.Sdp.AttributeKeyValue Pair;

			internal bool IsMatched;
		}

		private int sessionId;

		private ReservedUintBox.Holder holder = new ReservedUintBox.Holder();

		/// <summary>
		/// The factory is stored through the holder rather than in a field of this class.
		/// </summary>
		public SessionDispatcher(int sessionId, BlockResultFactory factory)
		{
			this.sessionId = sessionId;
			holder.Target = factory;
		}
	}
}
