// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared and 004_ConferenceEngine.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubMediaEngine : MediaEngineLib.MediaEngine
    {
        public StubMediaEngine()
        {
            Thread = new StubEngineThread();
            StubEndpoint = new StubEndpoint(Thread);
            StubDebugLogging = new StubDebugLogging();
            StubLicensing = new StubLicensing();
            StubAddressBook = new StubAddressBook(Thread);
            StubHardwareCaps = new StubHardwareCaps(StubEndpoint.StubMediaControls);
            StubEndpoint.OnOutgoingCall += call => StubDebugLogging.Log(DVLogLevel.DVLL_Info, "Call", "outgoing call " + call.CallID + " to " + call.CallInfo.RemoteURL);
            StubEndpoint.OnIncomingCall += (call, args) => StubDebugLogging.Log(DVLogLevel.DVLL_Info, "Call", "incoming call " + call.CallID + " from " + call.CallInfo.RemoteURL);
        }

        public StubEngineThread Thread { get; }
        public StubEndpoint StubEndpoint { get; }
        public StubDebugLogging StubDebugLogging { get; }
        public StubLicensing StubLicensing { get; }
        public StubAddressBook StubAddressBook { get; }
        public StubHardwareCaps StubHardwareCaps { get; }

        /// <summary>The application profile the engine was initialized with (null: not initialized), and whether it was terminated.</summary>
        public string Profile { get; private set; }
        public bool Terminated { get; private set; }

        public Endpoint Endpoint => StubEndpoint;
        public DebugLogging DebugLogging => StubDebugLogging;
        public Licensing Licensing => StubLicensing;
        public AddressBook AddressBook => StubAddressBook;
        public HardwareCaps HardwareCaps => StubHardwareCaps;
        public DVRemoteMode RemoteMode => DVRemoteMode.DVRM_NONE;
        public MediaEngineMode RemoteModeConstraint { get; set; }

        /// <summary>Profiles an engine runs in: one engine per profile on the machine.</summary>
        static readonly HashSet<string> running = new HashSet<string>();

        public void Initialize(string applicationProfile)
        {
            lock (running)
                if (!running.Add(applicationProfile))
                    throw new COMException("profile already in use: " + applicationProfile, unchecked((int)0x80040201));
            Profile = applicationProfile;
        }

        public void Terminate()
        {
            lock (running)
                if (Profile != null)
                    running.Remove(Profile);
            Terminated = true;
        }

        public bool IsModeAllowed(MediaEngineMode Mode) => throw new NotImplementedException();
    }
}
