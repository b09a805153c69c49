/*
 * Shows progress on the console and appends log lines to Log.txt in the current working directory,
 * with times from the injected clock. Percentage updates belong between BeginPercentageTracking
 * and EndPercentageTracking, whose newlines frame them.
 */
using System;
using System.IO;

namespace FM.Common.Framework
{
    public class TrackProgress : ITrackProgress
    {
        private readonly IClock clock;

        public TrackProgress(IClock clock)
        {
            this.clock = clock;
        }

        public void Track(string message)
        {
            Console.WriteLine(message);
        }

        public void BeginPercentageTracking()
        {
            Console.WriteLine();
        }

        public void Track(double percentage)
        {
            // The carriage return overwrites the same line, so 42.5 shows as 42.50%, and the
            // trailing spaces hide leftovers from longer text.
            Console.Write("\r" + String.Format("{0:0.00}", percentage) + "%    ");
        }

        public void EndPercentageTracking()
        {
            Console.WriteLine();
        }

        public void Log(string message)
        {
            File.AppendAllText(String.Format(@"{0}\Log.txt", Directory.GetCurrentDirectory()),
                String.Format("{0} {1} - {2}", Environment.NewLine, this.clock.Now.ToString(), message));
        }
    }
}
