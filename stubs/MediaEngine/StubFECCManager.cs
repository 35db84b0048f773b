// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (SessionFECCImpl, SessionViewImpl).
// Far-end camera control of a call (the far end's camera can pan, tilt and zoom unless a test says otherwise),
// and the presentation the far end sends on a call.
using System;
using System.Collections.Generic;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubFECCManager : FECCManager
    {
        public bool Pan { get; set; } = true;
        public bool Tilt { get; set; } = true;
        public bool Zoom { get; set; } = true;

        /// <summary>The commands sent to the far-end camera: "move", "start" or "stop" with the DVFECCCommand.</summary>
        public List<string> Commands { get; } = new List<string>();

        public bool IsPanSupported(byte VideoSourceID) => Pan;
        public bool IsTiltSupported(byte VideoSourceID) => Tilt;
        public bool IsZoomSupported(byte VideoSourceID) => Zoom;
        public void SendCommandPTZF(byte command, int timeOut) => Send("move", command);
        public void SendCommandPTZFStart(byte command) => Send("start", command);
        public void SendCommandPTZFStop(byte command) => Send("stop", command);

        void Send(string what, byte command)
        {
            lock (Commands)
                Commands.Add(what + " " + (DVFECCCommand)command);
        }

        public bool IsFocusSupported(byte VideoSourceID) => throw new NotImplementedException();
        public bool IsMotionVideoSupported(byte VideoSourceID) => throw new NotImplementedException();
        public bool IsNormalResolutionSISupported(byte VideoSourceID) => throw new NotImplementedException();
        public bool IsDoubleResolutionSISupported(byte VideoSourceID) => throw new NotImplementedException();
        public void SendCommandSelectVideoSource(byte VideoSourceID, DVFECCVideoMode Mode) => throw new NotImplementedException();
        public void SendCommandStorePreset(byte presetNumber) => throw new NotImplementedException();
        public void SendCommandActivatePreset(byte presetNumber) => throw new NotImplementedException();
        public object GetVideoSourceIDs() => throw new NotImplementedException();
        public string VideoSourceName(byte VideoSourceID) => throw new NotImplementedException();
    }

    public class StubIncomingPresentation : IncomingPresentation
    {
        readonly StubCall call;

        public StubIncomingPresentation(StubCall call)
        {
            this.call = call;
        }

        public DVPresentationState PresentationState { get; private set; }
        public DVPresentationReasonCode reasonCode => DVPresentationReasonCode.DVPR_Success;
        /// <summary>The window the presentation is shown in.</summary>
        public int VideoWindowHandle { get; set; }

        /// <summary>The far end starts or stops presenting.</summary>
        public void Present(bool active)
        {
            PresentationState = active ? DVPresentationState.DVPS_ACTIVE : DVPresentationState.DVPS_INACTIVE;
            call.RaiseIncomingPresentationState(PresentationState);
        }

        public void StopPresentation() => throw new NotImplementedException();
    }
}
