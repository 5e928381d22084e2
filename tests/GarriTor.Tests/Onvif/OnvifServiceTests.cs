using System;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using GarriTor.Onvif;
using OnvifDeviceStandIn;
using Xunit;
using ActionEngine = GarriTor.Onvif.ActionEngine;
using AdvancedSecurity = GarriTor.Onvif.AdvancedSecurity;
using Analytics = GarriTor.Onvif.Analytics;
using AnalyticsDevice = GarriTor.Onvif.AnalyticsDevice;
using AuthenticationBehavior = GarriTor.Onvif.AuthenticationBehavior;
using Display = GarriTor.Onvif.Display;
using Provisioning = GarriTor.Onvif.Provisioning;
using Recording = GarriTor.Onvif.Recording;
using Search = GarriTor.Onvif.Search;

namespace GarriTor.Tests.Onvif
{
    /// <summary>The recorder, display, analytics, action, security and provisioning jobs against the device stand-in.</summary>
    [Collection("OnvifDevice")]
    public class OnvifServiceTests : IDisposable
    {
        private readonly OnvifDevice device = new OnvifDevice();

        public void Dispose() => device.Dispose();

        private EndpointAddress At(string service) => device.Endpoint(service);

        private static Config Rule(string name) => new Config
        {
            Name = name, Type = new XmlQualifiedName("CellMotionDetector", "http://www.onvif.org/ver10/schema"),
            Parameters = new ItemList { SimpleItem = new[] { new ItemListSimpleItem { Name = "MinCount", Value = "5" } } },
        };

        private string CreateRecording(Recording.RecordingPortClient client, string name) =>
            client.CreateRecording(new RecordingConfiguration
            {
                Source = new RecordingSourceInformation { SourceId = "urn:camera:1", Name = name, Location = "Lobby", Description = "Door", Address = device.XAddr("device_service") },
                Content = "Lobby door", MaximumRetentionTime = "P7D",
            });

        [Fact]
        public void RecordingsTracksAndJobs()
        {
            var client = new Recording.RecordingPortClient(OnvifDevice.Binding, At("recording"));
            string recording = CreateRecording(client, "Door");
            string track = client.CreateTrack(recording, new TrackConfiguration { TrackType = TrackType.Video, Description = "Main video" });

            GetRecordingsResponseItem item = Assert.Single(client.GetRecordings());
            Assert.Equal("Door", item.Configuration.Source.Name);
            Assert.Equal(track, Assert.Single(item.Tracks.Track).TrackToken);

            var job = new RecordingJobConfiguration { RecordingToken = recording, Mode = "Active", Priority = 1 };
            string jobToken = client.CreateRecordingJob(ref job);
            GetRecordingJobsResponseItem stored = Assert.Single(client.GetRecordingJobs());
            Assert.Equal(jobToken, stored.JobToken);
            Assert.Equal(recording, stored.JobConfiguration.RecordingToken);
        }

        [Fact]
        public void SearchRecordingsAndEvents()
        {
            var recordings = new Recording.RecordingPortClient(OnvifDevice.Binding, At("recording"));
            string first = CreateRecording(recordings, "Door");
            CreateRecording(recordings, "Yard");
            System.DateTime start = System.DateTime.UtcNow.AddMinutes(-1);
            new GarriTor.Onvif.DeviceIO.DeviceIOPortClient(OnvifDevice.Binding, At("deviceio")).SetRelayOutputState("RelayOutput_1", RelayLogicalState.active);

            var search = new Search.SearchPortClient(OnvifDevice.Binding, At("search"));
            string token = search.FindRecordings(new SearchScope { IncludedRecordings = new[] { first } }, 10, "PT10S");
            FindRecordingResultList found = search.GetRecordingSearchResults(token, 1, 10, "PT1S");
            Assert.Equal(SearchState.Completed, found.SearchState);
            Assert.Equal("Door", Assert.Single(found.RecordingInformation).Source.Name);

            token = search.FindEvents(start, System.DateTime.UtcNow.AddMinutes(1), new SearchScope { IncludedRecordings = new[] { first } }, new EventFilter(), false, 10, "PT10S");
            FindEventResult result = Assert.Single(search.GetEventSearchResults(token, 1, 10, "PT1S").Result);
            Assert.Equal(first, result.RecordingToken);
            Assert.Contains("Relay", result.Event.Topic.Any.Single().Value);
        }

