/*
 * The top-level COM interface of the media engine. It hands out the endpoint, address book, debug
 * logging, hardware capability and licensing objects. It also exposes initialization, termination
 * and remote-mode controls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, TypeLibType(0x10c0), Guid("8DCCE080-E942-4B82-8FF0-6C7DAE8E7EC4")]
    public interface IMediaEngine
    {
        [DispId(1)] Endpoint Endpoint { [DispId(1)] get; }
        [DispId(2)] AddressBook AddressBook { [DispId(2)] get; }
        [DispId(3)] DebugLogging DebugLogging { [DispId(3)] get; }
        /// <summary>
        /// The application profile is passed as a BSTR.
        /// </summary>
        [DispId(4)]
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] string applicationProfile);
        [DispId(5)]
        void Terminate();
        [DispId(6)] HardwareCaps HardwareCaps { [DispId(6)] get; }
        [DispId(7)] Licensing Licensing { [DispId(7)] get; }
        [DispId(8)] DVRemoteMode RemoteMode { [DispId(8)] get; }
        [DispId(9)] MediaEngineMode RemoteModeConstraint { [DispId(9)] get; [DispId(9)] set; }
        /// <summary>
        /// Takes a MediaEngineMode, the same type as RemoteModeConstraint, and returns a bool
        /// answer.
        /// </summary>
        [DispId(12)]
        bool IsModeAllowed([In] MediaEngineMode Mode);
    }
}
