/*
 * Hosts a video element and a button-bar element in two child containers, and shows or hides the
 * button bar.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Session.FullScreen
{
	public partial class FullScreenLayout : UserControl
	{
		public FullScreenLayout()
		{
			InitializeComponent();
		}

		public FrameworkElement Video
		{
			get
			{
				return this.pVideo.Child as FrameworkElement;
			}
			set
			{
				this.pVideo.Child = value;
			}
		}

		public FrameworkElement VButtons
		{
			get
			{
				return this.pVButtons.Child as FrameworkElement;
			}
			set
			{
				this.pVButtons.Child = value;
			}
		}

		/// <summary>
		/// Tracks the last state that was applied, so repeated Hide or Show calls return early.
		/// </summary>
		private bool IsControlsVisible = true;

		public void HideControls()
		{ 
            if (!IsControlsVisible) return;
            IsControlsVisible = false;

            // Hidden keeps the bar's layout space, so the video is not resized.
            this.wrapperVButtons.Visibility = Visibility.Hidden;
		}

		public void ShowControls()
		{
            if (IsControlsVisible) return;
            IsControlsVisible = true;

            this.wrapperVButtons.Visibility = Visibility.Visible;
		}
	}
}
