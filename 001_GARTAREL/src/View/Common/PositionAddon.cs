using System;
using System.Windows;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using GARTAREL.Controller.Settings;

namespace GARTAREL.View.Common
{
	/// <summary>
	/// Keeps a window's position and size in Storage under keys prefixed by the given name. It
	/// restores them when the window's source is initialized and saves them when the window closes.
	/// </summary>
	public class PositionAddon
	{
		/// <summary>
		/// Storage keys, e.g. name "ManagementWindow" gives "ManagementWindow.Left".
		/// </summary>
		private string _LEFT, _TOP, _WIDTH, _HEIGHT;
		private Window _Window;

		public PositionAddon(Window window, string name)
		{
			_LEFT = name + ".Left";
			_TOP = name + ".Top";
			_WIDTH = name + ".Width";
			_HEIGHT = name + ".Height";
			_Window = window;
            // With a null window no handlers are attached, so nothing is ever restored or stored.
            if (_Window != null) {
                _Window.SourceInitialized += new EventHandler(window_SourceInitialized);
                _Window.Closing += new CancelEventHandler(window_Closing);
            }
		}

		private void window_SourceInitialized(object sender, EventArgs e)
		{
			// Each value falls back to the window's own value separately, so a partly stored set
			// still restores.
			double left = StoredLeft ?? _Window.Left;
			double top = StoredTop ?? _Window.Top;
			double width = StoredWidth ?? _Window.Width;
			double height = StoredHeight ?? _Window.Height;
			Rect bounds = new Rect(left, top, width, height);
			// Clamp before assigning, so bounds saved for a screen area that no longer fits are
			// pulled back into a work area.
			MoveRectToVisibleArea(ref bounds);
			_Window.Left = bounds.Left;
			_Window.Top = bounds.Top;
			_Window.Width = bounds.Width;
			_Window.Height = bounds.Height;
			// Runs after the bounds are assigned and converts only Left and Top in place. Width
			// and Height are left as they are.
			SetPositionPixelsToDIPixels(_Window, false);
		}

		private void window_Closing(object sender, CancelEventArgs e)
		{
			// A maximized window stores nothing, so the last non-maximized values stay in Storage.
			if (_Window.WindowState != WindowState.Maximized)
			{
				Rect bounds;
				if (_Window.WindowState != WindowState.Minimized)
				{
					bounds = new Rect(_Window.Left, _Window.Top, _Window.ActualWidth, _Window.ActualHeight);
				}
				else
				{
					// While minimized, Left and Top do not describe the normal position, so
					// RestoreBounds is used.
					bounds = _Window.RestoreBounds;
				}
				// Stored Left/Top go through the inverse of the conversion applied on restore.
				bounds = SetPositionDIPixelsToPixels(_Window, false, bounds);
				StoredLeft = bounds.Left;
				StoredTop = bounds.Top;
				StoredWidth = _Window.Width;
				StoredHeight = _Window.Height;
			}
		}

		public double? StoredTop
		{
			get { return Storage.GetValue(_TOP).toDouble(); }
			set { Storage.SetValue(_TOP, value); }
		}

		public double? StoredLeft
		{
			get { return Storage.GetValue(_LEFT).toDouble(); }
			set { Storage.SetValue(_LEFT, value); }
		}

		public double? StoredWidth
		{
			get { return Storage.GetValue(_WIDTH).toDouble(); }
			set { Storage.SetValue(_WIDTH, value); }
		}

		public double? StoredHeight
		{
			get { return Storage.GetValue(_HEIGHT).toDouble(); }
			set { Storage.SetValue(_HEIGHT, value); }
		}

		/// <summary>
		/// Determines the WorkArea of the monitor the specified Rect is mostly on.
		/// </summary>
		/// <param name="rect">The Rect used to determine the monitor.</param>
		public static Rect GetWorkArea(Rect rect)
		{
			// Coordinates are truncated to whole pixels. Screen.FromRectangle picks the screen
			// with the largest overlap, or the nearest one if none overlaps.
			System.Drawing.Rectangle rect2 = new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
			Screen screen = Screen.FromRectangle(rect2);
			System.Drawing.Rectangle workingArea = screen.WorkingArea;
			return new Rect(workingArea.Left, workingArea.Top, workingArea.Width, workingArea.Height);
		}

