/*
 * A tab panel that hooks a shared EventProxy to SIP registration changes raised by a
 * MocRemoteController. Subscribing and unsubscribing run on a non-UI thread through the
 * DispatcherCall NonUIAsyncCall extension. Each subscribe creates a new controller but reuses the
 * proxy, and unsubscribe detaches from whichever controller is current.
 */
using System;
using System.Windows.Controls;
using Common;
using Common.Constants;
using Common.Model;
using GARTAREL.Controller;
using GARTAREL.Controller.Common;
using GARTAREL.Controller.OfficeCommunicator;
using Shared.Events;

namespace GARTAREL.View.Tab
{
    public partial class ConnectionPanel : UserControl
    {
        public ConnectionPanel()
        {
            InitializeComponent();
        }

        private void OnSigninPressed(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void testRegistration(object sender)
        {
            var result = ServiceProxy.SipRegistrationStatus;
        }

        private MocRemoteController ServiceProxy { get; set; }
        private EventProxy ServiceEventProxy { get; set; }

        public void UpdateServiceAndEvents(bool subscribe)
        {
            // The caller returns at once; failures are handled inside SubscribeEventsSync and
            // never reach it.
            DispatcherCall call = () => SubscribeEventsSync(subscribe);
            call.NonUIAsyncCall();
        }

        private void SubscribeEventsSync(bool subscribe)
        {
            try
            {
                if (subscribe)
                {
                    ServiceProxy = new MocRemoteController();
                    // The proxy is created on the first subscribe and kept for later ones.
                    ServiceEventProxy = ServiceEventProxy ?? new EventProxy();
                    ServiceProxy.OnSipRegistrationChanged += ServiceEventProxy.SipRegistrationChanged;
                }
                else
                {
                    // Requires an earlier subscribe; any resulting exception is written to the
                    // console, while remoting exceptions are dropped silently.
                    ServiceProxy.OnSipRegistrationChanged -= ServiceEventProxy.SipRegistrationChanged;
                }
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        public void Initialize()
        {
        }
    }
}
