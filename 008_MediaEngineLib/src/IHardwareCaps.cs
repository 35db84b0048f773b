/*
 * Reports system, program and device details as strings over COM, for both the local system and
 * the terminal. Device information comes from a method call rather than a property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType((short) 0x10c0), Guid("F9C10CB8-03AC-4A4D-8446-60FE3949A7CC")]
    public interface IHardwareCaps
    {
        [DispId(1)] string SystemEnvironment { [DispId(1)] get; }
        [DispId(2)]
        string GetDevicesInformation();
        [DispId(3)] string ProgramInformation { [DispId(3)] get; }
        [DispId(4)] string TerminalSystemEnvironment { [DispId(4)] get; }
        [DispId(5)] string TerminalProgramInformation { [DispId(5)] get; }
    }
}
