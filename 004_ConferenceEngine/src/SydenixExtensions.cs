/*
 * Holds client options passed when creating CSTA sessions, including an active-speaker
 * notification flag.
 */
using System;

namespace ConferenceEngine
{
    public class SydenixExtensions
    {
        public class NotificationExtensions
        {
            public Boolean ActiveSpeaker;
        }

        public NotificationExtensions notifications;
    }
}
