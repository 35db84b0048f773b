/*
 * A user control that, on request, subscribes or unsubscribes an EventProxy to the SIP
 * registration change event of a MocRemoteController obtained from LocalFactory. The work is
 * queued through DispatcherCall.NonUIAsyncCall instead of running in the caller. Remoting failures
 * are swallowed.
 */
using Shared.Events;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.OfficeCommunicator;
using System;
using System.Runtime.Remoting;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Tab
{
    /// <summary>
    /// Interaction logic for connectionpanel.xaml
    /// </summary>
    public partial class ConnectionPanel : UserControl
    {
        public ConnectionPanel()
        {
            InitializeComponent();
        }

        private void OnSigninPressed(object sender, RoutedEventArgs e)
        {
        }

        private void testRegistration(object sender)
        {
            var regStatus = ServiceProxy.SipRegistrationStatus;
            return;
        }

        private MocRemoteController ServiceProxy { get; set; }
        private EventProxy ServiceEventProxy { get; set; }

        public void UpdateServiceAndEvents(bool subscribe)
        {
            DispatcherCall dispatcherCall = () => { SubscribeEventsSync(subscribe); };
            dispatcherCall.NonUIAsyncCall();
        }
        private void SubscribeEventsSync(bool subscribe)
        {
            try
            {
                if (subscribe)
                {
                    // Each subscribe creates a fresh proxy but reuses one EventProxy.
                    // Unsubscribing therefore detaches the handler only from the most recently
                    // created proxy.
                    ServiceProxy = GARTAREL.Controller.LocalFactory.CreateInstanceOf<MocRemoteController>();
                    ServiceEventProxy = ServiceEventProxy ?? new EventProxy();
                    ServiceProxy.OnSipRegistrationChanged += ServiceEventProxy.SipRegistrationChanged;
                }
                else
                {
                    ServiceProxy.OnSipRegistrationChanged -= ServiceEventProxy.SipRegistrationChanged;
                }
            }
            catch (RemotingException)
            {
                // Probably Expected. 
                // MOCMessengerService is not running. 
            }
            catch(Exception e)
            {
                // Other exceptions are only written to the console; nothing is rethrown to the
                // caller.
                Console.WriteLine(e);
            }
        }

        public void Initialize()
        {
        }

    }
}
