using System;
using Shared.Model;

namespace GARTAREL.Controller.OfficeCommunicator
{
    /// <summary>
    /// Implements RemoteWarningEventArgs.
    /// </summary>
    [Serializable]
    public class RemoteWarningEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the RemoteWarningEventArgs class.
        /// </summary>
        public RemoteWarningEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RemoteWarningEventArgs class with specified notification type and subject.
        /// </summary>
        /// <param name="type">NotificationType</param>
        /// <param name="subject">string</param>
        public RemoteWarningEventArgs(NotificationType type, string subject)
        {
            // Only the subject is stored. A caller that also has a title has to fold it into the
            // subject, because this class has nowhere else to keep it.
            Type = type;
            Text = subject;
        }

        /// <summary>
        /// Gets or sets the notification type of warning.
        /// </summary>
        public NotificationType Type
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the notification subject of warning.
        /// </summary>
        public string Text
        {
            // Stays null when the parameterless constructor is used.
            get;
            set;
        }
    }
}
