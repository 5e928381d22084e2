using System.Net;
using System.Net.Sockets;
using System.Text;
using GarriTor.Rtsp;
using Xunit;

namespace GarriTor.Tests.Streaming
{
    public class RtspServerRequestTests
    {
        // A server may send OPTIONS to its client (RFC 2326 10.1); before SETUP there is no Session.
        [Fact]
        public void ManagerAnswersAServerRequestThatHasNoSession()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var manager = new RtspManager();
            string url = "rtsp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/live";
            string method = null;
            manager.OnRequestReceived += (object sender, RtspRequest request, ref RtspResponse response) => method = request.MethodInfo.MethodName;
            try
            {
                Assert.True(manager.Init(null, url));
                manager.Start();
                using (var server = listener.AcceptSocket())
                {
                    server.ReceiveTimeout = 15000;
                    server.Send(Encoding.UTF8.GetBytes("OPTIONS " + url + " RTSP/1.0\r\nCSeq: 7\r\n\r\n"));
                    var buffer = new byte[4096];
                    string reply = Encoding.UTF8.GetString(buffer, 0, server.Receive(buffer));
                    Assert.StartsWith("RTSP/1.0 200 OK\r\n", reply);
                    Assert.Contains("CSeq: 7\r\n", reply);
                    Assert.DoesNotContain("Session", reply);
                    Assert.Equal("OPTIONS", method);
                }
            }
            finally
            {
                manager.Stop();
                manager.Close();
                listener.Stop();
            }
        }
    }
}
