/*
 * Times spans with one static Stopwatch shared by every StopWatch instance. Start keeps adding to
 * the total until Reset, and End stops the watch and formats the elapsed time.
 */
using System;
using System.Diagnostics;

namespace Valmebex.Common
{
    public class StopWatch
    {
        static Stopwatch _sw = new Stopwatch();

        #region public methods for stopwatch

        public void Start()
        {
            _sw.Start();
        }

        public string End()
        {
            _sw.Stop();

            TimeSpan ts = _sw.Elapsed;

            // Format and display the TimeSpan value.
            string elapsedTime = "";
            if (ts.Days > 0)
            {
                // Milliseconds / 10 gives truncated hundredths. For example, 1 day 2 h 3 min 4.567
                // s prints "1 Days - 02:03:04.56".
                elapsedTime = String.Format("{0} Days - {1:00}:{2:00}:{3:00}.{4:00}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            }
            else
            {
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
            }

            return elapsedTime;
        }

        public void Reset()
        {
            _sw.Reset();
        }

        #endregion



    }
}
