using System;
using System.IO;
using System.Linq;
using MediaEngineLib;
using MediaEngineStub;
using Shared.Common;
using Shared.Extension;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Xunit;
using static GARTAREL.Tests.Model.ModelHarness;

namespace GARTAREL.Tests.Model
{
    /// <summary>The call jobs, driven as the call window and the incoming-call popup drive them.</summary>
    [Collection("C3")]
    public class CallTests
    {
        [Fact]
        public void PlaceCall_SessionEstablished()
        {
            using (var h = new ModelHarness())
            {
                EngineService.OnSessionCreated.EventHandler += (e, s) => h.Tell("created");
                var session = h.Call("bob");
                h.Expect("created", "bob Calling", "bob Ringing", "bob InCall");
                Assert.Same(session, Ui(() => EngineService.ActiveSession));
                Assert.Equal(MediaMode.AudioVideo, Ui(() => session.getMediaMode()));
                Assert.Equal("sip:bob@example.com", h.EngineCall(session).CallInfo.RemoteURL);
                Assert.Equal(ServiceFactory.getCallSettingsService().PreferredReceiveBandwidth, h.EngineCall(session).MaximumReceiveBitrate);
                Assert.Equal(DVMediaMode.DVMM_RECVONLY | DVMediaMode.DVMM_SENDONLY | DVMediaMode.DVMM_SENDRECV, h.EngineCall(session).AllowedAudioMode);
            }
        }

        [Fact]
        public void IncomingCalls_AcceptedOrDeclined()
        {
            using (var h = new ModelHarness())
            {
                EngineService.OnInboundSessionRemoved.EventHandler += (e, s) => h.Tell("popup closed " + s.State.Contact.DisplayName);
                EngineService.OnSessionCreated.EventHandler += (e, s) => h.Tell("session " + s.State.Contact.DisplayName);
                var carol = h.Incoming("carol", out StubCall carolCall);
                Assert.Equal(SessionStatus.Ringing, Ui(() => carol.State.Status));
                Ui(() => carol.LifeCycle.Open());
                h.Expect("carol InCall", "popup closed carol", "session carol");
                h.Settle();
                Assert.Equal(DVCallState.DVCS_ESTABLISHED, carolCall.State);

                var dave = h.Incoming("dave", out StubCall daveCall);
                Ui(() => dave.LifeCycle.Close());
                h.Expect("dave Closed", "popup closed dave");
                Assert.Equal(DVCallType.DVCT_Missed, daveCall.StubCallInfo.Type);
                Assert.Equal(new[] { carol }, Ui(() => EngineService.Sessions.ToArray()));
                Assert.Empty(Ui(() => EngineService.InboundSessions));
            }
        }

        [Fact]
        public void HangUp_HereOrFarEnd_SessionsRemoved()
        {
            using (var h = new ModelHarness())
            {
                EngineService.OnSessionRemoved.EventHandler += (e, s) => h.Tell("removed " + s.State.Contact.DisplayName);
                var bob = h.InCall("bob");
                var carol = h.InCall("carol");
                Ui(() => bob.LifeCycle.Close());
                h.Expect("bob Closed");
                h.Expect("removed bob"); // status and removal reach the UI in either order
                h.EngineCall(carol).Hangup(); // the far end hangs up
                h.Expect("carol Closed");
                h.Expect("removed carol");
                h.Incoming("dave", out StubCall dave);
                Ui(() => EngineService.ClearAllSession());
                Assert.Empty(Ui(() => EngineService.Sessions));
                Assert.Empty(Ui(() => EngineService.InboundSessions));
                Assert.Null(Ui(() => EngineService.ActiveSession));
            }
        }

