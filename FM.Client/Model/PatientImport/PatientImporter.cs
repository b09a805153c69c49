/*
 * Starts a server-side import of patient files from a folder, then polls for progress every two
 * seconds. Each poll echoes the newly added part of the import log to the console, and polling
 * stops once the service reports that the import has finished.
 */
using System;
using System.Threading;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;

namespace FM.Client.Model.PatientImport
{
    public class PatientImporter : IPatientImporter
    {
        private readonly IWcfImportService importService;

        public PatientImporter(IWcfImportService importService)
        {
            this.importService = importService;
        }

        public void ImportFiles(string folder)
        {
            importService.StartImport(folder);

            Console.WriteLine("\n");
            var inProgress = true;
            // Counts the log lines seen at the previous poll, so each poll prints only what is
            // new.
            var lines = 1;
            while (inProgress)
            {
                Thread.Sleep(TimeSpan.FromSeconds(2));
                var progress = importService.GetCurrentImportProgress();
                var log = progress.Item1.Split('\n');
                if (log.Length > 0)
                {
                    Console.Write("\r");

                    // The loop starts at the previous last line, which was written without a
                    // newline and which the carriage return above lets this pass overwrite.
                    // Example: with lines = 3 and a 5-line log, it prints log[2] and log[3] with
                    // newlines, then writes log[4] without one and sets lines to 5.
                    for (int i = lines-1; i < log.Length - 1; i++)
                    {
                        Console.WriteLine(log[i]);
                    }
                    Console.Write(log[log.Length-1]);

                    lines = log.Length;
                }
                // Item2 stays true while the import is running, so polling continues until it
                // turns false.
                inProgress = progress.Item2;
            }
        }
    }
}
