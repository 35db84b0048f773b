using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using GARTAREL.View.DualVideo.Videoout;
using Shared.Model;
using System.Windows.Interop;
using Shared.Model.Session2;
using Shared.Extension;

namespace GARTAREL.View.DualVideo.Main
{
    /// <summary>
    /// Логика взаимодействия для SessionPanel.xaml
    /// </summary>
    public partial class SessionPanel : UserControl
    {
        #region Fields

        // Parent DualVideoWindow
        private DualVideoWindow _ParentWindow;

        // Отображение удаленного видео
        private VideooutPanel _VideooutPanel;

        /// <summary>
        /// Makes InitUIElements resolve the parent window and video panel only once, on the first
        /// Loaded.
        /// </summary>
        private bool _Initialized;

        #endregion

        public Shared.Model.Session Session;

        public SessionPanel()
        {
            InitializeComponent();
            // In the designer there is no engine, so no subscriptions are made.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;
            ServiceFactory.getEngineService().OnActiveSessionChanged.EventHandler += Instance_OnActiveSessionChanged;
            Loaded += SessionPanel_Loaded;
            IsVisibleChanged+=SessionPanel_IsVisibleChanged;
        }

        private void Instance_OnActiveSessionChanged(Engine sender, Shared.Model.Session param)
        {
            // Detaches from the previous session first, so its events stop driving this panel.
            // Errors during removal are ignored.
            if (Session != null)
            {
                try
                {
                    Session.OnStatusChanged.EventHandler -= activeSession_OnStatusChanged;
                    Session.OnIncomingPresentationChanged.EventHandler -= activeSession_OnSharingModeChanged;
                }
                catch (Exception) { }
            }
            Session = param;
            // Also attaches WPF_Session_OnStatusChanged to the new session. That handler is
            // removed only when a session reports CLOSED, not when the active session changes.
            InitSession(Session);
            if (Session != null)
            {
                Session.OnStatusChanged.EventHandler += activeSession_OnStatusChanged;
                Session.OnIncomingPresentationChanged.EventHandler += activeSession_OnSharingModeChanged;
            }
            UpdateViewBySessionStatus();
            UpdateVideooutHandle();

            // The parent window is known only after the first Loaded, so before that no
            // presentation state is pushed.
            if (_ParentWindow!=null)
            {
                _ParentWindow.UpdateByPresentation();
            }
        }
        /// <summary>
        /// Событие изменения статуса режима видео или презентации в сессии
        /// </summary>
        private void activeSession_OnSharingModeChanged(Session session, bool isIncoming)
        {
            // если панелька скрыта, просто выходим из функции
            if (!IsLoaded || _ParentWindow == null)
            {
                return;
            }
            // if receiving -> show
            if (isIncoming)
            {
                // An incoming presentation brings the whole parent window back from the tray; when
                // it ends, the whole window is hidden.
                _ParentWindow.RestoreFromTray();
            }
            else
            {
                _ParentWindow.Hide();
            }
        }

        private void activeSession_OnStatusChanged(Session sender, SessionStatus param)
        {
            UpdateViewBySessionStatus();
        }

        private void SessionPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Отображается ли вкладка или же она задесь есть только для того, чтобы быть (очень слабая причина, но другой не получалось придумать)
        /// </summary>
        private bool IsTrueVisible
        {
            // Checks only this panel's own Visibility; a Visible panel inside a hidden window
            // still counts as visible.
            get { return (Visibility == Visibility.Visible); }
        }

        private void SessionPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Must run first, since the handle update needs _VideooutPanel resolved here.
                InitUIElements();
                UpdateViewBySessionStatus();
                UpdateVideooutHandle();
            }
            catch (Exception ex)
            {
                Shared.Logger.Logger.Error(this, ex);
            }

        }

        /// <summary>
        /// Re-runs the updates that return early while the panel is not Visible.
        /// </summary>
        public void AfterShow()
        {
            UpdateViewBySessionStatus();
            UpdateVideooutHandle();
        }

        /// <summary>
        /// Инициализация созданной панельки при необходимости
        /// </summary>
        /// <param name="session"></param>
        public void InitSession(Shared.Model.Session session)
        {
            UpdateSessionEvents(session, true);
            // Before Loaded the video panel is not resolved yet; SessionPanel_Loaded performs both
            // updates later.
            if (!IsLoaded)
            {
                return; // позже Handle, когда он будет загружен, позовется как раз таки WPF_Session_OnStatusChanged
            }
            UpdateViewBySessionStatus();
            UpdateVideooutHandle();
        }

        /// <summary>
        /// Переподписка событий сессии
        /// </summary>
        /// <param name="session"></param>
        /// <param name="isSubscribe"></param>
        private void UpdateSessionEvents(Session session, bool isSubscribe)
        {
            if (session == null)
            {
                return;
            }
            if (isSubscribe)
            {
                session.OnStatusChanged.EventHandler += WPF_Session_OnStatusChanged;
            }
            else
            {
                session.OnStatusChanged.EventHandler -= WPF_Session_OnStatusChanged;
            }
        }

        #region Events

        /// <summary>
        /// Срабатывает при установлении нового статуса сессии
        /// </summary>
        /// <param name="session"></param>
        /// <param name="status"></param>
        private void WPF_Session_OnStatusChanged(Session session, SessionStatus status)
        {
            // Я конечно могу тут повесить, и эту функциональность и на Session_Closed, но SessionPanel может быть без сессии. Это слишком сыпучие условия для подписки/отписки от событий. 
            UpdateViewBySessionStatus();


            // обновим инфо о видео/презентациях
            if (_ParentWindow != null)
            {
                _ParentWindow.UpdateByPresentation();
            }
            var engine = ServiceFactory.getEngineService();

            // обновим хендл у окна imout
            if (status == SessionStatus.SETUP && engine.AutoTransferEnable)
                UpdateVideooutHandle();

            // если сессия закрылась, отпишемся от ивентов
            if (status == SessionStatus.CLOSED)
            {
                // Only this handler is removed on CLOSED; the activeSession_* handlers stay
                // attached until the active session changes.
                UpdateSessionEvents(session, false);
            }
        }

        #endregion
        #region operations with UI element

        /// <summary>
        /// Инициализирует UI элементы и события связанные с ними
        /// </summary>
        private void InitUIElements()
        {
            if (_Initialized)
                return;
            _Initialized = true;

            try
            {
                // If the parent is not a DualVideoWindow, the cast throws and the error is logged.
                // Both fields then stay null, and _Initialized prevents a retry.
                _ParentWindow = (DualVideoWindow)this.getParentWindow();
                // Получаем ссылку на формочку
                _VideooutPanel = Layout.Video as VideooutPanel;
            }
            catch (Exception ex)
            {
                Shared.Logger.Logger.Error(this, ex);
            }
        }
        private void UpdateViewBySessionStatus()
        {
            // Не очень хорошо, т.к. логика окна задана наборами if'ов. 
            // Но еще хуже свалить все в один. Пусть это будут хоть какие-то функции 
            if (!IsTrueVisible)
            {
                return;
            }
        }

        /// <summary>
        /// Обновление хендла VideoOut окна в сессии
        /// </summary>
        private void UpdateVideooutHandle()
        {
            if (!IsTrueVisible)
            {
                return;
            }
            // The session gets the video panel's form handle only when both exist; otherwise
            // nothing is assigned.
            if (Session != null && _VideooutPanel != null)
            {
                Session.View.DualVideoWindow = _VideooutPanel.FormHandle;
            }
        }

        #endregion
    }
}
