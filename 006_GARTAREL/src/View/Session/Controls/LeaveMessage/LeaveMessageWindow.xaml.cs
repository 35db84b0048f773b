/*
 * Code-behind for a small window that sends one text message to one contact and then closes.
 * LeaveMessage builds and shows it, and the OK button is enabled only while the box holds text. OK
 * or Return sends through the messenger engine, showing a notification on a controller error.
 * Every close request is intercepted: in conference mode the window only hides, otherwise the
 * owning session window is closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARTAREL.Controller;
using Shared.Model.Common;
using GARTAREL.Controller.Manager;

namespace GARTAREL.View.Session.Controls.LeaveMessage
{
    public partial class LeaveMessageWindow
    {
        private IExtContact _contact;

        public bool IsConference = false;

        public static void LeaveMessage(IExtContact contact, bool isConference, SessionWindow parent)
        {
            LeaveMessageWindow window =
                new LeaveMessageWindow {Contact = contact, IsConference = isConference, Owner = parent};

            // ParentForm is what CloseWindow closes outside conference mode, so it must be set
            // before the user can send or cancel.
            window.ParentForm = parent;

            if (isConference)
            {
                // With Manual, the window opens at its Left and Top values instead of being placed
                // by WPF.
                window.WindowStartupLocation = WindowStartupLocation.Manual;
            }

            window.Show();
        }

        public String Message
        {
            get
            {
                return InputText.Text;
            }
            set
            {
                InputText.Text = value;
            }
        }

        public IExtContact Contact
        {
            get
            {
                return _contact;
            }
            set
            {
                // A null assignment is ignored and keeps the previous contact. Each accepted
                // assignment appends to Title, so setting a contact twice adds two names; the Url
                // is used when DisplayName is null.
                if (value != null)
                {
                    _contact = value;
                    Title += _contact.DisplayName ?? _contact.Url;
                }
            }
        }

        public SessionWindow ParentForm { get; set; }

        public LeaveMessageWindow()
        {
            InitializeComponent();
            Closing += OnLeaveMessageWindowClosing;
        }

        private void OnLeaveMessageWindowLoaded(object sender, RoutedEventArgs e)
        {
            InputText.Focus();
            // Puts the caret after any preset text.
            InputText.Select(InputText.Text.Length, 0);
        }

        private void OnInputTextTextChanged(object sender, TextChangedEventArgs e)
        {
            // Ignored until the window is loaded, so text set before loading leaves btnOk's state
            // alone.
            if(IsLoaded)
                btnOk.IsEnabled = !String.IsNullOrEmpty(Message);
        }

        private void OnBtnOk_Click(object sender, RoutedEventArgs e)
        {
            SendMessage(Message);
        }

        private void OnBtnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseWindow();
        }

        private void OnInputTextKeyUp(object sender, KeyEventArgs e)
        {
            // Return sends only when there is text, matching the OK button's enabled rule.
            if (e.Key == Key.Return && Message.Length != 0)
            {
                SendMessage(Message);
            }
        }

        private void OnLeaveMessageWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels every close, including the title-bar button, and routes it through
            // CloseWindow instead.
            e.Cancel = true;
            CloseWindow();
        }

        private void SendMessage(String textString)
        {
            try
            {
                LocalFactory.MessengerEngine.SendMessage(Contact, textString);
            }
            catch (ControllerException ex)
            {
                // Shows the error code as a notification; the window still closes afterwards.
                WarningManager.ShowNotification(ex.ErrorCode);
            }
            CloseWindow();
        }

        private void CloseWindow()
        {
            if (IsConference)
            {
                Hide();
            }
            else
            {
                // Closes the owning session window instead of this one.
                ParentForm.Close();
            }
        }
    }
}
