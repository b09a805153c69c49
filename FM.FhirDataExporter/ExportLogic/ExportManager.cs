/*
 * Runs the export and a heartbeat poller on two background workers at once. The poller queries the
 * source database until a web application server reports a pulse later than the export's start
 * time. If that happens, it flags the export as possibly corrupt and asks whether to continue, and
 * on a no it stops the export. When the export worker ends, the manager warns and reports errors,
 * stops the poller, unhooks its handlers and calls the caller's onExportDone. StopExport does the
 * same shutdown at any time.
 */
using System;
using System.Windows;
using FM.Common.Framework;

namespace FM.FhirDataExporter.ExportLogic
{
    public class ExportManager : IManageExport
    {
        // Monitoring loop in milli seconds. This value must be larger than the heart beat interval in the web application.
        private const int MonitorInterval = 5000;

        private readonly IClock clock;
        private readonly IMonitorServerHeartBeats heartBeatMonitor;
        private readonly IExportFmData fmDataExporter;
        private readonly IExportLog exportLog;
        private readonly StoppableBackgroundWorker heartBeatMonitorWorker;
        private readonly StoppableBackgroundWorker fmDataExporterWorker;
        /// <summary>
        /// UTC start of the managed export; a heartbeat later than this means a server came up
        /// while the export was running.
        /// </summary>
        private DateTime refTime;
        /// <summary>
        /// Set when such a heartbeat is seen and cleared again if the user then chooses to stop;
        /// read at completion to decide on the corruption warning.
        /// </summary>
        private bool exportMayBeCorrupted;
        private string sourceConnectionString;
        private bool runWithTests;
        private Action onExportDone;

        public ExportManager(IClock clock, IMonitorServerHeartBeats heartBeatMonitor, IExportFmData fmDataExporter, IExportLog exportLog)
        {
            this.clock = clock;
            this.heartBeatMonitor = heartBeatMonitor;
            this.fmDataExporter = fmDataExporter;
            this.exportLog = exportLog;

            exportMayBeCorrupted = false;
            heartBeatMonitorWorker = new StoppableBackgroundWorker();
            fmDataExporterWorker = new StoppableBackgroundWorker();
        }

        private void InitializeExportParameters(string sourceConnectionString, bool runWithTests, Action onExportDone)
        {
            this.sourceConnectionString = sourceConnectionString;
            this.runWithTests = runWithTests;
            this.onExportDone = onExportDone;
        }

        private void AddWorkerHandlers()
        {
            heartBeatMonitorWorker.DoWork += DoHeartBeatWork;
            heartBeatMonitorWorker.RunWorkerCompleted += CompleteHeartBeatWork;
            fmDataExporterWorker.DoWork += DoExportWork;
            fmDataExporterWorker.RunWorkerCompleted += CompleteExportWork;
        }

        private void RemoveWorkerHandlers()
        {
            heartBeatMonitorWorker.DoWork -= DoHeartBeatWork;
            heartBeatMonitorWorker.RunWorkerCompleted -= CompleteHeartBeatWork;
            fmDataExporterWorker.DoWork -= DoExportWork;
            fmDataExporterWorker.RunWorkerCompleted -= CompleteExportWork;
        }

        /// <summary>
        /// Runs when the export worker ends. It warns about possible corruption and reports real
        /// errors, then stops the poller and cancels any stage still running. The finally block
        /// unhooks the handlers and tells the caller the export is over, even if a dialog throws.
        /// </summary>
        private void CompleteExportWork(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                WarnIfCorrupted();
                // An aborted worker thread is not shown as a failed export; any other error
                // escaping Start is shown.
                if (e.Error != null && !(e.Error is System.Threading.ThreadAbortException))
                {
                    MessageBox.Show($"Eksporten feilet: {e.Error.Message}", "Forskrivningsmodul", MessageBoxButton.OK);
                }
                heartBeatMonitorWorker?.Stop();
                fmDataExporter.Stop();
            }
            finally
            {
                RemoveWorkerHandlers();
                onExportDone.Invoke();
            }
        }

