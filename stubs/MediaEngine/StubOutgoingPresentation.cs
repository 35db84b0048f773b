// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (SessionViewImpl, NetworkInfo).
// The presentation this side sends on an established call: any window can be shared then; a window or a monitor is captured, the presentation goes
// through its states on the engine thread (raised as the call's OnOutgoingPresentationState; the far end takes it),
// the captured source can be switched while it is active, and it stops when asked.
using System;
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubOutgoingPresentation : OutgoingPresentation
    {
        readonly StubCall call;

        public StubOutgoingPresentation(StubCall call)
        {
            this.call = call;
        }

        public DVPresentationState PresentationState { get; private set; }
        public DVPresentationType PresentationType { get; private set; }
        public DVPresentationReasonCode reasonCode => DVPresentationReasonCode.DVPR_Success;
        public int MonitorNumber { get; private set; }
        public int WindowHandle { get; private set; }

        public void StartMonitorPresentation(int nMonitor) => Start(DVPresentationType.DVPT_MONITOR_CAPTURE, nMonitor, 0);
        public void StartWindowPresentation(int hWnd) => Start(DVPresentationType.DVPT_WINDOW_CAPTURE, 0, hWnd);
        public void ContinueMonitorPresentation(int nMonitor) => Capture("ContinueMonitorPresentation", DVPresentationType.DVPT_MONITOR_CAPTURE, nMonitor, 0);
        public void ContinueWindowPresentation(int hWnd) => Capture("ContinueWindowPresentation", DVPresentationType.DVPT_WINDOW_CAPTURE, 0, hWnd);

        public void StopPresentation() => call.Post(() =>
        {
            if (PresentationState == DVPresentationState.DVPS_INACTIVE)
                return;
            PresentationType = DVPresentationType.DVPT_UNKNOWN;
            Raise(DVPresentationState.DVPS_INACTIVE);
        });

        void Start(DVPresentationType type, int monitor, int window)
        {
            if (call.State != DVCallState.DVCS_ESTABLISHED || PresentationState != DVPresentationState.DVPS_INACTIVE)
                throw new COMException("StartPresentation: call not established or presentation not inactive", unchecked((int)0x80040201));
            PresentationState = DVPresentationState.DVPS_STARTING;
            call.Post(() =>
            {
                Capture(type, monitor, window);
                Raise(DVPresentationState.DVPS_STARTING);
                Raise(DVPresentationState.DVPS_ACTIVE);
            });
        }

        /// <summary>Switches the captured source of the active presentation.</summary>
        void Capture(string method, DVPresentationType type, int monitor, int window)
        {
            if (PresentationState != DVPresentationState.DVPS_ACTIVE)
                throw new COMException(method + ": no active presentation", unchecked((int)0x80040201));
            Capture(type, monitor, window);
        }

        void Capture(DVPresentationType type, int monitor, int window)
        {
            PresentationType = type;
            MonitorNumber = monitor;
            WindowHandle = window;
        }

        void Raise(DVPresentationState state)
        {
            PresentationState = state;
            call.RaiseOutgoingPresentationState(state);
        }

        /// <summary>Any window can be offered for sharing while the call is established.</summary>
        public bool CanBeShared(int hWnd) => hWnd != 0 && call.State == DVCallState.DVCS_ESTABLISHED;
        public void StartAreaPresentation(int hWnd, int nLeftTopX, int nLeftTopY, int nAreaWidth, int nAreaHeight) => throw new NotImplementedException();
        public void ContinueAreaPresentation(int hWnd, int nLeftTopX, int nLeftTopY, int nAreaWidth, int nAreaHeight) => throw new NotImplementedException();
    }
}
