/*
 * A daily time window given as offsets from the start of a day.
 */
using System;

namespace Cylarel.Licensing
{
    public class TimeRange
    {
        public TimeRange()
        {
        }

        public TimeSpan End
        {
            set;
            get;
        }

        public TimeSpan Start
        {
            set;
            get;
        }
    }
}
