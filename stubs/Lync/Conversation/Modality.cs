// Stand-in for the Lync client SDK (Microsoft.Lync.Model.Conversation), written from the callers in 005_GARTARELBrand.
using System;

namespace Microsoft.Lync.Model.Conversation
{
    public enum ModalityTypes
    {
        AudioVideo
    }

    public enum ModalityState
    {
        Disconnected,
        Notified,
        Missed
    }

    public class ModalityStateChangedEventArgs : EventArgs
    {
        public ModalityState OldState { get; internal set; }
        public ModalityState NewState { get; internal set; }
    }

    public class Modality
    {
        public Conversation Conversation { get; internal set; }
        public ModalityState State { get; internal set; }
        public ContactEndpoint Endpoint { get; set; }

        public event EventHandler<ModalityStateChangedEventArgs> ModalityStateChanged;

        public IAsyncResult BeginConnect(AsyncCallback callback, object state)
        {
            throw LyncClient.NotRunning();
        }
    }
}
