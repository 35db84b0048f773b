// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (SystemEnvironment).
// What the engine reports of the machine it runs on, of its devices (from its media controls) and of itself, as XML
// documents in one namespace. It runs in no remote (terminal) session, so it has no terminal reports.
using System;
using System.Linq;
using System.Xml.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubHardwareCaps : HardwareCaps
    {
        static readonly XNamespace ns = "urn:MediaEngineStub:HardwareCaps";
        readonly StubMediaControls controls;

        public StubHardwareCaps(StubMediaControls controls)
        {
            this.controls = controls;
        }

        public string SystemEnvironment => Document("SystemInformation", new XElement(ns + "SystemEnvironment",
            Node("OSName", Environment.OSVersion.VersionString),
            Node("ComputerName", Environment.MachineName),
            Node("Processors", Environment.ProcessorCount),
            Node("RuntimeVersion", Environment.Version)));

        public string ProgramInformation => Document("ProgramInformation", new XElement(ns + "MediaEngineInfo",
            Node("Version", GetType().Assembly.GetName().Version),
            Node("Path", GetType().Assembly.Location)));

        /// <summary>The devices by kind: the available ones, the preferred and the active one, and the volumes.</summary>
        public string GetDevicesInformation()
        {
            var kinds = new[]
            {
                new { Name = "VideoInput", Available = controls.AvailableVideoInputDevices, Preferred = controls.PreferredVideoInput, Active = controls.ActiveVideoInput },
                new { Name = "AudioInput", Available = controls.AvailableAudioInputDevices, Preferred = controls.PreferredAudioInput, Active = controls.ActiveAudioInput },
                new { Name = "AudioOutput", Available = controls.AvailableAudioOutputDevices, Preferred = controls.PreferredAudioOutput, Active = controls.ActiveAudioOutput },
                new { Name = "Ringing", Available = controls.AvailableAudioRingingDevices, Preferred = controls.PreferredRingingDevice, Active = controls.ActiveRingingDevice },
            };
            return Document("DevicesInformation",
                new XElement(ns + "AvailableDevices", kinds.Select(k => new XElement(ns + (k.Name + "Devices"),
                    k.Available.Cast<device>().Select(d => new XElement(ns + "Device", Node("Name", d.Name)))))),
                new XElement(ns + "SelectedProfile", kinds.Where(k => k.Preferred != null).Select(k => Node(k.Name + "Device", k.Preferred.Name))),
                new XElement(ns + "ActiveDevices", kinds.Where(k => k.Active != null).Select(k => Node(k.Name + "Device", k.Active.Name))),
                new XElement(ns + "VolumeSettings",
                    Node("AudioInputVolume", controls.AudioInputVolume),
                    Node("AudioOutputVolume", controls.AudioOutputVolume),
                    Node("RingingVolume", controls.RingingVolume)));
        }

        static XElement Node(string name, object value) => new XElement(ns + name, value);
        static string Document(string root, params object[] content) => new XElement(ns + root, content).ToString();

        public string TerminalSystemEnvironment => throw new NotImplementedException();
        public string TerminalProgramInformation => throw new NotImplementedException();
    }
}
