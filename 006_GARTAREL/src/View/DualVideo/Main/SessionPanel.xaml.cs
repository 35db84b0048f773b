/*
 * Keeps a dual-video panel bound to whichever session the engine reports as active, assigning the
 * video-out panel's FormHandle to that session's View.DualVideoWindow. On each active-session
 * change it moves its subscriptions from the old session to the new one and pushes the handle
 * again. Status and presentation events then refresh the view, show or hide the parent window, and
 * push the handle again when a call reaches InCall with auto transfer enabled. Every push is
 * skipped until a session and the video-out panel both exist and the panel's own Visibility is
 * Visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
 
using Shared.Model;
using Shared.Utils;
using Shared.Extension;
using GARTAREL;
using Shared.Logger;
using Session2 = Shared.Model.Session2;

namespace GARTAREL.View.DualVideo.Main
{
    /// <summary>
    /// Логика взаимодействия для SessionPanel.xaml
    /// </summary>
    public partial class SessionPanel : UserControl
    {
        private DualVideoWindow _ParentWindow = null;        
        private View.DualVideo.Videoout.VideooutPanel _VideooutPanel;
        private bool _Initialized = false;

        public Shared.Model.Session Session;

        public SessionPanel()
        {
            InitializeComponent();
            // In the designer the constructor stops after building the XAML, so no engine service
            // is requested and no events are hooked.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            Shared.Model.Engine engine = Shared.Model.ServiceFactory.getEngineService();

            engine.OnActiveSessionChanged.EventHandler += new Shared.Events.CustomEventHandler<Shared.Model.Engine, Shared.Model.Session>(Instance_OnActiveSessionChanged);
            Loaded += new RoutedEventHandler(SessionPanel_Loaded);
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(SessionPanel_IsVisibleChanged);
        }

        void Instance_OnActiveSessionChanged(Engine sender, Shared.Model.Session param)
        {
            //1. Убираеся подписка на события от прошлой сессии сессии //Обновить контрол, для новой сессии
            //3. Подписка на новую сессию
            //4. Обновление контрола на новую сессию
            if (this.Session != null)
            {
                try
                {
                    // Unhooks only the two active-session handlers. A new delegate still removes
                    // the earlier one because delegates compare by target and method. Any
                    // exception is ignored so the switch still proceeds, and
                    // WPF_Session_OnStatusChanged stays on the old session until it reports
                    // Closed.
                    this.Session.OnStatusChanged.EventHandler -= new Shared.Events.CustomEventHandler<Shared.Model.Session, Session2.SessionStatus>(activeSession_OnStatusChanged);
                    this.Session.OnIncomingPresentationChanged.EventHandler -= new Shared.Events.CustomEventHandler<Shared.Model.Session, bool>(activeSession_OnSharingModeChanged);
                }
                catch (System.Exception)
                {
                }
            }

            // InitSession also attaches WPF_Session_OnStatusChanged. Each status change of the
            // active session therefore refreshes the view through two handlers.
            this.Session = param;

            //Re-Create New UISession Or Create New UISession
            InitSession(this.Session);

            if (this.Session != null)
            {
                this.Session.OnStatusChanged.EventHandler += new Shared.Events.CustomEventHandler<Shared.Model.Session, Session2.SessionStatus>(activeSession_OnStatusChanged);
                this.Session.OnIncomingPresentationChanged.EventHandler += new Shared.Events.CustomEventHandler<Shared.Model.Session, bool>(activeSession_OnSharingModeChanged);
            }


            UpdateViewBySessionStatus();

            UpdateVideooutHandle();
            
            if (_ParentWindow != null)
                _ParentWindow.UpdateByPresentation();
        }

        void activeSession_OnSharingModeChanged(Shared.Model.Session session, bool isIncoming)
        {
            // Sharing changes are ignored until the panel has loaded and resolved its parent
            // window. An incoming presentation restores the parent from the tray, and its end
            // hides the window.
            if (!IsLoaded || _ParentWindow == null)
                return;

            if (isIncoming)
            {
                _ParentWindow.RestoreFromTray();
            }
            else
            {
                _ParentWindow.Hide();
            }
        }

        void activeSession_OnStatusChanged(Shared.Model.Session sender, Session2.SessionStatus param)
        {
            UpdateViewBySessionStatus();
        }

        void SessionPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible == true)
                return;
        }

        /// <summary>
        /// Checks only this control's own Visibility, not WPF's IsVisible, so it stays true while
        /// an ancestor is hidden.
        /// </summary>
        bool IsTrueVisible
        {
            get
            {
                return Visibility == Visibility.Visible;
            }
        }

        void SessionPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The parent and video-out panel must be resolved first, because
                // UpdateVideooutHandle does nothing while _VideooutPanel is null.
                InitUIElements();
                UpdateViewBySessionStatus();

                UpdateVideooutHandle();

            }
            catch (System.Exception exc)
            {
                Logger.Error(this, exc);
            }
        }

        /// <summary>
        /// Handle pushes made while the panel was not Visible were skipped, so they are repeated
        /// here after showing.
        /// </summary>
        public void AfterShow()
        {
            UpdateViewBySessionStatus();

            UpdateVideooutHandle();
        }

        public void InitSession(Shared.Model.Session session)
        {
            UpdateSessionEvents(session, true);

            // The subscription is made even before loading, while view updates wait, since
            // SessionPanel_Loaded repeats them.
            if (!IsLoaded) return;
            UpdateViewBySessionStatus();
            UpdateVideooutHandle();
        }

        void UpdateSessionEvents(Shared.Model.Session session, bool isSubscribe)
        {
            if (session == null) return;
            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += new Shared.Events.CustomEventHandler<Shared.Model.Session, Session2.SessionStatus>(WPF_Session_OnStatusChanged); 
            }
            else
            {
                session.OnStatusChanged.EventHandler -= new Shared.Events.CustomEventHandler<Shared.Model.Session, Session2.SessionStatus>(WPF_Session_OnStatusChanged);
            }                          
        }

        void WPF_Session_OnStatusChanged(Shared.Model.Session session, Session2.SessionStatus status)
        {
            UpdateViewBySessionStatus();
            // видеоокно
            if (_ParentWindow != null)
                _ParentWindow.UpdateByPresentation();
            Engine engine = ServiceFactory.getEngineService();

            if (status == Session2.SessionStatus.InCall && engine.AutoTransferEnable)            
                UpdateVideooutHandle();

            // On Closed the handler detaches itself from the session that raised the event, not
            // from the field.
            if (status == Session2.SessionStatus.Closed)
                UpdateSessionEvents(session, false);         
        }

        private void InitUIElements()
        {
            if (_Initialized) return;
            // The flag is set before the lookups, so a failure is logged once and never retried.
            // If the cast to DualVideoWindow throws, _VideooutPanel stays unset too.
            _Initialized = true;           
            try
            {
                _ParentWindow = (DualVideoWindow)this.getParentWindow();

                // as yields null when Layout.Video is not a VideooutPanel, which also turns off
                // handle pushes.
                _VideooutPanel = Layout.Video as View.DualVideo.Videoout.VideooutPanel;
            }
            catch (System.Exception exc)
            {
                Logger.Error(this, exc);
            }
        }
        
        private void UpdateViewBySessionStatus()
        {
            if (!IsTrueVisible) return;            
        }

        private void UpdateVideooutHandle()
        {
            if (!IsTrueVisible) return;
           
            // With no session or no panel, nothing is assigned and the earlier handle stays in
            // place.
            if (Session != null && _VideooutPanel != null)
                Session.View.DualVideoWindow = _VideooutPanel.FormHandle;         
        }
    }
}
