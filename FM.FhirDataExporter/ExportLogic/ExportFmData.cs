/*
 * Runs the export as a fixed sequence of stages on the calling thread: patient data, then
 * preparations, then local medications, then the group K local medications. Each stage is waited
 * to its end before the next begins. One cancellation source is made per run and shared by all
 * stages; Stop cancels it from another thread, and the check before each later stage skips the
 * rest. Whatever the outcome, the elapsed time and an end marker are logged and the progress
 * window is closed.
 */
using System;
using System.Threading;
using FM.FhirDataExporter.Framework;

namespace FM.FhirDataExporter.ExportLogic
{
    /// <summary>
    /// Making an FHIR r4 dataset from FM data
    /// </summary>
    public class ExportFmData : IExportFmData
    {
        private readonly IPatientDataExport patientDataExport;
        private readonly IPreparationsDataExporter preparationsDataExporter;
        private readonly ILocalMedicationsDataExporter localMedicationsDataExporter;
        private readonly IExportLog exportLog;
        private readonly ITargetConnectionString targetConnectionString;
        /// <summary>
        /// Replaced on every Start, so a cancel from an earlier run does not carry into a new one;
        /// null until the first Start.
        /// </summary>
        private CancellationTokenSource cancellationSource;

        public ExportFmData(IPatientDataExport patientDataExport,
            IPreparationsDataExporter preparationsDataExporter,
            ILocalMedicationsDataExporter localMedicationsDataExporter,
            IExportLog exportLog,
            ITargetConnectionString targetConnectionString)
        {
            this.patientDataExport = patientDataExport;
            this.preparationsDataExporter = preparationsDataExporter;
            this.localMedicationsDataExporter = localMedicationsDataExporter;
            this.exportLog = exportLog;
            this.targetConnectionString = targetConnectionString;
        }

        public void Start(bool runWithTests)
        {
            var targetConnectionstring = targetConnectionString.ConnectionString;
            var elapsed = DateTime.Now;

            exportLog.StartLog();

            cancellationSource = new CancellationTokenSource();

            try
            {
                ReportProgress.Report("Eksporter Pasient data...");
                // Wait blocks until the stage's task ends; a failing stage surfaces here as an
                // AggregateException and skips all later stages.
                patientDataExport.Start(cancellationSource, runWithTests).Wait();

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Magistrelt Legemiddel data...");
                    preparationsDataExporter.Start(cancellationSource).Wait();
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Legemiddel data...");
                    // The same exporter runs twice: false selects the ordinary local medications,
                    // and true selects the group K ones in the next stage.
                    localMedicationsDataExporter.Start(cancellationSource, false).Wait();
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Kosttilskudd data...");
                    localMedicationsDataExporter.Start(cancellationSource, true).Wait();
                }
            }
            catch
            {
                // A failed stage marks the run, so the window does not report a clean finish.
                ReportProgress.ReportError();
                throw;
            }
            finally
            {
                // Runs after success, cancellation or a rethrown failure alike, so the log always
                // closes with the timing and end lines.
                var period = (DateTime.Now - elapsed);
                exportLog.Log($"Total time (secs): {period.TotalSeconds}");

                exportLog.Log("Export End");

                ReportProgress.Close(true);
            }

        }

        public void Stop()
        {
            // Null-conditional, so a Stop before any Start does nothing; cancelling only sets the
            // token that the stages and the between-stage checks observe.
            cancellationSource?.Cancel();
        }
    }

}
