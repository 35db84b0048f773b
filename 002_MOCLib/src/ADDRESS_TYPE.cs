namespace MOCLib
{
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Possible types of messenger address
    /// </summary>
    public enum ADDRESS_TYPE
    {
        /// <summary>
        /// No member is zero, so default(ADDRESS_TYPE) matches no named value.
        /// </summary>
        ADDRESS_TYPE_SMTP = 0x1,
        ADDRESS_TYPE_DISPLAY_NAME = 0x2,
        ADDRESS_TYPE_EXTERNAL = 0x3,
    }
}
