/*
 * Generic warning dialog whose text and kind are dependency properties, so the view can bind to
 * them. Message defaults to an empty string and Type to NotificationType.Warning. The constructor
 * applies the application title and icon, and the OK button closes the window.
 */
using System.Windows;
using Shared.Model;

namespace GARTAREL.View.Warning
{
    /// <summary>
    /// Interaction logic for WarningWindow.xaml
    /// </summary>
    public partial class WarningWindow
    {
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string),
                                                    typeof(WarningWindow), new PropertyMetadata(""));
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(NotificationType),
                                                                                            typeof(WarningWindow), new PropertyMetadata(NotificationType.Warning));

        /// <summary>
        /// Initializes a new instance of the <see cref="WarningWindow"/> class.
        /// </summary>
        public WarningWindow()
        {
            InitializeComponent();
            // Any exception while reading the application title or icon is swallowed, so the
            // window still opens, just without those values.
            try
            {
            Title = Controller.GARTARELApplicationProperties.ApplicationTitle;
            Icon = Controller.GARTARELApplicationProperties.ApplicationIcon;
            }
            catch
            {
            }
        }
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set
            {
                // Only assignments through this CLR setter are logged; values set by binding or by
                // SetValue on MessageProperty bypass the log entry.
                SetValue(MessageProperty, value);
                Shared.Logger.Logger.Info("GARTAREL.View.Warning.WarningWindow", "Displaying Message: " + value);
            }
        }
        public NotificationType Type
        {
            get { return (NotificationType)GetValue(TypeProperty); }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        private void OkClick(object sender, RoutedEventArgs E)
        {
            Close();
        }
    }
}
