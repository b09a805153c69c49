/*
 * Runs a full export into a folder. It first rejects existing drafts, then calls each data
 * exporter in a fixed order, passing one ExportImport object through every stage except the
 * patient stage. It then runs the report export on a separate STA thread, zips and encrypts the
 * result into ExportData.dat, and writes Index.txt listing the .pat files found under the folder.
 * A CancellationTokenSource created on each Start and cancelled by Stop is checked before every
 * stage. Cancelling skips the remaining stages, but the total time is still logged and the
 * progress window still closed.
 */
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Threading;
using FM.DataExporter.ExportTests;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// Carries the input and result of the report export between the export thread and the STA
    /// thread. Only ReportsPrintoutExport works here: any other IReportsPrintoutExport casts to
    /// null, so Call throws a NullReferenceException, which RunInStaThread catches.
    /// </summary>
    public class StaReportInfo
    {
        private readonly string exportPath;
        /// <summary>
        /// Holds the incoming ExportImport until Call replaces it with the value the report
        /// exporter returns.
        /// </summary>
        private dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport export;
        private readonly ReportsPrintoutExport instance;

        public StaReportInfo(IReportsPrintoutExport reportsExport, string path, dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport export)
        {
            instance = (reportsExport as ReportsPrintoutExport);
            exportPath = path;
            this.export = export;
            IsExportDone = false;
        }
        public bool IsExportDone { get; private set; }

        /// <summary>
        /// IsExportDone is set only after Start returns normally, so an exception leaves it false
        /// and leaves the stored export as it was.
        /// </summary>
        public void Call()
        {
            export = instance.Start(exportPath, export);
            IsExportDone = true;
        }

        /// <summary>
        /// Throws until Call has completed, so a half-finished result can never be read.
        /// </summary>
        public dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport Result
        {
            get
            {
                if (IsExportDone)
                    return export;
                throw new Exception("Result not ready");
            }
        }
    }

    public class ExportFmData : IExportFmData
    {
        /// <summary>
        /// App setting that lets the export continue when draft rejection fails; a missing or
        /// unparsable value leaves it false.
        /// </summary>
        private const string BypassDraftErrorsKey = "BypassDraftErrors";
        private readonly IPatientDataExport patientDataExport;
        private readonly IUserDataExport userDataExport;
        private readonly IInstitutionDataExporter institutionDataExporter;
        private readonly IPrescriptionTemplateDataExporter prescriptionTemplateDataExporter;
        private readonly IProtocolDataExporter protocolDataExporter;
        private readonly IPreparationsDataExporter preparationsDataExporter;
        private readonly ILocalMedicationsDataExporter localMedicationsDataExporter;
        private readonly IInboxDataExporter inboxDataExporter;

        private readonly IExportXmlWriter exportXmlWriter;
        private readonly IExportLog exportLog;
        private readonly IEncryptionKeys encryptionKeys;
        private readonly IReportsPrintoutExport reportsPrintoutExport;
        private readonly ITestExportDuringExport exportTester;
        private readonly IHandleDrafts draftHandler;
        /// <summary>
        /// Replaced on every Start and cancelled by Stop, possibly from another thread. It is also
        /// handed to each exporter so work already running can see a cancellation.
        /// </summary>
        private CancellationTokenSource cancellationSource;

        public ExportFmData(IPatientDataExport patientDataExport,
                            IUserDataExport userDataExport,
                            IInstitutionDataExporter institutionDataExporter,
                            IPrescriptionTemplateDataExporter prescriptionTemplateDataExporter,
                            IProtocolDataExporter protocolDataExporter,
                            IPreparationsDataExporter preparationsDataExporter,
                            ILocalMedicationsDataExporter localMedicationsDataExporter,
                            IInboxDataExporter inboxDataExporter,
                            IExportXmlWriter exportXmlWriter,
                            IExportLog exportLog,
                            IEncryptionKeys encryptionKeys,
                            IReportsPrintoutExport reportsPrintoutExport,
                            ITestExportDuringExport exportTester,
                            IHandleDrafts draftHandler)
        {
            this.patientDataExport = patientDataExport;
            this.userDataExport = userDataExport;
            this.institutionDataExporter = institutionDataExporter;
            this.prescriptionTemplateDataExporter = prescriptionTemplateDataExporter;
            this.protocolDataExporter = protocolDataExporter;
            this.preparationsDataExporter = preparationsDataExporter;
            this.localMedicationsDataExporter = localMedicationsDataExporter;
            this.inboxDataExporter = inboxDataExporter;
            this.exportXmlWriter = exportXmlWriter;
            this.exportLog = exportLog;
            this.encryptionKeys = encryptionKeys;
            this.reportsPrintoutExport = reportsPrintoutExport;
            this.exportTester = exportTester;
            this.draftHandler = draftHandler;
        }
        
        /// <summary>
        /// Takes an object so it can serve as a ParameterizedThreadStart, with the StaReportInfo
        /// passed in through Thread.Start.
        /// </summary>
        private static void RunInStaThread(object staReportInfo)
        {
            try
            {
                (staReportInfo as StaReportInfo).Call();
            }
            catch (Exception)
            {
                // IsExportDone stays false, so the export goes on without reports.
            }
        }

        /// <summary>
        /// Runs synchronously: every stage's task is waited on before the next starts, so the
        /// calling thread is blocked for the whole export. exportPath must be non-empty, because
        /// the index step reads its last character.
        /// </summary>
        public void Start(string exportPath, bool exportMessages, bool runWithTests)
        {
            var startTime = DateTime.Now;

            exportLog.StartLog();
            if (runWithTests)
                exportTester.StarTests();

            cancellationSource = new CancellationTokenSource();

            ReportProgress.Report("Håndterer forskrivningskladder...");

            var rejectDraftsTask = draftHandler.RejectExistingDraftsAsync(cancellationSource);
            // Waiting here makes draft rejection finish before any data is exported.
            rejectDraftsTask.Wait();
            var bypassErrors = false;
            bool.TryParse(ConfigurationManager.AppSettings[BypassDraftErrorsKey], out bypassErrors);
            // Both operands are plain bools, so the non-short-circuit | behaves like ||. The
            // export goes ahead when rejection succeeded or the bypass setting is true.
            if (rejectDraftsTask.Result | bypassErrors)
            {
                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Pasient data...");
                    // The patient stage writes under exportPath on its own and contributes nothing
                    // to exportImport.
                    patientDataExport.Start(exportPath, exportMessages, runWithTests, cancellationSource).Wait();
                }

                // Starts as an empty object, so later stages still receive one if cancellation
                // skips the user stage.
                var exportImport = new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport();
                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Bruker data...");
                    var task = userDataExport.Start(exportPath, cancellationSource);
                    task.Wait();
                    // From here on, each stage takes the current exportImport and its returned
                    // value becomes the one used by the next stage.
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Institusjon data...");
                    var task = institutionDataExporter.Start(exportPath, exportImport, cancellationSource);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Forskrivnings Maler data...");
                    var task = prescriptionTemplateDataExporter.Start(exportPath, exportImport, cancellationSource);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Forskrivnings Protokoller data...");
                    var task = protocolDataExporter.Start(exportPath, exportImport, cancellationSource);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Magistrelt Legemiddel data...");
                    var task = preparationsDataExporter.Start(exportPath, exportImport, cancellationSource);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Legemiddel data...");
                    // The same exporter runs twice, once with the last argument false here and
                    // once with true in the next stage.
                    var task = localMedicationsDataExporter.Start(exportPath, exportImport, cancellationSource, false);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Lokalt Kosttilskudd data...");
                    var task = localMedicationsDataExporter.Start(exportPath, exportImport, cancellationSource, true);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Eksporter Inboks data...");
                    var task = inboxDataExporter.Start(exportPath, exportImport, cancellationSource);
                    task.Wait();
                    exportImport = task.Result;
                }

                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Exporter rapporter");
                    var info = new StaReportInfo(reportsPrintoutExport, exportPath, exportImport);
                    // SetApartmentState must be called before Start, because it cannot change the
                    // apartment of a thread that is already running.
                    var thread = new Thread(RunInStaThread);
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start(info);

                    // Join blocks until the report thread ends, so the stages below always see the
                    // final exportImport.
                    thread.Join();

                    // Checking IsExportDone first avoids the exception Result throws when Call did
                    // not complete.
                    if (info.IsExportDone)
                    {
                        exportImport = info.Result;
                    }
                }

                //Write first file to zip, then encrypt the whole zip and write that to disk
                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Komprimerer pasienter eksportdata");
                    using (var patientsMemoryStream = new MemoryStream())
                    {
                        // leaveOpen true keeps the memory stream usable after the archive is
                        // disposed. The archive must be disposed first, so the zip is complete
                        // before its bytes are copied.
                        using (var archive = new ZipArchive(patientsMemoryStream, ZipArchiveMode.Create, true))
                        {
                            using (var zipStreamWriter = archive.CreateEntry("ExportData.xml").Open())
                            {
                                // The writer logs its own errors and does not rethrow them, so
                                // this step carries on even if serialization fails.
                                exportXmlWriter.WriteExportImportToXml(zipStreamWriter, exportImport);
                            }
                        }

                        // Writing the zip left the stream at its end; rewinding lets CopyTo send
                        // the whole archive.
                        patientsMemoryStream.Position = 0;
                        // FileMode.Create truncates any existing ExportData.dat, so encryption
                        // writes from the start of an empty file.
                        using (var fs = new FileStream($@"{exportPath}\ExportData.dat", FileMode.Create))
                        {
                            // Disposing the encryption stream inside the file's using block closes
                            // it while the file is still open.
                            using (var encryptionStreamMain = CryptoManager.PrepareAndReturnAesEncryptionStream(encryptionKeys, fs, "zip"))
                            {
                                patientsMemoryStream.CopyTo(encryptionStreamMain);
                            }
                        }
                    }
                }

                //Finally write index file (Index of patients)
                if (!cancellationSource.IsCancellationRequested)
                {
                    ReportProgress.Report("Skriver index filen for pasienter");
                    using (var writer = new StreamWriter($@"{exportPath}\Index.txt"))
                    {
                        // Counts the characters to strip so each listed path becomes relative to
                        // exportPath, also dropping the separator when exportPath has no trailing
                        // backslash. For C:\Exp (6 characters) toTrim is 7, so C:\Exp\a\b.pat
                        // becomes a\b.pat; for C:\Exp\ it is also 7.
                        var toTrim = exportPath.Length + (exportPath[exportPath.Length - 1] == '\\' ? 0 : 1);
                        // Includes subfolders. The returned paths begin with exportPath exactly as
                        // given, which is what makes the fixed-length trim correct.
                        foreach (var file in Directory.GetFiles(exportPath, "*.pat", SearchOption.AllDirectories))
                        {
                            writer.WriteLine(file.Remove(0, toTrim));
                        }
                    }
                    exportLog.Log($"Index file written in : {exportPath}\\Index.txt" );
                }
            }
            else
            {
                // Reached only when draft rejection failed and the bypass setting was not true;
                // nothing is exported on this path.
                ReportProgress.ReportError();
                ReportProgress.Report("Unable to reject all drafts. See ExportLog.txt for details.");
                // Keeps the error text on screen for three seconds before the Close call below
                // shuts the progress window.
                Thread.Sleep(3000);
            }

            // Measured and logged on every path, including after a cancellation or a rejected
            // start.
            var totalTime = DateTime.Now - startTime;

            exportLog.Log($"Total time (secs): {totalTime.TotalSeconds}");
            exportLog.Log("Export End");
            ReportProgress.Close(true);
        }

        public void Stop()
        {
            // The null-conditional call makes Stop before any Start do nothing. Cancelling takes
            // effect at the next stage check, or wherever an exporter watches the token.
            cancellationSource?.Cancel();
        }
    }
}
