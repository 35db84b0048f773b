/*
 * Drives a WPF call panel that shows video, audio notifications, data sharing and a conference
 * participant list for the Session exposed by its base control. Loading subscribes to view-model
 * events, SIP settings changes, contact status changes and session events. It resolves the child
 * panels from Layout, then refreshes the header, participant list, PIP state and video window
 * handle. Unloading removes those subscriptions and restores the screen saver. Session and service
 * events feed a small set of Update methods, most of which return early unless the panel is loaded
 * and its own Visibility is Visible. A right-click menu acts on the selected remote participant,
 * and the IWarningView methods forward every message to both the video and audio notification
 * areas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Shared.Common;
using Shared.Events;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Model.Session2;
using Shared.Utils;
using GARTAREL.Controller;
using GARTAREL.Controller.Manager;
using GARTAREL.Extension;
using Cursor = System.Windows.Input.Cursor;
using Point = System.Windows.Point;
using GARTAREL.View.Session.ContactList;
using GARTAREL.View.Session.Controls.Video;
using GARTAREL.View.Session.Controls.VButtons;
using GARTAREL.View.Session.DataSharing;
using Size = System.Windows.Size;

namespace GARTAREL.View.Session.Main
{
	using Session = Shared.Model.Session;

	public partial class SessionPanel : SessionPanelControl, IWarningView, INotifyPropertyChanged
	{
		private static Logger _logger = new Logger(typeof (SessionPanel));
		private VideooutPanel _VideooutPanel;
		private DataSharingPanel _DataSharingPanel;
		private INotifications _VNotifications;
		private INotifications _ANotifications;
		private ContactItems _Participants;
		private Border _ParticipantsArea;
		/// <summary>
		/// Set once InitUIElements has cast all layout children, so a later Loaded event keeps the
		/// same references and skips that step.
		/// </summary>
		private bool _Initialized;
		/// <summary>
		/// One-shot timer that re-enables the data sharing panel; it is replaced on each share so
		/// only the latest delay counts.
		/// </summary>
		private System.Threading.Timer enableDataSharingTimer;
		/// <summary>
		/// Participant captured when the context menu was last opened; the menu click handlers act
		/// on this value, not on the current selection.
		/// </summary>
		private ICallParticipant _selectedParticipant;

		public SessionPanel()
		{
			// Video buttons are created before the design-mode check so the designer still shows
			// them; lifecycle handlers are attached only at run time.
			InitializeComponent();
			InitializeVideoButtons();
			if(DesignerProperties.GetIsInDesignMode(this))
				return;
			Loaded += SessionPanel_Loaded;
			Unloaded += SessionPanel_Unloaded;
			IsVisibleChanged += SessionPanel_IsVisibleChanged;
		}

		private void InitializeVideoButtons()
		{
			// An `as` cast gives null both for a null factory result and for a non-UserControl,
			// and in either case Layout.VButtons is left unchanged.
			var videButtons = LocalFactory.CreateInstanceOf<IVideoButtons>() as UserControl;
			if (videButtons != null)
			{
				Layout.VButtons = videButtons;
			}
		}

		/// <summary>
		/// Must stay symmetric with UninitializeViewModel. Any handler added here and not removed
		/// there would stay referenced by the view model and keep firing after the panel unloads.
		/// </summary>
		private void InitializeViewModel()
		{
			if (ViewModel != null)
			{
				ViewModel.UpdatePIPDisplay += OnUpdatePIPDisplay;
				ViewModel.UpdateVideoDisplay += OnUpdateVideoDisplay;
				ViewModel.UpdateSessionStatus += OnUpdateSessionStatus;
				ViewModel.HandleConferenceTerminated += OnHandleConferenceTerminated;

				ViewModel.AddWarningViewListener(this);
				ViewModel.ShareData.PostExecute += OnShareData;
				ViewModel.FullScreen.PostExecute += OnFullScreen;
                ViewModel.ShowCertificate.PostExecute += OnShowCertificate;
			}
		}

		private void UninitializeViewModel()
		{
			if (ViewModel != null)
			{
				ViewModel.UpdatePIPDisplay -= OnUpdatePIPDisplay;
				ViewModel.UpdateVideoDisplay -= OnUpdateVideoDisplay;
				ViewModel.UpdateSessionStatus -= OnUpdateSessionStatus;
				ViewModel.HandleConferenceTerminated -= OnHandleConferenceTerminated;

				ViewModel.RemoveWarningViewListener(this);
				ViewModel.ShareData.PostExecute -= OnShareData;
				ViewModel.FullScreen.PostExecute -= OnFullScreen;
                ViewModel.ShowCertificate.PostExecute -= OnShowCertificate;
			}
		}

		/// <summary>
		/// Acts only after leaving full screen, when IsFullScreen is false; the refresh is queued
		/// through DispatcherCall.AsyncCall instead of running inline.
		/// </summary>
		private void OnFullScreen()
		{
			if (!ViewModel.IsFullScreen)
				new DispatcherCall(() => AfterShow()).AsyncCall();
		}

		private void OnHandleConferenceTerminated(Session obj)
		{
			// A forced disconnect uses the permanent warning, so the message is not shown as a
			// transient one.
			ShowPermanentWarning(Properties.Resources.WarningManager_Warning, Properties.Resources.ToastWindow_ForceDisconnected);
		}

		private void OnUpdatePIPDisplay(bool active)
		{
			// The active flag is ignored; UpdateViewBySessionStatus reads IsPIPActive from the
			// view model again.
			if (IsLoaded && IsTrueVisible)
			{
				UpdateViewBySessionStatus();
			}
		}

		private void OnUpdateVideoDisplay(Session session)
		{
			UpdateVideooutHandle();
		}

		private void OnUpdateSessionStatus(SessionStatus status)
		{
			// The notification fields are only assigned during Loaded, so this guard keeps the
			// handler from dereferencing them earlier.
			if (IsLoaded)
			{
				_VNotifications.ShowState(status);
				_ANotifications.ShowState(status);
			}
		}

		private void OnShareData()
		{
			// Each time sharing is on, the sharing panel is disabled for 100 ms. A second trigger
			// inside that window disposes the pending timer and starts a new one. The panel
			// therefore stays disabled until 100 ms after the last trigger.
			const int delay = 100;

			//Sharing can be triggered twice
			if (ViewModel != null && ViewModel.IsDataSharing)
			{
				if (enableDataSharingTimer != null)
				{
					enableDataSharingTimer.Dispose();
					enableDataSharingTimer = null;
				}

				_DataSharingPanel.IsEnabled = false;
				var timerCallback = new TimerCallback(d =>
				{
					// System.Threading.Timer callbacks run on a thread-pool thread, so the control
					// is re-enabled through DispatcherCall rather than touched directly.
					new DispatcherCall(() => _DataSharingPanel.IsEnabled = true).AsyncCall();
					enableDataSharingTimer = null;
				});
				// A period of Timeout.Infinite makes the timer fire once, 100 ms after creation.
				enableDataSharingTimer = new System.Threading.Timer(timerCallback, null, delay, Timeout.Infinite);
			}
		}

		private void SessionPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			var visibility = IsVisible;
			_logger.threadDebug("SessionPanel_IsVisibleChanged {0}", visibility);
			// Only hiding releases video resources; becoming visible is handled by the AfterShow
			// refresh paths.
			if (visibility)
				return;
			if (_VideooutPanel == null)
				return;
			_VideooutPanel.ReleaseAllResources();
		}

		/// <summary>
		/// Checks only this control's Visibility property. IsVisible, by contrast, also turns false
		/// when an ancestor is hidden.
		/// </summary>
		private bool IsTrueVisible
		{
			get { return Visibility == Visibility.Visible; }
		}

		private bool IsVideoCall
		{
			// A missing view model counts as an audio call.
			get { return ViewModel != null && ViewModel.IsVideoCall; }
		}

		private bool IsSessionEstablished
		{
			get { return ViewModel != null && ViewModel.IsSessionEstablished; }
		}

		private void SessionPanel_Loaded(object sender, RoutedEventArgs e)
		{
			// These service subscriptions are made outside the try block, so they stay even if UI
			// setup throws. Unloaded removes them.
			var sipSettings = ServiceFactory.getSIPSettingsService();
			sipSettings.OnSIPSettingsChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
			sipSettings.OnRegistrationStateChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
			sipSettings.OnNetworkingStateChange.EventHandler += WPF_OnSIPSettingsOrNetworkingStateChange;
			var contactList = LocalFactory.ContactList;
			contactList.OnContactStatusChanged.EventHandler += UpdateContactActivity;
			try
			{
				// The order matters: panel fields must exist before the view-model hooks fire and
				// before InitSession refreshes the view.
				InitUIElements();
				InitializeViewModel();
				InitSession(Session);
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
            
            // Runs even when setup failed; Unloaded calls RestoreSS to undo it.
            ScreenSaverManager.TryDisableSS();
        }

		private void SessionPanel_Unloaded(object sender, RoutedEventArgs e)
		{
			UninitializeViewModel();
			var contactList = LocalFactory.ContactList;
			contactList.OnContactStatusChanged.EventHandler -= UpdateContactActivity;
			var sipSettings = ServiceFactory.getSIPSettingsService();
			sipSettings.OnSIPSettingsChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
			sipSettings.OnRegistrationStateChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
			sipSettings.OnNetworkingStateChange.EventHandler -= WPF_OnSIPSettingsOrNetworkingStateChange;
			// Relies on _ParticipantsArea and _DataSharingPanel having been assigned by
			// InitUIElements during Loaded.
			_ParticipantsArea.SizeChanged -= OnSessionWindowSizeChanged;
			_DataSharingPanel.IsVisibleChanged -= OnIsVisibleChanged;
			ScreenSaverManager.RestoreSS();
            // Clearing the items also empties what FindParticipant searches, so participant events
            // after unload match nothing.
            _Participants.ItemsSource = null;
        }

		private void AfterShow()
		{
			// Header, participant and video updates apply only while this panel's Visibility is
			// Visible.
			if (!IsTrueVisible)
				return;
			UpdateViewBySessionStatus();
			UpdateHeaderData();
			UpdateParticipantsList();
			UpdateVideooutHandle();
		}

		private void InitSession(Session session)
		{
			// Layout is switched even before the panel is loaded; the visible refresh waits for
			// IsLoaded.
			UpdateSessionEvents(session, true);
			
			UpdateLayoutBySessionMode();
			if (IsLoaded)
				AfterShow();
		}

		private void UpdateSessionEvents(Session session, bool isSubscribe)
		{
			if (session == null)
				return;
			// Every handler is removed before any is added. Repeated subscribe calls therefore
			// leave each handler attached once, and passing false only detaches.
			session.OnStatusChanged.EventHandler -= WPF_Session_OnStatusChanged;
			session.OnConferenceParticipantsChanged.EventHandler -= WPF_Session_OnParticipantListChange;
			session.OnConferenceAddParticipantFailed.EventHandler -= WPF_Session_OnAddParticipantFailed;
			session.OnIsConferenceChanged.EventHandler -= WPF_Session_OnIsConferenceChanged;
			session.OnCallParticipantModeChanged.EventHandler -= UpdateParticipantMode;
			session.OnCallParticipantStatusChanged.EventHandler -= UpdateParticipantStates;
			session.OnAudioChannelStatusChanged.EventHandler -= activeSession_OnAudioChannelStatusChanged;
			session.OnVideoChannelStatusChanged.EventHandler -= activeSession_OnVideoChannelStatusChanged;
			session.OnModeChanged.EventHandler -= activeSession_OnModeChanged;
			if (isSubscribe)
			{
				session.OnStatusChanged.EventHandler += WPF_Session_OnStatusChanged;
				session.OnConferenceParticipantsChanged.EventHandler += WPF_Session_OnParticipantListChange;
				session.OnConferenceAddParticipantFailed.EventHandler += WPF_Session_OnAddParticipantFailed;
				session.OnIsConferenceChanged.EventHandler += WPF_Session_OnIsConferenceChanged;
				session.OnCallParticipantModeChanged.EventHandler += UpdateParticipantMode;
				session.OnCallParticipantStatusChanged.EventHandler += UpdateParticipantStates;
				session.OnAudioChannelStatusChanged.EventHandler += activeSession_OnAudioChannelStatusChanged;
				session.OnVideoChannelStatusChanged.EventHandler += activeSession_OnVideoChannelStatusChanged;
				session.OnModeChanged.EventHandler += activeSession_OnModeChanged;
			}
		}

		private void WPF_Session_OnIsConferenceChanged(Session sender, bool param)
		{
			UpdateHeaderData();
			UpdateParticipantsList();
		}

		private void WPF_OnSIPSettingsOrNetworkingStateChange(SIPSettings sender)
		{
			UpdateHeaderData();
			UpdateParticipantsList();
		}

		private void WPF_Session_OnStatusChanged(Session session, SessionStatus status)
		{
			UpdateHeaderData();
			UpdateParticipantsList();
			// The header and list are refreshed one last time before the closed session's handlers
			// are detached.
			if (status == SessionStatus.Closed)
			{
				UpdateSessionEvents(session, false);
			}
		}

		private void WPF_Session_OnParticipantListChange(Session session, ICallParticipant[] participant)
		{
			UpdateParticipantsList();
		}

		private void WPF_Session_OnAddParticipantFailed(Session sender, ISimpleContact participant, bool isMessageForMe, ControllerErrorCode err)
		{
			UpdateParticipantsList();
		}

		private void activeSession_OnModeChanged(Session sender, MediaMode mediaMode)
		{
			_logger.debug("activeSession_OnModeChanged MediaMode=={0}", mediaMode);
			UpdateLayoutBySessionMode();
		}

		private void activeSession_OnAudioChannelStatusChanged(Session sender, AudioReceptionStatus audioReceptionStatus)
		{
		    _logger.debug("activeSession_OnAudioChannelStatusChanged ReceptionStatus=={0}",
		                  audioReceptionStatus.ToString());

		    // Reception changes can switch between video and audio arrangements, so the layout is
		    // recomputed.
		    if (!IsLoaded)
                return;

		    UpdateLayoutBySessionMode();
		}

		private void activeSession_OnVideoChannelStatusChanged(Session sender, VideoReceptionStatus videoReceptionStatus)
		{
            _logger.debug("activeSession_OnVideoChannelStatusChanged ReceptionStatus=={0}",
		                  videoReceptionStatus.ToString());

		    if (!IsLoaded)
		        return;

			UpdateLayoutBySessionMode();
		}
        
        /// <summary>
        /// A size change in the participants area recomputes both minimum dimensions of Layout.
        /// </summary>
        private void OnSessionWindowSizeChanged(Object sender, SizeChangedEventArgs e)
        {
            Layout.UpdateMinHeight();
            Layout.UpdateMinWidth();
        }

        /// <summary>
        /// A visibility change of the sharing panel affects only the minimum height.
        /// </summary>
        private void OnIsVisibleChanged(Object sender, DependencyPropertyChangedEventArgs e) 
        {
            Layout.UpdateMinHeight();  
        }

		#region InitUIElements

		private void InitUIElements()
		{
			if (_Initialized)
				return;
			try
			{
				// Each `as` cast yields null when the Layout child is of another type, and the
				// matching field then stays null.
				_VideooutPanel = Layout.Video as VideooutPanel;
				_DataSharingPanel = Layout.DataSharing as DataSharingPanel;
				// The video panel also acts as the video notification area, so both fields refer
				// to one object.
				_VNotifications = _VideooutPanel;
				_ANotifications = Layout.Audio as INotifications;
				_Participants = Layout.Participants as ContactItems;
				_ParticipantsArea = Layout.ParticipantsArea as Border;
				_Initialized = true;
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
			// The handlers are attached after the try block. When the cast block has succeeded
			// once, the early return keeps this from running again on later loads.
			_ParticipantsArea.SizeChanged += OnSessionWindowSizeChanged;
            _DataSharingPanel.IsVisibleChanged += OnIsVisibleChanged;
		}
		#endregion

		#region UpdateUsersInterface

		private void UpdateLayoutBySessionMode()
		{
			// Layout chooses the video or audio arrangement, and PropertyChanged then announces
			// IsVideoCall to any listener.
			Layout.ChangeLayout(IsVideoCall);
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("IsVideoCall"));
			}
		}

		private void UpdateViewBySessionStatus()
		{
			if (!IsTrueVisible || !IsLoaded)
				return;
			// PIP is switched off when there is no view model.
			_VideooutPanel.IsPipOn(ViewModel != null && ViewModel.IsPIPActive);
		}

		/// <summary>
		/// Builds the window title and the remote name shown in both notification areas. The title
		/// format is the group format for conferences and the P2P format otherwise, and an
		/// emergency call overrides both. The executable's configuration file is read on every
		/// call; a missing Company setting leaves CompanyBrand empty. The session-based title is
		/// used only when the brand equals one specific value; otherwise the generic application
		/// title is used.
		/// </summary>
		private void UpdateHeaderData()
		{
			if (!IsTrueVisible || !IsLoaded || Session == null)
				return;
			_logger.threadDebug(" in UpdateHeaderData()");
			var userName = RemoteUserName;
			_logger.threadDebug(" RemoteUserName={0}", userName.ToString());
			var isConf = Session.Conference.IsConference;
			var titleFormat = isConf ? Properties.Resources.SessionWindow_TitleGroupFormat : Properties.Resources.SessionWindow_TitleP2PFormat;
            var isEmergencyCall = Session.isEmergencyCall();
			_logger.debug("UpdateHeaderData: session.isEmergencyCall() = {0}", isEmergencyCall);
			if (isEmergencyCall)
			{
				titleFormat = Properties.Resources.SessionWindow_TitleEmergencyCall;
			}
			var config = ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
			var appSettings = config.AppSettings.Settings;
			var companySetting = appSettings["Company"];
			GARTARELApplicationProperties.CompanyBrand = (companySetting != null ? companySetting.Value : null) ?? string.Empty;
            ParentWindow.Title = GARTARELApplicationProperties.CompanyBrand == "Obrotro" ? string.Format(titleFormat, userName) : string.Format(Properties.BrandStrings.ApplicationTitle);
			// For example, a conference in RemoteHold shows the conference hold text, while a
			// point-to-point call in RemoteHold still shows the remote user name.
			var subject = isConf &&
			              Session.State.Status == SessionStatus.RemoteHold ? Properties.Resources.RemoteHoldByConference : userName;
			_VNotifications.SetRemoteUsername(subject);
			_ANotifications.SetRemoteUsername(subject);
		}

		/// <summary>
		/// Rebuilds the whole list from the session's call participants, skipping null entries and
		/// the local user. A participant whose item cannot be created is logged and skipped, so one
		/// failure does not empty the list.
		/// </summary>
		private void UpdateParticipantsList()
		{
			if (!IsTrueVisible || Session == null || !IsLoaded)
				return;
			_logger.debug("UpdateParticipantsList");
			try
			{
				var itemList = new List<ContactListViewItem>();
				
				var participants = Session.Conference.CallParticipans;
				_logger.debug("ConferenceParticipants.Count={0}, IsConference={1} ", participants.Length, Session.Conference.IsConference);
				foreach (var participant in participants)
				{
					try
					{
						if (participant == null)
							continue;
						if (participant.IsSelf)
							continue;
						itemList.Add(LocalFactory.CreateInstanceOf<ContactListViewItem>(participant));
					}
					catch (Exception exception)
					{
						_logger.error(exception);
					}
				}
				// Replacing ItemsSource discards the previous items. The state and mode updates
				// below then apply to these new items.
				_Participants.ItemsSource = itemList;
				// Min sizes are recomputed after the layout pass because the row count changes the
				// participants area.
				Layout.UpdateLayout();
				Layout.UpdateMinHeight();
                Layout.UpdateMinWidth();  
            }
			catch (Exception exception)
			{
				_logger.error(exception);
			}
		}

		/// <summary>
		/// Updates the matching row in place instead of rebuilding the list; a participant with no
		/// row is ignored.
		/// </summary>
		private void UpdateParticipantStates(Session sender, ICallParticipant confParticipant, SessionStatus status)
		{
			if (!IsLoaded)
				return;
			var sameParticipant = FindParticipant(confParticipant);
			if (sameParticipant != null)
			{
				sameParticipant.State = status;
				// ContactName is re-derived from the incoming participant object, not from the
				// row's stored one.
				sameParticipant.ContactName = sameParticipant.RetrieveParticipantName(confParticipant);
			}
		}

		private void UpdateParticipantMode(Session sender, ICallParticipant confParticipant, MediaMode mode, bool isMuted)
		{
			if (!IsLoaded)
				return;
			var sameParticipant = FindParticipant(confParticipant);
			if (sameParticipant != null)
			{
				sameParticipant.Mode = mode;
				sameParticipant.IsMuted = isMuted;
			}
		}

		/// <summary>
		/// Contact status events are matched to rows through each participant's getMocContact
		/// result.
		/// </summary>
		private void UpdateContactActivity(IExtContact contact, ExtStatus status)
		{
			if (!IsLoaded)
				return;
			var sameContact = FindParticipant(contact);
			if (sameContact != null)
			{
				sameContact.Availability = contact.Availability;
			}
		}

		/// <summary>
		/// Linear search returning the first row whose participant IsEqual reports a match; any
		/// exception is logged and gives null.
		/// </summary>
		private ContactListViewItem FindParticipant(ICallParticipant confParticipant)
		{
			if (_Participants == null || confParticipant == null)
				return null;
			try
			{
				foreach (var item in _Participants.Items)
				{ 
					if (item != null && item is ContactListViewItem)
					{
						var contactItem = (ContactListViewItem)item;
						if (confParticipant.IsEqual((ICallParticipant)contactItem.ContactObject))
						{
							return contactItem;
						}
					}
				}
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
			return null;
		}

		/// <summary>
		/// Same search, but it compares the contact list entry instead of the participant and skips
		/// rows whose object is not an ICallParticipant.
		/// </summary>
		private ContactListViewItem FindParticipant(IExtContact contact)
		{
			if (_Participants == null || contact == null)
				return null;
			try
			{
				foreach (var item in _Participants.Items)
				{
					if (item != null && item is ContactListViewItem)
					{
						var contactItem = (ContactListViewItem)item;
						if (contactItem.ContactObject != null && contactItem.ContactObject is ICallParticipant)
						{
							var participant = (ICallParticipant)contactItem.ContactObject;
							var mocContact = participant.getMocContact();
							if (mocContact.IsEqual(contact))
							{
								return contactItem;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
			return null;
		}
		#endregion

		#region videoout

		/// <summary>
		/// Gives the session the video panel's handle for video calls and IntPtr.Zero otherwise.
		/// When IsMacTerminalRTME is set, the panel is hidden but the handle is still assigned.
		/// </summary>
		private void UpdateVideooutHandle()
		{
			if (!IsTrueVisible)
				return;
			if (Session == null)
				return;
			if (GARTARELApplicationProperties.IsMacTerminalRTME)
			{
				_VideooutPanel.Visibility = Visibility.Hidden;
			}
			Session.View.VideoWindow = IsVideoCall ? _VideooutPanel.FormHandle : IntPtr.Zero;
		    try
		    {
                // Failures while applying PIP are logged, and the handle assignment above remains
                // in effect.
                var pipOn = ViewModel != null && ViewModel.IsPIPActive;
		        _VideooutPanel.IsPipOn(pipOn);
		    }catch(Exception exception)
		    {
				_logger.error(exception);

		    }
		}

		#endregion

		#region SessionRightButtonHandler


		/// <summary>
		/// Opens the participant menu only for an established conference with a selected remote
		/// ContactListViewItem. Each guard returns silently. The item states are then derived from
		/// the session status and the participant's capabilities.
		/// </summary>
		private void ContactItems_OnOnRightButtonClick(object sender, EventArgs e)
		{
			if (!IsSessionEstablished)
				return;
			if (_Participants.SelectedItems.Count == 0)
				return;
			if (!(_Participants.SelectedItem is ContactListViewItem))
				return;
			var item = (ContactListViewItem) _Participants.SelectedItem;
			if (item.IsLocal)
				return;
			if (Session.Conference.IsConference == false)
				return;
			_selectedParticipant = item.ContactObject as ICallParticipant;
			if (_selectedParticipant == null)
				return;
			var isConferencied = Session.State.Status == SessionStatus.InCall;
			// Example: a session in Hold enables the hold item, which then resumes, if the
			// participant supports hold. Mute and unmute are disabled because isConferencied is
			// false.
			ParticipantHoldItem.IsEnabled = (isConferencied ||
			                                 Session.State.Status == SessionStatus.Hold)
			                                && _selectedParticipant.IsHoldSupported;
			// IsConference is already known to be true here, so hang-up is enabled only in InCall
			// with support.
			ParticipantHangUpItem.IsEnabled = (isConferencied ||
			                                   Session.Conference.IsConference == false)
			                                  && _selectedParticipant.IsHangUpSupported;
			ParticipantMuteItem.IsEnabled = isConferencied && _selectedParticipant.IsMuteSupported;
			// Exactly one of the mute and unmute items is visible, chosen by the participant's
			// current IsMuted.
			ParticipantMuteItem.Visibility = _selectedParticipant.IsMuted ? Visibility.Collapsed : Visibility.Visible;
			ParticipantUnMuteItem.IsEnabled = isConferencied && _selectedParticipant.IsUnmuteSupported;
			ParticipantUnMuteItem.Visibility = _selectedParticipant.IsMuted ? Visibility.Visible : Visibility.Collapsed;
			// Uses the WinForms screen cursor position with a zero-size rectangle, so the menu
			// opens at the pointer.
			var point = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
			ParticipantMenu.PlacementRectangle = new Rect(point, new Size(0, 0));
			ParticipantMenu.IsOpen = true;
		}

		/// <summary>
		/// The menu is looked up from Root's resources on each access, and its items are found by
		/// name in the menu's logical tree.
		/// </summary>
		private ContextMenu ParticipantMenu { get { return (ContextMenu)Root.FindResource("ParticipantMenu"); } }
		private MenuItem ParticipantHangUpItem { get { return (MenuItem)LogicalTreeHelper.FindLogicalNode(ParticipantMenu, "ParticipantHangUpItem"); } }
		private MenuItem ParticipantHoldItem { get { return (MenuItem)LogicalTreeHelper.FindLogicalNode(ParticipantMenu, "ParticipantHoldItem"); } }
		private MenuItem ParticipantMuteItem { get { return (MenuItem)LogicalTreeHelper.FindLogicalNode(ParticipantMenu, "ParticipantMuteItem"); } }
		private MenuItem ParticipantUnMuteItem { get { return (MenuItem)LogicalTreeHelper.FindLogicalNode(ParticipantMenu, "ParticipantUnMuteItem"); } }

		/// <summary>
		/// Toggles hold on the captured participant: Hold status resumes and any other status
		/// holds. ControllerException is swallowed silently; other exceptions are logged.
		/// </summary>
		private void ParticipantMenu_OnHoldClick(object sender, EventArgs e)
		{
			if (!IsSessionEstablished)
			{
				_logger.debug("ParticipantMenu_OnHoldClick. Session is null.");
				return;
			}
			try
			{
				if (_selectedParticipant != null)
				{
					// When this session is not a conference and is not the engine's active
					// session, the active session is held first.
					if (Session.Conference.IsConference == false)
					{
						var engine = ServiceFactory.getEngineService();
                        if (!Session.IsEqual(Session, engine.ActiveSession))
						{
							engine.HoldActiveSession();
						}
					}

					if (_selectedParticipant.Status == SessionStatus.Hold)
					{
						_selectedParticipant.Resume();
					}
					else
					{
						_selectedParticipant.Hold();
					}
				}
			}
			catch (ControllerException)
			{
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
		}

		private void ParticipantMenu_OnHangUpClick(object sender, EventArgs e)
		{
			if (!IsSessionEstablished)
			{
				_logger.debug("Paticipant_OnHangUpClick. Session is null.");
				return;
			}
			try
			{
				if (_selectedParticipant != null)
				{
					_selectedParticipant.HangUp();
				}
			}
			catch (ControllerException)
			{
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
		}

		/// <summary>
		/// Toggles mute on the captured participant based on its IsMuted value.
		/// </summary>
		private void ParticipantMenu_OnMuteClick(object sender, EventArgs e)
		{
			if (!IsSessionEstablished)
			{
				_logger.debug("ParticipantMenu_OnMuteClick. Session is null.");
				return;
			}
			try
			{
				if (_selectedParticipant != null)
				{
					if (_selectedParticipant.IsMuted)
					{
						_selectedParticipant.UnMute();
					}
					else
					{
						_selectedParticipant.Mute();
					}
				}
			}
			catch (ControllerException)
			{
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
		}

		private void ParticipantMenu_OnMuteAllClick(object sender, EventArgs e)
		{
			if (!IsSessionEstablished)
			{
				Logger.Debug(this, "ParticipantMenu_OnMuteAllClick. Session is null.");
				return;
			}
			try
			{
				// Needs a captured participant even though the action applies to the whole
				// conference; IsAllMuted chooses between unmute-all and mute-all.
				if (_selectedParticipant != null && Session.Conference.IsConference)
				{
					if (Session.Conference.IsAllMuted)
					{
						Session.Conference.UnMuteAll();
					}
					else
					{
						Session.Conference.MuteAll();
					}
				}
			}
			catch (ControllerException)
			{
			}
			catch (Exception exception)
			{
				_logger.error(exception);
			}
		}
        
        /// <summary>
        /// Shows the remote certificate only for a secured call with a non-null X509 object. The
        /// dialog is parented to the window's native handle, and any failure shows the
        /// invalid-certificate warning.
        /// </summary>
        private void OnShowCertificate()
        {
            if (ViewModel != null)
            {
                if (ViewModel.IsSecuredCall && ViewModel.RemoteCertificate != null && ViewModel.RemoteCertificate.X509 != null)
                {
                    try
                    {
                        X509Certificate2UI.DisplayCertificate(ViewModel.RemoteCertificate.X509, new WindowInteropHelper(ParentWindow).Handle);
                    }
                    catch
                    {
                        WarningManager.ShowWarningInCall(ControllerErrorCode.InvalidCertificate, this);
                    }
                }
            }
        }
        #endregion
		#region IWarningView

		#region StartDataSharing

		/// <summary>
		/// Acts on the engine's active session, not on this panel's Session, and does nothing when
		/// there is none. A controller error is shown with its own code; any other failure is
		/// logged and shown as StartDataSharingFailed.
		/// </summary>
		public void StartDataSharing(WindowInfo windowInfo)
		{
			var engine = ServiceFactory.getEngineService();
			var session = engine.ActiveSession;
			if (session == null)
				return;
			try
			{
				session.View.StartDataSharing(windowInfo.Handle, windowInfo.Title);
			}
			catch (ControllerException ce)
			{
				//FF: 11504: Can't Share Window// 
				WarningManager.ShowWarningInCall(ce.ErrorCode, this);
			}
			catch (Exception exception)
			{
				_logger.error(exception);
				WarningManager.ShowWarningInCall(ControllerErrorCode.StartDataSharingFailed, this);
			}
		}

		/// <summary>
		/// Mirrors StartDataSharing and uses StopDataSharingFailed for unexpected failures.
		/// </summary>
		public void StopDataSharing()
		{
			var engine = ServiceFactory.getEngineService();
			var session = engine.ActiveSession;
			if (session == null)
				return;
			try
			{
				session.View.StopDataSharing();
			}
			catch (ControllerException ce)
			{
				//FF: 11504: Can't Share Window// 
				WarningManager.ShowWarningInCall(ce.ErrorCode, this);
			}
			catch (Exception exception)
			{
				_logger.error(exception);
				WarningManager.ShowWarningInCall(ControllerErrorCode.StopDataSharingFailed, this);
			}
		}
		#endregion

		/// <summary>
		/// Each IWarningView method forwards to both notification areas resolved in InitUIElements,
		/// with no null check.
		/// </summary>
		public void ShowWarning(String title, String subject)
		{
			_VNotifications.ShowWarning(title, subject);
			_ANotifications.ShowWarning(title, subject);
		}

		public void ShowPermanentWarning(String title, String subject)
		{
			_VNotifications.ShowPermanentWarning(title, subject);
			_ANotifications.ShowPermanentWarning(title, subject);
		}

		public void ShowError(String title, String subject)
		{
			_VNotifications.ShowError(title, subject);
			_ANotifications.ShowError(title, subject);
		}

		public void ShowNotification(String title, String subject)
		{
			_VNotifications.ShowNotification(title, subject);
			_ANotifications.ShowNotification(title, subject);
		}

		#endregion

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
