/*
 * One-way notifications a WCF service pushes back to its client, each naming a conversation by
 * IntPtr handle; the sender never waits for a reply.
 */
using System;
using System.Windows.Threading;
using Microsoft.Lync.Model.Conversation;
using System.ServiceModel;
using GARTARELBrand.Controller;

namespace GARTARELBrand.Controller
{
    // define callback contract for the lync conversation
    public interface ILyncConversationCallback {
        [OperationContract(IsOneWay = true)]
        void ConversationConferenceCreated(IntPtr hwnd);
        [OperationContract(IsOneWay = true)]
        void ConversationBusyChanged(IntPtr hwnd, bool busy);
    }
}
