using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Shared.Model;
using Shared.Model.Session2;

namespace Shared.Templates.InboundCall
{
    /// <summary>
    /// Drives the inbound-call popup: one notification item per incoming session of the engine, the user's
    /// accept / merge / redirect / decline answers, and the popup window shown while calls ring.
    /// </summary>
    public abstract class InboundController
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(InboundController));

        private Border root;
        private Panel callers;
        private Button closeButton;
        private ISizeableWindow window;

        private readonly Dictionary<Session, INotificationItem> items = new Dictionary<Session, INotificationItem>();

        protected InboundController()
        {
        }

        public void Initialize(Border _root, Panel _callers, Button _closeButton, ISizeableWindow _window)
        {
            root = _root;
            callers = _callers;
            closeButton = _closeButton;
            window = _window;

            if (closeButton != null)
                closeButton.Click += closeButton_Click;

            Engine engineService = ServiceFactory.getEngineService();
            engineService.OnInboundSessionCreated.EventHandler += Engine_OnInboundSessionCreated;
            engineService.OnInboundSessionRemoved.EventHandler += Engine_OnInboundSessionRemoved;
            engineService.OnSessionCreated.EventHandler += Engine_OnSessionChanged;
            engineService.OnSessionRemoved.EventHandler += Engine_OnSessionChanged;
            engineService.OnSessionStatusChanged.EventHandler += Engine_OnSessionStatusChanged;
        }

        public void Shutdown()
        {
            Engine engineService = ServiceFactory.getEngineService();
            if (engineService != null)
            {
                engineService.OnInboundSessionCreated.EventHandler -= Engine_OnInboundSessionCreated;
                engineService.OnInboundSessionRemoved.EventHandler -= Engine_OnInboundSessionRemoved;
                engineService.OnSessionCreated.EventHandler -= Engine_OnSessionChanged;
                engineService.OnSessionRemoved.EventHandler -= Engine_OnSessionChanged;
                engineService.OnSessionStatusChanged.EventHandler -= Engine_OnSessionStatusChanged;
            }

            if (closeButton != null)
                closeButton.Click -= closeButton_Click;

            foreach (Session session in new List<Session>(items.Keys))
                RemoveItem(session);

            root = null;
            callers = null;
            closeButton = null;
            window = null;
        }

        #region Overridables

        /// <summary>
        /// An incoming session arrived: show it.
        /// </summary>
        protected virtual void ProcessInboundCall(Engine engineService, Session session)
        {
            AddNewItem(session);
        }

        /// <summary>
        /// The item that shows the incoming session.
        /// </summary>
        protected abstract INotificationItem createNotificationItem(Session session);

        protected virtual void AddNewItem(Session session)
        {
            if (items.ContainsKey(session))
                return;

            INotificationItem notificationItem = createNotificationItem(session);
            notificationItem.OnAccept += notificationItem_OnAccept;
            notificationItem.OnDecline += notificationItem_OnDecline;
            notificationItem.OnMerge += notificationItem_OnMerge;
            notificationItem.OnRedirect += notificationItem_OnRedirect;
            items.Add(session, notificationItem);

            callers.Children.Add((UIElement)notificationItem);
            UpdateItem(session);
            UpdateWindow();
        }

        /// <summary>
        /// Answers the incoming session.
        /// </summary>
        protected virtual void OnAccept(INotificationItem notificationItem, Session session)
        {
            session.LifeCycle.Open();
        }

        /// <summary>
        /// Answers the incoming session and merges it with the active call into a conference.
        /// </summary>
        protected virtual void OnMerge(INotificationItem notificationItem, Session session)
        {
            Engine engineService = ServiceFactory.getEngineService();
            Session activeSession = engineService.ActiveSession;

            if (activeSession != null && !Session.IsEqual(activeSession, session))
                activeSession.Conference.AddParticipant(session);
            else
                session.LifeCycle.Open();
        }

        /// <summary>
        /// The caller was sent elsewhere: the incoming session is refused.
        /// </summary>
        protected virtual void OnRedirect(INotificationItem notificationItem, Session session)
        {
            session.LifeCycle.Close();
        }

        protected virtual void UpdateItem(INotificationItem notificationItem, Session session, bool isAccept, bool isMerge, bool isRedirect, bool isVideoCall, bool isConference)
        {
            notificationItem.DisabledAccept = !isAccept;
            notificationItem.DisabledMerge = !isMerge;
            notificationItem.DisabledRedirect = !isRedirect;
            notificationItem.IsVideoCall = isVideoCall;
            notificationItem.IsConference = isConference;
        }

        #endregion

        #region Items

        private void UpdateItem(Session session)
        {
            INotificationItem notificationItem;
            if (!items.TryGetValue(session, out notificationItem))
                return;

            Engine engineService = ServiceFactory.getEngineService();
            bool isConference = session.Conference != null && session.Conference.IsConference;
            bool isAccept = engineService.IsNewSessionAllow;
            bool isMerge = isAccept && engineService.HasInCallSession && engineService.IsConferencesAvailable && !isConference;
            bool isVideoCall = false;
            try
            {
                isVideoCall = session.CallSession != null && session.CallSession.HasVideo != 0;
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }

            UpdateItem(notificationItem, session, isAccept, isMerge, true, isVideoCall, isConference);
        }

        private void UpdateAllItems()
        {
            foreach (Session session in new List<Session>(items.Keys))
                UpdateItem(session);
        }

        private void RemoveItem(Session session)
        {
            INotificationItem notificationItem;
            if (!items.TryGetValue(session, out notificationItem))
                return;

            items.Remove(session);
            notificationItem.OnAccept -= notificationItem_OnAccept;
            notificationItem.OnDecline -= notificationItem_OnDecline;
            notificationItem.OnMerge -= notificationItem_OnMerge;
            notificationItem.OnRedirect -= notificationItem_OnRedirect;

            if (callers != null)
                callers.Children.Remove((UIElement)notificationItem);
            UpdateWindow();
        }

        private Session FindSession(object notificationItem)
        {
            foreach (KeyValuePair<Session, INotificationItem> pair in items)
            {
                if (ReferenceEquals(pair.Value, notificationItem))
                    return pair.Key;
            }
            return null;
        }

        private void UpdateWindow()
        {
            if (window == null)
                return;

            if (items.Count == 0)
            {
                window.Hide();
                return;
            }

            root.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            window.SetSize(root.DesiredSize.Width, root.DesiredSize.Height);
            window.Show();
        }

        #endregion

        #region Event handlers

        private void Engine_OnInboundSessionCreated(Engine engineService, Session session)
        {
            logger.debug("Inbound session created");
            ProcessInboundCall(engineService, session);
        }

        private void Engine_OnInboundSessionRemoved(Engine engineService, Session session)
        {
            logger.debug("Inbound session removed");
            RemoveItem(session);
        }

        private void Engine_OnSessionChanged(Engine engineService, Session session)
        {
            UpdateAllItems();
        }

        private void Engine_OnSessionStatusChanged(Session session, SessionStatus sessionStatus)
        {
            UpdateAllItems();
        }

        private void notificationItem_OnAccept(object sender, RoutedEventArgs e)
        {
            Session session = FindSession(sender);
            if (session != null)
                OnAccept((INotificationItem)sender, session);
        }

        private void notificationItem_OnMerge(object sender, RoutedEventArgs e)
        {
            Session session = FindSession(sender);
            if (session != null)
                OnMerge((INotificationItem)sender, session);
        }

        private void notificationItem_OnRedirect(object sender, RoutedEventArgs e)
        {
            Session session = FindSession(sender);
            if (session != null)
                OnRedirect((INotificationItem)sender, session);
        }

        private void notificationItem_OnDecline(object sender, RoutedEventArgs e)
        {
            Session session = FindSession(sender);
            if (session != null)
                session.LifeCycle.Close();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing the popup declines every call it shows.
            foreach (Session session in new List<Session>(items.Keys))
                session.LifeCycle.Close();
        }

        #endregion
    }
}
