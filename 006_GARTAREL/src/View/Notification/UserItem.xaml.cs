/*
 * An incoming-call notification row. Setters for the display name, SIP and the accept, merge and
 * conference flags store into backing fields and call UpdateView to refresh the button state and
 * texts. The button and menu handlers pass clicks on to the OnAccept, OnDecline, OnMerge and
 * OnRedirect events. Accept and merge are suppressed while their disable flags are set, and the
 * redirect/merge context menu is built fresh on each click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Shared.Extension;
using GARTAREL.Controller;
using Shared.Templates.InboundCall;

namespace GARTAREL.View.Notification
{
    /// <summary>
    /// Interaction logic for UserItem.xaml
    /// </summary>
    public partial class UserItem : UserControl, INotificationItem
    {
        /// <summary>
        /// Backing fields read by UpdateView; the name fields start as empty strings, so UpdateView
        /// never sees null.
        /// </summary>
        Boolean disableAnswer = false;
        Boolean disableMerge  = false;
        String userName = String.Empty;
        String userSIP  = String.Empty;
        Boolean isConference = false;

        public UserItem()
        {
            // UpdateView touches the named XAML elements, so it can run only after
            // InitializeComponent has created them.
            InitializeComponent();
            UpdateView();
        }

        public event RoutedEventHandler OnAccept;
        public event RoutedEventHandler OnDecline;
        public event RoutedEventHandler OnMerge;
        public event RoutedEventHandler OnRedirect;

        public Boolean DisabledAccept
        {
            get
            {
                return disableAnswer;
            }
            set
            {
                disableAnswer = value;
                UpdateView();
            }
        }

        public Boolean DisabledMerge
        {
            get
            {
                return disableMerge;
            }
            set
            {
                disableMerge = value;
                UpdateView();
            }
        }

        /// <summary>
        /// This flag only affects the context menu, which reads it each time it opens, so no
        /// refresh is needed.
        /// </summary>
        public Boolean DisabledRedirect
        {
            get;
            set;
        }

        /// <summary>
        /// This setter does not call UpdateView, so a new value shows only after another setter
        /// triggers a refresh.
        /// </summary>
        public Boolean IsVideoCall
        {
            get;
            set;
        }

        public Boolean IsConference
        {
            get
            {
                return isConference;
            }
            set
            {
                isConference = value;
                UpdateView();
            }
        }
        
        public String DisplayName
        {
            get
            {
                return userName;
            }
            set
            {
                // Null is stored as empty so that the fallback to the SIP address in UpdateView
                // applies.
                userName = value ?? String.Empty;
                UpdateView();
            }
        }

        public String SIP
        {
            get
            {
                return userSIP;
            }
            set
            {
                userSIP = value ?? String.Empty;
                UpdateView();
            }
        }

        public Shared.Model.Session Session
        {
            get;
            set;
        }

        public String ConferenceUri
        {
            get;
            set;
        }

        void UpdateView()
        {
            btnAnswer.IsEnabled = !disableAnswer;


            // An empty display name falls back to the SIP address with its prefix removed through
            // ContactFactory.RemovePrefix.
            UserName.Text = (!userName.IsNullOrEmpty())
                ? userName
                : Shared.Common.ContactFactory.RemovePrefix(userSIP);

            // The conference message takes precedence over both call-type messages.
            if (IsConference)
            {
                UserMessage.Text = Properties.BrandStrings.Notification_UserItemConferenceCallMessage;
            }
            else
            {
                // The video message is also used when audio calls are disabled application-wide;
                // for example, IsVideoCall false with EnableAudioCalls false still shows the video
                // text.
                UserMessage.Text = (IsVideoCall || !GARTARELApplicationProperties.EnableAudioCalls)
                    ? Properties.BrandStrings.Notification_UserItemVideoCallMessage
                    : Properties.BrandStrings.Notification_UserItemAudioCallMessage;
            }
        }

#region Call Actions Handlers
		/////////////////////////////////////////////////////////////////////////
    	// Call Actions Event Handlers
        void OnIgnoreClick(object sender, RoutedEventArgs e)
        {
            if (OnDecline != null)
            {
                OnDecline(this, e);
            }
		}

        void OnAnswerClick(object sender, RoutedEventArgs e)
        {
            // The check is repeated here because the menu's merge item and the button can fire
            // regardless of how the control was rendered.
            if (disableAnswer)
            {
                return;
            }
            if (OnAccept != null)
            {
                OnAccept(this, e);
            }
        }

        void OnMergeClick(object sender, RoutedEventArgs e)
        {
            if (disableMerge)
            {
                return;
            }
            if (OnMerge != null)
            {
                OnMerge(this, e);
            }
        }

        void OnRedirectClick(object sender, RoutedEventArgs e)
        {
            if (OnRedirect != null)
            {
                OnRedirect(this, e);
            }
        }
        /// <summary>
        /// A new menu is built on every click, so its enabled states reflect the current
        /// DisabledRedirect and disableMerge values; it opens above the MenuRedirect element.
        /// </summary>
        void OnMenuRedirectClick(object sender, RoutedEventArgs e)
        {
            var menu = new ContextMenu();
            
            var redirect = new MenuItem() { Header = Properties.BrandStrings.Notification_UserItemRedirect };
            redirect.Click += OnRedirectClick;
            redirect.IsEnabled = !DisabledRedirect;
            menu.Items.Add(redirect);

            var merge = new MenuItem() { Header = Properties.BrandStrings.Notification_UserItemMerge };
            merge.Click += OnMergeClick;
            merge.IsEnabled = !disableMerge;
            menu.Items.Add(merge);

            menu.PlacementTarget = MenuRedirect;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
            menu.IsOpen = true;
        }
#endregion
    }
}
