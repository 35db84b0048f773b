/*
 * Lists conversation modalities; each value is a distinct power of two, so several fit in one int
 * by bitwise OR.
 */
namespace MOCLib
{
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Supported modalities
    /// </summary>
    public enum CONVERSATION_TYPE
    {
        CONVERSATION_TYPE_IM = 0x1,
        CONVERSATION_TYPE_PHONE = 0x2,
        CONVERSATION_TYPE_LIVEMEETING = 0x4,
        CONVERSATION_TYPE_AUDIO = 0x8,
        CONVERSATION_TYPE_VIDEO = 0x10,
        CONVERSATION_TYPE_PSTN = 0x20,
    }
}
