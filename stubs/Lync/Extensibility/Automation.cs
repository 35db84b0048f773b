// Stand-in for the Lync client SDK (Microsoft.Lync.Model.Extensibility), written from the callers in 005_GARTARELBrand.
using System;

namespace Microsoft.Lync.Model.Extensibility
{
    public class ConversationWindow
    {
        public IntPtr Handle { get; internal set; }
        public Conversation.Conversation Conversation { get; internal set; }
    }

    public class Automation
    {
        public ConversationWindow GetConversationWindow(Conversation.Conversation conversation)
        {
            throw LyncClient.NotRunning();
        }
    }
}
