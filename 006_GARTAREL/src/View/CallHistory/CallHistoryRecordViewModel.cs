/*
 * Presents one call history entry as a bindable record whose values live in the ViewModelObject
 * store through GetValue and SetValue. Assigning HistoryItem copies its fields into the other
 * properties through UpdateRecord. The UserName and SipAddress setters then recompute DisplayName,
 * and the StartTime and CurrentDate setters recompute Grouping, so a derived value follows its
 * inputs only when SetValue returns true. Parent supplies the history service that GetCallDetails
 * and GetCallLog delegate to, and UpdateCommands runs after each accepted change but does nothing.
 */
using System;
using GARTAREL.Controller;
using Shared.Common;
using Shared.Model.Common;
using Shared.View.ViewModel;

namespace GARTAREL.View.CallHistory
{
    public class CallHistoryRecordViewModel : ViewModelObject
    {
        public CallHistoryViewModel Parent { get; set; }

        public HistoryItem HistoryItem
        {
            get { return GetValue("HistoryItem", default(HistoryItem)); }
            set
            {
                if (SetValue("HistoryItem", value))
                {
                    UpdateRecord();
                    UpdateCommands();
                }
            }
        }

        public bool IsSelected
        {
            get { return GetValue("IsSelected", default(bool)); }
            set
            {
                if (SetValue("IsSelected", value)) 
                    UpdateCommands();
            }
        }

        /// <summary>
        /// Stored and returned as a date only. Until it is set it stays at the first day of year 1,
        /// so UpdateGrouping gets a day count of zero or less and every record groups as Today.
        /// </summary>
        public DateTime CurrentDate
        {
            get { return GetValue("CurrentDate", default(DateTime).Date); }
            set
            {
                if (SetValue("CurrentDate", value.Date))
                {
                    UpdateGrouping();
                    UpdateCommands();
                }
            }
        }

        public CallHistoryCallType CallType
        {
            // Missed is the default, which is also what UpdateRecord picks for a null HistoryItem.
            get { return GetValue("CallType", CallHistoryCallType.Missed); }
            set
            {
                if (SetValue("CallType", value)) 
                    UpdateCommands();
            }
        }

        public string DisplayName
        {
            get { return GetValue("DisplayName", string.Empty); }
            set
            {
                if (SetValue("DisplayName", value)) 
                    UpdateCommands();
            }
        }

        public string UserName
        {
            get { return GetValue("UserName", string.Empty); }
            set
            {
                if (SetValue("UserName", value))
                {
                    UpdateDisplayName();
                    UpdateCommands();
                }
            }
        }

        public string SipAddress
        {
            get { return GetValue("SipAddress", string.Empty); }
            set
            {
                if (SetValue("SipAddress", value))
                {
                    UpdateDisplayName();
                    UpdateCommands();
                }
            }
        }

        public string CallerAddress
        {
            get { return GetValue("CallerAddress", string.Empty); }
            set
            {
                if (SetValue("CallerAddress", value)) 
                    UpdateCommands();
            }
        }

        public string CalleeAddress
        {
            get { return GetValue("CalleeAddress", string.Empty); }
            set
            {
                if (SetValue("CalleeAddress", value))
                    UpdateCommands();
            }
        }

        public ExtAvailability Presence
        {
            get { return GetValue("Presence", ExtAvailability.Unknown); }
            set
            {
                if (SetValue("Presence", value)) 
                    UpdateCommands();
            }
        }
        
        public CallHistoryGrouping Grouping
        {
            get { return GetValue("Grouping", CallHistoryGrouping.Today); }
            set
            {
                if (SetValue("Grouping", value)) 
                    UpdateCommands();
            }
        }

        public DateTime StartTime
        {
            get { return GetValue("StartTime", DateTime.MinValue); }
            set
            {
                if (SetValue("StartTime", value))
                {
                    UpdateGrouping();
                    UpdateCommands();
                }
            }
        }

        public DateTime EndTime
        {
            get { return GetValue("EndTime", DateTime.MinValue); }
            set
            {
                if (SetValue("EndTime", value))
                    UpdateCommands();
            }
        }

        public TimeSpan Duration
        {
            get { return GetValue("Duration", TimeSpan.Zero); }
            set
            {
                if (SetValue("Duration", value))
                    UpdateCommands();
            }
        }

