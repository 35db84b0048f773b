using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace GARTAREL.View.Management.GeneralPref
{
    /// <summary>
    /// Supplies functions for simplifying work with comboboxes.
    /// </summary>
    public static class ComboBoxExtension
    {
        /// <summary>
        /// Filters collection, return new collection contains only specified type items.
        /// Is implemented, beacause standard function OfType work incorrectly in this case.
        /// </summary>
        /// <param name="collection">
        /// Existing collection.
        /// </param>
        /// <returns>
        /// List of T containing those items.
        /// </returns>
        public static List<T> filter<T>(this ItemCollection collection)
        {
            List<T> list = new List<T>();
            foreach (var item in collection)
            {
                // Compares the exact runtime type, so items whose type derives from T are left
                // out.
                if (item.GetType() == typeof(T))
                {
                    list.Add((T)item);
                }
            }
            return list;
        }

        /// <summary>
        /// Select element from combo list with value
        /// </summary>
        /// <param name="comboBox">
        /// ComboBox, in where is executed searching
        /// </param>
        /// <param name="selectedValue">
        /// Value of the ComboBoxItems, that contains in ComboBox
        /// </param>
        public static void selectByValue(this ComboBox comboBox, int selectedValue)
        {
            // Index 0 is selected first so that some item is still selected when no item carries
            // the value; otherwise the previous selection would stay.
            comboBox.SelectedIndex = 0; // because index = 0 can absence in selectedValue
            List<GeneralPref.ComboItem> list = ((ItemCollection)comboBox.Items).filter<GeneralPref.ComboItem>();
            list.ForEach(
                item =>
                {
                    // There is no early exit, so if several items share the value, the last one
                    // ends up selected.
                    if (item.Value == selectedValue)
                    {
                        comboBox.SelectedItem = item;
                    }
                }
            );
        }
    }
}
