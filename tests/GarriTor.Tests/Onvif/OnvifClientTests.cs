using System;
using System.Linq;
using System.ServiceModel;
using GarriTor.Onvif;
using GarriTor.Onvif.Device;
using GarriTor.Onvif.DeviceIO;
using GarriTor.Onvif.Events;
using GarriTor.Onvif.Imaging;
using GarriTor.Onvif.Media2;
using OnvifDeviceStandIn;
using Xunit;

namespace GarriTor.Tests.Onvif
{
    /// <summary>Each ONVIF job through its generated client, bound to the loopback device stand-in.</summary>
    [Collection("OnvifDevice")]
    public class OnvifClientTests : IDisposable
    {
        private readonly OnvifDevice device = new OnvifDevice();

        public void Dispose() => device.Dispose();

        private T Client<T>(Func<System.ServiceModel.Channels.Binding, EndpointAddress, T> create, string service) =>
            create(OnvifDevice.Binding, device.Endpoint(service));

        [Fact]
        public void DeviceIdentityServicesCapabilitiesAndClock()
        {
            var client = Client((b, a) => new DeviceClient(b, a), "device_service");

            string manufacturer = client.GetDeviceInformation(out string model, out string firmware, out string serial, out string hardware);
            Assert.Equal(OnvifDevice.Manufacturer, manufacturer);
            Assert.Equal(OnvifDevice.Model, model);

            Service[] services = client.GetServices(false);
            Assert.Contains(services, s => s.Namespace == "http://www.onvif.org/ver20/media/wsdl" && s.XAddr == device.XAddr("media2"));

            var capabilities = client.GetCapabilities(new[] { CapabilityCategory.All });
            Assert.Equal(device.XAddr("device_service"), capabilities.Device.XAddr);
            Assert.True(capabilities.Events.WSPullPointSupport);

            SystemDateTime clock = client.GetSystemDateAndTime();
            Assert.Equal(System.DateTime.UtcNow.Year, clock.UTCDateTime.Date.Year);
        }

        [Fact]
        public void DeviceAdministration()
        {
            var client = Client((b, a) => new DeviceClient(b, a), "device_service");

            client.SetHostname("lobby-camera");
            Assert.Equal("lobby-camera", client.GetHostname().Name);

            client.SetScopes(new[] { "onvif://www.onvif.org/location/lobby" });
            client.AddScopes(new[] { "onvif://www.onvif.org/name/door" });
            Assert.Equal(new[] { "onvif://www.onvif.org/location/lobby", "onvif://www.onvif.org/name/door" },
                client.GetScopes().Where(s => s.ScopeDef == ScopeDefinition.Configurable).Select(s => s.ScopeItem));

            client.CreateUsers(new[] { new User { Username = "operator", Password = "secret", UserLevel = UserLevel.Operator } });
            User user = Assert.Single(client.GetUsers());
            Assert.Equal(UserLevel.Operator, user.UserLevel);
            client.DeleteUsers(new[] { "operator" });
            Assert.Empty(client.GetUsers() ?? new User[0]);

            NetworkInterface nic = Assert.Single(client.GetNetworkInterfaces());
            Assert.Equal("eth0", nic.token);
            Assert.Equal("Rebooting", client.SystemReboot());
        }

        [Fact]
        public void MediaProfilesStreamAndSnapshotUrisAndEncoderEdit()
        {
            var client = Client((b, a) => new Media2Client(b, a), "media2");

            MediaProfile profile = Assert.Single(client.GetProfiles(null, new[] { "All" }));
            Assert.Equal("VideoSourceConfig_1", profile.Configurations.VideoSource.token);
            Assert.StartsWith("rtsp://127.0.0.1", client.GetStreamUri("RtspUnicast", profile.token));
            Assert.EndsWith(profile.token + ".jpg", client.GetSnapshotUri(profile.token));

            VideoEncoder2Configuration encoder = profile.Configurations.VideoEncoder;
            encoder.Resolution.Width = 1280;
            encoder.Resolution.Height = 720;
            client.SetVideoEncoderConfiguration(encoder);
            VideoEncoder2Configuration stored = Assert.Single(client.GetVideoEncoderConfigurations(encoder.token, null));
            Assert.Equal(1280, stored.Resolution.Width);
            Assert.Equal(720, client.GetProfiles(profile.token, new[] { "VideoEncoder" })[0].Configurations.VideoEncoder.Resolution.Height);
        }

