/*
 * Offers dial-string handling and capability checks over COM. There are two bool queries, for
 * telephony and for audio-video, plus one method that normalizes a dial string and one that flags
 * emergency dial strings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("BD7A6751-CF6B-4A31-A4FC-38644BB7DA92"), TypeLibType((short) 0x10c0)]
    public interface IMicrosoftUCExtensions
    {
        [DispId(1)]
        bool TelephonyEnabled();
        [DispId(2)]
        string NormalizeDialString([In, MarshalAs(UnmanagedType.BStr)] string dialString);
        [DispId(3)]
        bool IsEmergencyDialString([In, MarshalAs(UnmanagedType.BStr)] string dialString);
        [DispId(4)]
        bool IsAudioVideoEnabled();
    }
}
