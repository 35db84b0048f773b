using System.Windows;

namespace Shared.Templates.InboundCall
{
    /// <summary>
    /// One incoming call shown by the inbound-call popup: who calls, what kind of call, and the user's answer.
    /// </summary>
    public interface INotificationItem
    {
        event RoutedEventHandler OnAccept;
        event RoutedEventHandler OnDecline;
        event RoutedEventHandler OnMerge;
        event RoutedEventHandler OnRedirect;

        bool DisabledAccept { get; set; }
        bool DisabledMerge { get; set; }
        bool DisabledRedirect { get; set; }
        bool IsVideoCall { get; set; }
        bool IsConference { get; set; }

        string DisplayName { get; set; }
        string SIP { get; set; }
    }
}
