// Stand-in for the native media engine (MediaEngineLib COM server), written from the callers in 003_Shared (MediaController, FeelingReporter).
// The devices a test plugs in, their priorities and the preferred one of each type (the active device is the preferred
// one while available, else the available one of highest priority), volumes, mute, ringing and the preview windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MediaEngineLib;

namespace MediaEngineStub
{
    public class StubMediaControls : MediaControls
    {
        readonly StubEndpoint endpoint;
        readonly List<StubDevice> devices = new List<StubDevice>();
        readonly Dictionary<DVDeviceType, StubDevice> preferred = new Dictionary<DVDeviceType, StubDevice>();
        int audioInputVolume = 50, audioOutputVolume = 50, ringingVolume = 50;

        public StubMediaControls(StubEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>A device is plugged in (or comes back): the endpoint reports it, and the new selection if the active device changed.</summary>
        public StubDevice Plug(DVDeviceType type, string name)
        {
            StubDevice device;
            lock (devices)
            {
                device = devices.FirstOrDefault(d => d.Type == type && d.Name == name);
                if (device == null)
                    devices.Add(device = new StubDevice(type, name, devices.Count(d => d.Type == type)));
            }
            SetAvailable(device, true);
            return device;
        }

        /// <summary>A device is unplugged: it stays known but unavailable.</summary>
        public void Unplug(StubDevice device) => SetAvailable(device, false);

        void SetAvailable(StubDevice device, bool available)
        {
            var active = Active(device.Type);
            device.IsAvailable = available;
            endpoint.RaiseDeviceAvailabilityChanged();
            if (active != Active(device.Type))
                endpoint.RaiseDeviceSelectionChanged();
        }

        Devices List(DVDeviceType type, bool available)
        {
            lock (devices)
                return new StubDevices(devices.Where(d => d.Type == type && (d.IsAvailable || !available)).OrderBy(d => d.Priority));
        }

        device Preferred(DVDeviceType type)
        {
            lock (devices)
                return preferred.TryGetValue(type, out StubDevice device) ? device : null;
        }

        device Active(DVDeviceType type)
        {
            lock (devices)
            {
                var device = (StubDevice)Preferred(type);
                return device != null && device.IsAvailable ? device : devices.Where(d => d.Type == type && d.IsAvailable).OrderBy(d => d.Priority).FirstOrDefault();
            }
        }

        public Devices AvailableVideoInputDevices => List(DVDeviceType.DVDT_VideoCapture, true);
        public Devices AvailableAudioInputDevices => List(DVDeviceType.DVDT_AudioCapture, true);
        public Devices AvailableAudioOutputDevices => List(DVDeviceType.DVDT_AudioRender, true);
        public Devices AvailableAudioRingingDevices => List(DVDeviceType.DVDT_RingingDevice, true);
        public Devices PrioritizedVideoInputDevices => List(DVDeviceType.DVDT_VideoCapture, false);
        public Devices PrioritizedAudioInputDevices => List(DVDeviceType.DVDT_AudioCapture, false);
        public Devices PrioritizedAudioOutputDevices => List(DVDeviceType.DVDT_AudioRender, false);
        public Devices PrioritizedAudioRingingDevices => List(DVDeviceType.DVDT_RingingDevice, false);
        public device PreferredVideoInput => Preferred(DVDeviceType.DVDT_VideoCapture);
        public device PreferredAudioInput => Preferred(DVDeviceType.DVDT_AudioCapture);
        public device PreferredAudioOutput => Preferred(DVDeviceType.DVDT_AudioRender);
        public device PreferredRingingDevice => Preferred(DVDeviceType.DVDT_RingingDevice);
        public device ActiveVideoInput => Active(DVDeviceType.DVDT_VideoCapture);
        public device ActiveAudioInput => Active(DVDeviceType.DVDT_AudioCapture);
        public device ActiveAudioOutput => Active(DVDeviceType.DVDT_AudioRender);
        public device ActiveRingingDevice => Active(DVDeviceType.DVDT_RingingDevice);

        public void SetPreferredDevice(DVDeviceType Type, device device)
        {
            lock (devices)
            {
                if (device == null)
                    preferred.Remove(Type);
                else
                    preferred[Type] = devices.First(d => d.UniqueId == device.UniqueId);
            }
            endpoint.RaiseDeviceSelectionChanged();
        }

        public int AudioInputVolume { get => audioInputVolume; set => endpoint.RaiseAudioInputVolumeChanged(audioInputVolume = value); }
        public int AudioOutputVolume { get => audioOutputVolume; set => endpoint.RaiseAudioOutputVolumeChanged(audioOutputVolume = value); }
        public int RingingVolume { get => ringingVolume; set => endpoint.RaiseRingingVolumeChanged(ringingVolume = value); }
        /// <summary>The stand-in plays out through one volume: the device's main volume is the engine's output volume.</summary>
        public int GetAudioMainOutputVolume() => audioOutputVolume;
        public int AudioMute { get; set; }
        public bool Ringing { get; private set; }
        public void StartRinging() => Ringing = true;
        public void StopRinging() => Ringing = false;
        public string RingtoneFile { get; set; } = "";
        /// <summary>The sound files played as a test, in order.</summary>
        public List<string> TestSounds { get; } = new List<string>();
        public void PlaybackTestAudio(string filename) => TestSounds.Add(filename);
        public bool DefaultAcousticEchoCancellation { get; set; }
        public bool DefaultMicrophoneGainControl { get; set; }
        public void SetAECDefault(bool Enable) => DefaultAcousticEchoCancellation = Enable;
        public DVNewDevicePriorityPolicy NewDevicePriorityPolicy { get; set; }
        public DVVideoRenderingMode VideoRenderingMode { get; set; } = DVVideoRenderingMode.DVRM_PreferVMR9;
        public bool CropVideoTo16X9 { get; set; }
        public int CenterRemoteVideo { get; set; }
        public int EnableAudioInputLevel { get; set; }
        public int AverageSpeechLevel => -100;
        public int NumberOfMonitors => 1;
        public StubWindowHandles StubPreviewWindowHandles { get; } = new StubWindowHandles();
        public WindowHandles PreviewWindowHandles => StubPreviewWindowHandles;

        public void SimulateDevices(int videoInput, int audioInput, int audioOutput) => throw new NotImplementedException();
        public void SetVideoSourceFile(string videoFile) => throw new NotImplementedException();
        public void SetAudioSourceFile(string filename) => throw new NotImplementedException();
        public void SetVideoMonitorCapture(int nMonitor) => throw new NotImplementedException();
        public void SetVideoWindowCapture(int hWnd) => throw new NotImplementedException();
    }

