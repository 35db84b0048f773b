using System;

namespace Shared.Extension
{
    public static class TimeSpanExtension
    {
        /// <summary>
        /// The time span as "hh:mm:ss" (hours beyond a day are counted in the hours).
        /// </summary>
        public static string toHHMMSS(this TimeSpan timeSpan)
        {
            return String.Format("{0:00}:{1:00}:{2:00}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
        }
    }
}
