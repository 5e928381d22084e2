using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;

namespace GarriTor.Network
{
	/// <summary>
	/// UPnP port mapper.
	/// </summary>
	public class UPnpPortMap
	{
		/// <summary>
		/// Incremented for each endpoint added, so ids start at 0 and are unique within one
		/// instance.
		/// </summary>
		private int currentId;

		/// <summary>
		/// Cache of the first discovery. It stays null until GetServiceEndpoints runs once, and
		/// after that the same list is returned for the life of the instance, even if it is empty.
		/// </summary>
		private List<UPnpServiceEndpoint> serviceEndpoints;

		/// <summary>
		/// Gets or sets a list of hosts that are to be excluded from port mapping.
		/// </summary>
		/// <value>The service host exclusion list.</value>
		public List<IPAddress> ServiceHostExclusionList { get; set; }

		/// <summary>
		/// Gets or sets the discovery message.
		/// </summary>
		/// <value>The discovery message.</value>
		public string DiscoveryMessage { get; set; }

		/// <summary>
		/// Gets or sets the endpoint the discovery message is sent to.
		/// </summary>
		/// <value>The discovery endpoint; the broadcast address, port 1900, by default.</value>
		public IPEndPoint DiscoveryEndPoint { get; set; }

		/// <summary>
		/// Gets or sets the discovery device filter.
		/// </summary>
		/// <value>The discovery device filter.</value>
		public string DiscoveryDeviceFilter { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="UPnpPortMap"/> class.
		/// </summary>
		public UPnpPortMap()
		{
			// initialize the default host exclusion list
			ServiceHostExclusionList = new List<IPAddress>();

			// initialize the default settings
			DiscoveryMessage = "M-SEARCH * HTTP/1.1\r\nHOST: 239.255.255.250:1900\r\nST:upnp:rootdevice\r\nMAN:\"ssdp:discover\"\r\nMX:3\r\n\r\n";
			DiscoveryDeviceFilter = "upnp:rootdevice";
			DiscoveryEndPoint = new IPEndPoint(IPAddress.Broadcast, 1900);

			// automatically add the current computer IP address to the exclusion list
			foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
			{
				// Only the first IPv4 address of this host is excluded. Addresses of any other
				// adapters stay eligible.
				if (ip.AddressFamily == AddressFamily.InterNetwork)
				{
					ServiceHostExclusionList.Add(ip);
					break;
				}
			}
		}

		/// <summary>
		/// Gets the external address.
		/// </summary>
		/// <param name="sep">The sep.</param>
		/// <returns>externaladdress</returns>
		public string GetExternalAddress(UPnpServiceEndpoint sep)
		{
			// performs an http post request to the external IP action to retrieve the external IP address
			ServicePointManager.Expect100Continue = false;
			// Expect100Continue was turned off globally, which affects every later request in the
			// process and not just this one.
			WebRequest request = WebRequest.Create(sep.Uri.ToString());
			request.Method = "POST";
			request.Headers.Add("SOAPACTION", "\"urn:schemas-upnp-org:service:WANIPConnection:1#GetExternalIPAddress\"");
			request.ContentType = "text/xml; charset=\"utf-8\"";

			byte[] bytes = new ASCIIEncoding().GetBytes(@"<?xml version=""1.0""?>
<SOAP-ENV:Envelope xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/"" SOAP-ENV:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">
<SOAP-ENV:Body>
<m:GetExternalIPAddress xmlns:m=""urn:schemas-upnp-org:service:WANIPConnection:1""/>
</SOAP-ENV:Body>
</SOAP-ENV:Envelope>");
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(bytes, 0, bytes.Length);
			}

			XmlDocument soapResult = new XmlDocument();
			soapResult.LoadXml(new StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd());
			// InnerText joins all the text in the SOAP reply. With a reply holding only the
			// address element, that text is the address.
			return soapResult.InnerText;
		}

		/// <summary>
		/// Gets the service endpoints.
		/// </summary>
		/// <returns>UPnPEndPoints</returns>
		public List<UPnpServiceEndpoint> GetServiceEndpoints()
		{
			if (serviceEndpoints != null)
			{
				return serviceEndpoints;
			}

			serviceEndpoints = new List<UPnpServiceEndpoint>();
			// The 3000 ms receive timeout matches MX:3 in the discovery message, since devices may
			// wait up to 3 seconds before replying. The scan therefore takes at least that long,
			// and the timeout's SocketException is what normally ends the receive loop.
			using (Socket udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ReceiveTimeout = 3000 })
			{
				// send a ssdp broadcast
				udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
				udpSocket.SendTo(Encoding.ASCII.GetBytes(DiscoveryMessage), DiscoveryEndPoint);

				int readBytes;
				byte[] buffer = new byte[4132];

				List<string> responses = new List<string>();

				// Collects every datagram until a receive fails (normally the timeout) or a
				// zero-length datagram arrives. Responses are parsed only after the loop, so slow
				// HTTP description fetches do not eat into the listening window.
				do
				{
					try
					{
						SocketError se;
						readBytes = udpSocket.Receive(buffer, 0, buffer.Length, SocketFlags.None, out se);
					}
					catch (SocketException)
					{
						break;
					}

					string response = Encoding.ASCII.GetString(buffer, 0, readBytes);
					responses.Add(response);
				} while (readBytes > 0);

				Dictionary<string, string> uniqueDevices = new Dictionary<string, string>();
				foreach (string response in responses)
				{
					// The filter is matched against the lower-cased response, so a filter
					// containing upper-case letters never matches. An empty filter accepts every
					// response.
					if (response.ToLowerInvariant().Contains(DiscoveryDeviceFilter) || string.IsNullOrEmpty(DiscoveryDeviceFilter))
					{
						Match m = Regex.Match(response, @"^Location:[ ]+(?<Host>[a-z]+://[^/\r]+)(?<Location>[^\r]*)[\r]{0,1}$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
						string el = m.Success ? ParseServiceEndpointResponse(m.Groups["Host"].Value, m.Groups["Location"].Value) : null;
						// Keyed by the control URL, so a router that answers the broadcast several
						// times is listed once.
						if (!string.IsNullOrEmpty(el) && !uniqueDevices.ContainsKey(el))
						{
							uniqueDevices.Add(el, response);
							serviceEndpoints.Add(new UPnpServiceEndpoint() { Uri = new Uri(el), Id = currentId++ });
						}
					}
				}
			}

			return serviceEndpoints;
		}

		/// <summary>
		/// Gets the service endpoints asynchronously.  This is the preferred method.
		/// </summary>
		/// <returns>upnpresponse</returns>
		public async Task<List<UPnpServiceEndpoint>> GetServiceEndpointsAsync()
		{
			// Runs the blocking scan of three seconds or more on a pool thread. Because the cache
			// is shared, concurrent first calls can race on it.
			return await Task.Run(() => GetServiceEndpoints()).ConfigureAwait(false);
		}

		/// <summary>
		/// Gets the service locations.
		/// </summary>
		/// <returns>upnpresponse</returns>
		public List<UPnpServiceLocation> GetServiceLocations()
		{
			List<UPnpServiceLocation> retval = new List<UPnpServiceLocation>();

			using (Socket udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ReceiveTimeout = 3000 })
			{
				// send a ssdp broadcast
				udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
				udpSocket.SendTo(Encoding.ASCII.GetBytes(DiscoveryMessage), DiscoveryEndPoint);

				int readBytes;
				byte[] buffer = new byte[4132];

				List<string> responses = new List<string>();

				do
				{
					try
					{
						SocketError se;
						readBytes = udpSocket.Receive(buffer, 0, buffer.Length, SocketFlags.None, out se);
					}
					catch (SocketException)
					{
						break;
					}

					string response = Encoding.ASCII.GetString(buffer, 0, readBytes);
					responses.Add(response);
				} while (readBytes > 0);

				foreach (string response in responses)
				{
					if (response.ToLowerInvariant().Contains(DiscoveryDeviceFilter) || string.IsNullOrEmpty(DiscoveryDeviceFilter))
					{
						Match m = Regex.Match(response, @"^Location:[ ]+(?<Host>[a-z]+://[^/\r]+)(?<Location>[^\r]*)[\r]{0,1}$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
						if (m.Success)
						{
							retval.Add(new UPnpServiceLocation(response, new Uri(m.Groups["Host"].Value + m.Groups["Location"].Value)));
						}
					}
				}
			}

			return retval;
		}

		/// <summary>
		/// Gets the service locations.
		/// </summary>
		/// <returns>upnpresponse</returns>
		public async Task<List<UPnpServiceLocation>> GetServiceLocationsAsync()
		{
			return await Task.Run(() => GetServiceLocations()).ConfigureAwait(false);
		}

		/// <summary>
		/// Maps the specified op.
		/// </summary>
		/// <param name="op">The op.</param>
		public void Map(UPnpMappingOperation op)
		{
			// The endpoint's URI is the control URL found during discovery, not the device's
			// description URL.
			Map(op.ServiceEndpoint.Uri.ToString(), op.InternalAddress.ToString(), op.InternalPort, op.ExternalPort, op.Protocol, op.MetaDescription);
		}

		/// <summary>
		/// Uns the mapping.
		/// </summary>
		/// <param name="op">The op.</param>
		public void UnMap(UPnpMappingOperation op)
		{
			UnMap(op.ServiceEndpoint.Uri.ToString(), op.ExternalPort, op.Protocol);
		}

		/// <summary>
		/// Maps the specified service URL.
		/// </summary>
		/// <param name="serviceUrl">The service URL.</param>
		/// <param name="internalIp">The internal ip.</param>
		/// <param name="internalPort">The internal port.</param>
		/// <param name="externalPort">The external port.</param>
		/// <param name="protocol">The protocol.</param>
		/// <param name="description">The description.</param>
		/// <exception cref="System.ArgumentNullException">serviceUrl</exception>
		private static void Map(string serviceUrl, string internalIp, int internalPort, int externalPort, ProtocolType protocol, string description)
		{
			if (string.IsNullOrEmpty(serviceUrl))
			{
				throw new ArgumentNullException("serviceUrl");
			}

			// An empty NewRemoteHost lets any remote host connect, and a lease of 0 asks the
			// router for a mapping with no expiry. ProtocolType.Tcp becomes "TCP".
			SendRequest(serviceUrl, "<NewRemoteHost></NewRemoteHost>" +
				"<NewExternalPort>" + externalPort + "</NewExternalPort>" +
				"<NewProtocol>" + protocol.ToString().ToUpper() + "</NewProtocol>" +
				"<NewInternalPort>" + internalPort + "</NewInternalPort>" +
				"<NewInternalClient>" + internalIp + "</NewInternalClient>" +
				"<NewEnabled>1</NewEnabled>" +
				"<NewPortMappingDescription>" + description + "</NewPortMappingDescription>" +
				"<NewLeaseDuration>0</NewLeaseDuration>", "AddPortMapping");
		}

		/// <summary>
		/// Uns the map.
		/// </summary>
		/// <param name="serviceUrl">The service URL.</param>
		/// <param name="port">The port.</param>
		/// <param name="protocol">The protocol.</param>
		/// <exception cref="System.ArgumentNullException">serviceUrl</exception>
		private static void UnMap(string serviceUrl, int port, ProtocolType protocol)
		{
			if (string.IsNullOrEmpty(serviceUrl))
			{
				throw new ArgumentNullException("serviceUrl");
			}

			// The router identifies a mapping by external port and protocol only, so the internal
			// address and port are not needed to remove it.
			SendRequest(serviceUrl, "<NewRemoteHost></NewRemoteHost>" +
				"<NewExternalPort>" + port + "</NewExternalPort>" +
				"<NewProtocol>" + protocol.ToString().ToUpper() + "</NewProtocol>", "DeletePortMapping");
		}

		/// <summary>
		/// Parses the service endpoint response.
		/// </summary>
		/// <param name="host">The host.</param>
		/// <param name="descriptionUrl">The description URL.</param>
		/// <returns>uri</returns>
		private string ParseServiceEndpointResponse(string host, string descriptionUrl)
		{
			try
			{
				// check if this host url is to be ignored
				if (IsExcludedHost(host))
				{
					return null;
				}

				// validate the host url
				if (!Uri.IsWellFormedUriString(host, UriKind.Absolute))
				{
					return null;
				}

				Uri location = new Uri(host);
				// IPv6 hosts are skipped, because discovery runs only over an IPv4 socket.
				if (location.HostNameType == UriHostNameType.IPv6)
				{
					return null;
				}

				// query the router/gateway/server to determine the capabilities of this service
				XmlDocument xdd = new XmlDocument();

				// request the configuration data from the upnp service
				WebResponse response = ((HttpWebRequest)WebRequest.Create(host + descriptionUrl)).GetResponse();
				xdd.Load(response.GetResponseStream());

				XmlNamespaceManager nsMgr = new XmlNamespaceManager(xdd.NameTable);
				nsMgr.AddNamespace("tns", "urn:schemas-upnp-org:device-1-0");

				// find the control url of the WANIPConnection service, wherever it sits in the device tree
				XmlNode controlUrl = xdd.SelectSingleNode("//tns:service[contains(tns:serviceType, 'WANIPConnection')]/tns:controlURL/text()", nsMgr);

				// return an endpoint for the host/control-url for the port mapping
				return controlUrl != null ? host + controlUrl.Value : null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Determines whether [is excluded host] [the specified host].
		/// </summary>
		/// <param name="host">The host.</param>
		/// <returns><c>true</c> if [is excluded host] [the specified host]; otherwise, <c>false</c>.</returns>
		private bool IsExcludedHost(string host)
		{
			// extract the ip address from the host string
			Uri url = new Uri(host, UriKind.RelativeOrAbsolute);
			IPAddress ip = IPAddress.Parse(url.Host);

			// determine whether or not this ip address is in the exclusion list
			foreach (IPAddress ipExcluded in ServiceHostExclusionList)
			{
				// Addresses are compared by their string form, so equal addresses match even
				// though they are distinct objects.
				if (ipExcluded.ToString() == ip.ToString())
				{
					return true;
				}
			}

			// the host is not in the exclusion list
			return false;
		}

		/// <summary>
		/// Sends the request.
		/// </summary>
		/// <param name="url">The URL.</param>
		/// <param name="soap">The soap.</param>
		/// <param name="function">The function.</param>
		private static void SendRequest(string url, string soap, string function)
		{
			string req = "<?xml version=\"1.0\"?>" +
				"<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
				"<SOAP-ENV:Body>" +
				"<m:" + function + " xmlns:m=\"urn:schemas-upnp-org:service:WANIPConnection:1\">" +
				soap +
				"</m:" + function + ">" +
				"</SOAP-ENV:Body>" +
				"</SOAP-ENV:Envelope>";

			WebRequest r = HttpWebRequest.Create(url);
			r.Method = "POST";
			byte[] b = Encoding.UTF8.GetBytes(req);
			r.Headers.Add("SOAPACTION", "\"urn:schemas-upnp-org:service:WANIPConnection:1#" + function + "\"");
			r.ContentType = "text/xml; charset=\"utf-8\"";
			// Content length is the UTF-8 byte count, which differs from the string length when
			// the description has non-ASCII characters.
			r.ContentLength = b.Length;
			using (Stream reqs = r.GetRequestStream())
			{
				reqs.Write(b, 0, b.Length);
			}
			XmlDocument resp = new XmlDocument();
			// Error statuses from the router surface here as a WebException, and a reply that is
			// not XML fails in Load, so callers see failed mappings as exceptions.
			using (WebResponse wres = r.GetResponse())
			{
				Stream ress = wres.GetResponseStream();
				resp.Load(ress);
			}
		}
	}
}
