/*
 * Waits about iMs milliseconds by polling the clock while processing Windows Forms messages, then
 * returns the current time.
 */
using System;

namespace NetConfig
{
    class CDELAY
    {
        public DateTime _Run(int iMs)
        {
            DateTime STime = DateTime.Now;
            TimeSpan Dmsc = new TimeSpan(0, 0, 0, 0, iMs);
            DateTime DTime = STime.Add(Dmsc);

            // A negative iMs puts the deadline in the past, so the loop is skipped.
            while (DTime >= STime)
            {
                STime = DateTime.Now;
                System.Windows.Forms.Application.DoEvents();
            }

            return DateTime.Now;
        }
    }
}
