/*
 * Tests whether a moment falls inside a time window laid over a given day. Both ends count as
 * inside.
 */
using System;

namespace Cylarel.Licensing {
    public static class TimeRangeExtension {
        /// <summary>
        /// For example, with Start 9h, End 17h and date at midnight, the window is 09:00 to 17:00.
        /// A time of day on date shifts the window by the same amount.
        /// </summary>
        public static bool IsInRange(this DateTime @this, DateTime date, TimeRange timeRange) {
            var start = date + timeRange.Start;
            var end = date + timeRange.End;
            return @this >= start && @this <= end;
        }
    }
}
