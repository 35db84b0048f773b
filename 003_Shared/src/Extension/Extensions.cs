/*
 * Converts points and sizes between System.Drawing and WPF types in both directions.
 */
using System.Drawing;

namespace Shared.Extension {
	public static class SystemWindowsExtension {
		public static System.Windows.Point toWPF(this Point point) {
			return new System.Windows.Point(point.X, point.Y);
		}

		public static System.Windows.Size toWPF(this Size size) {
			return new System.Windows.Size(size.Width, size.Height);
		}
	}

	public static class SysteDrawingExtension {
		public static Point toForms(this System.Windows.Point point) {
			// Casting truncates toward zero, so a WPF coordinate of 2.7 becomes 2 and -2.7 becomes
			// -2.
			return new Point((int)(point.X), (int)(point.Y));
		}

		public static Size toForms(this System.Windows.Size size) {
			return new Size((int)(size.Width), (int)(size.Height));
		}
	}
}
