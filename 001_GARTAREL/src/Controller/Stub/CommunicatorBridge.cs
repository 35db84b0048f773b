/*
 * Stands in for the communicator bridge. Initialize and Shutdown do nothing,
 * IsSupportedVersionInstalled always returns true, and MutexId returns an empty string. The
 * constructor only records the isRemote flag.
 */
using Microsoft.Lync.Model;
using Shared.Events;
using Shared;

namespace GARTAREL.Controller.Stub
{
    /// <summary>
    /// Bridge for negotiation with OCS.
    /// </summary>
    public class CommunicatorBridge : ICommunicatorBridge
    {
        #region protected members
#pragma warning disable 169     // remove warning for unused fields
        protected bool isRemote;
#pragma warning restore 169
        #endregion


        /// <summary>
        /// Constructor of CommunicatorBridge.
        /// </summary>
        public CommunicatorBridge(bool isRemote)
        {
            this.isRemote = isRemote;
        }

        public void Initialize()
        {

        }

        public void Shutdown()
        {
            
        }

        #region public / properties

        public bool IsSupportedVersionInstalled
        {
            get { return true; }
        }

        public string MutexId
        {
            get { return string.Empty; }
        }

        public IMessengerEngine MessengerEngine
        {
            get;
            // Only a derived class can reach this setter, so the engine stays null unless a
            // subclass assigns it; ContactList works the same way.
            protected set;
        }

        public IContactList ContactList { get;
            protected set;
        }
        #endregion
    }
}
