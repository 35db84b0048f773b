/*
 * ComboBox whose SelectionChangedByUser event passes on SelectionChanged only when the change did
 * not come from code setting SelectedItem, SelectedIndex or ItemsSource through this class.
 */
using System;
using System.Collections;
using System.Windows.Controls;

namespace GARTAREL.View.Common
{
    //Change ComboBox's behavior so when set index/items, selectionchangev event won't fire

    public class CustomCombo : ComboBox
    {
        private bool suppressEvent = false;
        private SelectionChangedEventHandler bs;
        public event SelectionChangedEventHandler SelectionChangedByUser
        {
            add
            {
                bs += value;
            }
            remove
            {
                bs -= value;
            }
        }
        public CustomCombo()
            : base()
        {
            this.SelectionChanged += CustomCombo_SelectionChanged;
        }
        /// <summary>
        /// The setters below raise suppressEvent for the length of the base assignment, so the
        /// SelectionChanged that assignment raises is dropped here.
        /// </summary>
        void CustomCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (suppressEvent)
            {
                return;
            }
            if (bs != null)
            {
                bs(sender, e);
            }
        }
        /// <summary>
        /// These members hide the base ones instead of overriding them, so assignments through a
        /// ComboBox reference or a binding bypass the suppression.
        /// </summary>
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set { suppressEvent = true; try { base.SelectedItem = value; } finally { suppressEvent = false; } }
        }
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { suppressEvent = true; try { base.SelectedIndex = value; } finally { suppressEvent = false; } }
        }
        public new IEnumerable ItemsSource
        {
            get { return base.ItemsSource; }
            // The source passes through an empty list before the new value, both while suppressed.
            set { suppressEvent = true; try { base.ItemsSource = new System.Collections.Generic.List<Object>(); base.ItemsSource = value; } finally { suppressEvent = false; } }
        }
    }
}
