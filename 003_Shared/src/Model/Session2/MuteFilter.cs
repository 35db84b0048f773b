/*
 * Mute targets: only me, everyone, or everyone except me, with fixed numeric values.
 */
namespace Shared.Model.Session2
{
    public enum MuteFilter
    {
        Me = 0,
        All = 1,
        AllWithoutMe = 2,
    }
}
