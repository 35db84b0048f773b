namespace MOCLib
{
    using System.Runtime.CompilerServices;

    /// <summary>
    ///     Property ids for contacts
    /// </summary>
    public enum CONTACT_PROPERTY
    {
        /// <summary>
        /// TITLE is zero, so an unset property id reads as title.
        /// </summary>
        CONTACT_PROP_TITLE = 0x0,
        CONTACT_PROP_OFFICE = 0x1,
    }

    /// <summary>
    ///     Whether to check cache alone or do a complete check for the contact
    /// </summary>
    public enum CONTACT_RESOLUTION_TYPE
    {
        /// <summary>
        /// Starts at 1, so default(CONTACT_RESOLUTION_TYPE) matches no member.
        /// </summary>
        CONTACT_RESOLUTION_CACHED_ONLY = 0x1,
        CONTACT_RESOLUTION_ANY = 0x2,
    }
}
