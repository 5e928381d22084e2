// Stand-in for an ONVIF device (see OnvifDevice.cs): the operations it answers, service by service, with the
// device's initial state (one video source, profile, relay, digital input, serial port, video output).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace OnvifDeviceStandIn
{
    public sealed partial class OnvifDevice
    {
        public static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        public static readonly XNamespace Tr2 = "http://www.onvif.org/ver20/media/wsdl";
        public static readonly XNamespace Timg = "http://www.onvif.org/ver20/imaging/wsdl";
        public static readonly XNamespace Tev = "http://www.onvif.org/ver10/events/wsdl";
        public static readonly XNamespace Wsnt = "http://docs.oasis-open.org/wsn/b-2";
        public static readonly XNamespace Tmd = "http://www.onvif.org/ver10/deviceIO/wsdl";
        public static readonly XNamespace Trc = "http://www.onvif.org/ver10/recording/wsdl";
        public static readonly XNamespace Tse = "http://www.onvif.org/ver10/search/wsdl";
        public static readonly XNamespace Tls = "http://www.onvif.org/ver10/display/wsdl";
        public static readonly XNamespace Tan = "http://www.onvif.org/ver20/analytics/wsdl";
        public static readonly XNamespace Tad = "http://www.onvif.org/ver10/analyticsdevice/wsdl";
        public static readonly XNamespace Tae = "http://www.onvif.org/ver10/actionengine/wsdl";
        public static readonly XNamespace Tas = "http://www.onvif.org/ver10/advancedsecurity/wsdl";
        public static readonly XNamespace Tab = "http://www.onvif.org/ver10/authenticationbehavior/wsdl";
        public static readonly XNamespace Tpv = "http://www.onvif.org/ver10/provisioning/wsdl";
        public static readonly XNamespace Tns1 = "http://www.onvif.org/ver10/topics";

        public const string Manufacturer = "ONVIF stand-in";
        public const string Model = "Loopback camera";
        public const string VideoSource = "VideoSource_1";
        public const string AnalyticsConfiguration = "VideoAnalyticsConfig_1";

        /// <summary>The services this device offers: namespace and path of each.</summary>
        private static readonly string[,] Services =
        {
            { "http://www.onvif.org/ver10/device/wsdl", "device_service" }, { "http://www.onvif.org/ver20/media/wsdl", "media2" },
            { "http://www.onvif.org/ver20/imaging/wsdl", "imaging" }, { "http://www.onvif.org/ver10/events/wsdl", "events" },
            { "http://www.onvif.org/ver10/deviceIO/wsdl", "deviceio" }, { "http://www.onvif.org/ver10/recording/wsdl", "recording" },
            { "http://www.onvif.org/ver10/search/wsdl", "search" }, { "http://www.onvif.org/ver10/display/wsdl", "display" },
            { "http://www.onvif.org/ver20/analytics/wsdl", "analytics" }, { "http://www.onvif.org/ver10/analyticsdevice/wsdl", "analyticsdevice" },
            { "http://www.onvif.org/ver10/actionengine/wsdl", "actionengine" }, { "http://www.onvif.org/ver10/advancedsecurity/wsdl", "advancedsecurity" },
            { "http://www.onvif.org/ver10/authenticationbehavior/wsdl", "authenticationbehavior" }, { "http://www.onvif.org/ver10/provisioning/wsdl", "provisioning" },
        };

        private string hostname = "camera";
        private readonly List<string> fixedScopes = new List<string> { "onvif://www.onvif.org/type/video_encoder", "onvif://www.onvif.org/hardware/" + Uri.EscapeDataString(Model) };
        private readonly List<string> scopes = new List<string>();
        private int reboots;

        private void RegisterServices()
        {
            RegisterDevice();
            RegisterMedia();
            RegisterImaging();
            RegisterEvents();
            RegisterDeviceIO();
            RegisterRecordingAndSearch();
            RegisterDisplay();
            RegisterAnalytics();
            RegisterActionEngine();
            RegisterSecurity();
            RegisterAuthenticationBehavior();
            RegisterProvisioning();
        }

        private static XElement Tt_(string name, params object[] content) => new XElement(Tt + name, content);

        private static string Iso(DateTime utc) => XmlConvert.ToString(utc, XmlDateTimeSerializationMode.Utc);

        // ---- device management ----------------------------------------------------------------------------------------

        private void RegisterDevice()
        {
            Put("NetworkInterface", "eth0", new XElement(Tds + "NetworkInterfaces", new XAttribute("token", "eth0"),
                Tt_("Enabled", true), Tt_("Info", Tt_("Name", "eth0"), Tt_("HwAddress", "02:00:00:00:00:01"), Tt_("MTU", 1500)),
                Tt_("IPv4", Tt_("Enabled", true), Tt_("Config", Tt_("Manual", Tt_("Address", "127.0.0.1"), Tt_("PrefixLength", 8)), Tt_("DHCP", false)))));

            On(Tds, "GetDeviceInformation", r => new[]
            {
                new XElement(Tds + "Manufacturer", Manufacturer), new XElement(Tds + "Model", Model),
                new XElement(Tds + "FirmwareVersion", "1.0." + reboots), new XElement(Tds + "SerialNumber", "SN0001"),
                new XElement(Tds + "HardwareId", "HW1"),
            });
            On(Tds, "GetServices", r => Enumerable.Range(0, Services.GetLength(0)).Select(i => new XElement(Tds + "Service",
                new XElement(Tds + "Namespace", Services[i, 0]), new XElement(Tds + "XAddr", XAddr(Services[i, 1])),
                new XElement(Tds + "Version", Tt_("Major", 2), Tt_("Minor", 0)))));
            On(Tds, "GetCapabilities", r =>
            {
                var wanted = r.Elements("Category").Select(c => c.Value).ToList();
                Func<string, bool> want = c => wanted.Count == 0 || wanted.Contains("All") || wanted.Contains(c);
                return new[]
                {
                    new XElement(Tds + "Capabilities",
                        want("Device") ? Tt_("Device", Tt_("XAddr", XAddr("device_service"))) : null,
                        want("Events") ? Tt_("Events", Tt_("XAddr", XAddr("events")), Tt_("WSSubscriptionPolicySupport", false),
                            Tt_("WSPullPointSupport", true), Tt_("WSPausableSubscriptionManagerInterfaceSupport", false)) : null,
                        want("Imaging") ? Tt_("Imaging", Tt_("XAddr", XAddr("imaging"))) : null),
                };
            });
            On(Tds, "GetSystemDateAndTime", r =>
            {
                DateTime now = DateTime.UtcNow;
                return new[]
                {
                    new XElement(Tds + "SystemDateAndTime", Tt_("DateTimeType", "Manual"), Tt_("DaylightSavings", false),
                        Tt_("TimeZone", Tt_("TZ", "UTC0")),
                        Tt_("UTCDateTime", Tt_("Time", Tt_("Hour", now.Hour), Tt_("Minute", now.Minute), Tt_("Second", now.Second)),
                            Tt_("Date", Tt_("Year", now.Year), Tt_("Month", now.Month), Tt_("Day", now.Day)))),
                };
            });
            On(Tds, "GetHostname", r => new[] { new XElement(Tds + "HostnameInformation", Tt_("FromDHCP", false), Tt_("Name", hostname)) });
            On(Tds, "SetHostname", r =>
            {
                string name = r.Value("Name");
                if (string.IsNullOrEmpty(name) || name.Any(c => !char.IsLetterOrDigit(c) && c != '-' && c != '.'))
                    throw new DeviceFault("ter:InvalidArgVal", "ter:InvalidHostname", "Invalid host name '" + name + "'.");
                hostname = name;
            });
            On(Tds, "GetScopes", r =>
                fixedScopes.Select(s => new XElement(Tds + "Scopes", Tt_("ScopeDef", "Fixed"), Tt_("ScopeItem", s)))
                    .Concat(scopes.Select(s => new XElement(Tds + "Scopes", Tt_("ScopeDef", "Configurable"), Tt_("ScopeItem", s)))));
            On(Tds, "SetScopes", r =>
            {
                scopes.Clear();
                scopes.AddRange(r.Elements("Scopes").Select(s => s.Value));
            });
            On(Tds, "AddScopes", r => scopes.AddRange(r.Elements("ScopeItem").Select(s => s.Value).Except(scopes).ToList()));
            On(Tds, "RemoveScopes", r =>
            {
                var items = r.Elements("ScopeItem").Select(s => s.Value).ToList();
                if (items.Any(fixedScopes.Contains))
                    throw new DeviceFault("ter:OperationProhibited", "ter:FixedScope", "A fixed scope cannot be removed.");
                if (items.Any(s => !scopes.Contains(s)))
                    throw new DeviceFault("ter:InvalidArgVal", "ter:NoScope", "Unknown scope.");
                scopes.RemoveAll(items.Contains);
                return items.Select(s => new XElement(Tds + "ScopeItem", s));
            });
            On(Tds, "GetUsers", r => All("User").Select(u => new XElement(Tds + "User", u.Elements().Where(e => e.Name != Tt + "Password"))));
            On(Tds, "CreateUsers", r =>
            {
                var users = r.Elements("User").ToList();
                if (users.Any(u => Has("User", (string)u.Element(Tt + "Username"))))
                    throw new DeviceFault("ter:OperationProhibited", "ter:UsernameClash", "The user name already exists.");
                foreach (var user in users)
                    Put("User", (string)user.Element(Tt + "Username"), user);
            });
            On(Tds, "SetUser", r =>
            {
                foreach (var user in r.Elements("User"))
                {
                    Find("User", (string)user.Element(Tt + "Username"));
                    Put("User", (string)user.Element(Tt + "Username"), user);
                }
            });
            On(Tds, "DeleteUsers", r =>
            {
                var names = r.Elements("Username").Select(u => u.Value).ToList();
                if (names.Any(n => !Has("User", n)))
                    throw new DeviceFault("ter:InvalidArgVal", "ter:UsernameMissing", "Unknown user name.");
                names.ForEach(n => Remove("User", n));
            });
            On(Tds, "GetNetworkInterfaces", r => All("NetworkInterface"));
            On(Tds, "SetNetworkInterfaces", r =>
            {
                string token = r.Value("InterfaceToken");
                XElement current = Find("NetworkInterface", token);
                XElement change = r.Element("NetworkInterface");
                foreach (string part in new[] { "Enabled", "MTU" })
                {
                    XElement value = change.Element(Tt + part);
                    if (value == null) continue;
                    XElement target = part == "MTU" ? current.Element(Tt + "Info").Element(Tt + "MTU") : current.Element(Tt + part);
                    target.Value = value.Value;
                }
                Put("NetworkInterface", token, current);
                return new[] { new XElement(Tds + "RebootNeeded", false) };
            });
            On(Tds, "SystemReboot", r =>
            {
                reboots++;
                return new[] { new XElement(Tds + "Message", "Rebooting") };
            });
        }

        // ---- media (ver20) --------------------------------------------------------------------------------------------

        private void RegisterMedia()
        {
            Put("VideoSourceConfiguration", "VideoSourceConfig_1", Tt_("VideoSource", new XAttribute("token", "VideoSourceConfig_1"),
                Tt_("Name", "Video source"), Tt_("UseCount", 1), Tt_("SourceToken", VideoSource),
                Tt_("Bounds", new XAttribute("x", 0), new XAttribute("y", 0), new XAttribute("width", 1920), new XAttribute("height", 1080))));
            Put("VideoEncoderConfiguration", "VideoEncoderConfig_1", Tt_("VideoEncoder", new XAttribute("token", "VideoEncoderConfig_1"),
                new XAttribute("GovLength", 30), new XAttribute("Profile", "Main"),
                Tt_("Name", "H.264 main"), Tt_("UseCount", 1), Tt_("Encoding", "H264"), Tt_("Resolution", Tt_("Width", 1920), Tt_("Height", 1080)),
                Tt_("RateControl", new XAttribute("ConstantBitRate", false), Tt_("FrameRateLimit", 25), Tt_("BitrateLimit", 4096)), Tt_("Quality", 5)));
            Put("Profile", "Profile_1", new XElement(Tr2 + "Profiles", new XAttribute("token", "Profile_1"), new XAttribute("fixed", true),
                new XElement(Tr2 + "Name", "MainStream"),
                new XElement(Tr2 + "Configurations", new XElement(Tr2 + "VideoSource", "VideoSourceConfig_1"),
                    new XElement(Tr2 + "VideoEncoder", "VideoEncoderConfig_1"))));

            On(Tr2, "GetProfiles", r =>
            {
                string token = r.Value("Token");
                var types = r.Elements("Type").Select(t => t.Value).ToList();
                var profiles = token == null ? All("Profile") : new[] { Find("Profile", token) };
                return profiles.Select(p => ProfileWith(p, types));
            });
            On(Tr2, "GetStreamUri", r =>
            {
                string profile = r.Value("ProfileToken");
                Find("Profile", profile);
                return new[] { new XElement(Tr2 + "Uri", "rtsp://" + BaseUri.Host + ":554/onvif/" + profile + "?transport=" + r.Value("Protocol")) };
            });
            On(Tr2, "GetSnapshotUri", r =>
            {
                string profile = r.Value("ProfileToken");
                Find("Profile", profile);
                return new[] { new XElement(Tr2 + "Uri", BaseUri + "onvif/snapshot/" + profile + ".jpg") };
            });
            On(Tr2, "GetVideoEncoderConfigurations", r =>
            {
                string token = r.Value("ConfigurationToken");
                var configurations = token == null ? All("VideoEncoderConfiguration") : new[] { Find("VideoEncoderConfiguration", token) };
                return configurations.Select(c => As(Tr2 + "Configurations", c));
            });
            On(Tr2, "SetVideoEncoderConfiguration", r =>
            {
                XElement configuration = r.Element("Configuration");
                string token = (string)configuration.Attribute("token");
                Find("VideoEncoderConfiguration", token);
                Put("VideoEncoderConfiguration", token, configuration);
            });
        }

        /// <summary>A profile with the configurations asked for ("All" or by kind) written out in full.</summary>
        private XElement ProfileWith(XElement profile, List<string> types)
        {
            var copy = new XElement(profile);
            XElement configurations = copy.Element(Tr2 + "Configurations");
            configurations.Remove();
            if (types.Count == 0)
                return copy;
            var set = new XElement(Tr2 + "Configurations");
            foreach (XElement reference in configurations.Elements())
            {
                string kind = reference.Name.LocalName;
                if (types.Contains("All") || types.Contains(kind))
                    set.Add(As(Tr2 + kind, Find(kind + "Configuration", reference.Value)));
            }
            copy.Add(set);
            return copy;
        }

        // ---- imaging --------------------------------------------------------------------------------------------------

        private float focusPosition;
        private string focusStatus = "IDLE";

        private void RegisterImaging()
        {
            Put("ImagingSettings", VideoSource, new XElement(Timg + "ImagingSettings", Tt_("Brightness", 50), Tt_("ColorSaturation", 50),
                Tt_("Contrast", 50), Tt_("Focus", Tt_("AutoFocusMode", "MANUAL"), Tt_("DefaultSpeed", 1)), Tt_("IrCutFilter", "AUTO"), Tt_("Sharpness", 50)));

            On(Timg, "GetImagingSettings", r => new[] { Find("ImagingSettings", r.Value("VideoSourceToken")) });
            On(Timg, "SetImagingSettings", r =>
            {
                string source = r.Value("VideoSourceToken");
                Find("ImagingSettings", source);
                Put("ImagingSettings", source, r.Element("ImagingSettings"));
            });
            On(Timg, "Move", r =>
            {
                Find("ImagingSettings", r.Value("VideoSourceToken"));
                XElement focus = r.Element("Focus");
                XElement absolute = focus.Element(Tt + "Absolute"), relative = focus.Element(Tt + "Relative");
                if (absolute != null)
                    focusPosition = (float)absolute.Element(Tt + "Position");
                else if (relative != null)
                    focusPosition += (float)relative.Element(Tt + "Distance");
                focusStatus = focus.Element(Tt + "Continuous") != null ? "MOVING" : "IDLE";
            });
            On(Timg, "Stop", r =>
            {
                Find("ImagingSettings", r.Value("VideoSourceToken"));
                focusStatus = "IDLE";
            });
            On(Timg, "GetStatus", r =>
            {
                Find("ImagingSettings", r.Value("VideoSourceToken"));
                return new[] { new XElement(Timg + "Status", Tt_("FocusStatus20", Tt_("Position", focusPosition), Tt_("MoveStatus", focusStatus))) };
            });
        }

        // ---- events ---------------------------------------------------------------------------------------------------

        private readonly Dictionary<string, Queue<XElement>> subscriptions = new Dictionary<string, Queue<XElement>>();
        private readonly List<KeyValuePair<DateTime, XElement>> eventLog = new List<KeyValuePair<DateTime, XElement>>();

        private static XElement Notification(string topic, string operation, DateTime time, string sourceName, string sourceValue, string dataName, string dataValue) =>
            new XElement(Wsnt + "NotificationMessage", new XAttribute(XNamespace.Xmlns + "tns1", Tns1),
                new XElement(Wsnt + "Topic", new XAttribute("Dialect", "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet"), topic),
                new XElement(Wsnt + "Message", Tt_("Message", new XAttribute("UtcTime", Iso(time)), new XAttribute("PropertyOperation", operation),
                    Tt_("Source", Tt_("SimpleItem", new XAttribute("Name", sourceName), new XAttribute("Value", sourceValue))),
                    Tt_("Data", Tt_("SimpleItem", new XAttribute("Name", dataName), new XAttribute("Value", dataValue))))));

        /// <summary>A change on the device: queued for every pull point and kept in the event log for search.</summary>
        private void Raise(string topic, string sourceName, string sourceValue, string dataName, string dataValue)
        {
            DateTime now = DateTime.UtcNow;
            XElement message = Notification(topic, "Changed", now, sourceName, sourceValue, dataName, dataValue);
            eventLog.Add(new KeyValuePair<DateTime, XElement>(now, message));
            foreach (var queue in subscriptions.Values)
                queue.Enqueue(new XElement(message));
        }

        private Queue<XElement> Subscription(Request r)
        {
            Queue<XElement> queue;
            if (!subscriptions.TryGetValue(r.Url.AbsolutePath, out queue))
                throw new DeviceFault("wsrf-rw:ResourceUnknownFault", "No subscription at " + r.Url.AbsolutePath + ".");
            return queue;
        }

        private void RegisterEvents()
        {
            On(Tev, "CreatePullPointSubscription", r =>
            {
                string path = "subscription/" + (++nextId);
                DateTime now = DateTime.UtcNow;
                // A new pull point first gets the current state of each property (ONVIF "Initialized" messages).
                var queue = new Queue<XElement>(All("RelayState").Select(s => Notification("tns1:Device/Trigger/Relay", "Initialized", now,
                    "RelayToken", (string)s.Attribute("token"), "LogicalState", s.Value)));
                subscriptions["/onvif/" + path] = queue;
                string termination = r.Value("InitialTerminationTime");
                TimeSpan lifetime = termination != null && termination.StartsWith("P") ? XmlConvert.ToTimeSpan(termination) : TimeSpan.FromMinutes(1);
                return new object[]
                {
                    new XElement(Tev + "SubscriptionReference", new XElement(Wsa + "Address", XAddr(path))),
                    new XElement(Wsnt + "CurrentTime", Iso(now)), new XElement(Wsnt + "TerminationTime", Iso(now + lifetime)),
                };
            });
            On(Tev, "PullMessages", r =>
            {
                Queue<XElement> queue = Subscription(r);
                int limit = (int)r.Element("MessageLimit");
                var messages = new List<XElement>();
                while (queue.Count > 0 && messages.Count < limit)
                    messages.Add(queue.Dequeue());
                DateTime now = DateTime.UtcNow;
                return new object[] { new XElement(Tev + "CurrentTime", Iso(now)), new XElement(Tev + "TerminationTime", Iso(now.AddMinutes(1))) }
                    .Concat(messages);
            });
            On(Wsnt, "Unsubscribe", r =>
            {
                Subscription(r);
                subscriptions.Remove(r.Url.AbsolutePath);
            });
        }

        // ---- device I/O -----------------------------------------------------------------------------------------------

        private void RegisterDeviceIO()
        {
            Put("RelayOutput", "RelayOutput_1", new XElement(Tmd + "RelayOutputs", new XAttribute("token", "RelayOutput_1"),
                Tt_("Properties", Tt_("Mode", "Bistable"), Tt_("DelayTime", "PT0S"), Tt_("IdleState", "closed"))));
            Put("RelayState", "RelayOutput_1", new XElement("State", new XAttribute("token", "RelayOutput_1"), "inactive"));
            Put("DigitalInput", "DigitalInput_1", new XElement(Tmd + "DigitalInputs", new XAttribute("token", "DigitalInput_1"), new XAttribute("IdleState", "closed")));
            Put("SerialPort", "SerialPort_1", new XElement(Tmd + "SerialPort", new XAttribute("token", "SerialPort_1")));

            // DeviceIO's GetRelayOutputs and SetRelayOutputState are the device management service's elements (tds).
            On(Tds, "GetRelayOutputs", r => All("RelayOutput").Select(relay => As(Tds + "RelayOutputs", relay)));
            On(Tmd, "SetRelayOutputSettings", r =>
            {
                XElement relay = r.Element("RelayOutput");
                string token = (string)relay.Attribute("token");
                Find("RelayOutput", token);
                Put("RelayOutput", token, As(Tmd + "RelayOutputs", relay));
            });
            On(Tds, "SetRelayOutputState", r =>
            {
                string token = r.Value("RelayOutputToken");
                Find("RelayOutput", token);
                string state = r.Value("LogicalState");
                Put("RelayState", token, new XElement("State", new XAttribute("token", token), state));
                Raise("tns1:Device/Trigger/Relay", "RelayToken", token, "LogicalState", state);
            });
            On(Tmd, "GetDigitalInputs", r => All("DigitalInput"));
            On(Tmd, "GetSerialPorts", r => All("SerialPort"));
            On(Tmd, "SendReceiveSerialCommand", r =>
            {
                // The serial port has a loopback plug: what is sent comes back. Without a token (the request before
                // ONVIF added one) the command goes to the device's first port.
                string token = r.Value("Token");
                if (token != null) Find("SerialPort", token);
                return new[] { r.Element("SerialData") };
            });
        }

        // ---- recording and search -------------------------------------------------------------------------------------

        private readonly Dictionary<string, List<XElement>> searches = new Dictionary<string, List<XElement>>();

        private void RegisterRecordingAndSearch()
        {
            On(Trc, "CreateRecording", r =>
            {
                string token = NewToken("Recording");
                Put("Recording", token, new XElement(Trc + "RecordingItem", Tt_("RecordingToken", token),
                    As(Tt + "Configuration", r.Element("RecordingConfiguration")), Tt_("Tracks")));
                return new[] { new XElement(Trc + "RecordingToken", token) };
            });
            On(Trc, "DeleteRecording", r => Remove("Recording", r.Value("RecordingToken")));
            On(Trc, "GetRecordings", r => All("Recording"));
            On(Trc, "CreateTrack", r =>
            {
                XElement recording = Find("Recording", r.Value("RecordingToken"));
                string token = NewToken("Track");
                recording.Element(Tt + "Tracks").Add(Tt_("Track", Tt_("TrackToken", token), As(Tt + "Configuration", r.Element("TrackConfiguration"))));
                return new[] { new XElement(Trc + "TrackToken", token) };
            });
            On(Trc, "CreateRecordingJob", r =>
            {
                XElement configuration = r.Element("JobConfiguration");
                Find("Recording", (string)configuration.Element(Tt + "RecordingToken"));
                string token = NewToken("RecordingJob");
                Put("RecordingJob", token, new XElement(Trc + "JobItem", Tt_("JobToken", token), As(Tt + "JobConfiguration", configuration)));
                return new[] { new XElement(Trc + "JobToken", token), configuration };
            });
            On(Trc, "GetRecordingJobs", r => All("RecordingJob"));
            On(Trc, "DeleteRecordingJob", r => Remove("RecordingJob", r.Value("JobToken")));

            On(Tse, "FindRecordings", r =>
            {
                var included = ScopeRecordings(r);
                string token = NewToken("Search");
                searches[token] = All("Recording").Where(i => included.Count == 0 || included.Contains((string)i.Element(Tt + "RecordingToken")))
                    .Select(RecordingInformation).ToList();
                return new[] { new XElement(Tse + "SearchToken", token) };
            });
            On(Tse, "GetRecordingSearchResults", r => new[]
            {
                new XElement(Tse + "ResultList", Tt_("SearchState", "Completed"), SearchResults(r)),
            });
            On(Tse, "FindEvents", r =>
            {
                DateTime start = (DateTime)r.Element("StartPoint");
                XElement end = r.Element("EndPoint");
                var included = ScopeRecordings(r);
                var recordings = All("Recording").Select(i => (string)i.Element(Tt + "RecordingToken"))
                    .Where(t => included.Count == 0 || included.Contains(t)).ToList();
                string token = NewToken("Search");
                // Each recording's metadata track holds the events the device raised.
                searches[token] = (from entry in eventLog
                                   where entry.Key >= start.ToUniversalTime() && (end == null || entry.Key <= ((DateTime)end).ToUniversalTime())
                                   from recording in recordings
                                   select Tt_("Result", Tt_("RecordingToken", recording), Tt_("TrackToken", "Metadata"), Tt_("Time", Iso(entry.Key)),
                                       As(Tt + "Event", entry.Value), Tt_("StartStateEvent", false))).ToList();
                return new[] { new XElement(Tse + "SearchToken", token) };
            });
            On(Tse, "GetEventSearchResults", r => new[]
            {
                new XElement(Tse + "ResultList", Tt_("SearchState", "Completed"), SearchResults(r)),
            });
            On(Tse, "EndSearch", r =>
            {
                string token = r.Value("SearchToken");
                if (!searches.Remove(token))
                    throw new DeviceFault("ter:InvalidArgVal", "ter:InvalidToken", "No search with token '" + token + "'.");
                return new[] { new XElement(Tse + "Endpoint", Iso(DateTime.UtcNow)) };
            });
        }

        private static List<string> ScopeRecordings(Request r) =>
            r.Element("Scope").Elements(Tt + "IncludedRecordings").Select(e => e.Value).ToList();

        private IEnumerable<XElement> SearchResults(Request r)
        {
            string token = r.Value("SearchToken");
            List<XElement> results;
            if (!searches.TryGetValue(token, out results))
                throw new DeviceFault("ter:InvalidArgVal", "ter:InvalidToken", "No search with token '" + token + "'.");
            XElement max = r.Element("MaxResults");
            var page = results.Take(max == null ? results.Count : (int)max).ToList();
            results.RemoveRange(0, page.Count);
            return page;
        }

        private static XElement RecordingInformation(XElement item)
        {
            XElement configuration = item.Element(Tt + "Configuration");
            return Tt_("RecordingInformation", item.Element(Tt + "RecordingToken"), As(Tt + "Source", configuration.Element(Tt + "Source")),
                configuration.Element(Tt + "Content"),
                item.Element(Tt + "Tracks").Elements(Tt + "Track").Select(t => Tt_("Track", t.Element(Tt + "TrackToken"),
                    t.Element(Tt + "Configuration").Element(Tt + "TrackType"), t.Element(Tt + "Configuration").Element(Tt + "Description"),
                    Tt_("DataFrom", Iso(DateTime.UtcNow)), Tt_("DataTo", Iso(DateTime.UtcNow)))),
                Tt_("RecordingStatus", "Stopped"));
        }

        // ---- display --------------------------------------------------------------------------------------------------

        private void RegisterDisplay()
        {
            Put("Layout", "VideoOutput_1", new XElement(Tls + "Layout", Tt_("PaneLayout", Tt_("Pane", "Pane_1"),
                Tt_("Area", new XAttribute("bottom", -1), new XAttribute("top", 1), new XAttribute("right", 1), new XAttribute("left", -1)))));

            On(Tls, "GetLayout", r => new[] { Find("Layout", r.Value("VideoOutput")) });
            On(Tls, "SetLayout", r =>
            {
                string output = r.Value("VideoOutput");
                Find("Layout", output);
                Put("Layout", output, r.Element("Layout"));
            });
        }

        // ---- analytics ------------------------------------------------------------------------------------------------

        private void RegisterAnalytics()
        {
            Put("AnalyticsConfiguration", AnalyticsConfiguration, new XElement("Configuration"));
            Put("AnalyticsEngine", "AnalyticsEngine_1", new XElement(Tad + "Configuration", new XAttribute("token", "AnalyticsEngine_1"),
                Tt_("Name", "Motion engine"), Tt_("UseCount", 0), Tt_("AnalyticsEngineConfiguration")));

            RegisterConfigItems(Tan, "Rule", "CreateRules", "GetRules", "ModifyRules", "DeleteRules", "RuleName");
            RegisterConfigItems(Tan, "AnalyticsModule", "CreateAnalyticsModules", "GetAnalyticsModules", "ModifyAnalyticsModules", "DeleteAnalyticsModules", "AnalyticsModuleName");

            On(Tad, "GetAnalyticsEngines", r => All("AnalyticsEngine"));
            On(Tad, "CreateAnalyticsEngineControl", r =>
            {
                XElement control = r.Element("Configuration");
                Find("AnalyticsEngine", (string)control.Element(Tt + "EngineToken"));
                Put("AnalyticsEngineControl", (string)control.Attribute("token"), As(Tad + "AnalyticsEngineControls", control));
            });
            On(Tad, "GetAnalyticsEngineControls", r => All("AnalyticsEngineControl"));
            On(Tad, "DeleteAnalyticsEngineControl", r => Remove("AnalyticsEngineControl", r.Value("ConfigurationToken")));
        }

        /// <summary>Rules and analytics modules: named tt:Config items of one analytics configuration.</summary>
        private void RegisterConfigItems(XNamespace ns, string item, string create, string get, string modify, string delete, string nameElement)
        {
            Func<Request, string> kind = r =>
            {
                Find("AnalyticsConfiguration", r.Value("ConfigurationToken"));
                return item + "/" + r.Value("ConfigurationToken");
            };
            On(ns, create, r =>
            {
                string k = kind(r);
                foreach (XElement config in r.Elements(item))
                {
                    if (Has(k, (string)config.Attribute("Name")))
                        throw new DeviceFault("ter:InvalidArgs", "ter:NameAlreadyExistent", "'" + (string)config.Attribute("Name") + "' exists.");
                    Put(k, (string)config.Attribute("Name"), config);
                }
            });
            On(ns, get, r => All(kind(r)));
            On(ns, modify, r =>
            {
                string k = kind(r);
                foreach (XElement config in r.Elements(item))
                {
                    Find(k, (string)config.Attribute("Name"));
                    Put(k, (string)config.Attribute("Name"), config);
                }
            });
            On(ns, delete, r =>
            {
                string k = kind(r);
                foreach (XElement name in r.Elements(nameElement))
                    Remove(k, name.Value);
            });
        }

        // ---- action engine --------------------------------------------------------------------------------------------

        private void RegisterActionEngine()
        {
            On(Tae, "CreateActions", r => r.Elements("Action").ToList().Select(configuration =>
            {
                string token = NewToken("Action");
                var action = new XElement(Tae + "Action", new XAttribute("Token", token), As(Tae + "Configuration", configuration));
                Put("Action", token, action);
                return action;
            }));
            On(Tae, "GetActions", r => All("Action"));
            On(Tae, "DeleteActions", r =>
            {
                var tokens = r.Elements("Token").Select(t => t.Value).ToList();
                tokens.ForEach(t => Find("Action", t));
                tokens.ForEach(t => Remove("Action", t));
            });
            On(Tae, "CreateActionTriggers", r => r.Elements("ActionTrigger").ToList().Select(configuration =>
            {
                foreach (XElement action in configuration.Elements(Tae + "ActionToken"))
                    Find("Action", action.Value);
                string token = NewToken("ActionTrigger");
                var trigger = new XElement(Tae + "ActionTrigger", new XAttribute("Token", token), As(Tae + "Configuration", configuration));
                Put("ActionTrigger", token, trigger);
                return trigger;
            }).ToList());
            On(Tae, "GetActionTriggers", r => All("ActionTrigger"));
        }

        // ---- advanced security: keystore, TLS server, 802.1X ----------------------------------------------------------

        private void RegisterSecurity()
        {
            On(Tas, "GetServiceCapabilities", r => new[]
            {
                new XElement(Tas + "Capabilities",
                    new XElement(Tas + "KeystoreCapabilities", new XAttribute("MaximumNumberOfKeys", 32), new XAttribute("MaximumNumberOfCertificates", 32),
                        new XAttribute("RSAKeyPairGeneration", true), new XAttribute("RSAKeyLengths", "2048 4096")),
                    new XElement(Tas + "TLSServerCapabilities", new XAttribute("TLSServerSupported", "TLSv1.2")),
                    new XElement(Tas + "Dot1XCapabilities", new XAttribute("MaximumNumberOfDot1XConfigurations", 4))),
            });
            On(Tas, "CreateRSAKeyPair", r =>
            {
                int length = int.Parse(r.Value("KeyLength"), CultureInfo.InvariantCulture);
                if (length != 2048 && length != 4096)
                    throw new DeviceFault("ter:InvalidArgVal", "ter:KeyLength", "Unsupported key length " + length + ".");
                string key = AddKey(r.Value("Alias"), true);
                return new[] { new XElement(Tas + "KeyID", key), new XElement(Tas + "EstimatedCreationTime", "PT0S") };
            });
            On(Tas, "GetAllKeys", r => All("Key"));
            On(Tas, "GetKeyStatus", r => new[] { new XElement(Tas + "KeyStatus", (string)Find("Key", r.Value("KeyID")).Element(Tas + "KeyStatus")) });
            On(Tas, "DeleteKey", r => Remove("Key", r.Value("KeyID")));
            On(Tas, "UploadCertificate", r =>
            {
                string key = AddKey(r.Value("KeyAlias"), false);
                string id = NewToken("Certificate");
                Put("Certificate", id, new XElement(Tas + "Certificate", new XElement(Tas + "CertificateID", id), new XElement(Tas + "KeyID", key),
                    r.Element("Alias") == null ? null : new XElement(Tas + "Alias", r.Value("Alias")),
                    new XElement(Tas + "CertificateContent", r.Value("Certificate"))));
                return new[] { new XElement(Tas + "CertificateID", id), new XElement(Tas + "KeyID", key) };
            });
            On(Tas, "GetAllCertificates", r => All("Certificate"));
            On(Tas, "GetCertificate", r => new[] { Find("Certificate", r.Value("CertificateID")) });
            On(Tas, "DeleteCertificate", r => Remove("Certificate", r.Value("CertificateID")));
            On(Tas, "CreateCertificationPath", r =>
            {
                var certificates = r.Element("CertificateIDs").Elements(Tas + "CertificateID").Select(c => c.Value).ToList();
                certificates.ForEach(c => Find("Certificate", c));
                string id = NewToken("CertificationPath");
                Put("CertificationPath", id, new XElement(Tas + "CertificationPath", certificates.Select(c => new XElement(Tas + "CertificateID", c))));
                return new[] { new XElement(Tas + "CertificationPathID", id) };
            });
            On(Tas, "AddServerCertificateAssignment", r =>
            {
                string path = r.Value("CertificationPathID");
                Find("CertificationPath", path);
                Put("ServerCertificate", path, new XElement(Tas + "CertificationPathID", path));
            });
            On(Tas, "RemoveServerCertificateAssignment", r => Remove("ServerCertificate", r.Value("CertificationPathID")));
            On(Tas, "GetAssignedServerCertificates", r => All("ServerCertificate"));
            On(Tas, "AddDot1XConfiguration", r =>
            {
                string id = NewToken("Dot1X");
                XElement configuration = As(Tas + "Configuration", r.Element("Dot1XConfiguration"));
                configuration.Elements(Tas + "Dot1XID").Remove();
                configuration.AddFirst(new XElement(Tas + "Dot1XID", id));
                Put("Dot1X", id, configuration);
                return new[] { new XElement(Tas + "Dot1XID", id) };
            });
            On(Tas, "GetAllDot1XConfigurations", r => All("Dot1X"));
            On(Tas, "DeleteDot1XConfiguration", r => Remove("Dot1X", r.Value("Dot1XID")));
        }

        private string AddKey(string alias, bool privateKey)
        {
            string id = NewToken("Key");
            Put("Key", id, new XElement(Tas + "KeyAttribute", new XElement(Tas + "KeyID", id),
                alias == null ? null : new XElement(Tas + "Alias", alias), new XElement(Tas + "hasPrivateKey", privateKey),
                new XElement(Tas + "KeyStatus", "ok")));
            return id;
        }

        // ---- authentication behavior ----------------------------------------------------------------------------------

        private void RegisterAuthenticationBehavior()
        {
            On(Tab, "CreateSecurityLevel", r =>
            {
                string token = NewToken("SecurityLevel");
                XElement level = r.Element("SecurityLevel");
                level.SetAttributeValue("token", token);
                Put("SecurityLevel", token, level);
                return new[] { new XElement(Tab + "Token", token) };
            });
            On(Tab, "GetSecurityLevels", r => r.Elements("Token").Select(t => Find("SecurityLevel", t.Value)));
            On(Tab, "DeleteSecurityLevel", r => Remove("SecurityLevel", r.Value("Token")));
            On(Tab, "CreateAuthenticationProfile", r =>
            {
                XElement profile = r.Element("AuthenticationProfile");
                // A profile may only name security levels the device has.
                Find("SecurityLevel", (string)profile.Element(Tab + "DefaultSecurityLevelToken"));
                foreach (XElement level in profile.Descendants(Tab + "SecurityLevelToken"))
                    Find("SecurityLevel", level.Value);
                string token = NewToken("AuthenticationProfile");
                profile.SetAttributeValue("token", token);
                Put("AuthenticationProfile", token, profile);
                return new[] { new XElement(Tab + "Token", token) };
            });
            On(Tab, "GetAuthenticationProfiles", r => r.Elements("Token").Select(t => Find("AuthenticationProfile", t.Value)));
            On(Tab, "DeleteAuthenticationProfile", r => Remove("AuthenticationProfile", r.Value("Token")));
        }

        // ---- provisioning ---------------------------------------------------------------------------------------------

        private void RegisterProvisioning()
        {
            Put("Usage", VideoSource, new XElement(Tpv + "Usage"));
            foreach (string axis in new[] { "Pan", "Tilt", "Zoom", "Roll", "Focus" })
            {
                string counter = axis;
                On(Tpv, axis + "Move", r =>
                {
                    XElement usage = Find("Usage", r.Value("VideoSource"));
                    XElement count = usage.Element(Tpv + counter);
                    if (count == null) usage.Add(count = new XElement(Tpv + counter, 0));
                    count.Value = ((int)count + 1).ToString(CultureInfo.InvariantCulture);
                    Put("Usage", r.Value("VideoSource"), new XElement(Tpv + "Usage", usage.Elements().OrderBy(e => Array.IndexOf(new[] { "Pan", "Tilt", "Zoom", "Roll", "Focus" }, e.Name.LocalName))));
                });
            }
            On(Tpv, "Stop", r => { Find("Usage", r.Value("VideoSource")); });
            On(Tpv, "GetUsage", r => new[] { Find("Usage", r.Value("VideoSource")) });
        }
    }
}
