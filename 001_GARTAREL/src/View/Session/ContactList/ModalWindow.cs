/*
 * A window whose ShowDialog, when an owner is set, shows itself normally, disables the owner
 * through Win32 EnableWindow and blocks in a nested dispatcher frame until it closes. Without an
 * owner it uses the standard WPF ShowDialog.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;

using Shared.Utils;

namespace GARTAREL.View.Session.ContactList
{
    public class ModalWindow : Window
    {
        private bool? dialogResult;
        private DispatcherFrame dispatcherFrame;
        private void EnableOwnerWindow(bool enable)
        {
            if (Owner != null)
            {
                WindowInteropHelper helper = new WindowInteropHelper(Owner);
                WinAPI.EnableWindow(helper.Handle, enable);

                if (enable)
                    Owner.Activate();
            }
        }
        /// <summary>
        /// Hides Window.DialogResult and always keeps the value here; it is passed to the base
        /// setter only once loaded and outside the nested frame, since WPF allows that setter only
        /// for windows shown with its own ShowDialog.
        /// </summary>
        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (IsLoaded && dispatcherFrame == null)
                    base.DialogResult = value;
            }
        }
        public new bool? ShowDialog()
        {
            if (Owner == null)
                return base.ShowDialog();

            this.Show();
            EnableOwnerWindow(false);
            // Closing ends the nested frame so PushFrame below returns, then re-enables the owner.
            this.Closed += (s, e) =>
            {
                if (dispatcherFrame != null)
                {
                    dispatcherFrame.Continue = false;
                    dispatcherFrame = null;
                    EnableOwnerWindow(true);
                }
            };
            try
            {
                ComponentDispatcher.PushModal();
                dispatcherFrame = new DispatcherFrame();
                Dispatcher.PushFrame(dispatcherFrame);
            }
            finally
            {
                ComponentDispatcher.PopModal();
            }
            return this.DialogResult;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Re-enabling during closing, before this window goes away, lets activation return to
            // the owner; a cancelled close leaves the owner disabled.
            if (!e.Cancel)
                EnableOwnerWindow(true);
        }
    }
}
