/*
 * Parses the EBML header element as a container: after its own header it reads its nested child
 * elements and keeps no value itself. KeyValue pairs an identifier with content, and
 * SetReceiveBufferSize sets a socket's receive buffer.
 */
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security;
using GarriTor.Container;

namespace Codec
{
	internal sealed class EbmlHeaderBox : Element
	{
		[StructLayout(LayoutKind.Auto)]
		internal struct KeyValue
		{
			internal string Identifier;

			internal string Content;
		}

		[SecuritySafeCritical]
		internal static void SetReceiveBufferSize<T>(T socket, int size, short key, int salt) where T : Socket
		{
			socket.ReceiveBufferSize = size;
		}

		public EbmlHeaderBox()
		{
			Header = ElementIdMap.Ⴜ(ElementType.EbmlHeader);
		}

		public override ParseResult Read(BitReader reader)
		{
			ReadHeader(reader);
			ReadChildren(reader);
			return ParseResult.Completed;
		}
	}
}
