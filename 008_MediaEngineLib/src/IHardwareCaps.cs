using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType((short) 0x10c0), Guid("F9C10CB8-03AC-4A4D-8446-60FE3949A7CC")]
    public interface IHardwareCaps
    {
        [DispId(2)]
        string GetDevicesInformation();
    }
}
