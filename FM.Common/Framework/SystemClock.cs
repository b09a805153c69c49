/*
 * Gives IClock users the machine's local current time and date straight from DateTime.
 */
using System;

namespace FM.Common.Framework
{
    public class SystemClock : IClock
    {
        public DateTime Now
        {
            get { return DateTime.Now; }
        }

        public DateTime Today 
        {
            get { return DateTime.Today; }
        }
    }
}
