/*
 * Reports hardware and program information from a native COM object as strings. The system
 * environment, the program information and their terminal counterparts are properties. Device
 * information comes from a method call instead, GetDevicesInformation at DispId 2.
 */
namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("365342e3-48a5-4606-beb4-bdc480f18eb7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class HardwareCapsClass : IHardwareCaps, HardwareCaps
    {
        [DispId(1)] public virtual extern string SystemEnvironment { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(1)] get; }
        /// <summary>
        /// Returns a BSTR converted to a managed string, with its format set by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2)]
        public virtual extern string GetDevicesInformation();
        [DispId(3)] public virtual extern string ProgramInformation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(3)] get; }
        [DispId(4)] public virtual extern string TerminalSystemEnvironment { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(4)] get; }
        [DispId(5)] public virtual extern string TerminalProgramInformation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(5)] get; }
    }
}
