/*
 * Displays a message window whose Message and Type are dependency properties, so the XAML can bind
 * to them; the OK button closes it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Controller;
using GARTAREL.Properties;
using Shared.Model;

namespace GARTAREL.View.Warning
{
    /// <summary>
    /// Interaction logic for WarningWindow.xaml
    /// </summary>
    public partial class WarningWindow : Window
    {
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof (string), typeof (WarningWindow), new PropertyMetadata(""));

        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(NotificationType), typeof(WarningWindow), new PropertyMetadata(NotificationType.Warning));


        public WarningWindow()
        {
            InitializeComponent();

            try
            {
                // Title and icon default to the application's values, and a failure reading them
                // is ignored; WarningManager sets Title afterwards in its initializers, which
                // replaces this one.
                Title = GARTARELApplicationProperties.ApplicationTitle;
                Icon = GARTARELApplicationProperties.ApplicationIcon;
            }
            catch
            {
                
            }
        }

        public string Message
        {
            get { return (string) GetValue(MessageProperty); }
            set
            {
                // Each assignment of Message is also logged together with the text being
                // displayed.
                SetValue(MessageProperty, value);
                Shared.Logger.Logger.Info("GARTAREL.View.Warning.WarningWindow", "Displaying Message: " + value);
            }
        }

        public NotificationType Type
        {
            get { return (NotificationType) GetValue(TypeProperty); }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            // Closing ends ShowDialog for modal callers and raises Closed, which WarningManager
            // uses to drop tracked windows or start shutdown.
            Close();
        }


    }
}
