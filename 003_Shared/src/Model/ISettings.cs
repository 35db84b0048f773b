namespace Shared.Model
{
    /// <summary>
    ///   Settings data are often represented in plain text format, separated
    ///   with new-line marks. Name and Value separated with the "=" sign.
    ///   There is also a set of APIs to increase the readability of codes by code
    ///   writers to access the settings data values based on keys or strings.
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        ///  Get the amount of name-value pairs currently valid.
        /// </summary>
        int Count { get; }

        /// <summary>
        ///   Get value with the given index, or set the value with the given index.
        /// </summary>
        string this[int index] { get; set; }

        /// <summary>
        ///   Get value with the given name, or set the value with the given name.
        /// </summary>
        string this[string name] { get; set; }

        /// <summary>
        ///   Add a name and value pair into the data.
        /// </summary>
        /// <param name="name">The name of the added pair.</param>
        /// <param name="value">The value of the added pair.</param>
        void Add(string name, string value);

        /// <summary>
        ///   Add a name and integer value pair into the data.
        /// </summary>
        /// <param name="name">The name of the added pair.</param>
        /// <param name="value">The value of the added pair.</param>
        void Add(string name, int value);

        /// <summary>
        ///  Search and sets the Sip Address if it finds the value in the setting list.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sipAddress"></param>
        void SetSipAddress(string name, string sipAddress);

        /// <summary>
        ///   Remove a name-value pair by name from data.
        /// </summary>
        /// <param name="name">The name of the pair to be removed from the data.</param>
        void Remove(string name);

        /// <summary>
        ///   Remove a name-value pair by index from data.
        /// </summary>
        /// <param name="index">The index of the pair to be removed from the data.</param>
        void Remove(int index);
    }
}
