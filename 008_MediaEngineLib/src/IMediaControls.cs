/*
 * Controls the engine's audio and video devices over COM. For each of the four device kinds there
 * are available, prioritized, preferred and active views. Preferred devices change only through
 * SetPreferredDevice, keyed by DVDeviceType. Other members redirect capture to files, monitors or
 * windows, and tune rendering, volume, echo cancellation and gain. Ringing is started and stopped
 * explicitly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("9387A44C-8E9C-4803-AF90-778C04FC3E5E"), TypeLibType((short) 0x10c0)]
    public interface IMediaControls
    {
        /// <summary>
        /// Each device kind has its own Devices collection. The available and prioritized views are
        /// separate properties, so a caller reads whichever view it needs.
        /// </summary>
        [DispId(1)] Devices AvailableVideoInputDevices { [DispId(1)] get; }
        [DispId(2)] Devices AvailableAudioInputDevices { [DispId(2)] get; }
        [DispId(3)] Devices AvailableAudioOutputDevices { [DispId(3)] get; }
        [DispId(4)] Devices AvailableAudioRingingDevices { [DispId(4)] get; }
        [DispId(5)] Devices PrioritizedVideoInputDevices { [DispId(5)] get; }
        [DispId(6)] Devices PrioritizedAudioInputDevices { [DispId(6)] get; }
        [DispId(7)] Devices PrioritizedAudioOutputDevices { [DispId(7)] get; }
        [DispId(8)] Devices PrioritizedAudioRingingDevices { [DispId(8)] get; }
        /// <summary>
        /// Within this interface, preferred devices are read-only properties. They are changed
        /// through SetPreferredDevice, which pairs a device with the DVDeviceType slot it fills.
        /// </summary>
        [DispId(9)] device PreferredVideoInput { [DispId(9)] get; }
        [DispId(10)] device PreferredAudioInput { [DispId(10)] get; }
        [DispId(11)] device PreferredAudioOutput { [DispId(11)] get; }
        [DispId(12)] device PreferredRingingDevice { [DispId(12)] get; }
        [DispId(13)] DVNewDevicePriorityPolicy NewDevicePriorityPolicy { [DispId(13)] get; [DispId(13)] set; }
        [DispId(14)]
        void SetPreferredDevice([In] DVDeviceType Type, [In, MarshalAs(UnmanagedType.Interface)] device device);
        /// <summary>
        /// Takes one integer count per device kind, in this order: video input, audio input, audio
        /// output.
        /// </summary>
        [DispId(15)]
        void SimulateDevices([In] int videoInput, [In] int audioInput, [In] int audioOutput);
        [DispId(0x10)]
        void SetVideoSourceFile([In, MarshalAs(UnmanagedType.BStr)] string videoFile);
        [DispId(17)] device ActiveVideoInput { [DispId(17)] get; }
        [DispId(18)] device ActiveAudioInput { [DispId(18)] get; }
        [DispId(19)] device ActiveAudioOutput { [DispId(19)] get; }
        [DispId(20)] device ActiveRingingDevice { [DispId(20)] get; }
        /// <summary>
        /// Returns a WindowHandles object rather than a single handle.
        /// </summary>
        [DispId(21)] WindowHandles PreviewWindowHandles { [DispId(21)] get; }
        [DispId(22)] DVVideoRenderingMode VideoRenderingMode { [DispId(22)] get; [DispId(22)] set; }
        [DispId(23)] bool CropVideoTo16X9 { [DispId(23)] get; [DispId(23)] set; }
        /// <summary>
        /// Several toggles are typed as int rather than bool, including CenterRemoteVideo,
        /// AudioMute and EnableAudioInputLevel. CropVideoTo16X9 and the Default echo and gain flags
        /// are bool.
        /// </summary>
        [DispId(24)] int CenterRemoteVideo { [DispId(24)] get; [DispId(24)] set; }
        [DispId(0x19)]
        void PlaybackTestAudio([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(26)] int AudioInputVolume { [DispId(26)] get; [DispId(26)] set; }
        [DispId(27)] int AudioOutputVolume { [DispId(27)] get; [DispId(27)] set; }
        [DispId(28)] int AudioMute { [DispId(28)] get; [DispId(28)] set; }
        [DispId(0x1d)]
        void SetAudioSourceFile([In, MarshalAs(UnmanagedType.BStr)] string filename);
        /// <summary>
        /// Takes a monitor number as an int, while NumberOfMonitors reports how many monitors are
        /// present. Window capture below takes a 32-bit window handle.
        /// </summary>
        [DispId(30)]
        void SetVideoMonitorCapture([In] int nMonitor);
        [DispId(0x1f)]
        void SetVideoWindowCapture([In] int hWnd);
        [DispId(32)] int RingingVolume { [DispId(32)] get; [DispId(32)] set; }
        [DispId(33)] string RingtoneFile { [DispId(33)] get; [DispId(33)] set; }
        [DispId(34)] int EnableAudioInputLevel { [DispId(34)] get; [DispId(34)] set; }
        [DispId(0x23)]
        void StartRinging();
        [DispId(0x24)]
        void StopRinging();
        [DispId(37)] int AverageSpeechLevel { [DispId(37)] get; }
        [DispId(38)] bool DefaultAcousticEchoCancellation { [DispId(38)] get; [DispId(38)] set; }
        [DispId(39)] bool DefaultMicrophoneGainControl { [DispId(39)] get; [DispId(39)] set; }
        /// <summary>
        /// The main output volume is read through a method and has no setter, unlike
        /// AudioOutputVolume, which can be both read and set.
        /// </summary>
        [DispId(40)]
        int GetAudioMainOutputVolume();
        [DispId(41)] int NumberOfMonitors { [DispId(41)] get; }
        [DispId(0x2d)]
        void SetAECDefault([In] bool Enable);
    }
}
