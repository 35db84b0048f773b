/*
 * Shows stacked toast notifications in a window anchored by its bottom-right corner and kept on
 * screen. ToastWindow registers with the warning controller unless the Lync server profile is
 * active. Once the native window exists, it starts the controller's check and a one-second timer,
 * and it maps WarningInfo keys to Notification controls. Adding, closing or expiring a
 * notification rebuilds the stack via UpdateWindow, which resizes the window about its bottom edge
 * and hides it when empty. TrayLocationAddon clamps the window to the screen's working area and
 * persists its right and bottom edges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Shared.Model;
using Shared.Model.Common;
using System.Windows.Threading;
using GARTAREL.Controller.Manager;
using GARTAREL.Controller.Settings;
using System.Windows.Interop;

namespace GARTAREL.View.Warning
{
	public partial class ToastWindow : Window, IWarningView
	{
		#region Fields
		/// <summary>
		/// Keys are compared by reference, so two warnings with the same title and message still
		/// make separate entries.
		/// </summary>
		Dictionary<WarningInfo, Notification> warnings = new Dictionary<WarningInfo, Notification>();
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so TimerTick can touch the dictionary and
		/// the window directly.
		/// </summary>
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 1000, Enabled = true };
		TrayLocationAddon locationAddon;
		/// <summary>
		/// Lets Init run its controller check and timer start only once, even if SourceInitialized
		/// fires again.
		/// </summary>
		bool initialized = false;
		#endregion

		public ToastWindow()
		{
			this.InitializeComponent();
			// Created before this class subscribes to SourceInitialized, so the addon positions
			// the window before Init runs.
			this.locationAddon = new TrayLocationAddon(this, "ToastWindow");
			if (!GARTAREL.Controller.GARTARELApplicationProperties.IsLyncServerProfile)
			{
				GARTAREL.Controller.WarningNotificationController.Instance.AddView(this);
			}
			this.SourceInitialized += new System.EventHandler(OnToastWindowSourceInitialized);
			timer.Tick += new EventHandler(TimerTick);
		}

		private void OnToastWindowSourceInitialized(object sender, System.EventArgs e)
		{
			Init();
		}

		private void Init()
		{
			if (initialized)
			{
				return;
			}
			initialized = true;
			GARTAREL.Controller.WarningNotificationController.Instance.StartCheck();
			timer.Start();
		}

		#region public API
		public void AddNotification(string title, string message, NotificationType type)
		{
			// The key gets a 10-second expiry; the title is kept only on the key, and the
			// Notification shows just the message.
			WarningInfo warningInfo = new WarningInfo(title, message);
			Notification notification = new Notification()
			{
				Subject = message,
				Type = type
			};
			notification.OnClose += notification_OnClose;
			warnings.Add(warningInfo, notification);

			UpdateWindow();
			// A sound plays for each added notification; in this file it is stopped only when the
			// list becomes empty.
			AudioPlayer.Play();
		}

		#endregion

		private void notification_OnClose(object sender, EventArgs e)
		{
			Notification notification = sender as Notification;
			// A Notification already removed by the timer is not found, so the handler returns
			// without updating.
			WarningInfo warning = getKeyByValue(warnings, notification);
			if (warning == null)
			{
				return;
			}

			warnings.Remove(warning);
			UpdateWindow();
		}

		private void TimerTick(object sender, EventArgs e)
		{
			bool needUpdate = false;
			// Iterates over a copy because removing from the dictionary while enumerating it would
			// throw.
			var clone = new Dictionary<WarningInfo, Notification>(warnings);
			foreach (var warning in clone)
			{
				// Example: a warning added at time t expires at t+10 s and is removed on the first
				// tick after that, so it shows for 10 to about 11 seconds.
				if (warning.Key.ExpiredTime < DateTime.Now)
				{
					warnings.Remove(warning.Key);
					needUpdate = true;
				}
			}

			if (needUpdate)
			{
				UpdateWindow();
			}
		}

		public void UpdateWindow()
		{
			// When the list is empty, the content shrinks, Top moves down by the lost height so
			// the bottom edge stays put, and the window hides.
			if (warnings.Count == 0)
			{
				AudioPlayer.Stop();
				double height = this.Height;
				UpdateWindowContent();
				// Example: Top 500 and height 100 shrinking to 0 gives Top 600, keeping the bottom
				// at 600; Math.Max keeps Top at 0 or below.
				double top = this.Top + (height - this.Height);
				this.Top = Math.Max(0, top);
				Hide();
			}
			else if (System.Windows.PresentationSource.FromVisual(this) == null)
			{
				// No presentation source means the window has not been shown yet; it is filled and
				// shown without a Top adjustment, and the tray addon places it.
				UpdateWindowContent();
				this.Show();
			}
			else
			{
				double height = this.Height;
				UpdateWindowContent();
				// Example: Top 500 with height 100 growing to 150 gives Top 450, so the bottom
				// edge stays at 600 and the stack grows upward.
				double top = this.Top + (height - this.Height);
				this.Top = Math.Max(0, top);
				this.Show();
			}
		}

		private void UpdateWindowContent()
		{
			// Children are rebuilt from scratch on every update.
			Warnings.Children.Clear();
			var notifications = new List<WarningInfo>(warnings.Keys);
			
			notifications.Sort(delegate(WarningInfo x, WarningInfo y)
			{
				// Returns y minus x in milliseconds, so a later expiry sorts first and the newest
				// warning appears at the top.
				return (int)(y.ExpiredTime - x.ExpiredTime).TotalMilliseconds;
			});
			foreach (var message in notifications)
			{
				Notification warning = warnings[message];
				Warnings.Children.Add(warning);
			}

			// Measuring against the work area gives the content's desired height, which becomes
			// the window height.
			Root.Measure(SystemParameters.WorkArea.Size);
			this.Height = Root.DesiredSize.Height;
		}

		static WarningInfo getKeyByValue(Dictionary<WarningInfo, Notification> dictionary, Notification value)
		{
			foreach (KeyValuePair<WarningInfo, Notification> pair in dictionary)
			{
				if (pair.Value == value)
					return pair.Key;
			}

			return null;
		}

		#region IWarningView implementation

		/// <summary>
		/// The three IWarningView entry points differ only in the NotificationType they pass.
		/// </summary>
		public void ShowWarning(string title, string subject)
		{
			AddNotification(title, subject, NotificationType.Warning);
		}

		public void ShowError(string title, string subject)
		{
			AddNotification(title, subject, NotificationType.Error);
		}

		public void ShowNotification(string title, string subject)
		{
			AddNotification(title, subject, NotificationType.Information);
		}

		#endregion
	}

	/// <summary>
	/// The expiry is fixed at construction, 10 seconds after the key is created.
	/// </summary>
	public class WarningInfo
	{
		public string Title { get; set; }
		public string Subject { get; set; }
		public DateTime ExpiredTime { get; set; }

		public WarningInfo(string title, string subject)
		{
			Title = title;
			Subject = subject;
			ExpiredTime = DateTime.Now.AddSeconds(10);
		}
	}

	/// <summary>
	/// Keeps a window anchored by its bottom-right corner: it places the window when the source is
	/// initialized and each time it becomes visible, and saves the edges on closing in Normal
	/// state.
	/// </summary>
	public class TrayLocationAddon 
	{
		private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(TrayLocationAddon));
		/// <summary>
		/// Settings keys; for example the name "ToastWindow" gives "ToastWindow.Right" and
		/// "ToastWindow.Bottom".
		/// </summary>
		private string RIGHT;
		private string BOTTOM;

		Window window;
		public TrayLocationAddon(Window window, string name)
		{
			RIGHT = name + ".Right";
			BOTTOM = name + ".Bottom";
			this.window = window;
			this.window.SourceInitialized += new System.EventHandler(window_SourceInitialized);
			this.window.Closing += new System.ComponentModel.CancelEventHandler(window_Closing);
			this.window.IsVisibleChanged += new DependencyPropertyChangedEventHandler(window_VisibleChanged);
		}

		private void window_SourceInitialized(object sender, System.EventArgs e)
		{
			// On first creation the window is anchored to the work area's bottom-right corner; the
			// stored edges are not read here.
			Rect workArea = System.Windows.SystemParameters.WorkArea;
			CheckWindowPosition(workArea.Right, workArea.Bottom);
		}

		void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unsubscribing first stops visibility changes during closing from repositioning and
			// re-storing the window.
			window.IsVisibleChanged -= window_VisibleChanged;

			if (window.WindowState == System.Windows.WindowState.Normal)
			{
				StorePosition();
			}
		}
		
		void window_VisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			logger.threadDebug("VisibleChanged {0}", window.Visibility == System.Windows.Visibility.Visible);
			if (window.IsLoaded && window.Visibility == Visibility.Visible)
			{
				// Re-anchors at the current right and bottom edges, so a window whose size changed
				// keeps its corner in place.
				CheckWindowPosition(this.WindowRight, WindowBottom);
			}
		}

		void CheckWindowPosition(double? winRight, double? winBottom)
		{
			Rect workArea = System.Windows.SystemParameters.WorkArea;
			// Null or NaN edges fall back to the work area's right or bottom; NaN sizes count as
			// 0.
			double winRightFinal = winRight ?? workArea.Right;
			double winBottomFinal = winBottom ?? workArea.Bottom;
			if (double.IsNaN(winRightFinal))
			{
				winRightFinal = workArea.Right;
			}
			if (double.IsNaN(winBottomFinal))
			{
				winBottomFinal = workArea.Bottom;
			}
			double width = double.IsNaN(window.ActualWidth) ? 0 : window.ActualWidth;
			double height = double.IsNaN(window.ActualHeight) ? 0 : window.ActualHeight;
			// Example: right 1920, bottom 1040 and size 300x200 give left 1620 and top 840 before
			// clamping.
			double winLeft = winRightFinal - width;
			double winTop = winBottomFinal - height;
			Rect target = new Rect(winLeft, winTop, width, height);
			MoveRectToVisibleArea(ref target);
			logger.threadDebug("CheckWindowPosition {0}, {1}, {2}, {3}", target.Left, target.Top, target.Width, target.Height);
			window.Left = target.Left;
			window.Top = target.Top;
			StorePosition();
		}

		void StorePosition()
		{
			if (!double.IsNaN(WindowRight) &&
				!double.IsNaN(WindowBottom))
			{
				Rect newRect = new System.Windows.Rect(WindowRight, WindowBottom, window.Width, window.Height);
				// The edges are converted from device-independent units to pixels; X and Y here
				// carry the right and bottom edges, not a top-left corner.
				newRect = GARTAREL.View.Common.PositionAddon.SetPositionDIPixelsToPixels(window, true, newRect);
				logger.threadDebug("StorePosition {0}, {1}, {2}, {3}", newRect.Left, newRect.Top, newRect.Width, newRect.Height);
				this.StoredRight = newRect.X;
				this.StoredBottom = newRect.Y;
			}
		}

		double WindowRight
		{
			get { return window.Left + window.ActualWidth; }
		}

		double WindowBottom
		{
			get { return window.Top + window.ActualHeight; }
		}

		public double? StoredRight
		{
			get { return GARTAREL.Controller.Settings.Storage.GetValue(RIGHT).toDouble(); }
			set { GARTAREL.Controller.Settings.Storage.SetValue(RIGHT, value); }
		}

		public double? StoredBottom
		{
			get { return GARTAREL.Controller.Settings.Storage.GetValue(BOTTOM).toDouble(); }
			set { GARTAREL.Controller.Settings.Storage.SetValue(BOTTOM, value); }
		}

		/// <summary>
		/// Shrinks the rect to fit the working area of the screen it lies on, then shifts it
		/// inside; a NaN width or height leaves it unchanged.
		/// </summary>
		public static void MoveRectToVisibleArea(ref Rect rect)
		{
			if (double.IsNaN(rect.Height) ||
				double.IsNaN(rect.Width))
			{
				return;
			}
			Rect workArea = GetWorkArea(rect);
			double newWidth = rect.Width;
			double newHeight = rect.Height;
			double newLeft = rect.Left;
			double newTop = rect.Top;

			// adjust size
			newWidth = Math.Min(newWidth, workArea.Width);
			newHeight = Math.Min(newHeight, workArea.Height);
			// Example: working area 0 to 1920, width 300 and left 1800 give min(max(0, 1800),
			// 1620) = 1620.
			newLeft = Math.Min(Math.Max(workArea.Left, newLeft), workArea.Right - newWidth);
			newTop = Math.Min(Math.Max(workArea.Top, newTop), workArea.Bottom - newHeight);

			rect = new Rect(newLeft, newTop, newWidth, newHeight);
		}

		public static Rect GetWorkArea(Rect rect)
		{
			// Coordinates are truncated to integers for Screen.FromRectangle, which picks the
			// screen holding the largest part of the rectangle.
			var wpfRect = new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
			var formsScreen = System.Windows.Forms.Screen.FromRectangle(wpfRect);
			var workingArea = formsScreen.WorkingArea;
			return new Rect(workingArea.Left, workingArea.Top, workingArea.Width, workingArea.Height);
		}
	}
}
