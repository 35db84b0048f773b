using System.Linq;
using MediaEngineLib;
using MediaEngineStub;
using Shared.Model;
using Shared.Model.Common;
using Xunit;
using static GARTAREL.Tests.Model.ModelHarness;

namespace GARTAREL.Tests.Model
{
    /// <summary>Sign-in and the settings panels: what the model sets in the engine, reads back and reports.</summary>
    [Collection("C3")]
    public class SettingsTests
    {
        [Fact]
        public void SipRegistration_Registers()
        {
            using (var h = new ModelHarness())
            {
                var sip = ServiceFactory.getSIPSettingsService();
                sip.OnRegistrationStateChange.EventHandler += s => h.Tell("registration " + s.RegistrarState);
                Ui(() =>
                {
                    sip.SetRegistrationOptions("sip:me@example.com", "sip:registrar.example.com", "me", "secret");
                    sip.DisplayName = "Me";
                    sip.IsRegistationEnabled = true;
                });
                h.Expect("registration Registered");
                Assert.True(Ui(() => sip.IsRegistered && sip.IsStronglyRegistered));
                Assert.Equal(new[] { "sip:me@example.com", "me", "Me" }, Ui(() => new[] { sip.SIPURI, sip.RegistrarUser, sip.DisplayName }));
                Assert.Equal(SIPRegistrationReasonCode.Success, Ui(() => sip.RegistrarReason));
            }
        }

        [Fact]
        public void NetworkFirewallAndProxySettings_ReadBack()
        {
            using (var h = new ModelHarness())
            {
                var network = ServiceFactory.getNetworkSettingsService();
                Ui(() =>
                {
                    network.SetSettings(6000, 6999, 1200, 46, 34, 12);
                    network.SetPreferredInterface("192.168.0.10", false);
                    network.SIPUserAgent = "GARTAREL/6";
                    network.CompatibilityMode = NetworkSettings.SIPCompatibilityMode.LyncServer;
                });
                Assert.Equal(new[] { 6000, 6999, 1200, 46, 34, 12 }, Ui(() => new[] { network.RTPFirstPort, network.RTPLastPort, network.MaximumPacketSize, network.AudioTOS, network.VideoTOS, network.RtcpTOS }));
                Assert.Equal(184, h.Endpoint.StubNetworking.AudioTOS); // the engine takes the DSCP shifted into the TOS byte
                Assert.Equal(new[] { "192.168.0.10" }, Ui(() => network.NetworkInterfaces));
                Assert.Equal("192.168.0.10", Ui(() => network.PreferredNetworkInterface));
                Assert.False(Ui(() => network.IsUsedOtherNetworkIfNoPreferred));
                Assert.Equal("GARTAREL/6", Ui(() => network.SIPUserAgent));
                Assert.Equal(NetworkSettings.SIPCompatibilityMode.LyncServer, Ui(() => network.CompatibilityMode));

                var firewall = ServiceFactory.getFirewallService();
                firewall.OnStateChange.EventHandler += (f, state) => h.Tell("firewall " + state);
                Ui(() =>
                {
                    firewall.SetOptions("fts1.example.com,fts2.example.com", "me", "secret", FirewallTraversalSignalingMode.Tunneled, true, null, null);
                    firewall.IsEnabled = true;
                });
                h.Expect("firewall Connected");
                Assert.Equal("fts1.example.com", Ui(() => firewall.CurrentServer));
                Assert.True(Ui(() => firewall.IsEnabled && firewall.IsAlwaysTunnel && firewall.IsReasonSuccess));
                Assert.Equal(FirewallTraversalSignalingMode.Tunneled, Ui(() => firewall.SignalingMode));

                var proxy = ServiceFactory.getHTTPProxyService();
                Ui(() => proxy.SetAddressProxy("proxy.example.com", 3128, "CORP", "me", "secret"));
                Assert.True(Ui(() => proxy.IsAddressMode));
                Assert.Equal("proxy.example.com:3128 CORP\\me", Ui(() => proxy.Address + ":" + proxy.Port + " " + proxy.Domain + "\\" + proxy.UserName));
            }
        }

