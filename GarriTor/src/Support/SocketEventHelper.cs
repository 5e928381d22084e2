using System.Net.Sockets;

namespace Support
{
	/// <summary>
	/// Holds the set of block transform routines for one segment; DecoderState creates five of
	/// these.
	/// </summary>
	internal sealed class SocketEventHelper
	{
		public UIntBlockTransform Header;

		public RefUIntBlockTransform Body;

		public DualBlockTransform Trailer;

		public RefUIntBlockTransform Prefix;

		public RefUIntBlockTransform Suffix;

		public RefUIntBlockTransform Middle;

		public UIntArrayBlockFill Fill;

		public BlockTransform Transform;
	}
}
