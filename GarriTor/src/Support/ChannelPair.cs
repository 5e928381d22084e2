namespace Support
{
	/// <summary>
	/// Receiver is allocated here, Route is left at its default.
	/// </summary>
	internal sealed class ChannelPair
	{
		public FlagWithHigh Route;

		public StreamHelpers Receiver = new StreamHelpers();
	}
}
