/*
 * Mirrors the service contract's conversation operations as a plain internal interface, without
 * WCF attributes and without the Subscribe and Unsubscribe pair.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace GARTARELBrand.Controller
{
    // define interface of the lync conversation manager
    internal interface ILyncConversationManager
    {
        void JoinAudio(IntPtr hwnd);
        void JoinVideo(IntPtr hwnd);
        void JoinPhone(IntPtr hwnd, string phoneUri);
        bool IsConversationConference(IntPtr hwnd);
        bool IsConversationBusy(IntPtr hwnd);
        List<LyncPhoneNumber> GetMyPhoneNumbers();
    }
}
