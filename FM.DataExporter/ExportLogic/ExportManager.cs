/*
 * Runs one export by driving two background workers side by side: one runs the data exporter, and
 * the other polls server heartbeats through the monitor using the stored connection string.
 * StartManagedExport records a UTC reference time, stores the run parameters, attaches the worker
 * handlers and starts both workers. A heartbeat newer than the reference time raises a
 * may-be-corrupted flag and asks the user whether to go on; stopping there stops the export
 * worker. When the export worker completes, or StopExport is called, the monitor and the exporter
 * are stopped, the handlers are detached and the caller's completion callback runs. Attaching and
 * detaching handlers per run lets the same instance run repeated exports.
 */
using FM.FhirDataExporter.ExportLogic;
namespace FM.DataExporter.ExportLogic
{
    using System;
    using System.ComponentModel;
using System.Data.SqlTypes;
using System.Threading;
    using FM.Common.Framework;
    using FM.DataExporter.Framework;

    /// <summary>
    /// Keeps one pair of background workers for its whole life and reuses them for every run. Only
    /// the handlers, run parameters, reference time and flag change from run to run.
    /// </summary>
    public class ExportManager : IManageExport {
        /// <summary>
        /// Milliseconds between heartbeat polls.
        /// </summary>
        private const int MonitorInterval = 5000;
        private readonly IClock clock;
        private readonly IMonitorServerHeartBeats heartBeatMonitor;
        private readonly IExportFmData fmDataExporter;
        private readonly IReportsPrintoutExport reportsPrintoutExport;
        private readonly StoppableBackgroundWorker heartBeatMonitorWorker;
        private readonly StoppableBackgroundWorker fmDataExporterWorker;
        /// <summary>
        /// UTC moment of the latest StartManagedExport call. DoHeartBeatWork stops polling at a
        /// pulse equal to or after it, but CompleteHeartBeatWork flags only a strictly newer pulse,
        /// so a pulse exactly equal ends polling without raising the flag.
        /// </summary>
        private DateTime refTime;
        /// <summary>
        /// Raised by CompleteHeartBeatWork, cleared again when the user chooses to stop, and read
        /// by WarnIfCorrupted when the export worker completes.
        /// </summary>
        private bool exportMayBeCorrupted;
        private string exportPath;
        private string connectionString;
        private bool exportMessages;
        private bool runWithTests;
        /// <summary>
        /// CompleteExportWork invokes this without a null check, so StartManagedExport must be
        /// given a callback. StopExport tolerates null.
        /// </summary>
        private Action onExportDone;

        public ExportManager(IClock clock, IMonitorServerHeartBeats heartBeatMonitor, IExportFmData fmDataExporter, IReportsPrintoutExport reportsPrintoutExport) {
            this.clock = clock;
            this.heartBeatMonitor = heartBeatMonitor;
            this.fmDataExporter = fmDataExporter;
            this.reportsPrintoutExport = reportsPrintoutExport;
            this.exportMayBeCorrupted = false;
            this.heartBeatMonitorWorker = new StoppableBackgroundWorker();
            this.fmDataExporterWorker = new StoppableBackgroundWorker();
        }

        /// <summary>
        /// Only stores values. The worker handlers read these fields later on their own threads, so
        /// this must run before either worker is started.
        /// </summary>
        private void InitializeExportParameters(string connectionString, string exportPath, bool exportMessages, bool runWithTests, Action onExportDone)
        {
            this.connectionString = connectionString;
            this.exportPath = exportPath;
            this.onExportDone = onExportDone;
            this.exportMessages = exportMessages;
            this.runWithTests = runWithTests;
        }

        /// <summary>
        /// Attached per run, before RunWorkerAsync, so that the work and completion handlers are in
        /// place when the workers start.
        /// </summary>
        private void AddWorkerHandlers() {
            this.heartBeatMonitorWorker.DoWork += this.DoHeartBeatWork;
            this.heartBeatMonitorWorker.RunWorkerCompleted += this.CompleteHeartBeatWork;
            this.fmDataExporterWorker.DoWork += this.DoExportWork;
            this.fmDataExporterWorker.RunWorkerCompleted += this.CompleteExportWork;
        }

        /// <summary>
        /// For ordinary C# events, removing a handler that is no longer attached leaves the event
        /// unchanged, so StopExport may still call this after CompleteExportWork already has.
        /// </summary>
        private void RemoveWorkerHandlers() {
            this.heartBeatMonitorWorker.DoWork -= this.DoHeartBeatWork;
            this.heartBeatMonitorWorker.RunWorkerCompleted -= this.CompleteHeartBeatWork;
            this.fmDataExporterWorker.DoWork -= this.DoExportWork;
            this.fmDataExporterWorker.RunWorkerCompleted -= this.CompleteExportWork;
        }

