/*
 * Writes export progress to a text file in the application's base directory: StartLog overwrites
 * the file with a start line, and each Log call echoes the message to the console and appends it
 * with a timestamp.
 */
using FM.Common.Framework;
using System;
using System.IO;

namespace FM.FhirDataExporter.ExportLogic
{
    public class ExportLog : IExportLog
    {
        private readonly IClock clock;
        private const string LogFilename = "ExportLog.txt";
        private static readonly object padLock = new object();

        public ExportLog(IClock clock)
        {
            this.clock = clock;
        }

        public void StartLog()
        {
            var message = $"{clock.Now.ToLogTimeString()}: New Export started";
            File.WriteAllText($"{AppDomain.CurrentDomain.BaseDirectory}\\{LogFilename}", message);
        }

        public void Log(string message)
        {
            Console.WriteLine(message);
            var progressString = $"{Environment.NewLine}{clock.Now.ToLogTimeString()}: {message}";
            // The lock is static, so appends from parallel exporter threads, and from any
            // instance, reach the file one at a time.
            lock (padLock)
            {
                File.AppendAllText($"{AppDomain.CurrentDomain.BaseDirectory}\\{LogFilename}", progressString);
            }
        }
    }
}
