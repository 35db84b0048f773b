/*
 * Holds a video element and a button bar in two containers for full-screen display, passes the
 * layout's DataContext down to both, and shows or hides the button bar's wrapper on request.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.View.Session.Controls.Video;


namespace GARTAREL.View.Session.FullScreen
{
    /// <summary>
    /// Interaction logic for FullScreenLayout.xaml
    /// </summary>
    public partial class FullScreenLayout : UserControl
    {
        /// <summary>
        /// Tracks the wrapper's state so repeated Hide or Show calls do nothing.
        /// </summary>
        private bool IsControlsVisible = true;

        public FullScreenLayout()
        {
            InitializeComponent();
            DataContextChanged += FullScreenLayout_DataContextChanged;
        }

        /// <summary>
        /// Children placed through Video and VButtons get the layout's DataContext through their
        /// containers whenever it changes.
        /// </summary>
        private void FullScreenLayout_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            pVButtons.DataContext = DataContext;
            pVideo.DataContext = DataContext;
        }

        public FrameworkElement Video
        {
            get { return pVideo.Child as FrameworkElement; }
            set { pVideo.Child = value; }
        }

        public FrameworkElement VButtons
        {
            get { return pVButtons.Child as FrameworkElement; }
            set { pVButtons.Child = value; }
        }

        public void HideControls()
        {
            if (IsControlsVisible == false)
                return;

            IsControlsVisible = false;
            // Hidden rather than Collapsed keeps the wrapper's layout space while the buttons are
            // out of sight.
            wrapperVButtons.Visibility = Visibility.Hidden;
        }

        public void ShowControls()
        {
            if (IsControlsVisible == true)
                return;

            IsControlsVisible = true;
            wrapperVButtons.Visibility = Visibility.Visible;
        }
    }
}
