/*
 * Converts the media engine's call records into history items and sorts those items into time
 * buckets measured from the local current date. toGroups fills each bucket in the same way: it
 * sets the shared static window fields filterStart and filterEnd, then runs FindAll with
 * historyTimeFilter, so each window must be set right before its own FindAll call. The windows are
 * half-open and laid end to end, so an item lands in at most one bucket. Items starting at or
 * after tomorrow's midnight, or more than 10000 days back, land in none.
 */
using System;
using System.Collections.Generic;

using Shared;
using Shared.Extension;

namespace Shared.Extension
{
    public static class HistoryExtensions
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(HistoryExtensions));

        /// <summary>
        /// Current half-open window [filterStart, filterEnd) read by historyTimeFilter; toGroups
        /// rewrites both before building each bucket.
        /// </summary>
        private static DateTime filterStart, filterEnd;

        /// <summary>
        /// Builds one HistoryItem per call record in enumeration order. A record whose HistoryItem
        /// constructor throws is logged and left out, so the list can be shorter than the input.
        /// </summary>
        public static List<Shared.Model.Common.HistoryItem> toList(this MediaEngineLib.CallInfos callInfos)
        {
            List<Shared.Model.Common.HistoryItem> list = new List<Shared.Model.Common.HistoryItem>();

            foreach (MediaEngineLib.CallInfo callInfo in callInfos)
            {
                try
                {
                    list.Add(new Shared.Model.Common.HistoryItem(callInfo));
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
            }

            return list;
        }

        /// <summary>
        /// Converts the records with toList, which drops any that fail, then groups the result.
        /// </summary>
        public static Dictionary<Shared.Model.History.TimePoints, List<Shared.Model.Common.HistoryItem>> toGroups(this MediaEngineLib.CallInfos callInfos)
        {
            List<Shared.Model.Common.HistoryItem> list = callInfos.toList();
            return list.toGroups();
        }

        /// <summary>
        /// Items are matched on StartTime only. The fixed keys are always added, even with an empty
        /// list; the per-weekday keys exist only for days between the most recent Sunday and the
        /// day before yesterday.
        /// </summary>
        public static Dictionary<Shared.Model.History.TimePoints, List<Shared.Model.Common.HistoryItem>> toGroups(this List<Shared.Model.Common.HistoryItem> list)
        {
            Dictionary<Shared.Model.History.TimePoints, List<Shared.Model.Common.HistoryItem>> groups = new Dictionary<Shared.Model.History.TimePoints, List<Shared.Model.Common.HistoryItem>>();

            // Today
            filterStart = DateTime.Today;
            filterEnd = filterStart.AddDays(1);
            groups.Add(Shared.Model.History.TimePoints.Today, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Yesterday
            filterStart = DateTime.Today.AddDays(-1);
            filterEnd = DateTime.Today;
            groups.Add(Shared.Model.History.TimePoints.Yesterday, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Days before last Monday 00:00:00
            int daysWin = (int)DateTime.Today.DayOfWeek;
            // daysWin uses DayOfWeek numbering, Sunday 0 to Saturday 6, and each daily group's key
            // is the DayOfWeek number of its day. On Thursday (4), days runs 2, 1, 0, giving
            // Tuesday, Monday and the preceding Sunday. On Sunday and Monday the loop does not
            // run, and on Tuesday it yields only Sunday, because today and yesterday have their
            // own groups.
            for (int days = daysWin - 2; days >= 0; days--)
            {
                int dayBackMonToSun = daysWin - days; // MonWinToday: 1 TueWinToday: 2 WedWinToday: 3 ThuWinToday: 4 FriWinToday: 5 SatWinToday: 6 SunWinToday: 0
                Shared.Model.History.TimePoints tp = (Shared.Model.History.TimePoints)days;
                filterStart = DateTime.Today.AddDays(-dayBackMonToSun);
                filterEnd = filterStart.AddDays(1);

                groups.Add(tp, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));
            }

            // Last week 1 (Monday 00:00:00 - Sunday 24:00:00)
            DateTime monday = DateTime.Today.AddDays(-daysWin);
            // monday is Today minus the DayOfWeek number, which is the start of the most recent
            // Sunday, or today on a Sunday. That Sunday already has its own daily group, so this
            // window covers the seven days before it. On Thursday, for example, it runs from the
            // Sunday eleven days back through the Saturday five days back.
            filterStart = monday.AddDays(-7);
            filterEnd = daysWin == 0 ? DateTime.Today.AddDays(-1) : monday; // on Sunday, yesterday is in its own group

            groups.Add(Shared.Model.History.TimePoints.LastWeek, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Last week 2 (Monday 00:00:00 - Sunday 24:00:00)
            filterStart = monday.AddDays(-14);
            filterEnd = monday.AddDays(-7);

            groups.Add(Shared.Model.History.TimePoints.TwoWeeksAgo, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Last week 3 (Monday 00:00:00 - Sunday 24:00:00)
            filterStart = monday.AddDays(-21);
            filterEnd = monday.AddDays(-14);

            groups.Add(Shared.Model.History.TimePoints.ThreeWeeksAgo, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Last month
            filterStart = monday.AddDays(-51);
            // The month window is the 30 days just before the three weekly windows, ending where
            // ThreeWeeksAgo starts.
            filterEnd = monday.AddDays(-21);

            groups.Add(Shared.Model.History.TimePoints.LastMonth, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            // Older
            filterStart = DateTime.Today.AddDays(-10000);
            // Older reaches back 10000 days from today; anything earlier falls in no group.
            filterEnd = monday.AddDays(-51);

            groups.Add(Shared.Model.History.TimePoints.Older, list.FindAll(new Predicate<Shared.Model.Common.HistoryItem>(historyTimeFilter)));

            return groups;
        }

        /// <summary>
        /// FindAll predicate that is true when StartTime lies in the current window, start
        /// inclusive and end exclusive. A call starting exactly at midnight therefore belongs to
        /// the later day.
        /// </summary>
        private static bool historyTimeFilter(Shared.Model.Common.HistoryItem historyItem)
        {
            DateTime date = historyItem.StartTime;

            return (filterStart <= date && date < filterEnd);
        }
    }
} // namespace Shared.Extension