        [Fact]
        public void Devices_ListsPreferredActiveAndVolumes()
        {
            using (var h = new ModelHarness())
            {
                var controls = h.Endpoint.StubMediaControls;
                var media = ServiceFactory.getMediaService();
                media.OnActiveDeviceChanged.EventHandler += (m, type, device) => h.Tell("active " + type + " " + device?.Name);
                media.OnAudioOutputVolumeChangedFromME.EventHandler += volume => h.Tell("output volume " + volume);
                controls.Plug(DVDeviceType.DVDT_AudioCapture, "Headset");
                var builtIn = controls.Plug(DVDeviceType.DVDT_AudioCapture, "Built-in");
                controls.Plug(DVDeviceType.DVDT_VideoCapture, "Webcam");
                h.Expect("active AudioCapture Headset");
                Assert.Equal(new[] { "Headset", "Built-in" }, Ui(() => media.AudioInList.Select(d => d.Name)));
                Assert.Equal("Webcam", Ui(() => media.ActiveVideoIn.Name));

                Ui(() => media.PreferredAudioIn = media.AudioInList[1]);
                h.Expect("active AudioCapture Built-in");
                Assert.Equal("Built-in", Ui(() => media.PreferredAudioIn.Name));
                controls.Unplug(builtIn);
                h.Expect("active AudioCapture Built-in", "active AudioCapture Headset");

                Ui(() => { media.AudioInputVolume = 30; media.RingingVolume = 20; media.SetAudioOutputVolume(0, 70); });
                h.Expect("output volume 0");
                Assert.True(Ui(() => media.AudioOutputMute));
                Ui(() => media.RestoreAudioOutputVolume());
                Assert.Equal(new[] { 30, 20, 70 }, new[] { controls.AudioInputVolume, controls.RingingVolume, controls.AudioOutputVolume });
            }
        }

        [Fact]
        public void DeviceProfiles_CreatedActivatedDeleted()
        {
            using (var h = new ModelHarness())
            {
                ServiceFactory.DeviceProfilesFactory = () => new StubDeviceProfiles();
                var controls = h.Endpoint.StubMediaControls;
                var media = ServiceFactory.getMediaService();
                media.OnActiveDeviceChanged.EventHandler += (m, type, device) => h.Tell("active " + type + " " + device?.Name);
                controls.Plug(DVDeviceType.DVDT_AudioCapture, "Built-in");
                controls.Plug(DVDeviceType.DVDT_AudioCapture, "Headset");
                h.Expect("active AudioCapture Built-in");
                var desk = Ui(() => media.CreateDeviceProfile("Desk"));
                Ui(() => { desk.AudioIn = media.AudioInList[1]; desk.AcousticEchoCancellation = true; desk.MicrophoneGainControl = true; });
                Ui(() => media.ActiveProfile = desk);
                h.Expect("active AudioCapture Headset");
                Assert.True(controls.DefaultAcousticEchoCancellation && controls.DefaultMicrophoneGainControl);
                Assert.Equal(new[] { "Desk Headset" }, Ui(() => media.DeviceProfiles.Select(p => p.Name + " " + p.AudioIn.Name)));
                Ui(() => { media.ActiveProfile = null; desk.Delete(); });
                Assert.Empty(Ui(() => media.DeviceProfiles));
            }
        }

        [Fact]
        public void SystemEnvironmentReport_AsSaved()
        {
            using (var h = new ModelHarness())
            {
                var controls = h.Endpoint.StubMediaControls;
                controls.Plug(DVDeviceType.DVDT_VideoCapture, "Webcam");
                controls.Plug(DVDeviceType.DVDT_AudioCapture, "Built-in");
                var media = ServiceFactory.getMediaService();
                Ui(() => media.PreferredAudioIn = media.AudioInList[0]);
                var env = ServiceFactory.getSystemEnvironmentService();
                // what SysEnvironment's Save writes (the application's own version block aside)
                string saved = Ui(() => env.AllInformationAsText + env.GetLicenseInfo() + SystemEnvironment.GetConfigurationAsString());
                var lines = saved.Split('\n').Select(l => l.Trim()).ToList();
                Assert.Contains("Computer Name: " + System.Environment.MachineName, lines);
                Assert.Equal(new[] { "[ Available Devices ]", "Video Input: Webcam", "Audio Input: Built-in", "[ Preferred Devices ]", "Audio Input: Built-in",
                    "[ Current Devices ]", "Video Input: Webcam", "Audio Input: Built-in" }, lines.SkipWhile(l => l != "[ Available Devices ]").Take(8));
                Assert.Contains("[ SIP Registration ]", lines);
            }
        }

