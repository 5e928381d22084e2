/*
 * Keeps an index inside a ValueBox field and offers a guarded call to Socket.Listen. It also nests
 * two plain holders, one for per-track sample state and one for packet header fields.
 */
namespace Codec
{
    using GarriTor;
    using GarriTor.MP4Toolkit;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Security;

    internal sealed class SocketListener
    {
        private JaggedArrayHelper.ValueBox indexBox;

        public int Index
        {
            get
            {
                return this.indexBox.Value;
            }
            private set
            {
                this.indexBox.Value = value;
            }
        }

        public SocketListener(int index)
        {
            this.Index = index;
        }

        /// <summary>
        /// Calls Listen only when key XOR check equals 0x1c; any other pair returns silently and
        /// leaves the socket not listening.
        /// </summary>
        [SecuritySafeCritical]
        internal static void ListenSocket<T0>(T0 socket, int backlog, char key, short check) where T0: Socket
        {
            if (((key ^ check) - 0x1c) == 0)
            {
                socket.Listen(backlog);
            }
        }

        internal sealed class TrackSampleState
        {
            internal ulong Timestamp;
            internal TrackBox Track;
            internal List<MediaBuffer<byte>> Samples;
            internal uint Sequence;
        }

        /// <summary>
        /// Auto layout lets the runtime order the fields, so this struct cannot be marshaled to
        /// native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct PacketHeader
        {
            internal int Flags;
            internal int Size;
            internal int Channel;
            internal byte[] Payload;
            internal double Duration;
            internal int Version;
        }
    }
}
