namespace GARTAREL.View.Session.Controls.Video
{
    /// <summary>
    /// Interaction logic for Notification.xaml
    /// </summary>
    public partial class Notification
    {
        /// <summary>
        /// These properties have no change callbacks, and the CLR wrappers below only call GetValue
        /// and SetValue. XAML and bindings set the dependency properties directly, so extra logic
        /// placed in a wrapper setter would be skipped. ButtonImage and Icon default to null, so no
        /// image shows until one is set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ButtonImageProperty = System.Windows.DependencyProperty.Register("ButtonImage", typeof(System.Uri), typeof(Notification), new System.Windows.PropertyMetadata(null));
        public static readonly System.Windows.DependencyProperty IconProperty = System.Windows.DependencyProperty.Register("Icon", typeof(System.Uri), typeof(Notification), new System.Windows.PropertyMetadata(null));
        /// <summary>
        /// The default background is a pack URI into the GARTARELBrand assembly. That assembly must
        /// be available at runtime, or the background image does not load. The same default applies
        /// to every instance until BackImage is set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty BackImageProperty = System.Windows.DependencyProperty.Register("BackImage", typeof(System.Uri), typeof(Notification), new System.Windows.PropertyMetadata(new System.Uri("pack://application:,,,/GARTARELBrand;component/Resources/Images/Session/notification-back.png", System.UriKind.RelativeOrAbsolute)));
        /// <summary>
        /// Hidden still reserves the button's layout space. Collapsed would free that space.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ButtonVisibilityProperty = System.Windows.DependencyProperty.Register("ButtonVisibility", typeof(System.Windows.Visibility), typeof(Notification), new System.Windows.PropertyMetadata(System.Windows.Visibility.Hidden));
        public static readonly System.Windows.DependencyProperty IconVisibilityProperty = System.Windows.DependencyProperty.Register("IconVisibility", typeof(System.Windows.Visibility), typeof(Notification), new System.Windows.PropertyMetadata(System.Windows.Visibility.Visible));
        /// <summary>
        /// Message and User default to an empty string rather than null, so bound text shows
        /// nothing until a value is set.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MessageProperty = System.Windows.DependencyProperty.Register("Message", typeof(string), typeof(Notification), new System.Windows.PropertyMetadata(""));
        public static readonly System.Windows.DependencyProperty UserProperty = System.Windows.DependencyProperty.Register("User", typeof(string), typeof(Notification), new System.Windows.PropertyMetadata(""));

        /// <summary>
        /// Initializes a new instance of the <see cref="Notification" /> class.
        /// </summary>
        /// <returns>void</returns>
        public Notification()
        {
            this.InitializeComponent();
        }

        // The image for a button (Join or Decline) the popup box
        public System.Uri ButtonImage
        {
            get
            {
                return (System.Uri)GetValue(Video.Notification.ButtonImageProperty);
            }
            set
            {
                SetValue(Video.Notification.ButtonImageProperty, value);
            }
        }

        // The image for possible icon in the popup box
        public System.Uri Icon
        {
            get
            {
                return (System.Uri)GetValue(Video.Notification.IconProperty);
            }
            set
            {
                SetValue(Video.Notification.IconProperty, value);
            }
        }

        // The image background
        public System.Uri BackImage
        {
            get
            {
                return (System.Uri)GetValue(Video.Notification.BackImageProperty);
            }
            set
            {
                SetValue(Video.Notification.BackImageProperty, value);
            }
        }

        // Should there be button visible?
        // For a User wishing to join the call this would be Hidden.
        public System.Windows.Visibility ButtonVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(Video.Notification.ButtonVisibilityProperty);
            }
            set
            {
                SetValue(Video.Notification.ButtonVisibilityProperty, value);
            }
        }

        // Should there be any icon visible?
        // For a User wishing to join the call this would be Visible
        public System.Windows.Visibility IconVisibility
        {
            get
            {
                return (System.Windows.Visibility)GetValue(Video.Notification.IconVisibilityProperty);
            }
            set
            {
                SetValue(Video.Notification.IconVisibilityProperty, value);
            }
        }

        // The notification message
        // For a User wishing to join the call this would be something like "joined"
        public string Message
        {
            get
            {
                return (string)GetValue(Video.Notification.MessageProperty);
            }
            set
            {
                SetValue(Video.Notification.MessageProperty, value);
            }
        }

        // The user who generated the notification
        public string User
        {
            get
            {
                return (string)GetValue(Video.Notification.UserProperty);
            }
            set
            {
                SetValue(Video.Notification.UserProperty, value);
            }
        }
    }
}
