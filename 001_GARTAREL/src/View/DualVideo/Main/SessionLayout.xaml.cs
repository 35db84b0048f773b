/*
 * Exposes the element shown inside the pVideo container as Video; a child that isn't a
 * FrameworkElement reads back as null.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.DualVideo.Main
{
	public partial class SessionLayout : UserControl
	{
		public SessionLayout()
		{
			InitializeComponent();
		}

		public FrameworkElement Video
		{
			get { return pVideo.Child as FrameworkElement; }
			set { pVideo.Child = value; }
		}
	}
}
