namespace Shared.Model.Common
{
    /// <summary>
    ///   Interface for an address book item.
    /// </summary>
    public interface IAddressBookItem:Shared.Common.ISimpleContact
    {
        /// <summary>
        ///   Item Id of the address book item.
        /// </summary>
        string Id { get; set; }
        /// <summary>
        ///   Sip of the address book item.
        /// </summary>
        string Sip { get; set; }
        /// <summary>
        ///   Name of the address book item.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        ///   Indicates whether the address book item is editable.
        /// </summary>
        bool IsEditable { get; }
        /// <summary>
        ///   Email of the address book item.
        /// </summary>
        string Email { get; set; }
        /// <summary>
        ///   Phone number of the address book item.
        /// </summary>
        string Phone { get; set; }
        /// <summary>
        ///   Company name of the address book item.
        /// </summary>
        string Company { get; set; }
    }
}