        [Fact]
        public void DisplayLayouts()
        {
            var client = new Display.DisplayPortClient(OnvifDevice.Binding, At("display"));
            XmlElement[] any = null;
            Layout layout = client.GetLayout("VideoOutput_1", ref any);
            Assert.Single(layout.PaneLayout);

            layout.PaneLayout = new[]
            {
                new PaneLayout { Pane = "Pane_1", Area = new Rectangle { left = -1, right = 0, top = 1, bottom = -1 } },
                new PaneLayout { Pane = "Pane_2", Area = new Rectangle { left = 0, right = 1, top = 1, bottom = -1 } },
            };
            client.SetLayout("VideoOutput_1", layout, ref any);
            Assert.Equal(new[] { "Pane_1", "Pane_2" }, client.GetLayout("VideoOutput_1", ref any).PaneLayout.Select(p => p.Pane));
        }

        [Fact]
        public void AnalyticsRulesModulesAndEngines()
        {
            var rules = new Analytics.RuleEnginePortClient(OnvifDevice.Binding, At("analytics"));
            rules.CreateRules(OnvifDevice.AnalyticsConfiguration, new[] { Rule("Door motion") });
            Config rule = Assert.Single(rules.GetRules(OnvifDevice.AnalyticsConfiguration));
            Assert.Equal("Door motion", rule.Name);
            Assert.Equal("5", rule.Parameters.SimpleItem.Single().Value);

            var modules = new Analytics.AnalyticsEnginePortClient(OnvifDevice.Binding, At("analytics"));
            modules.CreateAnalyticsModules(OnvifDevice.AnalyticsConfiguration, new[] { Rule("Cell motion") });
            Assert.Equal("Cell motion", Assert.Single(modules.GetAnalyticsModules(OnvifDevice.AnalyticsConfiguration)).Name);

            var engines = new AnalyticsDevice.AnalyticsDevicePortClient(OnvifDevice.Binding, At("analyticsdevice"));
            AnalyticsEngine engine = Assert.Single(engines.GetAnalyticsEngines());
            engines.CreateAnalyticsEngineControl(new AnalyticsEngineControl
            {
                token = "Control_1", Name = "Door", EngineToken = engine.token, EngineConfigToken = "Config_1",
                InputToken = new[] { "Input_1" }, ReceiverToken = new[] { "Receiver_1" }, Subscription = Rule("Events"), Mode = ModeOfOperation.Active,
            });
            Assert.Equal(engine.token, Assert.Single(engines.GetAnalyticsEngineControls()).EngineToken);
        }

        [Fact]
        public void ActionsAndTriggers()
        {
            var client = new ActionEngine.ActionEnginePortClient(OnvifDevice.Binding, At("actionengine"));
            ActionEngine.Action action = Assert.Single(client.CreateActions(new[]
            {
                new ActionEngine.ActionConfiguration { Name = "Mail", Type = new XmlQualifiedName("EMailAction", "http://www.onvif.org/ver10/actionengine/wsdl"), Parameters = new ItemList() },
            }));
            Assert.Equal("Mail", Assert.Single(client.GetActions()).Configuration.Name);

            var topic = new XmlDocument().CreateTextNode("tns1:Device/Trigger/Relay");
            ActionEngine.ActionTrigger trigger = Assert.Single(client.CreateActionTriggers(new[]
            {
                new ActionEngine.ActionTriggerConfiguration
                {
                    TopicExpression = new TopicExpressionType { Dialect = "http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet", Any = new XmlNode[] { topic } },
                    ActionToken = new[] { action.Token },
                },
            }));
            Assert.Equal(action.Token, Assert.Single(client.GetActionTriggers()).Configuration.ActionToken.Single());
            Assert.Equal(trigger.Token, client.GetActionTriggers()[0].Token);
        }

