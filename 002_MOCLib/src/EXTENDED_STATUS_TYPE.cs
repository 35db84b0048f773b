namespace MOCLib
{
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Extended status types for a Messenger user
    /// </summary>
    public enum EXTENDED_STATUS_TYPE
    {
        EXTENDED_STATUS_WEB = 0x1,
        EXTENDED_STATUS_MOBILE = 0x2,
        EXTENDED_STATUS_BLOCKED = 0x100,
    }
}