        [Fact]
        public void ImagingSettingsAndFocusMoves()
        {
            var client = Client((b, a) => new ImagingPortClient(b, a), "imaging");

            ImagingSettings20 settings = client.GetImagingSettings(OnvifDevice.VideoSource);
            settings.Brightness = 80;
            client.SetImagingSettings(OnvifDevice.VideoSource, settings, true);
            Assert.Equal(80f, client.GetImagingSettings(OnvifDevice.VideoSource).Brightness);

            client.Move(OnvifDevice.VideoSource, new FocusMove { Continuous = new ContinuousFocus { Speed = 0.5f } });
            Assert.Equal(MoveStatus.MOVING, client.GetStatus(OnvifDevice.VideoSource).FocusStatus20.MoveStatus);
            client.Stop(OnvifDevice.VideoSource);
            client.Move(OnvifDevice.VideoSource, new FocusMove { Absolute = new AbsoluteFocus { Position = 0.25f } });
            FocusStatus20 status = client.GetStatus(OnvifDevice.VideoSource).FocusStatus20;
            Assert.Equal(MoveStatus.IDLE, status.MoveStatus);
            Assert.Equal(0.25f, status.Position);
        }

        [Fact]
        public void EventsSubscribePullAndUnsubscribe()
        {
            var events = Client((b, a) => new EventPortTypeClient(b, a), "events");
            System.Xml.XmlElement[] any = null;
            EndpointReferenceType pullPoint = events.CreatePullPointSubscription(null, "PT60S", null, ref any, out System.DateTime now, out System.DateTime? termination);
            Assert.True(termination > now);

            var subscription = new PullPointSubscriptionClient(OnvifDevice.AddressingBinding, new EndpointAddress(pullPoint.Address.Value));
            Client((b, a) => new DeviceIOPortClient(b, a), "deviceio").SetRelayOutputState("RelayOutput_1", RelayLogicalState.active);

            subscription.PullMessages("PT5S", 10, null, out System.DateTime until, out NotificationMessageHolderType[] messages);
            Assert.Equal(2, messages.Length);
            Assert.Equal("tns1:Device/Trigger/Relay", messages[1].Topic.Any.Single().Value);
            Assert.Contains("active", messages[1].Message.Any[0].OuterXml);

            subscription.Unsubscribe(new Unsubscribe());
            Assert.Throws<FaultException>(() => { subscription.PullMessages("PT1S", 10, null, out until, out messages); });
        }

        [Fact]
        public void DeviceIORelaysInputsAndSerialPorts()
        {
            var client = Client((b, a) => new DeviceIOPortClient(b, a), "deviceio");

            RelayOutput relay = Assert.Single(client.GetRelayOutputs());
            relay.Properties.Mode = RelayMode.Monostable;
            relay.Properties.DelayTime = "PT2S";
            client.SetRelayOutputSettings(relay);
            Assert.Equal(RelayMode.Monostable, client.GetRelayOutputs()[0].Properties.Mode);

            DigitalInput input = Assert.Single(client.GetDigitalInputs());
            Assert.Equal(DigitalIdleState.closed, input.IdleState);

            SerialPort port = Assert.Single(client.GetSerialPorts());
            var data = new SerialData { Item = "ATI" };
            client.SendReceiveSerialCommand(ref data, "PT1S", null, "\r");
            Assert.Equal("ATI", data.Item);
        }

        [Fact]
        public void FaultFromTheDeviceReachesTheCaller()
        {
            var client = Client((b, a) => new ImagingPortClient(b, a), "imaging");
            var fault = Assert.Throws<FaultException>(() => client.GetImagingSettings("NoSuchSource"));
            Assert.Contains("NoSuchSource", fault.Message);
        }
    }
}
