/*
 * Collects log output in an in-memory buffer and can echo it to the console. WritePadded writes a
 * dotted label and restarts a stopwatch, and WriteDone or WriteFail then ends that line with the
 * elapsed time. SetProgress stores a percentage and a remaining-time estimate, which ToString
 * appends after the buffered text until the next write clears it. Public writes and ToString lock
 * on the writer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace FM.Core.Framework
{
    public class ConsoleLogger : IConsoleLogger
    {
        private readonly TextWriter writer;
        private readonly Stopwatch stopwatch = new Stopwatch();
        private string progress;

        public ConsoleLogger()
        {
            var message = new StringBuilder();
            writer = new StringWriter(message);
            EchoToConsole = false;
        }

        public void WriteLine(string message, params object[] args)
        {
            lock (writer)
            {
                // With no arguments the message is written as given, so braces in it are not
                // treated as format items.
                WriteLine(args.Length == 0 ? message : string.Format(message, args));
            }
        }

        public void WritePadded(string message)
        {
            // Trailing spaces are replaced by one space, then dots pad the label to 64 characters.
            // For example, "Loading" becomes "Loading " followed by 56 dots. A message already 64
            // characters or longer gets no dots.
            var paddedMessage = message.TrimEnd(' ') + " ";
            
            while (paddedMessage.Length < 64)
            {
                paddedMessage = paddedMessage + '.';
            }

            lock (writer)
            {
                Write(paddedMessage);
                // Restarting here makes WriteDone, WriteFail and SetProgress measure time from the
                // start of this step.
                stopwatch.Restart();
            }
        }

        public void WriteDone()
        {
            lock (writer)
            {
                WriteLine(string.Format(" [FERDIG] {0}", FormatSeconds(stopwatch.Elapsed.TotalSeconds)));
                stopwatch.Stop();
            }
        }

        public void WriteFail()
        {
            lock (writer)
            {
                // The time is shown only while the stopwatch runs. A WriteFail after WriteDone or
                // another WriteFail therefore prints the tag with no time.
                WriteLine(string.Format(" [FEIL] {0}", stopwatch != null && stopwatch.IsRunning ? FormatSeconds(stopwatch.Elapsed.TotalSeconds) : string.Empty));
                if (stopwatch != null)
                {
                    stopwatch.Stop();
                }
            }
        }

        public bool EchoToConsole { get; set; }

        public void SetProgress(int count, int total)
        {
            // A zero total gives 0 instead of dividing by zero, and that suppresses the time
            // estimate below.
            var fraction = total == 0 ? 0 : (1.0 * count) / total;

            var remainingTime = string.Empty;

            if (fraction > 0)
            {
                // No estimate is given during the first 10 seconds of a step.
                if (stopwatch.Elapsed.TotalSeconds > 10)
                {
                    // The estimate assumes a constant rate. For example, 20 s elapsed at 25% gives
                    // 20/0.25 − 20 = 60 s, which takes the middle branch and rounds to 60, shown
                    // as "1m".
                    var remaining = (stopwatch.Elapsed.TotalSeconds / fraction) - stopwatch.Elapsed.TotalSeconds;

                    if (remaining > 60)
                    {
                        // Over a minute, the estimate rounds to whole minutes. Over 5 s, it rounds
                        // to tens of seconds. Anything smaller is shown as 5 s.
                        remaining = Math.Round(remaining / 60) * 60;
                    }
                    else if (remaining > 5)
                    {
                        remaining = Math.Round(remaining / 10) * 10;
                    }
                    else
                    {
                        remaining = 5;
                    }

                    remainingTime = " ~" + FormatSeconds(remaining);
                }
            }

            // The fraction is formatted as a percentage right-aligned in 6 characters, e.g. 0.25
            // gives " 25.0%".
            progress = string.Format("{0,6:##0.0%}{1}", fraction, remainingTime);
        }

        public override string ToString()
        {
            lock (writer)
            {
                // The StringWriter's text is the whole buffered log, and the current progress
                // string is appended to it.
                return writer + (progress ?? string.Empty);
            }
        }

        private void Write(string message)
        {
            writer.Write(message);
            // Every write clears the progress, so an old percentage never appears after newer
            // text.
            ClearProgress();

            if (EchoToConsole)
            {
                Console.Write(message);
                Console.Out.Flush();
            }
        }

        private void WriteLine(string message)
        {
            Write(message);
            Write("\n");
        }

        private void ClearProgress()
        {
            progress = string.Empty;
        }

        /// <summary>
        /// Under a minute the result has one decimal, e.g. "12.5s". Under an hour it gives minutes
        /// and seconds, e.g. 90 gives "1m30s", and 60 gives "1m". From an hour up it gives hours
        /// and minutes, e.g. 3700 gives "1h1m" and 3600 gives "1h".
        /// </summary>
        private static string FormatSeconds(double seconds)
        {
            if (seconds < 60)
            {
                return string.Format("{0:#0.0}s", seconds);
            }
            
            if (seconds < 3600)
            {
                var minutes = (long) seconds / 60;
                var remainingSeconds = seconds % 60;

                if (Math.Abs(remainingSeconds) < 0.01)
                {
                    return string.Format("{0}m", minutes);
                }

                return string.Format("{0}m{1}s", minutes, remainingSeconds);
            }
                
            var hours = (long) seconds / 3600;
            var remainingMinutes = (((long) seconds) - hours * 3600) / 60;
            var remainingSecondsOfHour = seconds % 60;

            if (remainingMinutes != 0 || Math.Abs(remainingSecondsOfHour) >= 0.01)
            {
                return string.Format("{0}h{1}m", hours, remainingMinutes);
            }

            return string.Format("{0}h", hours);
        }
    }
}