        [Fact]
        public void HoldAndResume()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                Ui(() => bob.State.Hold());
                h.Expect("bob Mutation", "bob Hold");
                Assert.Equal(DVCallMode.DVCM_LOCAL_HOLD, h.EngineCall(bob).Mode);
                Assert.True(Ui(() => bob.State.IsHoldEnabled));
                Ui(() => bob.State.Resume());
                h.Expect("bob Hold", "bob Mutation", "bob InCall");
                Assert.Equal(DVCallMode.DVCM_ACTIVE, h.EngineCall(bob).Mode);
            }
        }

        [Fact]
        public void Mute_MicrophoneAndHeadsetButton()
        {
            using (var h = new ModelHarness())
            {
                var media = ServiceFactory.getMediaService();
                EngineService.OnDeviceAudioMute.EventHandler += (e, muted) => h.Tell("headset muted " + muted);
                Ui(() => media.AudioInputMute = true);
                Assert.Equal(1, h.Endpoint.StubMediaControls.AudioMute);
                Assert.True(Ui(() => media.AudioInputMute));
                h.InCall("bob"); // a new call starts with the microphone on
                Assert.False(Ui(() => media.AudioInputMute));
                h.Endpoint.RaiseAudioMute(true);
                h.Expect("headset muted True");
            }
        }

        [Fact]
        public void SendDtmf()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                Ui(() => { bob.State.SendDtmfTone(DtmfTone.One); bob.State.SendDtmfTone(DtmfTone.Pound); });
                Assert.Equal(new[] { DTMFDigit.DTMF_ONE, DTMFDigit.DTMF_POUND }, h.EngineCall(bob).Dtmf.ToArray());
            }
        }

        [Fact]
        public void Transfer_OutAndOffered()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                Ui(() => bob.LifeCycle.Transfer(ContactFactory.CreateSipContact("sip:carol@example.com", "carol")));
                h.Expect("bob Transfer", "bob Closed");

                var dave = h.InCall("dave");
                var daveCall = h.EngineCall(dave);
                dave.OnTransferOffer.EventHandler += (s, target) => { s.LifeCycle.AcceptTransfer(); h.Tell("accepted " + target.Url); };
                daveCall.OfferTransfer("sip:erin@example.com", "erin");
                h.Expect("accepted sip:erin@example.com");
                daveCall.Hangup(); // the transferor leaves once we called the target
                h.Settle();
                Assert.Equal("sip:erin@example.com", Ui(() => dave.CallSession.CallInfo.RemoteURL));
                Assert.Equal(SessionStatus.InCall, Ui(() => dave.State.Status));
                Assert.Contains(dave, Ui(() => EngineService.Sessions));
            }
        }

        [Fact]
        public void FarEndCamera()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                var camera = Ui(() => bob.View.CameraControl);
                h.EngineCall(bob).StubFECCManager.Zoom = false;
                Assert.True(Ui(() => camera.IsPanEnable && camera.IsTiltEnable && !camera.IsZoomEnable));
                Ui(() => { camera.Execute(FECCCommand.PanLeft); camera.Start(FECCCommand.TiltUp); camera.Stop(FECCCommand.TiltUp); });
                Assert.Equal(new[] { "move DVFECC_PANLEFT", "start DVFECC_TILTUP", "stop DVFECC_TILTUP" }, h.EngineCall(bob).StubFECCManager.Commands);
            }
        }

        [Fact]
        public void IncomingPresentation_ShownInDualVideoWindow()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                bob.OnIncomingPresentationChanged.EventHandler += (s, on) => h.Tell("presentation " + on);
                var presentation = h.EngineCall(bob).StubIncomingPresentation;
                presentation.Present(true);
                h.Expect("presentation True");
                Ui(() => bob.View.DualVideoWindow = (IntPtr)4242);
                Assert.Equal(4242, presentation.VideoWindowHandle);
                presentation.Present(false);
                h.Expect("presentation True", "presentation False");
            }
        }

        [Fact]
        public void DataSharing_StartedAndStopped()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                bob.OnStartSharing.EventHandler += (s, sharing, title) => h.Tell("sharing " + sharing + " " + title);
                bob.OnOutgoingPresentationChanged.EventHandler += (s, on) => h.Tell("presenting " + on);
                Ui(() => bob.View.StartDataSharing((IntPtr)4242, "Slides"));
                h.Expect("sharing False Slides", "sharing True Slides", "presenting True");
                var presentation = h.EngineCall(bob).StubOutgoingPresentation;
                Assert.Equal(DVPresentationType.DVPT_WINDOW_CAPTURE + " 4242", presentation.PresentationType + " " + presentation.WindowHandle);
                Assert.Equal((IntPtr)4242, Ui(() => bob.View.CapturedWindow));
                Ui(() => bob.View.StopDataSharing());
                h.Expect("presenting True", "presenting False");
                Assert.Equal(DVPresentationState.DVPS_INACTIVE, presentation.PresentationState);
            }
        }

        [Fact]
        public void CallStatistics_NetworkHealthAndSavedFile()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                var audio = h.EngineCall(bob).StubCallInfo.Audio;
                audio.Packets = 200;
                audio.LostPackets = 7;
                var health = Ui(() => bob.View.NetworkHealth);
                Assert.Equal(7UL, health.Audio.ReceivePacketsLost);
                Assert.Same(health.PresentationReceived, health.DefaultPresentation); // nothing shared from here
                string file = Path.GetTempFileName();
                try
                {
                    Ui(() => EngineService.SaveStatistics(file, bob, "lost {PacketsLostAudio} from {RemoteURL}"));
                    Assert.Equal("lost 7 from sip:bob@example.com", File.ReadAllText(file));
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void CallRefusedOrInvalid_ReportedToUI()
        {
            using (var h = new ModelHarness())
            {
                EngineService.OnCreateSessionFailed.EventHandler += (e, contact) => h.Tell("failed " + contact.Url);
                EngineService.OnSessionRemoved.EventHandler += (e, s) => h.Tell("removed " + s.State.Contact.DisplayName);
                h.Endpoint.RemoteParty = call => null; // the far end declines
                var bob = h.Call("bob");
                h.Expect("bob Ringing", "bob Closed");
                h.Expect("removed bob");
                Assert.Equal(EndReasonCode.InviteRejected, Ui(() => bob.LifeCycle.CallEndReasonCode));
                Assert.Equal(603, Ui(() => bob.LifeCycle.SipInviteResponseCode));

                var error = Assert.Throws<ControllerException>(() => Ui(() => EngineService.CreateSession(ContactFactory.CreateSipContact("bad address"), MediaMode.AudioOnly)));
                Assert.Equal(ControllerErrorCode.InvalidSIP, error.ErrorCode);
                h.Expect("failed sip:bad address");
                Assert.Empty(Ui(() => EngineService.Sessions));
            }
        }

        [Fact]
        public void AnswerDuringCall_HoldsTheActiveCall_MergeAllowed()
        {
            using (var h = new ModelHarness())
            {
                var bob = h.InCall("bob");
                var carol = h.Incoming("carol", out StubCall carolCall);
                Ui(() => carol.LifeCycle.Open());
                h.Expect("bob Hold");
                h.Expect("carol InCall");
                h.Settle();
                Assert.Same(carol, Ui(() => EngineService.ActiveSession));
                Assert.Equal(SessionStatus.InCall, Ui(() => carol.State.Status));
                Assert.True(Ui(() => EngineService.IsMergeAllowed));
            }
        }

        [Fact]
        public void TransferRefusedByTarget_SessionGoesOn()
        {
            using (var h = new ModelHarness())
            {
                h.Endpoint.TransferTarget = url => false;
                var bob = h.InCall("bob");
                bob.OnTransferFailed.EventHandler += s => h.Tell("transfer failed");
                Ui(() => bob.LifeCycle.Transfer(ContactFactory.CreateSipContact("sip:carol@example.com", "carol")));
                h.Expect("bob Transfer", "bob InCall", "transfer failed");
                Assert.Contains(bob, Ui(() => EngineService.Sessions));
            }
        }
    }
}
