// Stand-in for a UPnP Internet gateway device (WANIPConnection:1 control URL) on this machine: an
// HttpListener on 127.0.0.1 that answers the SOAP actions AddPortMapping, DeletePortMapping and
// GetExternalIPAddress. It keeps a real mapping table and answers UPnP errors as SOAP faults
// (HTTP 500): 718 for a port already mapped to another client, 714 for deleting a missing entry.
// Its external address is the address it listens on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace GarriTor.Stubs.UPnP
{
    public sealed class UPnpGateway : IDisposable
    {
        private const string ServiceType = "urn:schemas-upnp-org:service:WANIPConnection:1";
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public UPnpGateway()
        {
            int port;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ControlUri = new Uri("http://127.0.0.1:" + port + "/ctl/IPConn");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public Uri ControlUri { get; }

        /// <summary>Mappings by "PROTOCOL:external port": internal client, internal port, description.</summary>
        public Dictionary<string, string[]> Mappings { get; } = new Dictionary<string, string[]>();

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string action = (context.Request.Headers["SOAPACTION"] ?? "").Trim('"');
                action = action.Substring(action.IndexOf('#') + 1);
                var body = new XmlDocument();
                body.Load(context.Request.InputStream);
                Func<string, string> arg = name => body.GetElementsByTagName(name).Count > 0 ? body.GetElementsByTagName(name)[0].InnerText : "";
                string key = arg("NewProtocol") + ":" + arg("NewExternalPort");
                int error = 0;
                string result = "";
                lock (Mappings)
                {
                    switch (action)
                    {
                        case "AddPortMapping":
                            if (Mappings.TryGetValue(key, out var existing) && existing[0] != arg("NewInternalClient"))
                                error = 718;
                            else
                                Mappings[key] = new[] { arg("NewInternalClient"), arg("NewInternalPort"), arg("NewPortMappingDescription") };
                            break;
                        case "DeletePortMapping":
                            if (!Mappings.Remove(key))
                                error = 714;
                            break;
                        case "GetExternalIPAddress":
                            result = "<NewExternalIPAddress>" + ControlUri.Host + "</NewExternalIPAddress>";
                            break;
                        default:
                            error = 401;
                            break;
                    }
                }
                string inner = error == 0
                    ? "<u:" + action + "Response xmlns:u=\"" + ServiceType + "\">" + result + "</u:" + action + "Response>"
                    : "<s:Fault><faultcode>s:Client</faultcode><faultstring>UPnPError</faultstring><detail><UPnPError xmlns=\"urn:schemas-upnp-org:control-1-0\"><errorCode>" + error + "</errorCode></UPnPError></detail></s:Fault>";
                var reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" s:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><s:Body>" + inner + "</s:Body></s:Envelope>");
                context.Response.StatusCode = error == 0 ? 200 : 500;
                context.Response.ContentType = "text/xml; charset=\"utf-8\"";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
            thread.Join(2000);
        }
    }
}
