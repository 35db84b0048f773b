// Stand-in for the Lync client SDK (Microsoft.Lync.Model), written from the callers in 001_GARTAREL and 005_GARTARELBrand.
// No Lync client runs here: GetClient() throws ClientNotFoundException, which the callers catch to take their "no Lync" path.
using System;

namespace Microsoft.Lync.Model
{
    public enum ClientState
    {
        Uninitialized,
        SignedIn,
        SigningOut
    }

    public class ClientStateChangedEventArgs : EventArgs
    {
        public ClientState OldState { get; internal set; }
        public ClientState NewState { get; internal set; }
    }

    public class LyncClient
    {
        private LyncClient()
        {
        }

        public ClientState State { get; internal set; }
        public Self Self { get; internal set; }
        public ContactManager ContactManager { get; internal set; }
        public Conversation.ConversationManager ConversationManager { get; internal set; }

        public event EventHandler<ClientStateChangedEventArgs> StateChanged;

        /// <summary>Gets the running Lync client; there is none here.</summary>
        public static LyncClient GetClient()
        {
            throw NotRunning();
        }

        /// <summary>Gets the automation of the running Lync client; there is none here.</summary>
        public static Extensibility.Automation GetAutomation()
        {
            throw NotRunning();
        }

        internal static ClientNotFoundException NotRunning()
        {
            return new ClientNotFoundException("The Lync client is not running.");
        }
    }
}
