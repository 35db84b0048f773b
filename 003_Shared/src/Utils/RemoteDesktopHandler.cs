/**

  @file RemoteDesktopHandler.cs

  @brief Defines the "RemoteDesktopHandler" class which is used to handle remote session changes.

*/
using System;
using System.Windows.Threading;
using System.Windows.Forms;

using Shared.Events;

/**
 * \brief This class is to handle remote session changes
 */
namespace Shared.Utils {
	/// <summary>
	/// Hidden 1x1 control that exists only to own a window handle for session-change notifications.
	/// </summary>
	public class RemoteDesktopHandler : Control {

		/// <summary>
		/// Emit event on remote session ok
		/// </summary>
		public event EventHandler RemoteConnected;

		/// <summary>
		/// Emit event on windows session change
		/// </summary>
		public event EventHandler WindowsSessionChanged;

		public RemoteDesktopHandler () {
			//set size of control to 1
			this.Width = 1;
			this.Height = 1;
			//register to session change event
			WinAPI.WTSRegisterSessionNotification (this.Handle, WinAPI.NOTIFY_FOR_THIS_SESSION);
		}

		protected override void OnHandleDestroyed (EventArgs e) {
			//unregister session change event
			WinAPI.WTSUnRegisterSessionNotification (this.Handle);
			base.OnHandleDestroyed (e);
		}

		/// <summary>
		/// Override the message proc. Here its looking for event "WTS_SESSION_CHANGE". Once this event is triggered WindowsSessionChanged is fired,
		/// and RemoteConnected as well when a remote session has connected
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc (ref Message m) {
			if (m.Msg == WinAPI.WM_WTSSESSION_CHANGE) {
				// Fires for every session-change code. RemoteConnected fires only for remote
				// connects.
				this.WindowsSessionChanged.fire ();
				int flag = m.WParam.ToInt32 ();
				if (flag == WinAPI.WTS_REMOTE_CONNECT) {
					this.RemoteConnected.fire ();
				}
			}
			// Always forwarded so normal message handling continues.
			base.WndProc (ref m);
		}
	}
}
