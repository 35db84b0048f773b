/*
 * A user control that exposes Title and Message as dependency properties, so that XAML can bind or
 * style them.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Management.Preferences.Control
{
    public partial class DeviceWarningPanel : UserControl
    {
        /// <summary>
        /// Both default to an empty string, so an unset Title or Message reads as "" rather than
        /// null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DeviceWarningPanel), new PropertyMetadata(""));
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(DeviceWarningPanel), new PropertyMetadata(""));

        public DeviceWarningPanel()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
    }
}