    public class StubDevice : device
    {
        public StubDevice(DVDeviceType type, string name, int priority)
        {
            Type = type;
            Name = name;
            Priority = priority;
            UniqueId = type + "/" + name;
        }

        public string UniqueId { get; }
        public string Name { get; }
        public DVDeviceType Type { get; }
        public bool IsAvailable { get; internal set; }
        public int Priority { get; private set; }
        public void SetPriority(int Priority) => this.Priority = Priority;

        /// <summary>The window the device's properties dialog was last shown over (the dialog is closed at once).</summary>
        public int PropertiesShownOver { get; private set; }
        public void EditProperties(int parentWindow) => PropertiesShownOver = parentWindow;
    }

    /// <summary>The windows the local video is previewed in.</summary>
    public class StubWindowHandles : WindowHandles
    {
        readonly List<int> handles = new List<int>();

        public IList<int> Handles { get { lock (handles) return handles.ToArray(); } }

        public void Add(int WindowHandle)
        {
            lock (handles)
                handles.Add(WindowHandle);
        }

        public void Remove(int WindowHandle)
        {
            lock (handles)
                handles.Remove(WindowHandle);
        }

        public void RemoveAll()
        {
            lock (handles)
                handles.Clear();
        }

        public IEnumerator GetEnumerator() => throw new NotImplementedException();
        public event _IWindowHandlesEvents_OnWindowHandleAddedEventHandler OnWindowHandleAdded { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
        public event _IWindowHandlesEvents_OnWindowHandleRemovedEventHandler OnWindowHandleRemoved { add => throw new NotImplementedException(); remove => throw new NotImplementedException(); }
    }

    public class StubDevices : Devices
    {
        readonly List<StubDevice> devices;

        public StubDevices(IEnumerable<StubDevice> devices)
        {
            this.devices = devices.ToList();
        }

        public int Count => devices.Count;
        /// <summary>1-based, as the engine's COM collections.</summary>
        public device this[object index] => devices[Convert.ToInt32(index) - 1];
        public IEnumerator GetEnumerator() => devices.GetEnumerator();
    }
}
