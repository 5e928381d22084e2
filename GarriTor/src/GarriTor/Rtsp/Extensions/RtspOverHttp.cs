/*
 * Tunnels RTSP over HTTP across two TCP connections. The manager's own client carries a GET whose
 * response stream delivers replies, while a separate post client carries a POST whose body is each
 * outgoing RTSP request encoded as Base64. Both requests carry the same x-sessioncookie line.
 * AttachManager must run first: it builds the cookie, path and authentication state, hooks the
 * manager's send and receive events, and connects the post client. The first send blocks until
 * OnBeforeReceive sees the GET's HTTP reply.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Represent a rtsp client transport modifier over http
    /// </summary>
    public class RtspOverHttp : TransportModifier
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string acceptHeader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private HttpAuthenticationResolver authResolv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly string contentDescription;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool cookieSent;
        /// <summary>
        /// Set by AttachManager; Close dereferences it, so Close relies on AttachManager having
        /// run.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RtspManager man;
        /// <summary>
        /// Second connection, to the manager's remote endpoint, carrying only the POST header and
        /// the Base64-encoded requests.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private GarriTor.Network.TcpNetworkClient postClient;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool postSent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly RandomNumberGenerator rand;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne; only sends made before cookieSent is set
        /// wait on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private readonly AutoResetEvent receiveSignal;
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string uriPath;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private WwwAuth wwwAuthHeader;
        /// <summary>
        /// Header line shared by the GET and the POST so the server can pair the two connections.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private string xsessionCookie;

        /// <summary>
        /// Generates the session cookie source and sets the content-type lines of the tunnel's GET
        /// (Accept) and POST (Content-Type); the path and cookie stay empty until AttachManager runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public RtspOverHttp()
        {
            acceptHeader = "Accept: application/x-rtsp-tunnelled\r\n";
            contentDescription = "Content-Type: application/x-rtsp-tunnelled\r\n";
            rand = RandomNumberGenerator.Create();
            receiveSignal = new AutoResetEvent(false);
            uriPath = string.Empty;
            xsessionCookie = "";
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void AttachManager(RtspManager manager)
        {
            #region XSessionCookie Creation

            var cookieBytes = new byte[4];
            rand.GetBytes(cookieBytes);
            // Masking with int.MaxValue clears the sign bit so the cookie is never negative; on a
            // little-endian machine bytes FB FF FF FF read as -5 and become 2147483643.
            int cookiVal = BitConverter.ToInt32(cookieBytes, 0) & int.MaxValue;
            xsessionCookie = $"x-sessioncookie: {cookiVal}\r\n";

            #endregion

            #region Init

            man = manager;
            uriPath = manager.SessionInfo.RequestUrl.Path;
            // Appends the query, adding a ? only when it lacks one: path /live with query a=1
            // gives /live?a=1, and with ?a=1 gives the same.
            if (!string.IsNullOrEmpty(manager.SessionInfo.RequestUrl.Query))
            {
                if (!manager.SessionInfo.RequestUrl.Query.Trim().StartsWith("?"))
                {
                    uriPath += "?";
                }
                uriPath += manager.SessionInfo.RequestUrl.Query;
            }
            // An empty path with no query becomes / so the request line still has a target.
            if (string.IsNullOrEmpty(uriPath))
            {
                uriPath = "/";
            }
            authResolv =
                new HttpAuthenticationResolver($"http://{man.RemoteEndpoint}{uriPath}",
                    cookiVal);
            var authen = authResolv.Start();
            if (authen.Count > 0)
            {
                wwwAuthHeader = authen.First();
            }

            #endregion

            #region Start Observe Manager and Create Post Client

            man.OnBeforeReceive += OnBeforeReceive;
            man.OnBeforeSend += OnBeforeSend;

            postClient = new GarriTor.Network.TcpNetworkClient();
            // A failed connect aborts with an exception after the event handlers are already
            // subscribed.
            if (!postClient.Connect(man.RemoteEndpoint, true))
            {
                throw new Exception($"Error connecting to server {man.RemoteEndpoint}");
            }

            #endregion
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Close()
        {
            postClient?.Close();
            man.OnBeforeReceive -= OnBeforeReceive;
            man.OnBeforeSend -= OnBeforeSend;
        }

        /// <summary>
        /// Builds the authorization header text for the given HTTP method from the stored
        /// challenge, the request path and the manager's credentials.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string GetAuth(string method)
        {
            string authorization = authResolv.GetAuthorizationString(wwwAuthHeader, uriPath, method,
                man.GetCredentials());
            return authorization;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private string ToBase64(ArraySegment<byte> data)
        {
            string ba64 = Convert.ToBase64String(data.Array, data.Offset, data.Count);
            return ba64;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void SendCookieGet(GarriTor.Network.TcpNetworkClient client)
        {
            // The blank line ends the headers; the GET goes over the manager's own client, so
            // replies arrive where the manager reads.
            string http = "GET " + uriPath + " HTTP/1.1\r\n" +
                          xsessionCookie + acceptHeader +
                          GetAuth("GET") + "\r\n";
            client.Send(http);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnBeforeSend(object sender, GarriTor.Network.TcpNetworkClient client, byte[] rawData,
            BaseMessage message, RtspTrackInfo associatedTrack, ref bool sendPacket)
        {
            // Messages other than requests pass through on the manager's client unchanged.
            sendPacket = true;

            #region Cookie

            if (!cookieSent)
            {
                SendCookieGet(client);

                // Blocks the sending thread until OnBeforeReceive sees the HTTP reply to the GET;
                // with no timeout, that reply must be read on another thread or this wait does not
                // end.
                receiveSignal.WaitOne();
                cookieSent = true;
            }

            #endregion

            if (message.MessageType == MessageType.Request)
            {
                #region Build POST http packet

                if (!postSent)
                {
                    // Written once, with the same cookie as the GET; everything later sent on the
                    // post client follows it as the body.
                    string http = "POST " + uriPath + " HTTP/1.1\r\n" +
                                  xsessionCookie + contentDescription +
                                  GetAuth("POST") + "\r\n";
                    postClient.Send(http);
                    postSent = true;
                }

                #endregion

                postClient.Send(ToBase64(new ArraySegment<byte>(rawData)));

                sendPacket = false; //block they packet because we send it over post pipe
            }
        }

        /// <summary>
        /// Called when [on before receive].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="client">The client.</param>
        /// <param name="data">The data.</param>
        /// <param name="receivePacket">if set to <c>true</c> [receive packet].</param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnBeforeReceive(object sender, GarriTor.Network.TcpNetworkClient client,
            OffsetBuffer<byte> data, ref bool receivePacket)
        {
            if (data == null)
            {
                return;
            }
            // Too short to hold the HTTP prefix, so receivePacket is left as the caller set it.
            if (data.Count <= 4)
            {
                return;
            }
            // Four leading bytes spelling HTTP mark the GET's response rather than RTSP data.
            if (data.Array[0] == 'H' && data.Array[1] == 'T' && data.Array[2] == 'T' && data.Array[3] == 'P')
            {
                string http = Encoding.UTF8.GetString(data.Array, data.Offset, data.Count);
                // Any reply other than "200 OK" raises the error event, but the sender is still
                // released.
                if (!http.Contains(" 200 OK"))
                {
                    OnTransportModifierError(new RtspOverHttpErrorEventArgs());
                }
                // Releases the sender waiting in OnBeforeSend; the HTTP reply itself is dropped so
                // the RTSP layer never parses it.
                receiveSignal.Set();
                receivePacket = false;
                return;
            }
            // All other data, such as RTSP replies arriving on the GET stream, goes on to the
            // manager.
            receivePacket = true;
        }
    }
}
