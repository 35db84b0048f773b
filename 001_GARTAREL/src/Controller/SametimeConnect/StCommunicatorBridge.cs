/*
 * Sets up the Sametime integration for either the local or the remote side. Initialize registers
 * the same four types with LocalFactory but swaps which are services and which are clients
 * according to isRemote. Only the local side creates the contact list and the messenger. Shutdown
 * drops both and lets Initialize run again.
 */
using Shared.Logger;
using Shared.Events;


namespace GARTAREL.Controller.SametimeConnect
{
    public class StCommunicatorBridge : ICommunicatorBridge
    {
        static Logger logger = new Logger(typeof(StCommunicatorBridge));
        bool isInitialized = false;
        protected bool isRemote;
        SametimeContactList _sametimeContactList;
        SametimeMessenger _sametimeMessenger;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isRemote"></param>
        public StCommunicatorBridge(bool isRemote)
        {
            this.isRemote = isRemote;
        }

        public void Initialize()
        {
            logger.threadDebug(" in initialize()");
            // Repeated calls are ignored until Shutdown clears the flag.
            if (isInitialized)
                return;

            if (!isRemote)
            {
                _sametimeContactList = new SametimeContactList();
                _sametimeMessenger = new SametimeMessenger();

                LocalFactory.RegisterServiceType(typeof(GARTAREL.Controller.Common.RemoteController),
                                          typeof(GARTAREL.Controller.OfficeCommunicator.MocRemoteController),
                                          typeof(SametimeEventsHandler));
                LocalFactory.RegisterClientType(typeof(SametimeService));
            }
            else
            {
                _sametimeContactList = null;
                _sametimeMessenger = null;

                LocalFactory.RegisterServiceType(typeof(SametimeService));

                LocalFactory.RegisterClientType(typeof(GARTAREL.Controller.Common.RemoteController),
                                          typeof(GARTAREL.Controller.OfficeCommunicator.MocRemoteController),
                                          typeof(SametimeEventsHandler));
            }

            isInitialized = true;
        }

        public void Shutdown()
        {
            _sametimeContactList = null;
            _sametimeMessenger = null;

            //sametime is shutdown, so set isinitialized to false
            isInitialized = false;
           
        }
        /// <summary>
        /// Both are null before Initialize, after Shutdown and at all times on the remote side.
        /// </summary>
        public IMessengerEngine MessengerEngine { get { return _sametimeMessenger; } }
        public IContactList ContactList { get { return _sametimeContactList; } }

        public bool IsSupportedVersionInstalled
        {
            get { return true; }
        } 
    }
}