        [Fact]
        public void HealthEvents_NetworkDevicesAndNewCalls()
        {
            using (var h = new ModelHarness())
            {
                var health = ServiceFactory.getFeelingReporterService();
                health.OnNetworkingStateNotifyControl.EventHandler += (state, reason, contact, secure, proxy) => h.Tell("network " + state + " " + reason);
                health.OnNewSessionAllowChanged.EventHandler += (was, now) => h.Tell("new calls " + now);
                health.OnAudioInputDevicesChanged.EventHandler += (was, now) => h.Tell("microphone " + was + " to " + now);
                Assert.Equal(DeviceAvailability.DevicesAbsent, health.AudioInputDevice);

                var microphone = h.Endpoint.StubMediaControls.Plug(DVDeviceType.DVDT_AudioCapture, "Headset");
                h.Expect("microphone DevicesAbsent to DeviceAvailable");
                h.Endpoint.StubMediaControls.Unplug(microphone);
                h.Expect("microphone DevicesAbsent to DeviceAvailable", "microphone DeviceAvailable to DevicesAbsent");

                h.Endpoint.StubNetworking.SetState(DVNetworkingState.NetworkDown, DVNetworkingReasonCode.DVN_NoNetworkConnections);
                h.Expect("network NetworkDown NoNetworkConnections");
                h.Settle();
                Assert.Equal(NewCallAllowedReasonCode.NetworkDown, health.NewCallAllowedReasonCode);
                Assert.False(Ui(() => EngineService.IsNewSessionAllow));
                h.Endpoint.StubNetworking.SetState(DVNetworkingState.NetworkActive, DVNetworkingReasonCode.DVN_Success);
                h.Expect("network NetworkActive Success", "new calls True");
            }
        }

        [Fact]
        public void RegistrationRefused_OrBadAddressOfRecord()
        {
            using (var h = new ModelHarness())
            {
                var sip = ServiceFactory.getSIPSettingsService();
                sip.OnRegistrationStateChange.EventHandler += s => h.Tell("registration " + s.RegistrarState + " " + s.RegistrarReason);
                h.Endpoint.StubSIPRegistration.Registrar = registration => 403;
                Ui(() =>
                {
                    sip.SetRegistrationOptions("sip:me@example.com", "sip:registrar.example.com", "me", "wrong");
                    sip.IsRegistationEnabled = true;
                });
                h.Expect("registration NotRegistered Forbidden");
                Assert.False(Ui(() => sip.IsRegistered));
                Assert.Equal(403, Ui(() => sip.RegistrarSIPResponseCode));

                var error = Assert.Throws<ValidationException>(() => Ui(() => sip.SetRegistrationOptions("me at example", null, null, null)));
                Assert.Equal("InvalidSyntax sipAOR", error.Errors.Single().ErrorCode + " " + error.Errors.Single().ParameterName);
                Assert.Equal("sip:me@example.com", Ui(() => sip.SIPURI));
            }
        }

        [Fact]
        public void SettingsRefused_ValuesKept_UnreachableFirewallReported()
        {
            using (var h = new ModelHarness())
            {
                var network = ServiceFactory.getNetworkSettingsService();
                string Refused(System.Action set)
                {
                    var error = Assert.Throws<ValidationException>(() => Ui(set)).Errors.Single();
                    return error.ErrorCode + " " + error.ParameterName;
                }
                Assert.Equal("IntegerOutOfRange lastRTPPort", Refused(() => network.SetSettings(7000, 6000, null, null, null, null)));
                Assert.Equal(new[] { 60000, 64999 }, Ui(() => new[] { network.RTPFirstPort, network.RTPLastPort })); // the defaults stay
                Assert.Equal("InvalidValue PreferredInterface", Refused(() => network.SetPreferredInterface("10.9.9.9", null)));
                Assert.Equal("IntegerOutOfRange Port", Refused(() => ServiceFactory.getHTTPProxyService().SetAddressProxy("proxy.example.com", 70000, "", "", "")));

                var firewall = ServiceFactory.getFirewallService();
                firewall.OnStateChange.EventHandler += (f, state) => h.Tell("firewall " + state + " " + f.Reason);
                ServiceFactory.getFeelingReporterService().OnFirewallReasonCodeChange.EventHandler += (was, now) => h.Tell("reason " + was + " to " + now);
                h.Endpoint.StubFirewallTraversal.Server = address => false;
                Ui(() =>
                {
                    firewall.SetOptions("fts.example.com", "me", "secret", false);
                    firewall.IsEnabled = true;
                });
                h.Expect("firewall NotConnected NotConnected");
                h.Expect("reason Success to NotConnected");
                Assert.False(Ui(() => firewall.IsReasonSuccess));
            }
        }
    }
}