        /// <summary>
        /// Runs whether the export ended normally or failed; the finally still detaches handlers
        /// and notifies the caller.
        /// </summary>
        private void CompleteExportWork(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            try {
                // Error is set when DoExportWork threw, for example from fmDataExporter.Start.
                // Only its message text is shown, and the normal wrap-up continues afterwards.
                if (e.Error != null) {
                    System.Windows.MessageBox.Show(e.Error.Message, "Forskrivningsmodul", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
                WarnIfCorrupted();
                this.heartBeatMonitorWorker?.Stop();
                this.fmDataExporter.Stop();
            } finally {
                RemoveWorkerHandlers();
                this.onExportDone();
            }
        }

        private void DoExportWork(object sender, DoWorkEventArgs args) {
            // Runs on the export worker's thread and blocks it until the exporter returns. Any
            // exception ends up in e.Error of CompleteExportWork.
            fmDataExporter.Start(exportPath, exportMessages, runWithTests);
        }

        private void CompleteHeartBeatWork(object sender, RunWorkerCompletedEventArgs args) {
            // A cancelled monitor or one with no pulse leaves the export unflagged.
            if (!args.Cancelled && args.Result != null) {
                // Result holds the boxed DateTime? set by DoHeartBeatWork. It is turned into text
                // and parsed back, and a value that fails to parse leaves the flag untouched.
                DateTime result;
                if (DateTime.TryParse(args.Result.ToString(), out result)) {
                    // A pulse newer than the export start means an application server updated its
                    // heartbeat while exporting.
                    if (result > refTime) {
                        exportMayBeCorrupted = true;
                        // A false answer stops and disposes the export worker and closes the
                        // progress display. A true answer keeps exporting with the flag raised, so
                        // WarnIfCorrupted shows its warning when the export ends.
                        if (!ReportProgress.WarnMidExport("Forskrivningsmodul",
                            $"FM-tjenesten er startet opp igjen av en annen bruker.{Environment.NewLine}Dette kan bety at eksportdataene ikke vil være fullstendige.{Environment.NewLine}Ønsker du å fortsette eksporten?",
                            "Ja", "Nei")) {
                            fmDataExporterWorker?.Stop();
                            fmDataExporterWorker?.Dispose();
                            ReportProgress.Close(false);
                            // The user chose to stop, so no later corruption warning is shown.
                            exportMayBeCorrupted = false;
                        }
                    }
                }
            }
        }

        private void DoHeartBeatWork(object sender, DoWorkEventArgs args) {
            // Starting from null guarantees at least one poll.
            DateTime? newPulse = null;
            // Loops until some server reports a pulse at or after refTime; a null result keeps it
            // polling. Stopping the worker is the only other way out.
            while (!newPulse.HasValue || newPulse.Value < refTime) {
                newPulse = this.heartBeatMonitor.LastPulse(this.connectionString);
                // The sleep follows every poll, including the one that finds a new pulse, so the
                // result reaches CompleteHeartBeatWork about five seconds after that poll.
                Thread.Sleep(MonitorInterval);
            }
            args.Result = newPulse;
        }

        /// <summary>
        /// The flag is still set only when a newer heartbeat was seen and the user chose to
        /// continue, so this warning follows that earlier question.
        /// </summary>
        private void WarnIfCorrupted() {
            if (exportMayBeCorrupted) {
                System.Windows.MessageBox.Show("Oppmerk! De eksporterte dataene kan være korrupte siden det ser ut til at en FM-applikasjonsserver var kjørt og tilkobla mens eksporten kjørte. Det kan være nødvendig å slette alle eksporterte data og starte på nytt.", "Forskrivningsmodul", System.Windows.MessageBoxButton.OK);
            }
        }

        public void StartManagedExport(string connectionString, string exportPath, bool exportMessages, bool runWithTests, Action onExportDone)
        {
            // Taken before the workers start, so any server heartbeat after this moment counts as
            // mid-export activity.
            this.refTime = DateTime.UtcNow;
            this.InitializeExportParameters(connectionString, exportPath, exportMessages, runWithTests, onExportDone);
            // Handlers are attached per run and removed when it ends, so repeated exports do not
            // stack duplicate handlers.
            this.AddWorkerHandlers();
            // The monitor is started first, but neither worker waits for the other. It is the
            // export worker's completion that ends the run.
            this.heartBeatMonitorWorker.RunWorkerAsync();
            this.fmDataExporterWorker.RunWorkerAsync();
        }

        public void StopExport()
        {
            // Stops the exporter directly, then its worker and the monitor, and detaches handlers
            // before notifying. If a worker finishes after this point, its completion handler is
            // no longer attached.
            this.fmDataExporter.Stop();
            this.fmDataExporterWorker?.Stop();
            this.heartBeatMonitorWorker?.Stop();
            this.RemoveWorkerHandlers();
            this.onExportDone?.Invoke();
        }
    }
}