		/// <summary>
		/// Converts position from pixels values to DI-pixels values.
		/// </summary>
		/// <param name="window">the window</param>
		/// <param name="calculateRigthBottom">if true it calculates the Rigth and Bottom to give the specified values back if you add width, heigth and boundry again.</param>
		/// <param name="rects">Rectangle to convert (optional.)</param>
		/// <remarks>calculateRigthBottom ignores the boundry by now</remarks>
		public static Rect SetPositionPixelsToDIPixels(Window window, bool calculateRigthBottom, params Rect[] rects)
		{
			// Without a presentation source nothing is converted. The return value is only
			// meaningful when a rect was passed.
			PresentationSource source = PresentationSource.FromVisual(window);
			if (source != null)
			{
				double dxDifference = 0, dyDifference = 0;
				//Resolution differ-Factor is needed after logon; screen seems to have a better resolution after logon
				double dxRdF = source.CompositionTarget.TransformFromDevice.M11, dyRdF = source.CompositionTarget.TransformFromDevice.M22;

				if (calculateRigthBottom)
				{
					double screenBoundHeight = SystemParameters.VirtualScreenHeight * dyRdF;
					double workAreaHeight = System.Windows.SystemParameters.WorkArea.Height * dyRdF;

					// Gap between scaled and unscaled taskbar space. Example: virtual height 1080,
					// work area 1040, factor 0.667 gives 720 - 693.3 - 40 + 1 ≈ -12.3.
					double taskBarHeight = screenBoundHeight - workAreaHeight;
					taskBarHeight -= SystemParameters.VirtualScreenHeight - SystemParameters.WorkArea.Height;
					taskBarHeight += 1; //hit 1 pixel on the upper-limit.. toBottom
					dyDifference = taskBarHeight;

					double screenBoundWidth = SystemParameters.VirtualScreenWidth * dxRdF;
					double workAreaWidth = System.Windows.SystemParameters.WorkArea.Width * dxRdF;

					double taskBarWidth = screenBoundWidth - workAreaWidth;
					taskBarWidth -= SystemParameters.VirtualScreenWidth - SystemParameters.WorkArea.Width;
					dxDifference = taskBarWidth;
				}

				// Rect is a struct, so rects[0] is a copy and the caller only sees the result
				// through the return value. Any rects after the first are ignored.
				if (rects.Length == 0)
				{
					//direct change window-boundaries without effecting the WorkingArea-Recangle!
					window.Left = window.Left * dxRdF + dxDifference;
					window.Top = window.Top * dyRdF + dyDifference;
				}
				else
				{
					//change the current rectangle without touching the window-boundaries => manual tracking!
					rects[0].X = rects[0].X * dxRdF + dxDifference;
					rects[0].Y = rects[0].Y * dyRdF + dyDifference;
					//return the rectangle back
					return rects[0];
				}
			}
			return new Rect();
		}

		public static Rect SetPositionDIPixelsToPixels(Window window, bool calculateRigthBottom, params Rect[] rects)
		{
			PresentationSource source = PresentationSource.FromVisual(window);
			if (source != null)
			{
				double dxDifference = 0, dyDifference = 0;
				//Resolution differ-Factor is needed after logon; screen seems to have a better resolution after logon
				double dxRdF = source.CompositionTarget.TransformFromDevice.M11, dyRdF = source.CompositionTarget.TransformFromDevice.M22;

				if (calculateRigthBottom)
				{
					double screenBoundHeight = SystemParameters.VirtualScreenHeight / dyRdF;
					double workAreaHeight = System.Windows.SystemParameters.WorkArea.Height / dyRdF;

					double taskBarHeight = screenBoundHeight - workAreaHeight;
					taskBarHeight -= SystemParameters.VirtualScreenHeight - SystemParameters.WorkArea.Height;
					// Subtracts 1 where the pixels-to-DIP version adds 1, so the two conversions
					// mirror each other.
					taskBarHeight -= 1; //hit 1 pixel on the upper-limit
					dyDifference = taskBarHeight;

					double screenBoundWidth = SystemParameters.VirtualScreenWidth / dxRdF;
					double workAreaWidth = System.Windows.SystemParameters.WorkArea.Width / dxRdF;

					double taskBarWidth = screenBoundWidth - workAreaWidth;
					taskBarWidth -= SystemParameters.VirtualScreenWidth - SystemParameters.WorkArea.Width;
					dxDifference = taskBarWidth;
				}

				if (rects.Length == 0)
				{
					//direct change window-boundaries without effecting the WorkingArea-Recangle!
					window.Left = window.Left / dxRdF + dxDifference;
					window.Top = window.Top / dyRdF + dyDifference;
				}
				else
				{
					//change the current rectangle without touching the window-boundaries => manual tracking!
					rects[0].X = rects[0].X / dxRdF + dxDifference;
					rects[0].Y = rects[0].Y / dyRdF + dyDifference;
					//return the rectangle back
					return rects[0];
				}
			}
			return new Rect();
		}

		/// <summary>
		/// Moves the rect into the visible area of the screen.
		/// </summary>
		/// <param name="rect">The rect to move into the visible area.</param>
		public static void MoveRectToVisibleArea(ref Rect rect)
		{
			// A NaN size, such as an unset Width, leaves the rect unchanged.
			if (double.IsNaN(rect.Height) || double.IsNaN(rect.Width)) return;

			Rect workArea = GetWorkArea(rect);

			double left = rect.Left;
			double top = rect.Top;
			double width = rect.Width;
			double height = rect.Height;

			// If the width/height of the rect is larger than the visible area, make the rect smaller.
			width = Math.Min(width, workArea.Width);
			height = Math.Min(height, workArea.Height);

			// Check left and top bounds.
			left = Math.Min(Math.Max(workArea.Left, left), workArea.Right - width);
			top = Math.Min(Math.Max(workArea.Top, top), workArea.Bottom - height);

			rect = new Rect(left, top, width, height);
		}
	}
}
