// Stand-in for the Lync client SDK (Microsoft.Lync.Model.Conversation), written from the callers in 005_GARTARELBrand.
using System;
using System.Collections.Generic;

namespace Microsoft.Lync.Model.Conversation
{
    public enum ConversationProperty
    {
        Id,
        ConferenceUri
    }

    public class ConversationPropertyChangedEventArgs : EventArgs
    {
        public ConversationProperty Property { get; internal set; }
    }

    public class Participant
    {
        public bool IsSelf { get; internal set; }
        public Contact Contact { get; internal set; }
    }

    public class Conversation
    {
        public IDictionary<ConversationProperty, object> Properties { get; internal set; }
        public IList<Participant> Participants { get; internal set; }
        public IDictionary<ModalityTypes, Modality> Modalities { get; internal set; }

        public event EventHandler<ConversationPropertyChangedEventArgs> PropertyChanged;
    }

    public class ConversationManagerEventArgs : EventArgs
    {
        public Conversation Conversation { get; internal set; }
    }

    public class ConversationManager
    {
        public IList<Conversation> Conversations { get; internal set; }

        public event EventHandler<ConversationManagerEventArgs> ConversationAdded;
        public event EventHandler<ConversationManagerEventArgs> ConversationRemoved;

        public void JoinConference(string conferenceUrl)
        {
            throw LyncClient.NotRunning();
        }
    }
}
