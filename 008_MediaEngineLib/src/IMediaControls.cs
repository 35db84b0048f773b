using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("9387A44C-8E9C-4803-AF90-778C04FC3E5E"), TypeLibType((short) 0x10c0)]
    public interface IMediaControls
    {
        [DispId(14)]
        void SetPreferredDevice([In] DVDeviceType Type, [In, MarshalAs(UnmanagedType.Interface)] device device);
        [DispId(15)]
        void SimulateDevices([In] int videoInput, [In] int audioInput, [In] int audioOutput);
        [DispId(0x10)]
        void SetVideoSourceFile([In, MarshalAs(UnmanagedType.BStr)] string videoFile);
        [DispId(0x19)]
        void PlaybackTestAudio([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(0x1d)]
        void SetAudioSourceFile([In, MarshalAs(UnmanagedType.BStr)] string filename);
        [DispId(30)]
        void SetVideoMonitorCapture([In] int nMonitor);
        [DispId(0x1f)]
        void SetVideoWindowCapture([In] int hWnd);
        [DispId(0x23)]
        void StartRinging();
        [DispId(0x24)]
        void StopRinging();
        [DispId(40)]
        int GetAudioMainOutputVolume();
        [DispId(0x2d)]
        void SetAECDefault([In] bool Enable);
    }
}
