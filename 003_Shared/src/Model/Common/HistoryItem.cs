/*
 * Builds a read-only call-history entry from a media engine CallInfo: id, outcome, direction,
 * timestamps, and remote and local addresses and names. The constructor fills the fields in four
 * separate try blocks. When one block throws, the error is logged and only that block's fields get
 * fallback values, so the other groups keep what they read. Url copies Sip and is what instance
 * IsEqual uses to match contacts, while the static IsEqual compares two entries by CallID.
 */
namespace Shared.Model.Common {
    using System;
    using Shared.Common;
    using Shared.Extension;
    using Shared.Logger;
    using MediaEngineLib;

    public class HistoryItem : ISimpleContact {
        private static Logger logger = new Logger(typeof(HistoryItem));

        /// <summary>
        /// Each try block covers one group of properties, and its catch resets only that group, so
        /// a failing timestamp read does not lose the CallID or addresses already copied.
        /// </summary>
        public HistoryItem(CallInfo info) {
            try {
                this.CallID = info.CallID;
                // Any call type other than missed counts as a success, so answered inbound and all
                // outbound calls both get true.
                this.IsSuccess = info.Type != DVCallType.DVCT_Missed;
                this.IsOutbound = info.Type == DVCallType.DVCT_Outbound;
            } catch (Exception ex) {
                logger.error(ex);
                this.CallID = null;
                this.IsSuccess = false;
                this.IsOutbound = false;
            }
            try {
                this.StartTime = info.StartTime;
                // A missing accept time falls back to the current clock, and a missing end time
                // falls back to the accept time, which makes Duration zero for such calls.
                this.AcceptTime = (info.AcceptTime != null) ? (DateTime)info.AcceptTime : DateTime.Now;
                this.EndTime = (info.EndTime != null) ? (DateTime)info.EndTime : this.AcceptTime;
                // Duration runs from acceptance, not from start: accept 10:00:00 and end 10:05:30
                // gives 5 min 30 s, and ringing time before acceptance is left out.
                this.Duration = this.EndTime - this.AcceptTime;
                // An end time earlier than the accept time, for example when AcceptTime was
                // defaulted to now, would give a negative span, so it is clamped to zero.
                if (this.Duration.TotalMilliseconds < 0) {
                    this.Duration = TimeSpan.Zero;
                }
            } catch (Exception ex) {
                logger.error(ex);
                this.StartTime = DateTime.Now;
                this.AcceptTime = this.StartTime;
                this.EndTime = this.AcceptTime;
                this.Duration = TimeSpan.Zero;
            }
            try {
                // The remote URL is preferred, the local URL is used only when the remote one is
                // null or empty, and an empty string is stored when both are.
                if (!info.RemoteURL.IsNullOrEmpty()) {
                    this.Sip = ContactFactory.CreateSipContact(info.RemoteURL).Url;
                } else if (!info.LocalURL.IsNullOrEmpty()) {
                    this.Sip = ContactFactory.CreateSipContact(info.LocalURL).Url;
                } else {
                    this.Sip = string.Empty;
                }
            } catch (Exception ex) {
                logger.error(ex);
                this.Sip = string.Empty;
            }
            // Assigned after the try block, so Url also receives the empty fallback when URL
            // parsing failed.
            this.Url = this.Sip;
            try {
                this.RemoteDisplayName = info.getSafely_RemoteDisplayName();
                this.RemouteSipUrl = info.getSafely_RemouteSipUrl();
                this.LocalDisplayName = info.LocalDisplayName;
                // When getSafely_LocalSipUrl returns null, the value is parsed from the remote
                // URL. A throw anywhere in this block blanks all five name and URL properties,
                // including those already assigned.
                this.LocalSipUrl = info.getSafely_LocalSipUrl() ?? ContactFactory.CreateSipContact(info.RemoteURL).Url;
                this.DisplayName = info.getSafely_RemoteDisplayName();
            } catch (Exception ex) {
                logger.error(ex);
                this.RemoteDisplayName = string.Empty;
                this.RemouteSipUrl = string.Empty;
                this.LocalDisplayName = string.Empty;
                this.LocalSipUrl = string.Empty;
                this.DisplayName = string.Empty;
            }
        }

        public string CallID
            { get; private set; }

        public bool IsSuccess
            { get; private set; }

        public bool IsOutbound
            { get; private set; }

        public DateTime StartTime
            { get; private set; }

        public DateTime AcceptTime
            { get; private set; }

        public DateTime EndTime
            { get; private set; }

        public TimeSpan Duration
            { get; private set; }

        public string Sip
            { get; private set; }

        public string RemoteDisplayName
            { get; private set; }

        public string RemouteSipUrl
            { get; private set; }

        public string LocalDisplayName
            { get; private set; }

        public string LocalSipUrl
            { get; private set; }

        public string DisplayName
            { get; private set; }

        public string Url { get; private set; }
        
        /// <summary>
        /// Matching is a plain string.Equals on Url. A null Url on either side yields false.
        /// </summary>
        public bool IsEqual(ISimpleContact contact) {
            if (this.Url == null || contact.Url == null) {
                return false;
            }

            return this.Url.Equals(contact.Url);
        }

        /// <summary>
        /// Two null references are equal because ReferenceEquals handles them first, and a single
        /// null is unequal. Otherwise only CallID is compared, so two entries whose CallIDs are
        /// both null also count as equal.
        /// </summary>
        public static bool IsEqual(HistoryItem left, HistoryItem right) {
            if (object.ReferenceEquals(left, right)) {
                return true;
            }
            if (left == null || right == null) {
                return false;
            }

            try {
                return left.CallID == right.CallID;
            } catch (Exception ex) {
                logger.error(ex);
            }
            return false;
        }
    }
}
