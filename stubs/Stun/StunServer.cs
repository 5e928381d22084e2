// Stand-in for a classic STUN server (RFC 3489) on this machine: it answers Binding requests on two
// loopback addresses (127.0.0.1 and 127.0.0.2) and two ports, and honours CHANGE-REQUEST by
// answering from the other address and/or port, as a real server with two public addresses does.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GarriTor.Stubs.Stun
{
    public sealed class StunServer : IDisposable
    {
        private readonly Socket[,] sockets = new Socket[2, 2];
        private readonly IPAddress[] addresses = { IPAddress.Parse("127.0.0.1"), IPAddress.Parse("127.0.0.2") };
        private readonly int[] ports = new int[2];
        private readonly List<Thread> threads = new List<Thread>();
        private volatile bool running = true;

        public StunServer()
        {
            for (int p = 0; p < 2; p++)
            {
                sockets[0, p] = Bind(addresses[0], 0);
                ports[p] = ((IPEndPoint)sockets[0, p].LocalEndPoint).Port;
                sockets[1, p] = Bind(addresses[1], ports[p]);
            }
            for (int a = 0; a < 2; a++)
                for (int p = 0; p < 2; p++)
                {
                    int ai = a, pi = p;
                    var thread = new Thread(() => Serve(ai, pi)) { IsBackground = true };
                    threads.Add(thread);
                    thread.Start();
                }
        }

        /// <summary>The primary address and port clients are pointed at.</summary>
        public IPEndPoint EndPoint => new IPEndPoint(addresses[0], ports[0]);

        private static Socket Bind(IPAddress address, int port)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(new IPEndPoint(address, port));
            socket.ReceiveTimeout = 200;
            return socket;
        }

        private void Serve(int a, int p)
        {
            var buffer = new byte[512];
            while (running)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int count;
                try
                {
                    count = sockets[a, p].ReceiveFrom(buffer, ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (count < 20 || buffer[0] != 0 || buffer[1] != 1)
                    continue;
                int flags = 0;
                for (int pos = 20; pos + 8 <= count; pos += 4 + (buffer[pos + 2] << 8 | buffer[pos + 3]))
                    if (buffer[pos] == 0 && buffer[pos + 1] == 3)
                        flags = buffer[pos + 7];
                int ra = (flags & 4) != 0 ? 1 - a : a, rp = (flags & 2) != 0 ? 1 - p : p;

                var response = new List<byte> { 0x01, 0x01, 0, 36 };
                for (int i = 4; i < 20; i++) response.Add(buffer[i]);
                AddAddress(response, 0x0001, (IPEndPoint)from);
                AddAddress(response, 0x0004, new IPEndPoint(addresses[ra], ports[rp]));
                AddAddress(response, 0x0005, new IPEndPoint(addresses[1 - a], ports[1 - p]));
                try
                {
                    sockets[ra, rp].SendTo(response.ToArray(), from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        private static void AddAddress(List<byte> message, int type, IPEndPoint endPoint)
        {
            message.AddRange(new byte[] { (byte)(type >> 8), (byte)type, 0, 8, 0, 1, (byte)(endPoint.Port >> 8), (byte)endPoint.Port });
            message.AddRange(endPoint.Address.GetAddressBytes());
        }

        public void Dispose()
        {
            running = false;
            foreach (var socket in sockets)
                socket.Close();
            foreach (var thread in threads)
                thread.Join();
        }
    }
}
