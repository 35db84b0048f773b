/*
 * Holds a display name and an identifier string as a pair, both set by the constructor and freely
 * settable afterwards.
 */
using System;

namespace GARTAREL.View.Management.Communications
{
    /// <summary>
    /// Class represent combo Value
    /// </summary>
    public class ComboItem
    {
        public ComboItem(string name, string id)
        {
            Name = name; ID = id;
        }

        public System.String Name
        {
            get; set;
        }
        public System.String ID
        {
            get; set;
        }
    }
}
