// Stand-in for a UPnP Internet gateway device (WANIPConnection:1) on this machine. A UDP socket on
// 127.0.0.1 answers an SSDP M-SEARCH (MAN "ssdp:discover") whose ST is ssdp:all, upnp:rootdevice or
// its device type with a LOCATION of its device description. An HttpListener on 127.0.0.1 serves
// that description, the standard IGD:1 device tree (the root device with Layer3Forwarding, its WANDevice
// with WANCommonInterfaceConfig, and that one's WANConnectionDevice with WANIPConnection, each service
// with its own control URL) and answers the SOAP actions AddPortMapping, DeletePortMapping and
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
        private const string DeviceType = "urn:schemas-upnp-org:device:InternetGatewayDevice:1";
        private const string Udn = "uuid:5e7a6f4c-0d1b-4c5e-9a3f-17c0ffee0001";
        private readonly HttpListener listener = new HttpListener();
        private readonly Socket ssdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        private readonly Thread thread, ssdpThread;

        public UPnpGateway()
        {
            int port;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ControlUri = new Uri("http://127.0.0.1:" + port + "/ctl/IPConn");
            DescriptionUri = new Uri("http://127.0.0.1:" + port + "/rootDesc.xml");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
            ssdp.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            ssdpThread = new Thread(AnswerSearches) { IsBackground = true };
            ssdpThread.Start();
        }

        public Uri ControlUri { get; }

        public Uri DescriptionUri { get; }

        /// <summary>Where the SSDP searches go: this machine's stand-in for 239.255.255.250:1900.</summary>
        public IPEndPoint SsdpEndPoint => (IPEndPoint)ssdp.LocalEndPoint;

        /// <summary>Mappings by "PROTOCOL:external port": internal client, internal port, description.</summary>
        public Dictionary<string, string[]> Mappings { get; } = new Dictionary<string, string[]>();

        // UPnP Device Architecture 1.0, 1.2.3: a search response per matching ST, sent back to the searcher.
        private void AnswerSearches()
        {
            var buffer = new byte[4096];
            while (true)
            {
                EndPoint searcher = new IPEndPoint(IPAddress.Any, 0);
                int count;
                try
                {
                    count = ssdp.ReceiveFrom(buffer, ref searcher);
                }
                catch (Exception)
                {
                    return;
                }
                var lines = Encoding.ASCII.GetString(buffer, 0, count).Split(new[] { "\r\n" }, StringSplitOptions.None);
                Func<string, string> header = name => Array.Find(lines, l => l.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))?.Substring(name.Length + 1).Trim();
                string st = header("ST");
                if (!lines[0].StartsWith("M-SEARCH * ", StringComparison.Ordinal) || header("MAN") != "\"ssdp:discover\"" ||
                    (st != "ssdp:all" && st != "upnp:rootdevice" && st != DeviceType))
                    continue;
                if (st == "ssdp:all") st = "upnp:rootdevice";
                string reply = "HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\nLOCATION: " + DescriptionUri +
                    "\r\nSERVER: Linux/1.0 UPnP/1.0 gateway-stand-in/1.0\r\nST: " + st + "\r\nUSN: " + Udn + "::" + st + "\r\n\r\n";
                ssdp.SendTo(Encoding.ASCII.GetBytes(reply), searcher);
            }
        }

        private const string Description = "<?xml version=\"1.0\"?><root xmlns=\"urn:schemas-upnp-org:device-1-0\"><specVersion><major>1</major><minor>0</minor></specVersion>" +
            "<device><deviceType>" + DeviceType + "</deviceType><friendlyName>Gateway stand-in</friendlyName><manufacturer>stubs</manufacturer><modelName>UPnpGateway</modelName><UDN>" + Udn + "</UDN>" +
            "<serviceList><service><serviceType>urn:schemas-upnp-org:service:Layer3Forwarding:1</serviceType><serviceId>urn:upnp-org:serviceId:L3Forwarding1</serviceId>" +
            "<SCPDURL>/L3F.xml</SCPDURL><controlURL>/ctl/L3F</controlURL><eventSubURL>/evt/L3F</eventSubURL></service></serviceList>" +
            "<deviceList><device><deviceType>urn:schemas-upnp-org:device:WANDevice:1</deviceType><friendlyName>WAN</friendlyName><manufacturer>stubs</manufacturer><modelName>UPnpGateway</modelName><UDN>" + Udn + "-1</UDN>" +
            "<serviceList><service><serviceType>urn:schemas-upnp-org:service:WANCommonInterfaceConfig:1</serviceType><serviceId>urn:upnp-org:serviceId:WANCommonIFC1</serviceId>" +
            "<SCPDURL>/WANCfg.xml</SCPDURL><controlURL>/ctl/CmnIfCfg</controlURL><eventSubURL>/evt/CmnIfCfg</eventSubURL></service></serviceList>" +
            "<deviceList><device><deviceType>urn:schemas-upnp-org:device:WANConnectionDevice:1</deviceType><friendlyName>WAN connection</friendlyName><manufacturer>stubs</manufacturer><modelName>UPnpGateway</modelName><UDN>" + Udn + "-2</UDN>" +
            "<serviceList><service><serviceType>" + ServiceType + "</serviceType><serviceId>urn:upnp-org:serviceId:WANIPConn1</serviceId>" +
            "<SCPDURL>/WANIPCn.xml</SCPDURL><controlURL>/ctl/IPConn</controlURL><eventSubURL>/evt/IPConn</eventSubURL></service></serviceList>" +
            "</device></deviceList></device></deviceList></device></root>";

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
                if (context.Request.HttpMethod == "GET")
                {
                    bool found = context.Request.Url.AbsolutePath == DescriptionUri.AbsolutePath;
                    var description = Encoding.UTF8.GetBytes(found ? Description : "");
                    context.Response.StatusCode = found ? 200 : 404;
                    context.Response.ContentType = "text/xml; charset=\"utf-8\"";
                    context.Response.OutputStream.Write(description, 0, description.Length);
                    context.Response.Close();
                    continue;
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
            ssdp.Close();
            thread.Join(2000);
            ssdpThread.Join(2000);
        }
    }
}
