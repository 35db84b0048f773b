using System.Windows.Controls;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// Custom WPF combobox bound to ItemsSource+SelectedItem/SelectedIndex, which have one important feature - ability to rise an event when SelectedIndex was changed by user interaction (not from code).
    /// Use this instead of ComboBox when combobox SelectedIndex is tied up to some view model and you need to perform some action only when user manually selects an item.
    /// Otherwise ItemsSource binding may rise SelectionChanged if bound property inits after ItemsSource.
    /// Based on http://stackoverflow.com/questions/1527672/selectedindex-changed-event-for-wpf-combobox-does-not-work-always.
    /// </summary>
    public class CustomCombo : ComboBox
    {
        public CustomCombo()
        {
            SelectionChanged += CustomCombo_SelectionChanged;
        }

        void CustomCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The flag is raised only by the three hiding setters below. While it is set,
            // selection changes are not forwarded.
            if (suppressEvent)
            {
                return;
            }
            if (SelectionChangedByUser != null)
                SelectionChangedByUser(sender, e);
        }

        private bool suppressEvent = false;

        public event SelectionChangedEventHandler SelectionChangedByUser;

        /// <summary>
        /// The `new` members hide the base ones, so suppression applies only when the property is
        /// set through a CustomCombo reference. A binding, SetValue or a plain ComboBox reference
        /// sets the dependency property directly, and SelectionChangedByUser is raised.
        /// </summary>
        new public object SelectedItem
        {
            set
            {
                suppressEvent = true;
                base.SelectedItem = value;
                suppressEvent = false;
            }
            get { return base.SelectedItem; }
        }

        new public int SelectedIndex
        {
            set
            {
                suppressEvent = true;
                base.SelectedIndex = value;
                suppressEvent = false;
            }
            get { return base.SelectedIndex; }
        }

        new public System.Collections.IEnumerable ItemsSource
        {
            set
            {
                suppressEvent = true;
                // Passing through an empty list clears the old selection while suppressed. Neither
                // that clearing nor the selection taken from the new source reaches
                // SelectionChangedByUser.
                base.ItemsSource = new System.Collections.Generic.List<object>();
                base.ItemsSource = value;
                suppressEvent = false;
            }
            get { return base.ItemsSource; }
        }

    }

}
