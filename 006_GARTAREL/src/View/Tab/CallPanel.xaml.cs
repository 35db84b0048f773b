/*
 * Call panel with a type-ahead address box. A call starts from the Call button, from Enter, or
 * from a type-ahead selection. Each request is moved off the UI thread and then goes to the
 * controller reached through Adapter. Placing a call and opening history go through ExecuteAsync,
 * which lets one such action run at a time and drops any request that overlaps it.
 * InitializeService must run before any button is used.
 */
using GARTAREL.View.Tab.TypeAhead;
using GARTAREL.View.Common;

using Shared.Common;
using Shared.Events;
using Shared.Model;
using Shared.Model.Session2;
using Shared.Logger;
using Shared.Templates.TypeAhead;
using Shared.Utils;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GARTAREL.View.Tab {
    /// <summary>
    /// Interaction logic for CallPanel.xaml
    /// </summary>
	public partial class CallPanel : UserControl, IAutoCompeteView {
        /// <summary>
        /// 0 when idle, 1 while an ExecuteAsync action is queued or running; it changes only
        /// through Interlocked.Exchange.
        /// </summary>
        private int executingAsync = 0;
        private readonly MocTypeAheadModelStub Model;
        private readonly MocTypeAheadController Controller;
        private IPanelsContainer Adapter;

        /// <summary>
        /// Any exception during setup is printed and swallowed, which can leave Model and
        /// Controller null.
        /// </summary>
        public CallPanel() {
            try {
                this.InitializeComponent();
                this.Model = new MocTypeAheadModelStub();
                this.Controller = new MocTypeAheadController(this, this.Model);
                this.Controller.OnStartCall.EventHandler += this.OnTypeAheadStartCall;
            } catch (Exception e) {
                System.Console.WriteLine(e);
            }
        }
        
        /// <summary>
        /// Supplies the Adapter that every action uses, and clears the type-ahead text whenever a
        /// call is being placed.
        /// </summary>
        public void InitializeService(IPanelsContainer service) {
            this.Adapter = service;
            this.Adapter.EventsProvider.CallPlacing.EventHandler += this.Controller.ClearText;
        }
        
        private void OnTypeAheadStartCall(ISimpleContact[] contacts) {
            new DispatcherCall(() => this.CallContacts(contacts)).NonUIAsyncCall();
        }
        
        public string Address {
            set {
                this.Controller.ExContacts = value;
            }
        }

        public IEnumerable<string> Contacts
        {
            set { }
        }

        private void OnSettingsClick(object sender, RoutedEventArgs e) {
            new DispatcherCall(this.OpenSettingsWindow).NonUIAsyncCall();
        }

        private void OnHelpClick(object sender, RoutedEventArgs e) {
            try {
                this.Adapter.Controller.ShowHelpAsync();
            } catch(Exception exc) {
                System.Console.WriteLine(exc);
            }
        }

        private void OnCallClick(object sender, RoutedEventArgs e) {
            // The text is read here on the UI thread and captured, because the lambda runs off
            // that thread.
            string address = this.ltbAddress.Text;
            new DispatcherCall(() => this.CallContacts(address)).NonUIAsyncCall();
        }
        
        private void OnLtbAddressKeyDown(object sender, KeyEventArgs e) {
            // Only a fresh Return press places a call; auto-repeat from a held key is ignored.
            if (e.Key != Key.Return || e.IsRepeat)
                return;
            string address = this.ltbAddress.Text;
            new DispatcherCall(() => this.CallContacts(address)).NonUIAsyncCall();
        }

        private void ltbAddress_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            // The Call button is enabled only while the box has text.
            this.Call.IsEnabled = !string.IsNullOrEmpty(this.ltbAddress.Text);
            e.Handled = false;
        }
        
        private void CallContacts(string contacts) {
            if (string.IsNullOrEmpty(contacts))
                return;
            var contactList = TypeAheadUtil.parseContacts(contacts);
            this.CallContacts(contactList);
        }
        
        /// <summary>
        /// Goes through ExecuteAsync, so a call request made while another action runs is dropped.
        /// The returned window is brought forward only when its handle is non-zero.
        /// </summary>
        private void CallContacts(ISimpleContact[] contactList) {
            this.ExecuteAsync(() =>
            {
                var hwnd = this.Adapter.Controller.PlaceCall(contactList, MediaMode.AudioOnly);
                if (hwnd != IntPtr.Zero)
                    WinAPI.SetForegroundWindow(hwnd);
            });
        }

        private void CallContacts(string[] sipList) {
            try {
                // Several addresses make a conference and one makes a single call. An empty array
                // throws at sipList[0], which the catch prints.
                if (sipList.Count() > 1)
                    this.Adapter.Controller.PlaceConferenceAsync(sipList, MediaMode.AudioOnly);
                else
                    this.Adapter.Controller.PlaceCallAsync(sipList[0], MediaMode.AudioOnly);
            } catch(Exception exc) {
                System.Console.WriteLine(exc);
            }
        }

		private void OpenSettingsWindow() {
            try {
                this.Adapter.Controller.OpenManagementWindowAsync();
                IntPtr hwnd = this.Adapter.Controller.GetManagementWindowHandle();
                // The handle is raised without a zero check, unlike in the call and history paths.
                WinAPI.SetForegroundWindow(hwnd);
            } catch(Exception exc) {
                System.Console.WriteLine(exc);
            }
		}

		private void OnDirectoryClick(object sender, RoutedEventArgs e) {
            try {
                this.Adapter.Controller.OpenAddressBookWindowAsync();
            } catch(Exception exc) {
                System.Console.WriteLine(exc);
            }
		}
		
		private void OnHistoryClick(object sender, RoutedEventArgs e) {
			this.ExecuteAsync(() =>
            {
                IntPtr hwnd = this.Adapter.Controller.OpenCallHistoryWindow();
                if (hwnd != IntPtr.Zero) {
                    WinAPI.SetForegroundWindow(hwnd);
                }                
            });
		}
        
        private void ExecuteAsync(Action action) {
            // Exchange returns the old value. A result of 0 means this caller claimed the flag,
            // which is now 1. A result of 1 means an action is already pending, and this request
            // is silently dropped.
            if (System.Threading.Interlocked.Exchange(ref this.executingAsync, 1) == 0) {
                try {
                    var eventHandler = new DispatcherCall(() =>
                                            {
                                                try {
                                                    if (action != null)
                                                        action();
                                                } catch(Exception e) {
                                                    System.Console.WriteLine(e);
                                                } finally {
                                                    // Reset in finally, so a throwing action still frees
                                                    // the flag for the next request.
                                                    System.Threading.Interlocked.Exchange(ref this.executingAsync, 0);
                                                }
                                            });
                    eventHandler.NonUIAsyncCall();
                } catch {
                    // If scheduling itself throws, the flag is cleared so that later requests are
                    // not blocked for good.
                    System.Threading.Interlocked.Exchange(ref this.executingAsync, 0);
                }
            }
        }

        /// <summary>
        /// Edit, List and Popup hand the address box, suggestion list and popup to users of
        /// IAutoCompeteView.
        /// </summary>
        public TextBox Edit
        {
            get { return this.ltbAddress; }
        }

        public ListBox List
        {
            get { return this.AddressList; }
        }

        public Popup Popup
        {
            get { return this.AddressPopup; }
        }
	}
}
