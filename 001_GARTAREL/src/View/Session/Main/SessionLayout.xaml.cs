/*
 * Hosts a session window's parts (video, audio header, buttons, participants, data sharing, call
 * time) in placeholder elements and switches between a video layout and an audio layout.
 * ChangeLayout swaps which of Video and Audio is visible, resizes the two grid rows, then
 * recomputes the parent SessionWindow's minimum height and width. In the audio layout the window
 * height is pinned to the computed minimum; in the video layout the window can still be resized
 * above it. The parent window is found on load if not assigned, and the sizing methods do nothing
 * until it is known.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Shared.Windows;
using Shared.Extension;

namespace GARTAREL.View.Session.Main
{
    /// <summary>
    /// Interaction logic for SessionLayout.xaml
    /// </summary>
    public partial class SessionLayout
    {
        public SessionLayout()
        {
            InitializeComponent();

            Loaded += OnSessionLayoutLoaded;

            // The flag starts as video without the layout being applied, so ChangeLayout(true)
            // does nothing at first.
            IsVideoLayout = true;
        }

        public bool IsVideoLayout { get; private set; }
        public SessionWindow ParentWindow { get; set; }

        private void OnSessionLayoutLoaded(object sender, RoutedEventArgs e)
        {
            if( ParentWindow == null )
                ParentWindow = (SessionWindow)this.getParentWindow();

            UpdateMinWidth();
        }

        private void ApplyLayout(bool isVideoLayout)
        {
            // In the video layout row 0 takes all remaining space and row 1 sizes to its content;
            // the audio layout reverses this.
            if( isVideoLayout )
            {
                Root.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);
                Root.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Auto);
            }
            else
            {
                Root.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);
                Root.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Star);
            }
        }

        public void ChangeLayout(bool isVideoLayout)
        {
            // Skipped when the layout is unchanged or the parent window is not yet known.
            // IsVideoLayout is not updated in that case, so a request made before load is dropped.
            if( IsVideoLayout == isVideoLayout || ParentWindow == null )
                return;

            IsVideoLayout = isVideoLayout;
            Video.Visibility = IsVideoLayout ? Visibility.Visible : Visibility.Collapsed;
            Audio.Visibility = IsVideoLayout ? Visibility.Collapsed : Visibility.Visible;

            ApplyLayout(IsVideoLayout);

            // For audio, the window sizes its height to content and drops its old minimum so it
            // can shrink. For video, sizing returns to manual.
            if( !IsVideoLayout )
            {
                ParentWindow.SizeToContent = SizeToContent.Height;
                ParentWindow.MinHeight = 0;
            }
            else
            {
                ParentWindow.SizeToContent = SizeToContent.Manual;
            }

            // Forces a layout pass so that the ActualHeight values UpdateMinHeight reads reflect
            // the new visibility.
            this.UpdateLayout();

            UpdateMinHeight();
            UpdateMinWidth();

            // Reads the height, clears the local value and sets it back, leaving the current
            // height as a plain local value after the switch to manual sizing.
            if( IsVideoLayout )
            {
                double h = ParentWindow.Height;
                ParentWindow.ClearValue(FrameworkElement.HeightProperty);
                ParentWindow.Height = h;
            }
        }

        /// <summary>
        /// Updates the minimum height.
        /// </summary>
        public void UpdateMinHeight()
        {
            if( ParentWindow == null )
                return;

            // NaN heights count as zero. The video layout uses the video part's minimum height,
            // while the audio layout uses the audio header's actual height.
            double minHead = (!double.IsNaN( ParticipantsSeparator.ActualHeight ) ? ParticipantsSeparator.ActualHeight : 0);
            double minDS = (DataSharing.Visibility == Visibility.Visible ? DataSharing.Height : 0);
            double minContent = (IsVideoLayout ? Video.MinHeight : (!double.IsNaN( Audio.ActualHeight ) ? Audio.ActualHeight : 0));
            double minHeader = VButtons.Height;

            // Window chrome is the caption height plus one horizontal resize border, and margin
            // adds a second border.
            double borderH =
                SystemParameters.WindowCaptionHeight + SystemParameters.ResizeFrameHorizontalBorderHeight;
            double margin = SystemParameters.ResizeFrameHorizontalBorderHeight;
            double footer =
                (!double.IsNaN( CallTime.ActualHeight ) ? CallTime.ActualHeight : 0) +
                CallTime.Margin.Top +
                CallTime.Margin.Bottom;

            footer += (!double.IsNaN( CallTimeSeparator.ActualHeight ) ? CallTimeSeparator.ActualHeight : 0);

            double l_mh = Margin.Top + Margin.Bottom;

            // The participants' height is their desired height capped at MaxHeight; for example,
            // desired 120 with MaxHeight 80 gives 80. A NaN MaxHeight gives 0.
            Participants.Measure( new Size( Participants.ActualWidth, Participants.ActualHeight ) );
            double maxP = double.IsNaN( Participants.MaxHeight ) ? 0 : Participants.MaxHeight;
            double p_h = Math.Min( Participants.DesiredSize.Height, maxP );

            // Sums every part. For example, content 200 + separator 2 + hidden data sharing 0 +
            // header 40 + participants 80 + footer 30 + layout margins 10 + chrome 30 = 392.
            ParentWindow.MinHeight =
                minContent +
                minHead +
                minDS +
                minHeader +
                p_h +
                footer +
                l_mh +
                borderH + margin;

            // The window grows to the new minimum if it is smaller. The audio layout then pins
            // Height and MaxHeight to that minimum, while the video layout clears MaxHeight.
            if( ParentWindow.MinHeight > ParentWindow.Height )
                ParentWindow.Height = ParentWindow.MinHeight;

            if( !IsVideoLayout )
            {
                ParentWindow.Height = ParentWindow.MaxHeight = ParentWindow.MinHeight;
            }
            else
                ParentWindow.ClearValue( FrameworkElement.MaxHeightProperty );
        }

        public void UpdateMinWidth()
        {
            if( ParentWindow == null )
                return;

            // The minimum width is the buttons' desired width, measured against the window's
            // current size, plus both vertical resize borders and this control's left and right
            // margins; for example, 300 + 2×4 + 5 + 5 = 318.
            VButtons.Measure(new Size(ParentWindow.ActualWidth, ParentWindow.ActualHeight));
            ParentWindow.MinWidth = VButtons.DesiredSize.Width + (2 * SystemParameters.ResizeFrameVerticalBorderWidth) + Margin.Left + Margin.Right;
        }

        /// <summary>
        /// Each placeholder property returns its host's Child as a FrameworkElement, or null if the
        /// host is empty or holds another type; setting the property replaces the child.
        /// </summary>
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

        public FrameworkElement DataSharing
        {
            get { return pDataSharing.Child as FrameworkElement; }
            set { pDataSharing.Child = value; }
        }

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

        public FrameworkElement Security
        {
            get { return pSecurity.Child as FrameworkElement; }
            set { pSecurity.Child = value; }
        }

        public FrameworkElement Audio
        {
            get { return pAudioHeader.Child as FrameworkElement; }
            set { pAudioHeader.Child = value; }
        }


    }
}
