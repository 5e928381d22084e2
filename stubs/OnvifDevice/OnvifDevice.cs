// Stand-in for an ONVIF device (an IP camera / recorder that the GarriTor ONVIF clients talk to). No such device can
// be reached here, so this is a plain HTTP SOAP 1.2 endpoint on 127.0.0.1: it answers the operations the tests call,
// keeps what Set/Create/Add calls store so that the matching Get returns it, and answers an unknown token, an unknown
// subscription or an unknown operation with a SOAP 1.2 fault. Handlers are registered per operation in
// OnvifDeviceServices.cs; this file holds the listener, the SOAP envelope handling and the device state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace OnvifDeviceStandIn
{
    public sealed partial class OnvifDevice : IDisposable
    {
        public static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        public static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
        public static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        public static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;
        private readonly Dictionary<XName, Func<Request, IEnumerable<object>>> handlers = new Dictionary<XName, Func<Request, IEnumerable<object>>>();
        private readonly object sync = new object();

        /// <summary>The device's entities by kind, in creation order (each keyed by its token).</summary>
        private readonly Dictionary<string, List<KeyValuePair<string, XElement>>> store = new Dictionary<string, List<KeyValuePair<string, XElement>>>();
        private int nextId;

        public OnvifDevice()
        {
            int port = FreePort();
            BaseUri = new Uri("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add(BaseUri.ToString());
            RegisterServices();
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "ONVIF device stand-in" };
            thread.Start();
        }

        public Uri BaseUri { get; }

        /// <summary>Binding of a plain ONVIF service: SOAP 1.2 over HTTP.</summary>
        public static Binding Binding =>
            new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12, Encoding.UTF8), new HttpTransportBindingElement());

        /// <summary>Binding for a WS-Notification pull point, which is addressed with WS-Addressing 1.0.</summary>
        public static Binding AddressingBinding =>
            new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8), new HttpTransportBindingElement());

        /// <summary>The address of one service of the device, e.g. "device_service", "media2", "imaging".</summary>
        public EndpointAddress Endpoint(string service) => new EndpointAddress(XAddr(service));

        public string XAddr(string service) => BaseUri + "onvif/" + service;

        public void Dispose()
        {
            listener.Close();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception) { context.Response.Abort(); }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XDocument request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = XDocument.Parse(reader.ReadToEnd());
            XElement header = request.Root.Element(Soap + "Header");
            XElement operation = request.Root.Element(Soap + "Body").Elements().First();
            XElement responseBody;
            int status = 200;
            try
            {
                Func<Request, IEnumerable<object>> handler;
                if (!handlers.TryGetValue(operation.Name, out handler))
                    throw new DeviceFault("ter:ActionNotSupported", "The device does not implement " + operation.Name + ".");
                IEnumerable<object> content;
                lock (sync)
                    content = handler(new Request(operation, context.Request.Url)).ToList();
                responseBody = new XElement(operation.Name.Namespace + (operation.Name.LocalName + "Response"), content);
            }
            catch (DeviceFault fault)
            {
                status = 500;
                responseBody = fault.ToXml();
            }
            catch (Exception e) when (e is FormatException || e is NullReferenceException || e is InvalidOperationException)
            {
                // A request the device cannot read (a missing or malformed argument).
                status = 500;
                responseBody = new DeviceFault("ter:InvalidArgVal", e.Message).ToXml();
            }
            var envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "tt", Tt),
                AddressingReply(header), new XElement(Soap + "Body", responseBody));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>A WS-Addressing request gets its reply correlated by RelatesTo.</summary>
        private static XElement AddressingReply(XElement header)
        {
            XElement messageId = header?.Element(Wsa + "MessageID");
            XElement action = header?.Element(Wsa + "Action");
            if (messageId == null)
                return null;
            return new XElement(Soap + "Header", new XAttribute(XNamespace.Xmlns + "a", Wsa),
                new XElement(Wsa + "Action", (action?.Value ?? "") + "Response"),
                new XElement(Wsa + "RelatesTo", messageId.Value));
        }

        private void On(XNamespace ns, string operation, Func<Request, IEnumerable<object>> handler)
        {
            handlers[ns + operation] = handler;
        }

        private void On(XNamespace ns, string operation, Action<Request> handler)
        {
            handlers[ns + operation] = r => { handler(r); return Enumerable.Empty<object>(); };
        }

        // ---- device state -----------------------------------------------------------------------------------------

        private List<KeyValuePair<string, XElement>> Kind(string kind)
        {
            List<KeyValuePair<string, XElement>> list;
            if (!store.TryGetValue(kind, out list))
                store[kind] = list = new List<KeyValuePair<string, XElement>>();
            return list;
        }

        /// <summary>A new token for an entity the device creates, e.g. "Recording_3".</summary>
        private string NewToken(string prefix) => prefix + "_" + (++nextId);

        /// <summary>Stores (or replaces) an entity of a kind under its token.</summary>
        private void Put(string kind, string token, XElement entity)
        {
            var list = Kind(kind);
            int at = list.FindIndex(e => e.Key == token);
            var entry = new KeyValuePair<string, XElement>(token, new XElement(entity));
            if (at < 0) list.Add(entry); else list[at] = entry;
        }

        private bool Has(string kind, string token) => Kind(kind).Any(e => e.Key == token);

        /// <summary>The entity with this token; an unknown token is the device's "no such entity" fault.</summary>
        private XElement Find(string kind, string token)
        {
            foreach (var entry in Kind(kind))
                if (entry.Key == token)
                    return entry.Value;
            throw new DeviceFault("ter:InvalidArgVal", "ter:NoEntity", "No " + kind + " with token '" + token + "'.");
        }

        private void Remove(string kind, string token)
        {
            Find(kind, token);
            Kind(kind).RemoveAll(e => e.Key == token);
        }

        private IEnumerable<XElement> All(string kind) => Kind(kind).Select(e => e.Value);

        /// <summary>A copy of an element under another name (a request element answered under the response's name).</summary>
        private static XElement As(XName name, XElement source) => new XElement(name, source.Attributes(), source.Nodes());

        public sealed class Request
        {
            public Request(XElement body, Uri url)
            {
                Body = body;
                Url = url;
            }

            public XElement Body { get; }
            public Uri Url { get; }
            public XNamespace Ns => Body.Name.Namespace;

            public XElement Element(string name) => Body.Element(Ns + name);
            public IEnumerable<XElement> Elements(string name) => Body.Elements(Ns + name);
            public string Value(string name) => (string)Element(name);
        }

        /// <summary>A SOAP 1.2 fault with ONVIF's error subcodes.</summary>
        public sealed class DeviceFault : Exception
        {
            private readonly string[] subcodes;

            public DeviceFault(string subcode, string reason) : this(new[] { subcode }, reason) { }
            public DeviceFault(string subcode, string detail, string reason) : this(new[] { subcode, detail }, reason) { }

            private DeviceFault(string[] subcodes, string reason) : base(reason)
            {
                this.subcodes = subcodes;
            }

            public XElement ToXml()
            {
                XElement code = new XElement(Soap + "Code", new XElement(Soap + "Value", "s:Sender"));
                XElement parent = code;
                foreach (string subcode in subcodes)
                {
                    var sub = new XElement(Soap + "Subcode", new XElement(Soap + "Value", subcode));
                    parent.Add(sub);
                    parent = sub;
                }
                return new XElement(Soap + "Fault", new XAttribute(XNamespace.Xmlns + "ter", Ter),
                    new XAttribute(XNamespace.Xmlns + "wsrf-rw", "http://docs.oasis-open.org/wsrf/rw-2"), code,
                    new XElement(Soap + "Reason", new XElement(Soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), Message)));
            }
        }
    }
}