        /// <summary>
        /// Returns null unless Parent, its HistoryService, HistoryItem and template are all
        /// present; otherwise the service builds the text from the template.
        /// </summary>
        public string GetCallDetails(string template)
        {
            if (Parent != null && Parent.HistoryService != null && HistoryItem != null && template != null)
                return Parent.HistoryService.GetItemDetails(HistoryItem, template);
            return null;
        }

        public string GetCallLog()
        {
            if (Parent != null && Parent.HistoryService != null && HistoryItem != null)
                return Parent.HistoryService.GetItemLog(HistoryItem);
            return null;
        }

        private void UpdateCommands()
        {
        }

        private void UpdateRecord()
        {
            // Outbound calls are Outgoing whatever their outcome. Inbound calls are Incoming when
            // successful and Missed otherwise, and a null item also counts as Missed.
            CallType = HistoryItem == null ? CallHistoryCallType.Missed : (HistoryItem.IsOutbound ? CallHistoryCallType.Outgoing : (HistoryItem.IsSuccess ? CallHistoryCallType.Incoming : CallHistoryCallType.Missed));
            // UserName is set before SipAddress, so DisplayName is computed twice. The final value
            // prefers a non-empty UserName and falls back to the short SIP URL.
            UserName = HistoryItem == null ? string.Empty : HistoryItem.DisplayName;
            // An empty Sip value skips the contact conversion and leaves the address empty.
            SipAddress = HistoryItem == null || string.IsNullOrEmpty(HistoryItem.Sip) ? string.Empty : HistoryItem.toContactView().ShortUrl;
            // Caller and callee swap with direction: outbound puts the local URL as caller and the
            // remote URL as callee, and inbound does the reverse.
            CallerAddress = HistoryItem == null ? string.Empty : (HistoryItem.IsOutbound ? HistoryItem.LocalSipUrl : HistoryItem.RemouteSipUrl);
            CalleeAddress = HistoryItem == null ? string.Empty : (HistoryItem.IsOutbound ? HistoryItem.RemouteSipUrl : HistoryItem.LocalSipUrl);

            StartTime = HistoryItem == null ? DateTime.MinValue : HistoryItem.StartTime;
            EndTime = HistoryItem == null ? DateTime.MinValue : HistoryItem.EndTime;
            // Rounded to whole seconds with Math.Round's default round-to-even rule, so 12.6 s
            // becomes 13 s and 12.5 s becomes 12 s.
            Duration = HistoryItem == null ? TimeSpan.Zero : TimeSpan.FromSeconds(Math.Round(HistoryItem.Duration.TotalSeconds));
        }

        private void UpdateDisplayName()
        {
            if (!string.IsNullOrEmpty(UserName))
            {
                DisplayName = UserName;
                return;
            }
            DisplayName = SipAddress;
        }

        private void UpdateGrouping()
        {
            // Counts whole calendar days from the call's date to the current date. A call dated
            // after CurrentDate gives zero or less and lands in Today.
            int days = (CurrentDate - StartTime.Date).Days;
            // Sunday is 0 and Saturday 6, so this also counts the days since this week's Sunday.
            int currentWeekDay = (int)CurrentDate.DayOfWeek;

            // For calls two or more days back but not before this week's Sunday, the enum value
            // works out to 8 minus the call's weekday. On a Thursday (4), a call three days back
            // on Monday gives 8 - 4 + 3 = 7. Beyond that, days - currentWeekDay counts days before
            // this week's Sunday, so on a Thursday a call 10 days back gives 6 and falls in
            // LastWeek.
            if (days <= 0)
                Grouping = CallHistoryGrouping.Today;
            else if (days == 1)
                Grouping = CallHistoryGrouping.Yesterday;
            else if (days <= currentWeekDay)
                Grouping = (CallHistoryGrouping)(8 - currentWeekDay + days);
            else if (days - currentWeekDay <= 7)
                Grouping = CallHistoryGrouping.LastWeek;
            else if (days - currentWeekDay <= 14)
                Grouping = CallHistoryGrouping.TwoWeeksAgo;
            else if (days - currentWeekDay <= 21)
                Grouping = CallHistoryGrouping.ThreeWeeksAgo;
            else if (days - currentWeekDay <= 51)
                Grouping = CallHistoryGrouping.LastMonth;
            else
                Grouping = CallHistoryGrouping.Older;
        }
    }
}
