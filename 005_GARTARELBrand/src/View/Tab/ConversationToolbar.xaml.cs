using GARTARELBrand.Controller;
using Shared.Events;
using Shared.Logger;
using Shared.Model.Session2;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace GARTARELBrand.View.Tab
{
    /// <summary>
    /// ConversationToolbar.xaml の相互作用ロジック
    /// </summary>
    public partial class ConversationToolbar : UserControl
    {
        private static Logger _logger = new Logger(typeof(ConversationToolbar));

        #region Variables
        private LyncConversationClient ConversationClient;

        /// <summary>
        /// Read and written from client callbacks that marshal their UI work through RunOnUIThread,
        /// so they may run off the UI thread.
        /// </summary>
        private volatile bool mIsWindowConference;
        #endregion Variables

        #region Constructor
        public ConversationToolbar()
        {
            InitializeComponent();
            // Stays hidden until the client reports it is attached. Hidden keeps the panel's
            // layout space.
            panelButtons.Visibility = Visibility.Hidden;
            Loaded += ConversationToolbar_OnLoaded;
            Unloaded += ConversationToolbar_Unloaded;
        }

        /// <summary>
        /// The window handle can only be resolved once the control sits in a window; before that
        /// GetConversationWindowHandle returns IntPtr.Zero. Each Loaded creates a new client.
        /// </summary>
        private void ConversationToolbar_OnLoaded(object sender, RoutedEventArgs e)
        {
            var conversationWindowHandle = GetConversationWindowHandle();
            ConversationClient = new LyncConversationClient(conversationWindowHandle);
            ConversationClient.OnConversationConferenceCreated += ConversationClient_OnConversationConferenceCreated;
            ConversationClient.OnConversationBusyChanged += ConversationClient_OnConversationBusyChanged;
            ConversationClient.OnAttached += ConversationClient_OnAttached;
            ConversationClient.OnDetached += ConversationClient_OnDetached;
            // Init comes after all handlers are attached, so events raised during Init still
            // arrive.
            ConversationClient.Init();
        }

        void ConversationClient_OnAttached(object sender, EventArgs e)
        {
            RunOnUIThread(() =>
                {
                    panelButtons.Visibility = Visibility.Visible;
                });

            // Conference mode is sticky. Once detected it is never reset to false here, so later
            // attaches skip the check.
            if (mIsWindowConference == false)
            {
                mIsWindowConference = ConversationClient.IsWindowConference();

                if (mIsWindowConference)
                {
                    RunOnUIThread(SetConferenceMode);
                }
            }

            // Busy state is read on the calling thread; only the button update is queued to the UI
            // thread.
            bool isConversationBusy = ConversationClient.IsConversationBusy();
            RunOnUIThread(() =>
            {
                btnJoin.IsEnabled = isConversationBusy == false;
            });
        }

        void ConversationClient_OnDetached(object sender, EventArgs e)
        {
            RunOnUIThread(() =>
                {
                    panelButtons.Visibility = Visibility.Hidden;
                });
        }

        /// <summary>
        /// Each Loaded builds a new client, so this one is released here.
        /// </summary>
        private void ConversationToolbar_Unloaded(object sender, RoutedEventArgs e)
        {
            ConversationClient.OnConversationConferenceCreated -= ConversationClient_OnConversationConferenceCreated;
            ConversationClient.OnAttached -= ConversationClient_OnAttached;
            ConversationClient.OnDetached -= ConversationClient_OnDetached;
            ConversationClient.Deinit();
        }

        void ConversationClient_OnConversationConferenceCreated(object sender, EventArgs e)
        {
            RunOnUIThread(SetConferenceMode);
        }

        void ConversationClient_OnConversationBusyChanged(object sender, BusyEventArgs e)
        {
            RunOnUIThread(() =>
            {
                btnJoin.IsEnabled = !e.IsBusy;
            });
        }

        /// <summary>
        /// Returns IntPtr.Zero when the control has no HWND host or no ancestor window matches the
        /// conversation window class.
        /// </summary>
        private IntPtr GetConversationWindowHandle()
        {
            HwndSource hs = PresentationSource.FromVisual(this) as HwndSource;
            if (hs == null)
            {
                return IntPtr.Zero;
            }

            var conversationHandle = GetTopConversationWindow(hs.Handle);
            return conversationHandle;
        }

        private void SetConferenceMode()
        {
            btnCall.Visibility = Visibility.Hidden;
            btnVideo.Visibility = Visibility.Hidden;
            btnJoin.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// BeginInvoke queues the action and returns at once. Callers never wait for the UI update.
        /// </summary>
        private void RunOnUIThread(Action action)
        {
            Dispatcher.BeginInvoke(action);
        }
        #endregion Constructor

        #region EventHandlers
        private void JoinButton_Click(object sender, RoutedEventArgs e)
        {
            ConversationClient.JoinAudio();
        }

        private void JoinAudioButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            ConversationClient.JoinAudio();
        }

        private void JoinVideoButton_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            ConversationClient.JoinVideo();
        }

        /// <summary>
        /// Closes the menu first, then places the call on a non-UI call that waits up to 2000 for
        /// server activation. If the server is still inactive, the warning is queued back through
        /// AsyncCall.
        /// </summary>
        private void CallMenu_NumberSelected(LyncPhoneNumber number)
        {
            _logger.debug("CallMenu_NumberSelected");

            if (callMenu != null)
            {
                callMenu.IsOpen = false;
            }

            try
            {
				var DCCallLyncSendCallPhone = new DispatcherCall(new Action(() =>
				{
					GARTAREL.Controller.LocalFactory.WaitForActivated(2000);

					if (GARTAREL.Controller.LocalFactory.IsServerActivated() == true)
					{
						_logger.debug("CallMenu_NumberSelected::CallPhoneNumberAsync");
						LyncRemoteController ctrl = GARTAREL.Controller.LocalFactory.CreateInstanceOf<LyncRemoteController>();
						ctrl.CallPhoneNumberAsync(number);
					}
					else
					{
						new DispatcherCall(new Action(() =>
						{
							GARTAREL.Controller.GARTARELApplication.ShowCallWarning(false);
						})).AsyncCall();
					}
				}));
				DCCallLyncSendCallPhone.NonUIAsyncCall();
            }
            catch (Exception excpt)
            {
                _logger.error(excpt);
            }
        }

        private void CallMenu_Opened(object sender, RoutedEventArgs e)
        {
            _logger.debug("CallMenu_Opened");

            // No activation wait here. If the server is not active, the menu keeps whatever list
            // it last showed.
            if (GARTAREL.Controller.LocalFactory.IsServerActivated() == true)
            {
                LyncRemoteController ctrl = GARTAREL.Controller.LocalFactory.CreateInstanceOf<LyncRemoteController>();
                // Captured on the UI thread, because WPF visuals may only be queried there; only
                // the handle is used in the background.
                HwndSource source = PresentationSource.FromVisual(this) as HwndSource;

				var DCCallLyncConvPhoneNum = new DispatcherCall(new Action(() =>
				{
					_logger.debug("Calling ConversationPhoneNumbers()");
					List<LyncPhoneNumber> phoneNumbers = ctrl.GetConversationPhoneNumbers(source.Handle);
					// The fetch runs off the UI thread, while the bound list is changed through a
					// nested DispatcherCall.
					DispatcherCall callOnUIThread = new DispatcherCall(new Action(() =>
						{
							SelectNumberViewModel callMenuVM = (SelectNumberViewModel)FindResource("CallMenuViewModel");
							callMenuVM.NumberList.Clear();

							// A null result turns telephony off. An empty list still leaves it
							// enabled, with no numbers.
							if (phoneNumbers != null)
							{
								foreach (LyncPhoneNumber number in phoneNumbers)
								{
									_logger.debug("ConversationPhoneNumber = '{0}' ({1})", number.DisplayName, number.PhoneType);
									callMenuVM.NumberList.Add(number);
								}

								callMenuVM.TelephonyEnabled = true;
							}
							else
							{
								_logger.debug("ConversationPhoneNumbers = null, telephony not enabled");
								callMenuVM.TelephonyEnabled = false;
							}
						}));

					callOnUIThread.Call();
				}));
				DCCallLyncConvPhoneNum.NonUIAsyncCall();
            }
        }

        private void CallButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _logger.debug("CallButton_Click");
                // The HWND source is taken before the work leaves the UI thread.
                HwndSource source = PresentationSource.FromVisual(this) as HwndSource;

				var DCLyncConvPlacCall = new DispatcherCall(new Action(() =>
				{
					GARTAREL.Controller.LocalFactory.WaitForActivated(2000);

					if (GARTAREL.Controller.LocalFactory.IsServerActivated() == true)
					{
						_logger.debug("CallButton_Click async");
						GARTAREL.Controller.OfficeCommunicator.MocRemoteController ctrl = GARTAREL.Controller.LocalFactory.CreateInstanceOf<GARTAREL.Controller.OfficeCommunicator.MocRemoteController>();
						ctrl.PlaceCallFromConversationWindowAsync(MediaMode.AudioOnly, source.Handle);
					}
					else
					{
						new DispatcherCall(new Action(() =>
						{
							GARTAREL.Controller.GARTARELApplication.ShowCallWarning(false);
						})).AsyncCall();
					}
				}));
				DCLyncConvPlacCall.NonUIAsyncCall();
            }
            catch (Exception excpt)
            {
                _logger.error(excpt);
            }
        }

        private void VideoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _logger.debug("VideoButton_Click");
                HwndSource source = PresentationSource.FromVisual(this) as HwndSource;

				var DCConvPlacCall = new DispatcherCall(new Action(() =>
				{
					GARTAREL.Controller.LocalFactory.WaitForActivated(2000);

					if (GARTAREL.Controller.LocalFactory.IsServerActivated())
					{
						_logger.debug("VideoButton_Click async");
						GARTAREL.Controller.OfficeCommunicator.MocRemoteController ctrl = GARTAREL.Controller.LocalFactory.CreateInstanceOf<GARTAREL.Controller.OfficeCommunicator.MocRemoteController>();
						ctrl.PlaceCallFromConversationWindowAsync(MediaMode.AudioVideo, source.Handle);
					}
					else
					{
						new DispatcherCall(new Action(() =>
						{
							GARTAREL.Controller.GARTARELApplication.ShowCallWarning(false);
						})).AsyncCall();
					}
				}));
				DCConvPlacCall.NonUIAsyncCall();
            }
            catch (Exception excpt)
            {
                _logger.error(excpt);
            }
        }

        private void VideoSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _logger.debug("VideoSettings_Click");

				var DCVideoSett = new DispatcherCall(new Action(() =>
				{
					GARTAREL.Controller.LocalFactory.WaitForActivated(2000);

					if (GARTAREL.Controller.LocalFactory.IsServerActivated())
					{
						_logger.debug("VideoSettings_Click async");
						GARTAREL.Controller.OfficeCommunicator.MocRemoteController ctrl = GARTAREL.Controller.LocalFactory.CreateInstanceOf<GARTAREL.Controller.OfficeCommunicator.MocRemoteController>();
						// A zero handle falls back to the handle of an already open management
						// window before it is brought to the foreground.
						IntPtr hWnd = ctrl.OpenManagementWindowAsync(GARTAREL.View.Management.ManagementPanel.VideoSettings);

						if (hWnd == IntPtr.Zero)
						{
							hWnd = ctrl.GetManagementWindowHandle();
						}

						Shared.Utils.WinAPI.SetForegroundWindow(hWnd);
					}
					else
					{
						new DispatcherCall(new Action(() =>
						{
							GARTAREL.Controller.GARTARELApplication.ShowCallWarning(false);
						})).AsyncCall();
					}
				}));
				DCVideoSett.NonUIAsyncCall();
            }
            catch (Exception excpt)
            {
                _logger.error(excpt);
            }
        }

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement button = sender as FrameworkElement;
            if (button != null)
            {
                // The button lives inside a template; its templated parent owns the context menu.
                // PlacementTarget anchors the menu to that parent.
                FrameworkElement owner = button.TemplatedParent as FrameworkElement;
                if (owner != null && owner.ContextMenu != null)
                {
                    owner.ContextMenu.PlacementTarget = owner;
                    owner.ContextMenu.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Marks the right-button event handled, so it stops routing further up the element tree.
        /// </summary>
        private void Button_IgnoreMouseRightButton(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void JoinMenu_Opened(object sender, RoutedEventArgs e)
        {
            _logger.debug("JoinMenu_Opened");
            // Unlike the call menu, this runs synchronously on the UI thread through the
            // conversation client.
            List<LyncPhoneNumber> phoneNumbers = ConversationClient.GetMyPhoneNumbers();
            SelectNumberViewModel joinMenuVM = (SelectNumberViewModel)FindResource("JoinMenuViewModel");
            joinMenuVM.NumberList.Clear();
            if (phoneNumbers != null)
            {
                foreach (LyncPhoneNumber number in phoneNumbers)
                {
                    // Numbers of type None and OtherPhone are dropped. Telephony stays enabled
                    // even if every number is filtered out.
                    if (number.PhoneType != LyncPhoneType.None && number.PhoneType != LyncPhoneType.OtherPhone)
                    {
                        _logger.debug("MyPhoneNumbers = '{0}' ({1})", number.DisplayName, number.PhoneType);
                        joinMenuVM.NumberList.Add(number);
                    }
                }

                joinMenuVM.TelephonyEnabled = true;
            }
            else
            {
                _logger.debug("MyPhoneNumbers = null, telephony not enabled");
                joinMenuVM.TelephonyEnabled = false;
            }
        }

        private void JoinMenu_NumberSelected(LyncPhoneNumber number)
        {
            _logger.debug("JoinMenu_NumberSelected");

            if (joinMenu != null)
            {
                joinMenu.IsOpen = false;
            }

            // A null selection is logged and ignored; nothing is dialed.
            if (number != null)
            {
                ConversationClient.JoinPhone(number.TelURI);
            }
            else
            {
                _logger.warn("JoinMenu_NumberSelected: number is null");
            }
        }

        #endregion EventHandlers

        /// <summary>
        /// Walks up the parent chain until a window of class "IMWindowClass" is found. For example,
        /// toolbar host, then host's parent, then the conversation window. Returns zero if the
        /// chain ends first.
        /// </summary>
        private IntPtr GetTopConversationWindow(IntPtr childWindowHandle)
        {
            var currentHandle = childWindowHandle;
            while (currentHandle != IntPtr.Zero)
            {
                if (Shared.Utils.WinAPI.GetClassName(currentHandle) == "IMWindowClass")
                {
                    return currentHandle;
                }

                currentHandle = Shared.Utils.WinAPI.GetParent(currentHandle);
            }

            return IntPtr.Zero;
        }
    }
}
