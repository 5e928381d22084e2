using System.Net.Sockets;

namespace Codec
{
	sealed class SocketSender
	{
		public ႤႭႨ Header;
		public ႤႭႳ SlotA;
		public ႤႭႷ Body;
		public ႤႭႳ SlotB;
		public ႤႭႳ SlotC;
		public ႤႭႳ SlotD;
		public ႤႭႠ Pair;
		public ႤႭႣ Trailer;
		public SocketSender() { }
		/// <summary>
		/// SetBuffer throws ArgumentOutOfRangeException when offset and read do not fit inside
		/// buffer.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		internal
		static void FillSocketBuffer<T1>(T1 socketEventArgs, byte[] buffer, int offset, int read, int key, int check) where T1 : SocketAsyncEventArgs
		{
			socketEventArgs.SetBuffer(buffer, offset, read);
		}
	}
}
