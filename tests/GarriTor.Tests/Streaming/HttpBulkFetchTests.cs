using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using GarriTor.Network;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class HttpBulkFetchTests
    {
        private static byte[] Body(string path)
        {
            var body = new byte[6000];
            for (int i = 0; i < body.Length; i++) body[i] = (byte)(path[path.Length - 1] + i);
            return body;
        }

        [Fact]
        public void DownloadsTheQueuedUrisIntoTheStreamInOrder()
        {
            int port = NetworkTests.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        var body = Body(context.Request.Url.AbsolutePath);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true };
            server.Start();
            try
            {
                var stream = new InjectableStream();
                var fetch = new HttpBulkFetch(stream);
                fetch.Start();
                fetch.Add(new List<Uri> { new Uri("http://127.0.0.1:" + port + "/seg1"), new Uri("http://127.0.0.1:" + port + "/seg2") });

                // 12000 bytes: the tail after the stream's first 10000-byte block arrives too.
                var buffer = new byte[12000];
                var reader = new Thread(() => stream.Read(buffer, 0, buffer.Length)) { IsBackground = true };
                reader.Start();
                Assert.True(reader.Join(10000));
                Assert.Equal(Body("/seg1"), new ArraySegment<byte>(buffer, 0, 6000));
                Assert.Equal(Body("/seg2"), new ArraySegment<byte>(buffer, 6000, 6000));
                fetch.Close();
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
