namespace MediaEngineLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("fd0b5eae-3099-4f47-a7e8-11608fa1dc2b"), ComSourceInterfaces("MediaEngineLib._IEndpointEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EndpointClass : IEndpoint, Endpoint, _IEndpointEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Settings GetSettings([In, MarshalAs(UnmanagedType.BStr)] string settingsKey);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
        public virtual extern void Test([In, MarshalAs(UnmanagedType.BStr)] string testID, [In, MarshalAs(UnmanagedType.BStr)] string testArgs);
    }
}
