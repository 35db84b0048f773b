/*
 * Lays out the session window's panes in a two-row grid and switches between a video layout and an
 * audio-only layout, resizing the owning SessionWindow to match. In the video layout the first row
 * takes the remaining space and the user sizes the window manually. In the audio layout the window
 * sizes to content height and is pinned at its computed minimum. The minimum height and width come
 * from the measured pane sizes plus system frame metrics. Every resize path is skipped until
 * ParentWindow is known, either assigned by the owner or found when the control loads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Shared.Extension;
using GARTAREL.Controller;

namespace GARTAREL.View.Session.Main
{
    /// <summary>
    /// Interaction logic for SessionLayout.xaml
    /// </summary>
    public partial class SessionLayout : UserControl
    {
        public SessionLayout()
        {
            InitializeComponent();

            Loaded += OnSessionLayoutLoaded;

            // Under the Mac terminal setting the layout starts as audio-only, and ChangeLayout
            // keeps it that way.
            IsVideoLayout = !GARTARELApplicationProperties.IsMacTerminalRTME;
        }

        public Boolean IsVideoLayout
        {
            get;
            private set;
        }

        public SessionWindow ParentWindow
        {
            get;
            set;
        }

        void OnSessionLayoutLoaded(object sender, RoutedEventArgs e)
        {
            if (ParentWindow == null)
            {
                // The window is looked up only when none was assigned, and it must be a
                // SessionWindow for the cast to succeed.
                ParentWindow = (SessionWindow)this.getParentWindow();
            }

            UpdateMinWidth();
        }

        /// <summary>
        /// Row 0 holds the video area and row 1 the audio area; the active one gets the star height
        /// that absorbs spare space, and the other gets Auto.
        /// </summary>
        void ApplyLayout(Boolean isVideoLayout)
        {
            Root.RowDefinitions[0].Height = isVideoLayout
                ? new GridLength(1, GridUnitType.Star)
                : new GridLength(1, GridUnitType.Auto);

            Root.RowDefinitions[1].Height = isVideoLayout
                ? new GridLength(1, GridUnitType.Auto)
                : new GridLength(1, GridUnitType.Star);
        }

        public void ChangeLayout(Boolean isVideoLayout)
        {
            // Requests for the current layout, and requests made before a parent window exists,
            // are ignored.
            if (IsVideoLayout == isVideoLayout || ParentWindow == null)
            {
                return;
            }
            IsVideoLayout = 
                GARTARELApplicationProperties.IsMacTerminalRTME
                ? false
                : isVideoLayout;

            Video.Visibility =
                IsVideoLayout
                    ? Visibility.Visible
                    : Visibility.Collapsed;

            Audio.Visibility =
                IsVideoLayout
                    ? Visibility.Collapsed
                    : Visibility.Visible;

            ApplyLayout(IsVideoLayout);

            if (IsVideoLayout == false)
            {
                // MinHeight is reset to 0 so the taller video minimum does not hold the window up
                // before UpdateMinHeight recomputes it.
                ParentWindow.SizeToContent = SizeToContent.Height;
                ParentWindow.MinHeight = 0;
            }
            else
            {
                ParentWindow.SizeToContent = SizeToContent.Manual;
            }

            // Forces a layout pass so the ActualHeight values that UpdateMinHeight reads reflect
            // the new pane visibility.
            UpdateLayout();
            
            UpdateMinHeight();
            UpdateMinWidth();

            if (IsVideoLayout == true)
            {
                // The current height is captured, cleared and assigned again, so the window keeps
                // its present size as a local value under manual sizing.
                var windowHeight = ParentWindow.Height;
                ParentWindow.ClearValue(FrameworkElement.HeightProperty);
                ParentWindow.Height = windowHeight;
            }
        }

        /// <summary>
        /// Sums the window's minimum height from the pane heights, treating NaN or collapsed panes
        /// as 0. The video layout uses Video.MinHeight and the audio layout uses the audio header's
        /// actual height. Participants count up to their MaxHeight. The window caption and two
        /// horizontal frame borders are added. Example: video 200 + separator 5 + buttons 40 +
        /// participants min(150, 100) = 100 + call time 25 + margins 0 gives 370 plus the frame
        /// metrics.
        /// </summary>
        public void UpdateMinHeight()
        {
            if (ParentWindow == null)
            {
                return;
            }

            // Update min height of window
            var paneHeight = !double.IsNaN(ParticipantsSeparator.ActualHeight)
                ? ParticipantsSeparator.ActualHeight : 0;
            var dataSharingHeight = DataSharing.Visibility == Visibility.Visible
                ? DataSharing.Height : 0;

            // buttons and video pane have minimum heights, take them into account.
            var videoHeight = IsVideoLayout ? Video.MinHeight
                : (!double.IsNaN(Audio.ActualHeight) ? Audio.ActualHeight : 0);

            var buttonsHeight = !double.IsNaN(VButtons.ActualHeight) ? VButtons.ActualHeight : 0;

            // participants have no MinHeight, only MaxHeight. But to keep them
            // always visible we should set our min height according to MaxHeight...
            var windowHeaderHeight = SystemParameters.WindowCaptionHeight + SystemParameters.ResizeFrameHorizontalBorderHeight;
            var windowBorderHeight = SystemParameters.ResizeFrameHorizontalBorderHeight;
            var callTimeHeight2 = (!double.IsNaN(CallTime.ActualHeight) ? CallTime.ActualHeight : 0)
                + CallTime.Margin.Top + CallTime.Margin.Bottom;
            callTimeHeight2 += !double.IsNaN(CallTimeSeparator.ActualHeight) ? CallTimeSeparator.ActualHeight : 0;
            var margins = (this.Margin.Top + this.Margin.Bottom);
            // Participants are measured first so DesiredSize is current; an unset MaxHeight is
            // infinity, so the desired height is then used as is.
            Participants.Measure(new Size(Participants.ActualWidth, Participants.ActualHeight));
            var participantsMaxHeight = double.IsNaN(Participants.MaxHeight) ? 0 : Participants.MaxHeight;
            var participantsHeight = Math.Min(Participants.DesiredSize.Height, participantsMaxHeight);
            ParentWindow.MinHeight = videoHeight + paneHeight + dataSharingHeight + buttonsHeight + participantsHeight
                + callTimeHeight2 + margins + windowHeaderHeight + windowBorderHeight;
            
            // The window grows to its new minimum but is not shrunk here.
            if (ParentWindow.MinHeight > ParentWindow.Height)
            {
                ParentWindow.Height = ParentWindow.MinHeight;
            }

            // The audio layout pins Height, MaxHeight and MinHeight to one value, while the video
            // layout removes the cap so the user can resize freely.
            if (IsVideoLayout == false)
            {
                ParentWindow.Height = ParentWindow.MaxHeight = ParentWindow.MinHeight;
            }
            else
            {
                ParentWindow.ClearValue(FrameworkElement.MaxHeightProperty);
            }
        }

        /// <summary>
        /// The minimum width is the buttons' desired width (measured against the window's current
        /// size) plus both vertical frame borders and this control's side margins.
        /// </summary>
        public void UpdateMinWidth()
        {
            if (ParentWindow == null)
            {
                return;
            }

            VButtons.Measure(new Size(ParentWindow.ActualWidth, ParentWindow.ActualHeight));
            ParentWindow.MinWidth = VButtons.DesiredSize.Width + (2 * SystemParameters.ResizeFrameVerticalBorderWidth)
                + this.Margin.Left + this.Margin.Right;
        }

        /// <summary>
        /// Provide access to video pane.
        /// </summary>
        public FrameworkElement Video
        {
            // Each pane property wraps the child of a named placeholder and returns null when the
            // child is empty or not a FrameworkElement; the sizing methods dereference these
            // panes, so they must be filled before those methods run.
            get { return pVideo.Child as FrameworkElement; }
            set { pVideo.Child = value; }
        }

        /// <summary>
        /// Provide access to video control buttons pane.
        /// </summary>
        public FrameworkElement VButtons
        {
            get { return pVButtons.Child as FrameworkElement; }
            set { pVButtons.Child = value; }
        }

        /// <summary>
        /// Provide access to screen sharing pane.
        /// </summary>
        public FrameworkElement DataSharing
        {
            get { return pDataSharing.Child as FrameworkElement; }
            set { pDataSharing.Child = value; }
        }

        /// <summary>
        /// Provide access to participants pane.
        /// </summary>
        public FrameworkElement ParticipantsArea
        {
            get { return pParticipantsArea.Child as FrameworkElement; }
            set { pParticipantsArea.Child = value; }
        }
        public FrameworkElement Participants
        {
            get { return pParticipants.Child as FrameworkElement; }
            set { pParticipants.Child = value; }
        }

        public FrameworkElement ParticipantsSeparator
        {
            get { return pParticipantsSeparator.Child as FrameworkElement; }
            set { pParticipantsSeparator.Child = value; }
        }

        public FrameworkElement CallTimeSeparator
        {
            get { return pCallTimeSeparator.Child as FrameworkElement; }
            set { pCallTimeSeparator.Child = value; }
        }

        public FrameworkElement CallTime
        {
            get { return pCallTime.Child as FrameworkElement; }
            set { pCallTime.Child = value; }
        }

        /// <summary>
        /// Provide access to security pane.
        /// </summary>
        public FrameworkElement Security
        {
            get { return pSecurity.Child as FrameworkElement; }
            set { pSecurity.Child = value; }
        }

        /// <summary>
        /// Provide access to audio only pane.
        /// </summary>
        public FrameworkElement Audio
        {
            get { return pAudioHeader.Child as FrameworkElement; }
            set { pAudioHeader.Child = value; }
        }
    }
}
