using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("DE00D4AD-FCDF-4CA2-964C-EA102312239B"), TypeLibType((short) 0x10c0)]
    public interface IIncomingPresentation
    {
        [DispId(5)]
        void StopPresentation();
    }
}
