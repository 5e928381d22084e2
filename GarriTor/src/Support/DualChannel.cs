namespace Support
{
	/// <summary>
	/// Both sides are allocated up front and never null after construction.
	/// </summary>
	internal sealed class DualChannel
	{
		public PacketBuffer Left = new PacketBuffer();

		public PacketBuffer Right = new PacketBuffer();
	}
}
