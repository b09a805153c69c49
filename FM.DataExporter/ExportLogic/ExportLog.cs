/*
 * Writes export progress to a text file in the application's base directory and echoes each
 * message to the console. StartLog overwrites the file with a timestamped start line, and each
 * later Log call appends one timestamped line.
 */
namespace FM.DataExporter.ExportLogic
{
    using System;
    using System.Windows;
    using FM.Common.Framework;
    using FM.DataExporter.Framework;
    using System.IO;

    public class ExportLog : IExportLog {
        private readonly IClock clock;
        private const string LogFilename = "ExportLog.txt";
        /// <summary>
        /// Static, so appends from every instance and every thread share one lock.
        /// </summary>
        private readonly static object padLock = new object();

        public ExportLog(IClock clock) {
            this.clock = clock;
        }

        public void StartLog() {
            var line = $"{clock.Now.ToLogTimeString()}: New Export started";
            File.WriteAllText($"{AppDomain.CurrentDomain.BaseDirectory}\\{LogFilename}", line);
        }

        public void Log(string message) {
            Console.WriteLine(message);
            // The newline goes before the text, so each entry starts on its own line after the
            // start line, which has no trailing newline.
            var line = $"{Environment.NewLine}{clock.Now.ToLogTimeString()}: {message}";
            lock (padLock) {
                File.AppendAllText($"{AppDomain.CurrentDomain.BaseDirectory}\\{LogFilename}", line);
            }
        }
    }
}
