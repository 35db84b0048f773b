using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType(0x10c0), Guid("8DCCE080-E942-4B82-8FF0-6C7DAE8E7EC4")]
    public interface IMediaEngine
    {
        [DispId(4)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string applicationProfile);
        [DispId(5)]
        void Terminate();
        [DispId(12)]
        bool IsModeAllowed([In] MediaEngineMode Mode);
    }
}
