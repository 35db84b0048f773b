namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F7903073-F75A-4076-A6DB-7D37C41E31EC"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface ICallInfo
    {
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteFromCallLog();
    }
}
