/*
 * Inbound-call notifications that narrow the shared InboundController behaviour. Incoming calls
 * are processed only while SIP is registered, items are added only while the messenger user is
 * signed in, and the item type follows the plugin profile. Accept, merge and redirect go to the
 * base class, with ControllerExceptions turned into notifications instead of being passed on.
 * Initialize hands the base class the root border and close button taken from the panel's
 * template.
 */
using System.Windows.Controls;
using Shared.Model.Common;
using Shared.Model;
using Shared.Common;
using Shared.Templates.InboundCall;
using System;
using GARTAREL.Controller;

namespace GARTAREL.View.Notification
{
    using Session = Shared.Model.Session;

    public class NotificationController : InboundController
    {
        public NotificationController() : base()
        {
        }

        /// <summary>
        /// Both parts are looked up by name in the panel's applied template. The window must
        /// implement ISizeableWindow, or the cast throws.
        /// </summary>
        public void Initialize(NotificationPanel panel, IWindow window)
        {
            Border root = panel.Template.FindName("Root", panel) as Border;
            Button closeButton = panel.Template.FindName("CloseButton", panel) as Button;

            base.Initialize(root, panel.Callers, closeButton, (ISizeableWindow)window);
        }

        public void Shutdown()
        {
            base.Shutdown();
        }

        protected override void ProcessInboundCall(Engine engineService, Session session)
        {
            SIPSettings sIPSettings = ServiceFactory.getSIPSettingsService();
            // A call that arrives while SIP is not registered is dropped without reaching the base
            // handling.
            if (sIPSettings.IsRegistered)
            {
                base.ProcessInboundCall(engineService, session);
            }
        }

        protected override INotificationItem createNotificationItem(Session session)
        {
            
            string userDisplayName = session.State.Contact.DisplayName;
            string userUrl = session.State.Contact.Url;
            
            INotificationItem notificationItem;
            // Sametime and Lync profiles get their own item types; the Office Communicator profile
            // and any other value fall back to UserItem.
            switch (GARTARELApplicationProperties.PluginLFProfile)
            {
                case LocalFactoryProfiles.IBMLotusSametimeConnectPlugin:
                    notificationItem = new SametimeUserItem();
                    break;
                case LocalFactoryProfiles.MicrosoftLyncPlugin:
                    notificationItem = new LyncUserItem();
                    break;
                case LocalFactoryProfiles.MicrosoftOfficeCommunicatorPlugin:
                default:
                    notificationItem = new UserItem();
                    break;
            }

            // The display name is blanked when it equals the URL ignoring case, so the address is
            // not shown twice; "Bob@host" against "bob@host" gives "".
            notificationItem.DisplayName = (String.Compare(userDisplayName, userUrl, true) != 0) ? userDisplayName : "";
            notificationItem.SIP = session.State.Contact.toContactView().ShortUrl;
            return notificationItem;
        }

        protected override void AddNewItem(Session session)
        {
            IMessengerEngine IME = LocalFactory.MessengerEngine;
            // When the messenger user is signed out, the session is closed instead of shown.
            if (!IME.IsUserSignin)
            {
                session.LifeCycle.Close();
                return;
            }
            base.AddNewItem(session);
        }
        protected override void OnMerge(INotificationItem notificationItem, Session session)
        {
            try
            {
                base.OnMerge(notificationItem, session);
            }
            catch (ControllerException ex)
            {
                Controller.Manager.WarningManager.ShowNotification(ex.ErrorCode);   
            }
        }

        protected override void OnRedirect(INotificationItem notificationItem, Session session)
        {
            try
            {
                // The redirect message is sent to the caller before the base redirect runs. If
                // sending throws a ControllerException, the redirect itself does not happen.
                IExtContact c = LocalFactory.MessengerEngine.GetContact(session.State.Contact.Url);
                string message = global::GARTARELBrand.Properties.BrandResources.Notification_UserItemRedirectMessage;
                LocalFactory.MessengerEngine.SendMessage(c, message);
                base.OnRedirect(notificationItem, session);
            }
            catch (ControllerException ex)
            {
                Controller.Manager.WarningManager.ShowNotification(ex.ErrorCode);
            }
        }

        protected override void OnAccept(INotificationItem notificationItem, Session session)
        {
            try
            {
                base.OnAccept(notificationItem, session);
            }
            catch (ControllerException ex)
            {
                Controller.Manager.WarningManager.ShowNotification(ex.ErrorCode);
            }
        }


        protected override void UpdateItem(Shared.Templates.InboundCall.INotificationItem notificationItem, Session session, bool isAccept, bool isMerge, bool isRedirect, bool isVideoCall, bool isConference)
        {
            // Whether an instant message can be opened to the caller is what the base receives in
            // the isRedirect position; the isRedirect value passed in is not forwarded.
            bool isMessageEnable = LocalFactory.MessengerEngine.CanOpenIM(session.State.Contact.Url);
            base.UpdateItem(notificationItem, session, isAccept, isMerge, isMessageEnable, isVideoCall, isConference);
        }
    }
}