        [Fact]
        public void KeysCertificatesTlsAnd8021X()
        {
            var security = new AdvancedSecurity.AdvancedSecurityServiceClient(OnvifDevice.Binding, At("advancedsecurity"));
            Assert.True(security.GetServiceCapabilities().KeystoreCapabilities.RSAKeyPairGeneration);

            var keystore = new AdvancedSecurity.KeystoreClient(OnvifDevice.Binding, At("advancedsecurity"));
            string key = keystore.CreateRSAKeyPair("2048", "tls-key", out string _);
            Assert.Equal("tls-key", Assert.Single(keystore.GetAllKeys()).Alias);
            string certificate = keystore.UploadCertificate(new byte[] { 0x30, 0x03, 0x02, 0x01, 0x01 }, "server", "server-key", false, out string certificateKey);
            AdvancedSecurity.X509Certificate stored = Assert.Single(keystore.GetAllCertificates());
            Assert.Equal(new byte[] { 0x30, 0x03, 0x02, 0x01, 0x01 }, stored.CertificateContent);
            Assert.Equal(certificateKey, stored.KeyID);
            string path = keystore.CreateCertificationPath(new AdvancedSecurity.CertificateIDs { CertificateID = new[] { certificate } }, "chain");

            var tls = new AdvancedSecurity.TLSServerClient(OnvifDevice.Binding, At("advancedsecurity"));
            tls.AddServerCertificateAssignment(path);
            Assert.Equal(path, Assert.Single(tls.GetAssignedServerCertificates()));

            var dot1x = new AdvancedSecurity.Dot1XClient(OnvifDevice.Binding, At("advancedsecurity"));
            string id = dot1x.AddDot1XConfiguration(new AdvancedSecurity.Dot1XConfiguration
            {
                Alias = "wired", Outer = new AdvancedSecurity.Dot1XStage { Identity = "camera", CertificationPathID = path, Method = "EAP-TLS" },
            });
            AdvancedSecurity.Dot1XConfiguration configuration = Assert.Single(dot1x.GetAllDot1XConfigurations());
            Assert.Equal(id, configuration.Dot1XID);
            Assert.Equal("EAP-TLS", configuration.Outer.Method);
        }

        [Fact]
        public void AuthenticationProfilesAndSecurityLevels()
        {
            var client = new AuthenticationBehavior.AuthenticationBehaviorPortClient(OnvifDevice.Binding, At("authenticationbehavior"));
            string level = client.CreateSecurityLevel(new AuthenticationBehavior.SecurityLevel { token = "", Name = "Card", Priority = 1 });
            Assert.Equal("Card", Assert.Single(client.GetSecurityLevels(new[] { level })).Name);

            string profile = client.CreateAuthenticationProfile(new AuthenticationBehavior.AuthenticationProfile
            {
                token = "", Name = "Office hours", DefaultSecurityLevelToken = level,
            });
            AuthenticationBehavior.AuthenticationProfile stored = Assert.Single(client.GetAuthenticationProfiles(new[] { profile }));
            Assert.Equal(level, stored.DefaultSecurityLevelToken);
            Assert.Equal("Office hours", stored.Name);
        }

        [Fact]
        public void InstallationMoves()
        {
            var client = new Provisioning.ProvisioningServiceClient(OnvifDevice.Binding, At("provisioning"));
            client.PanMove(OnvifDevice.VideoSource, Provisioning.PanDirection.Left, "PT1S");
            client.PanMove(OnvifDevice.VideoSource, Provisioning.PanDirection.Right, "PT1S");
            client.ZoomMove(OnvifDevice.VideoSource, Provisioning.ZoomDirection.Wide, "PT1S");
            client.Stop(OnvifDevice.VideoSource);

            Provisioning.Usage usage = client.GetUsage(OnvifDevice.VideoSource);
            Assert.Equal("2", usage.Pan);
            Assert.Equal("1", usage.Zoom);
        }
    }
}