        private void DoExportWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            try
            {
                fmDataExporter.Start(runWithTests);
            }
            catch (Exception e)
            {
                // Logged with its stack trace and rethrown, so the failure also reaches
                // CompleteExportWork through e.Error.
                exportLog.Log($"################# Export BackgroundWorker error: {e.ToString()}");
                throw;
            }
        }

        private void CompleteHeartBeatWork(object sender, System.ComponentModel.RunWorkerCompletedEventArgs args)
        {
            // Acts only on a pulse strictly later than refTime. A cancelled worker, a null Result
            // from a swallowed exception or an unparsable value leads to no warning.
            if (!args.Cancelled && args.Result != null && DateTime.TryParse(args.Result.ToString(), out var date) && date > refTime)
            {
                exportMayBeCorrupted = true;
                // WarnMidExport returns true for the Ja button, so cancel is true on Nei, or when
                // no progress window was open to ask.
                var cancel = !ReportProgress.WarnMidExport("Forskrivningsmodul", $"FM-tjenesten er startet opp igjen av en annen bruker." +
                    $"{Environment.NewLine}Dette kan bety at eksportdataene ikke vil være fullstendige.{Environment.NewLine}Ønsker du å fortsette eksporten?", "Ja", "Nei");

                if (cancel)
                {
                    fmDataExporterWorker?.Stop();
                    fmDataExporterWorker?.Dispose();
                    ReportProgress.Close(false);
                    // Clearing the flag keeps WarnIfCorrupted silent after the user has chosen to
                    // stop.
                    exportMayBeCorrupted = false;
                }
            }
        }

        private void DoHeartBeatWork(object sender, System.ComponentModel.DoWorkEventArgs args)
        {
            try
            {
                DateTime? date = null;

                // Polls until a server reports a pulse no earlier than refTime; the sleep follows
                // each query. Example: with refTime 10:00:00, pulses of 09:58 and then 10:00:07
                // end the loop after the second poll.
                while (!date.HasValue || date.Value < refTime)
                {
                    date = heartBeatMonitor.LastPulse(sourceConnectionString);

                    System.Threading.Thread.Sleep(MonitorInterval);
                }
                args.Result = date;
            }
            catch (System.Threading.ThreadAbortException)
            {
                exportLog.Log($"################# Heartbeat BackgroundWorker aborted");
            }
            catch (Exception e)
            {
                // Any failure, such as a lost database connection, ends monitoring with Result
                // null, so no warning is raised for the rest of the export.
                exportLog.Log($"################# Heartbeat BackgroundWorker exception: {e.ToString()}");
            }
        }

        private void WarnIfCorrupted()
        {
            if (exportMayBeCorrupted)
            {
                MessageBox.Show("Oppmerk! De eksporterte dataene kan være korrupte siden det ser ut til at en FM-applikasjonsserver var kjørt og tilkobla mens eksporten kjørte. " +
                "Det kan være nødvendig å slette alle eksporterte data og starte på nytt.", "Forskrivningsmodul", MessageBoxButton.OK);
            }
        }

        public void StartManagedExport(string sourceConnectionString, bool runWithTests, Action onExportDone)
        {
            // Taken before either worker starts, so every pulse written after this moment counts
            // as a server starting during the export.
            refTime = DateTime.UtcNow;
            InitializeExportParameters(sourceConnectionString, runWithTests, onExportDone);
            // Handlers are hooked here and unhooked on completion or in StopExport, so repeated
            // exports do not run a handler twice.
            AddWorkerHandlers();

            // The poller only watches; it ends the export only if the user answers Nei.
            heartBeatMonitorWorker.RunWorkerAsync();
            fmDataExporterWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Emergency to see if we are able to cancel the exporter.
        /// Someone can start this method at any time in order to cancel the export.        
        /// </summary>
        public void StopExport()
        {
            // The token is cancelled before the worker is stopped, so running stages can wind
            // down. onExportDone is invoked here because unhooking the handlers keeps
            // CompleteExportWork from doing it. It is null-conditional for a stop before any
            // start.
            fmDataExporter.Stop();                // Tidy up
            fmDataExporterWorker?.Stop();         // Shut down the export background worker

            heartBeatMonitorWorker?.Stop();
            RemoveWorkerHandlers();
            onExportDone?.Invoke();
        }
    }
}
