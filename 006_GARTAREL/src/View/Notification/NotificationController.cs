/*
 * Specializes the shared inbound-call notification controller for this application. Initialize
 * finds the Root border and CloseButton in the panel's template and hands them to the base class,
 * along with the panel's Callers and the window; Shutdown delegates straight back. Incoming
 * sessions reach the base only when the SIP settings service reports registration. New items are
 * added only while the messenger user is signed in; otherwise the session is closed. Accept, merge
 * and redirect delegate to the base and turn a ControllerException into a warning notification
 * instead of letting it propagate.
 */
using System.Windows;
using GARTAREL.Controller.Manager;
using GARTAREL.Properties;
using Shared.Common;
using Shared.Model;
using Shared.Model.Common;
using Shared.Logger;
using Shared.Templates.InboundCall;

namespace GARTAREL.View.Notification
{
    public class NotificationController : InboundController
    {
        public NotificationController()
        {
        }

        public void Initialize(NotificationPanel panel, IWindow window)
        {
            // The as-casts yield null rather than throwing when a named element is missing or is
            // not of the expected control type.
            var root = panel.Template.FindName("Root", panel) as System.Windows.Controls.Border;
            var closeButton = panel.Template.FindName("CloseButton", panel) as System.Windows.Controls.Button;
            // The window is cast directly, so a window that does not implement ISizeableWindow
            // throws InvalidCastException here.
            base.Initialize(root, panel.Callers, closeButton, (ISizeableWindow)window);
        }

        public void Shutdown()
        {
            base.Shutdown();
        }

        protected override void ProcessInboundCall(Engine engineService, Shared.Model.Session session)
        {
            var sipSettingsService = ServiceFactory.getSIPSettingsService();
            // When not registered, the inbound call is dropped silently: base processing, and so
            // any notification for it, is skipped.
            if (sipSettingsService.IsRegistered)
                base.ProcessInboundCall(engineService, session);
        }

        protected override INotificationItem createNotificationItem(Shared.Model.Session session)
        {
            var displayName = session.State.Contact.DisplayName;
            var url = session.State.Contact.Url;

            // Falls back to a plain UserItem when the factory returns null for INotificationItem.
            var notificationItem = Controller.LocalFactory.CreateInstanceOf<INotificationItem>() ?? new UserItem();
            
            // The comparison ignores case, so a display name that only repeats the URL is blanked,
            // leaving the address to the SIP field alone.
            notificationItem.DisplayName = string.Compare(displayName, url, ignoreCase: true) != 0 ? displayName : "";
            notificationItem.SIP = session.State.Contact.toContactView().ShortUrl;

            return notificationItem;
        }

        protected override void AddNewItem(Shared.Model.Session session)
        {
            var messengerManager = Controller.LocalFactory.MessengerEngine;
            // With no signed-in messenger user, the session is closed here and never reaches the
            // base, so no notification item is created for it.
            if (!(messengerManager.IsUserSignin))
            {
                session.LifeCycle.Close();
                return;
            }
            base.AddNewItem(session);

        }

        protected override void OnMerge(INotificationItem notificationItem, Shared.Model.Session session)
        {
            try
            {
                base.OnMerge(notificationItem, session);
            }
            catch (ControllerException ce)
            {
                WarningManager.ShowNotification(ce.ErrorCode);
            }
        }

        protected override void OnRedirect(INotificationItem notificationItem, Shared.Model.Session session)
        {
            try
            {
                // The redirect text is sent as an instant message to the caller's contact first,
                // and the base redirect runs only after SendMessage returns. A ControllerException
                // from either call therefore skips the base redirect and shows a warning instead.
                var toContact = GARTAREL.Controller.LocalFactory.MessengerEngine.GetContact(session.State.Contact.Url);
                var message = BrandStrings.Notification_UserItemRedirectMessage;

                GARTAREL.Controller.LocalFactory.MessengerEngine.SendMessage(toContact, message);

                base.OnRedirect(notificationItem, session);
            }
            catch(ControllerException ce)
            {
                WarningManager.ShowNotification(ce.ErrorCode);
            }
        }

        protected override void OnAccept(INotificationItem notificationItem, Shared.Model.Session session)
        {
            try
            {
                base.OnAccept(notificationItem, session);
            }
            catch (ControllerException ce)
            {
                WarningManager.ShowNotification(ce.ErrorCode);
            }
        }


        protected override void UpdateItem(INotificationItem notificationItem, Shared.Model.Session session, bool isAccept, bool isMerge, bool isRedirect, bool isVideoCall, bool isConference)
        {
            var bCanOpenIM = Controller.LocalFactory.MessengerEngine.CanOpenIM(session.State.Contact.Url);
            // The incoming isRedirect flag is replaced by whether IM can be opened to the caller,
            // so the redirect option follows messenger capability rather than the caller's value.
            base.UpdateItem(notificationItem, session, isAccept, isMerge, bCanOpenIM, isVideoCall, isConference);
        }

    }
}
