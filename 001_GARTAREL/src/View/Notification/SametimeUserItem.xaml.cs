/*
 * A notification row that shows one contact and turns clicks on its answer, ignore, merge and
 * redirect controls into the public OnAccept, OnDecline, OnMerge and OnRedirect events, with this
 * control as sender. The disable flags, display name and SIP address each go to the XAML controls
 * through UpdateView whenever their setter runs, so no separate refresh call is needed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Shared.Utils;
using Shared.Common;
using Shared.Extension;
using GARTAREL.Controller;
using Shared.Templates.InboundCall;

namespace GARTAREL.View.Notification
{
    /// <summary>
    /// Interaction logic for SametimeUserItem.xaml
    /// </summary>
    public partial class SametimeUserItem : UserControl, INotificationItem
    {
        /// <summary>
        /// Backing flags for DisabledAccept and DisabledMerge; they grey out the controls and are
        /// checked again in the click handlers.
        /// </summary>
        private bool disableAnswer = false;
        private bool disableMerge = false;
        private string userName = string.Empty;
        private string userSIP = string.Empty;

        public event RoutedEventHandler OnAccept;
        public event RoutedEventHandler OnDecline;
        public event RoutedEventHandler OnMerge;
        public event RoutedEventHandler OnRedirect;

        public bool DisabledAccept
        {
            get { return disableAnswer; }
            set
            {
                disableAnswer = value;
                UpdateView();
            }
        }
        public bool DisabledMerge
        {
            get { return disableMerge; }
            set
            {
                disableMerge = value;
                UpdateView();
            }
        }
        public bool DisabledRedirect { get; set; }

        public bool IsVideoCall { get; set; }
        public bool IsConference { get; set; }

        public string DisplayName
        {
            get { return userName; }
            set
            {
                // Null is stored as empty, so UpdateView can call Equals on userName without a
                // null check.
                userName = value ?? string.Empty;
                UpdateView();
            }
        }
        public string SIP
        {
            get { return userSIP; }
            set
            {
                userSIP = value ?? string.Empty;
                UpdateView();
            }
        }

        public SametimeUserItem()
        {
            InitializeComponent();
            // Called after InitializeComponent so the controls show the default enabled, empty
            // state before any property is set.
            UpdateView();
        }

        private void UpdateView()
        {
            btnAnswer.IsEnabled = !disableAnswer;
            MenuMerge.IsEnabled = !disableMerge;
            
            // The label prefers DisplayName but falls back to the SIP address with its prefix
            // removed when the name is empty or equals that stripped address; for example, an
            // empty DisplayName with SIP set shows the stripped SIP text.
            string testName = ContactFactory.RemovePrefix(userSIP);
            if (!userName.IsNullOrEmpty() && !userName.Equals(testName))
                UserName.Text = userName;
            else
                UserName.Text = testName;
        }

        #region Events

        private void OnIgnoreClick(object sender, RoutedEventArgs e)
        {
            if (OnDecline != null)
                OnDecline(this, e);
        }

        private void OnAnswerClick(object sender, RoutedEventArgs e)
        {
            // Returns early even if the handler is reached while disabled, so OnAccept is not
            // raised for a disabled answer.
            if (disableAnswer)
                return;

            if (OnAccept != null)
                OnAccept(this, e);
        }

        private void OnMergeClick(object sender, RoutedEventArgs e)
        {
            if (disableMerge)
                return;

            if (OnMerge != null)
                OnMerge(this, e);
        }

        private void OnRedirectClick(object sender, RoutedEventArgs e)
        {
            if (OnRedirect != null)
                OnRedirect(this, e);
        }
        #endregion
    }
}
