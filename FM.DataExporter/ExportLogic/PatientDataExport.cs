/*
 * Exports every patient in the database to its own AES-encrypted zip file with a .pat extension,
 * spread over numbered PatientsN folders. Start counts the patients, loads the message log ids
 * that the database reports as duplicates, and feeds patient ids into a parallel ActionBlock whose
 * worker runs HandleSinglePatient once per id. For each patient, the basic, CAVE, delivery
 * request, medication review, interaction, history and VIB steps fill a PasientExport object.
 * ArchiveMessages then writes message documents into an in-memory zip and builds a message lookup
 * that the Helfo, treatment and audit steps read, so those three must run after it. Every step
 * takes the growing log text and returns it extended, and the whole block is logged once per
 * patient. Workers share the folder counter and the processed count, which are guarded by locks,
 * and the duplicate list, which Start fills before any id is queued.
 */
using FM.FhirDataExporter.ExportLogic;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.DocumentConverter.V24ToV25;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;
using FM.FhirDataExporter.ExportLogic.Cache;
using FM.DataExporter.Framework;
using FM.DataExporter.ExportTests;

namespace FM.DataExporter.ExportLogic
{
    using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

    /// <summary>
    /// One instance holds the per-run state in fields, such as the export path, the counters, the
    /// lock objects and the ActionBlock. Start resets most of these at the top, so two overlapping
    /// Start calls on the same instance would share and overwrite each other's counters, flags and
    /// handler.
    /// </summary>
    public class PatientDataExport : IPatientDataExport
    {
        /// <summary>
        /// This is the app setting name that HandleSinglePatient reads again for every patient, so
        /// the audit step is switched per patient lookup and not once per run.
        /// </summary>
        private const string ExportAuditTrailKey = "ExportAuditTrail";
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportXmlWriter exportXmlWriter;
        private readonly IExportLog exportLog;
        private readonly IClock clock;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly ICodingSystems codingSystems;
        private readonly IRefusjonRepository refusjonRepository;
        private readonly IRootDocumentConverter rootDocumentConverter;
        private readonly IM1V24ToV25DocumentConverter m1V24To25Converter;
        private readonly IEncryptionKeys encryptionKeys;
        /// <summary>
        /// This dependency is used only by the audit step, which passes it to the ExportTreatment
        /// calls for undone or rejected prescriptions.
        /// </summary>
        private readonly ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64;
        /// <summary>
        /// The tester is called only when Start receives runWithTests as true, and each call is
        /// started as a separate task that runs next to the export.
        /// </summary>
        private readonly ITestExportDuringExport exportDuringExportTester;

        /// <summary>
        /// This is the folder size limit used by GenerateArchivePath. Start may replace it from
        /// configuration, and it is read under lockFolder together with the folder counters.
        /// </summary>
        private int maxNumberOfPatientsPerFolder = 16000;

        /// <summary>
        /// These are pairs of message log id text and patient id. The bag is replaced and filled in
        /// Start before any patient id reaches the handler, and after that ArchiveMessages only
        /// reads it from the parallel workers.
        /// </summary>
        private ConcurrentBag<Tuple<string, Guid>> messageLogDuplicates;
        /// <summary>
        /// The block is created anew in each Start call, with that call's cancellation token and
        /// parallelism settings.
        /// </summary>
        private ActionBlock<Guid> patientHandler;
        /// <summary>
        /// This total is used only for the progress text and the "Counted" log line, and never to
        /// limit how many ids are processed.
        /// </summary>
        private int totalPatients;
        /// <summary>
        /// The count is incremented only under locker, after a patient's encrypted file is fully
        /// written, and Start returns it.
        /// </summary>
        private int numberOfProcessedPatients;
        /// <summary>
        /// This counts the archive paths handed out for the current folder. Start resets it to 0
        /// and GenerateArchivePath changes it under lockFolder.
        /// </summary>
        private int patientsInFolder;
        /// <summary>
        /// The folder number starts at 0 and is used in the PatientsN folder name. Only
        /// GenerateArchivePath changes it.
        /// </summary>
        private int folderCount;
        /// <summary>
        /// The lock objects are recreated in each Start before any worker exists, so all workers of
        /// one run share the same two objects.
        /// </summary>
        private object locker;
        private object lockFolder;
        /// <summary>
        /// These three run settings are written by Start before the handler is created and are only
        /// read by the workers afterwards.
        /// </summary>
        private string exportPath;
        private bool exportMessages;
        private bool runWithTests;

        /// <summary>
        /// One DataLoadOptions instance is assigned to every FmDataContext this class creates,
        /// except in the unstructured history step, which sets none.
        /// </summary>
        private DataLoadOptions compliedQueryLoadOptions;

        /// <summary>
        /// The constructor only stores its dependencies. No database or file work happens until
        /// Start.
        /// </summary>
        public PatientDataExport(IDatabaseExportConfiguration databaseConfiguration, IExportXmlWriter exportXmlWriter, IExportLog exportLog, IClock clock, IDataContextProvider dataContextProvider, ILegemiddelRepository legemiddelRepository, IVirkestoffRepository virkestoffRepository, ICodingSystems codingSystems, IRefusjonRepository refusjonRepository, IRootDocumentConverter rootDocumentConverter, IM1V24ToV25DocumentConverter m1V24To25Converter, IEncryptionKeys encryptionKeys, ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64, ITestExportDuringExport exportDuringExportTester)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportXmlWriter = exportXmlWriter;
            this.exportLog = exportLog;
            this.clock = clock;
            this.dataContextProvider = dataContextProvider;
            this.legemiddelRepository = legemiddelRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.codingSystems = codingSystems;
            this.refusjonRepository = refusjonRepository;
            this.rootDocumentConverter = rootDocumentConverter;
            this.m1V24To25Converter = m1V24To25Converter;
            this.encryptionKeys = encryptionKeys;
            this.tryToParseAndValidateXmlFromBase64 = tryToParseAndValidateXmlFromBase64;
            this.exportDuringExportTester = exportDuringExportTester;
        }

        /// <summary>
        /// Runs one export and returns the number of patients whose file was written. It first
        /// counts patients, then loads the duplicate list, then queues every id returned by the
        /// patient id query, and finally waits for the block to drain. A failing patient is logged
        /// and not counted, and cancellation makes the final await throw.
        /// </summary>
        public async Task<int> Start(string exportPath, bool exportMessages, bool runWithTests, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.exportMessages = exportMessages;
            this.runWithTests = runWithTests;
            // The load options are built once and reused for every Start and every patient data
            // context.
            if (compliedQueryLoadOptions == null)
            {
                compliedQueryLoadOptions = CompiledQueries.GetLoadOptionsForCompiledQueries();
            }
            // Fresh lock objects per run mean that workers of this run never contend with
            // leftovers from an earlier Start on the same instance.
            this.locker = new object();
            this.lockFolder = new object();
            // The counters go back to zero so that the progress text and the return value describe
            // only this run.
            this.totalPatients = 0;
            this.numberOfProcessedPatients = 0;
            this.patientsInFolder = 0;
            // A missing or non-numeric setting keeps the current value: 16000 on the first run, or
            // whatever an earlier run set.
            if (Int32.TryParse(ConfigurationManager.AppSettings.Get("MaxNumberOfPatientsPerFolder"), out int tmp))
            {
                this.maxNumberOfPatientsPerFolder = tmp;
            }
            
            // Output order does not matter, so EnsureOrdered is off and up to one patient per
            // processor runs at once. Cancelling the token stops the block, and the await on
            // Completion then throws.
            var options = new ExecutionDataflowBlockOptions()
            {
                EnsureOrdered = false,
                MaxDegreeOfParallelism = Environment.ProcessorCount,
                CancellationToken = cancellationSource.Token,
            };

            // Each patient gets its own RequestScope, which is disposed when that patient's export
            // finishes or fails.
            this.patientHandler = new ActionBlock<Guid>(async patientId => 
            {
                using (var rscope = new RequestScope())
                {
                    // Because HandleSinglePatient handles its own exceptions, one failing patient
                    // does not fault the block, and the remaining queued ids are still processed.
                    await HandleSinglePatient(patientId);
                }
            }, options);

            // The connection string is read once and reused for the two connection blocks below.
            // Each export step reads it again for its own connections.
            var connectionString = databaseConfiguration.DatabaseConnectionString;

            // The count query has its own short-lived connection, which is disposed before the
            // duplicate check opens the next one.
            using (var connection = new SqlConnection(connectionString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPatientCount, connection, databaseConfiguration.CommandTimeout))
            {
                // A newly created SqlConnection is closed, so this check always opens it here. The
                // same pattern appears before every command in this class.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using(var reader = await cmd.ExecuteReaderAsync())
                {
                    // With no rows the loop is skipped and totalPatients keeps the 0 set above.
                    if (reader.HasRows)
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            // Only the last row's "total" is kept. If the query returns no row,
                            // the count stays 0 and only the progress text is affected.
                            this.totalPatients = Int32.Parse(reader["total"].ToString());
                        }
                    }
                }
            }

            // The count is logged before any patient work starts, so the log shows the expected
            // total ahead of the per-patient blocks.
            this.exportLog.Log($"Counted {this.totalPatients} patients to export");
            if (runWithTests)
            {
                // The test task is started and not awaited, and its result is not observed here.
                // The same applies to the other test tasks below.
                var x = Task.Factory.StartNew(() => {
                    return exportDuringExportTester.TestCommandTimeout();
                });
            }

            // A new bag per run drops any duplicates found by an earlier Start. Workers read this
            // field, so it must be in place before the first id is sent below.
            messageLogDuplicates = new ConcurrentBag<Tuple<string, Guid>>();

            // One connection serves both the duplicate check and the patient id query in turn. The
            // first reader is disposed before the second command executes on it.
            using (var connection = new SqlConnection(connectionString))
            {
                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.CheckDuplicateMessageLogs, connection, databaseConfiguration.CommandTimeout))
                {

                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    var tmpPatId = Guid.Empty;
                    // The duplicate rows are read to the end before any patient id is queued, so
                    // every worker sees the complete list when ArchiveMessages filters by it.
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Rows whose PatientId does not parse as a Guid are left out of
                                // the duplicate list.
                                if (Guid.TryParse(reader["PatientId"].ToString(), out tmpPatId))
                                {
                                    messageLogDuplicates.Add(new Tuple<string, Guid>(reader["Id"].ToString(), tmpPatId));
                                }
                            }
                        }
                    }

                    if (messageLogDuplicates.Any())
                    {
                        // The count and then the full list are written as two log entries. For
                        // example, one pair with id "A" and patient P is logged as "id: A#pat: P".
                        exportLog.Log($"Found {messageLogDuplicates.Count()} message log duplicates");
                        exportLog.Log(string.Join(",", messageLogDuplicates.Select(x => $"id: {x.Item1}#pat: {x.Item2}").ToArray()));
                    }
                }

                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPatientIds, connection, databaseConfiguration.CommandTimeout))
                {
                    // The connection is still open from the duplicate check, so this check
                    // normally skips Open.
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                // The block's input is unbounded by default, so ids are queued as
                                // fast as the reader returns them while workers run in parallel.
                                // An id that does not parse as a Guid throws here and ends the
                                // whole run.
                                await patientHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                            }
                        }
                    }
                }
            }

            // Mark handler as complete, and wait for it to process all remaining data
            patientHandler.Complete();

            // This line is logged once all ids are queued, which can be long before the queued
            // patients finish.
            this.exportLog.Log("No more patient ids to produce.");

            // HandleSinglePatient catches every exception, so this only ends early on
            // cancellation. The return value counts patients written successfully, not ids read.
            await patientHandler.Completion;

            // Patients that failed inside HandleSinglePatient are not in this count, so it can be
            // lower than totalPatients.
            return this.numberOfProcessedPatients;
        }

        /// <summary>
        /// Returns a path of the form "{exportPath}\Patients{folderCount}\{patientId}.pat" and
        /// creates the folder when it is missing. With exportPath "C:\out", the first patient of a
        /// new instance gets "C:\out\Patients0\{id}.pat" because folderCount starts at 0.
        /// </summary>
        private string GenerateArchivePath(Guid patientId)
        {
            // The Exists check and CreateDirectory run inside the same lock as the counter update,
            // so the folder for a new number is created by the worker that moved the counter.
            lock (this.lockFolder)
            {
                this.patientsInFolder++;
                // The counter is shared by all parallel workers under lockFolder, so each folder
                // gets at most maxNumberOfPatientsPerFolder archive paths. With the default of
                // 16000, the 16001st patient starts Patients1 with the counter reset to 1.
                // folderCount is not reset in Start, so a second run continues the numbering.
                if (this.patientsInFolder > this.maxNumberOfPatientsPerFolder)
                {
                    this.folderCount++;
                    this.patientsInFolder = 1;
                }
                if (!Directory.Exists($"{this.exportPath}\\Patients{this.folderCount}"))
                {
                    Directory.CreateDirectory($"{this.exportPath}\\Patients{this.folderCount}");

                }
                // The path is built with backslashes and the patient Guid in its default text
                // form, so each patient id maps to exactly one file name in its folder.
                return $"{this.exportPath}\\Patients{this.folderCount}\\{patientId}.pat";
            }
        }

        /// <summary>
        /// Builds one patient's PasientExport step by step, writes messages and PatientData.xml
        /// into an in-memory zip, then encrypts the zip into the archive path. Every exception is
        /// caught here, so a failure is reported through ReportProgress.ReportError and the log,
        /// and the patient is not counted as processed.
        /// </summary>
        private async Task HandleSinglePatient(Guid patientId)
        {
            // The log block starts with a line break so that each patient's block begins on its
            // own line in the shared log.
            string logText = $"{Environment.NewLine}Started with patient {patientId}";
            try
            {
                // The path is reserved before any data is read, so a patient that later fails
                // still uses up a slot in its folder.
                var archivePath = GenerateArchivePath(patientId);

                // The start time is taken after the archive path is reserved and is used only for
                // the duration in the final log line.
                var init = DateTime.Now;
                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient DemografiskInfo";
                // The basic data step takes no log text, so its log line is added here before the
                // call.
                var patientFile = ExportBasicPatientData(patientId);
                var cave = ExportCaveData(patientId, logText);
                // Strings are immutable, so each export step returns the extended log text with
                // its result, and the caller must reassign it. Otherwise that step's log lines are
                // lost.
                logText = cave.Item2;
                patientFile.Legemiddelreaksjon = cave.Item1;

                if (runWithTests)
                {
                    var x = Task.Factory.StartNew(() => {
                        return exportDuringExportTester.TestCaveItemIdCoverage(patientId, new HashSet<Guid>(cave.Item1.Select(c => Guid.Parse(c.Id))));
                    });
                }

                // The delivery request step is the only asynchronous one among the steps that come
                // before the archive.
                var delReqInfo = await ExportDeliveryRequestsAsync(patientId, logText);
                logText = delReqInfo.Item2;
                patientFile.EkspederingsAnmodningKommentar = delReqInfo.Item1;

                // The medication review, interaction, history and VIB steps read only the
                // database. They do not need the message lookup, unlike the Helfo, treatment and
                // audit steps inside the archive block.
                var medRevInfo = ExportMedicationReviews(patientId, logText);
                logText = medRevInfo.Item2;
                patientFile.Legemiddelgjennomgang = medRevInfo.Item1;

                var hdlIntInfo = ExportHandledInteractions(patientId, logText);
                logText = hdlIntInfo.Item2;
                patientFile.HandterteInteraksjoner = hdlIntInfo.Item1;

                var uhsInfo = ExportUnstructuredHistory(patientId, logText);
                logText = uhsInfo.Item2;
                patientFile.UstrukturertHistorikk = uhsInfo.Item1;

                var vibConfInfo = ExportVibConfirmations(patientId, logText);
                logText = vibConfInfo.Item2;
                patientFile.VibGodkjenninger = vibConfInfo.Item1;

                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient messages";

                // The whole zip for one patient is built in memory before anything is written to
                // disk, so a failure before the file step leaves no archive file for this patient.
                using (var memArchiveStream = new MemoryStream())
                {
                    logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()})  In memory archive initiated";
                    // leaveOpen keeps the memory stream usable after the archive is disposed. The
                    // zip central directory is written only on dispose, so the encrypted copy
                    // below must come after this using block closes.
                    using (var archive = new ZipArchive(memArchiveStream, ZipArchiveMode.Create, leaveOpen: true))
                    {
                        // Message files are added to the archive first. The returned pair holds
                        // the Meldinger list for the patient file and the message lookup that the
                        // Helfo, treatment and audit steps use to find raw documents.
                        var messageInformation = await ArchiveMessages(patientId, archive, logText);

                        if (runWithTests)
                        {
                            var x = Task.Factory.StartNew(() => {
                                return exportDuringExportTester.TestActiveM1DocumentCoverage(patientId, messageInformation?.Item2);
                            });
                        }

                        patientFile.Meldinger = messageInformation?.Item1;

                        // The Helfo step reads M12 reply documents from the message lookup, so it
                        // depends on the messages archived just above.
                        var helfoApplications = ExportHelfoApplications(patientId, logText, messageInformation?.Item2);
                        logText = helfoApplications.Item2;
                        patientFile.HelfoSoknader = helfoApplications.Item1;

                        if (runWithTests)
                        {
                            var x = Task.Factory.StartNew(() => {
                                return exportDuringExportTester.TestM2IdCoverage(patientId, helfoApplications.Item1);
                            });
                        }

                        // The treatment step also receives patientFile, because it removes handled
                        // interactions of skipped treatments from the list filled earlier by
                        // ExportHandledInteractions.
                        var treatments = ExportTreatments(patientId, logText, messageInformation?.Item2, patientFile);
                        logText = treatments.Item2;
                        patientFile.Behandlinger = treatments.Item1;

                        if (runWithTests)
                        {
                            var x = Task.Factory.StartNew(() => {
                                return exportDuringExportTester.TestTreatmentIdCoverage(patientId, treatments.Item1);
                            });
                        }

                        bool auditEnabled = true;
                        // The audit export runs only when the setting parses as true. A missing or
                        // invalid value makes TryParse fail and sets auditEnabled to false.
                        if (bool.TryParse(ConfigurationManager.AppSettings[ExportAuditTrailKey], out auditEnabled))
                        {
                            if (auditEnabled)
                            {
                                // The audit step receives the treatments just exported, so it can
                                // add to existing treatments and skip prescriptions that are
                                // already present.
                                var paAudits = this.ExportPrescriptionsFromAudit(patientId, logText, messageInformation?.Item2, treatments.Item1);
                                logText = paAudits.Item2;
                                // The audit step returns the treatment list with audit
                                // prescriptions added, and it replaces Behandlinger.
                                patientFile.Behandlinger = paAudits.Item1;
                            }
                        }

                        logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Archiving patient data";

                        // PatientData.xml is written last, after all message files, because the
                        // message and treatment steps fill patientFile first.
                        using (var writer = archive.CreateEntry("PatientData.xml").Open())
                        {
                            // The patient data is serialized straight into the zip entry stream,
                            // which is disposed before the archive itself.
                            await exportXmlWriter.ArchivePatientDataToXmlAsync(writer, patientFile);
                        }
                        logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Done archiving, disposing zip archive";
                    }
                    logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Zip archive disposed";
                    // The stream is rewound so the copy reads the whole archive rather than
                    // starting at its end.
                    memArchiveStream.Position = 0;

                    // FileMode.Create replaces any file already at this path, for example one left
                    // by an earlier run into the same folder numbering.
                    using (var outputFileStream = new FileStream(archivePath, FileMode.Create))
                    {
                        logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Archive ({archivePath}) ready for writing";
                        // The nested usings dispose the encryption stream before the file stream,
                        // so the encrypted output is finished before the file is closed.
                        using (var aesEncryptionStream = CryptoManager.PrepareAndReturnAesEncryptionStream(encryptionKeys, outputFileStream, "zip"))
                        {
                            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Encryption set up and ready";
                            // The copy reads the memory stream from the rewound position to its
                            // end and pushes the whole zip through the encryption stream.
                            memArchiveStream.CopyTo(aesEncryptionStream);
                        }
                        logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Encryption disposed";
                    }

                    logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Output file closed and disposed";
                }
                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) In memory archive disposed";
                // The count and the log line are updated under one lock so that progress numbers
                // and log blocks from parallel workers do not interleave.
                lock (this.locker)
                {
                    // The duration is measured under the lock, so time spent waiting for the lock
                    // is included in the logged milliseconds.
                    var duration = (DateTime.Now - init).TotalMilliseconds;
                    this.numberOfProcessedPatients++;
                    logText += $"{Environment.NewLine}Patient {patientId} took {duration}ms";
                    this.exportLog.Log(logText);
                    // The progress text shows processed against counted patients, for example
                    // "Pasient 5 / 120". The first number rises only for successful patients.
                    ReportProgress.Report($"Pasient {this.numberOfProcessedPatients} / {this.totalPatients}");
                }
            }
            catch (Exception e)
            {
                // The failure is reported before logging. The log text collected up to the failing
                // step is written first, and the exception details follow as a separate entry.
                ReportProgress.ReportError();
                exportLog.Log($"{logText}");
                exportLog.Log(e.ToString());
            }
        }

        /// <summary>
        /// Runs the eight message queries in a fixed order, writes each new document into the zip,
        /// and collects the Meldinger list together with the message lookup. It then completes
        /// missing parent entries and drops entries that the duplicate check assigns to another
        /// patient.
        /// </summary>
        private async Task<Tuple<PasientExport.MeldingerLocalType, TwoIdList<ExportPatientMessage>>> ArchiveMessages(Guid patientId, ZipArchive archive, string logText)
        {
            // The set tracks message ids and document ids across all eight queries, so a document
            // already met in an earlier query is not written again.
            var idRefSet = new HelperClasses.TwoTierIdHashSet();
            // The lookup is keyed by message id and by document id. Later steps find raw documents
            // in it, so entries added here decide what the Helfo, treatment and audit steps can
            // read.
            var patientMessages = new TwoIdList<ExportPatientMessage>();
            // Rows rejected as already seen are kept here only so that an orphan parent reference
            // can still be resolved from them.
            var skipped = new List<IMessageModel>();

            var ret = new PasientExport.MeldingerLocalType();
            string connectionString = databaseConfiguration.DatabaseConnectionString;
            var commandTimeout = databaseConfiguration.CommandTimeout;
            // One connection serves all eight queries. Each WriteMessageData call disposes its
            // command and reader before returning.
            using (var connection = new SqlConnection(connectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                // The order of these queries matters. The first query to register a message or
                // document id in idRefSet and patientMessages decides which row is archived and
                // listed, and later rows with the same ids become duplicates or skipped entries.
                // All eight share one open connection, and each reader is disposed before the next
                // command runs.
                await WriteMessageData<MessageModel>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportPrescriptionMessagesToMessageLogsQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                await WriteMessageData<MessageModelMessageLogs>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportMessageLogMessagesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                await WriteMessageData<MessageModelReadMsgIdAndGenDate>(patientId, connection ,commandTimeout, archive, SqlCommandStrings.ExportPrescriptionMessagesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                // The M25 query reads the date from the document, and reads the id only when the
                // stored MsgId is blank.
                await WriteMessageData<MessageModelReadGenDateAndMsgIdIfMissing>(patientId, connection ,commandTimeout, archive, SqlCommandStrings.ExportM25MessagesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                // Treatment rows are forced into the export flow, so a missing id is read from the
                // document for matching. ReadMsgIdFromData is false for this type, so that id is
                // not written back to MsgId.
                await WriteMessageData<MessageModelM1>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportTreatmentMessagesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                // Helfo application rows read only the generation date from the document, so their
                // stored MsgId is kept as it is.
                await WriteMessageData<MessageModelM2>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportHelfoApplicationsQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                // Reply rows are in the export flow unless their type is APPREC. Their read id is
                // used only for matching, because this type never copies it back into MsgId.
                await WriteMessageData<MessageModelM12OrAppRec>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportHelfoApplicationRepliesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
                // Medication review rows read both date and id from the document, and their type
                // falls back to M251 when the stored one is null.
                await WriteMessageData<MessageModelMedicationReview>(patientId, connection, commandTimeout, archive, SqlCommandStrings.ExportMedicationReviewMessagesQuery, idRefSet, ret, patientMessages, exportMessages, skipped);
            };

            if (ret?.Melding != null)
            {
                // Each Melding whose ParentId names no listed Melding is completed by adding the
                // parent, taken first from the skipped rows and otherwise from patientMessages. If
                // neither has it, the throw aborts this patient: HandleSinglePatient logs the
                // error and no archive file is written.
                foreach (var item in ret.Melding.ToList().Where(x => !string.IsNullOrWhiteSpace(x.ParentId) && !ret.Melding.ToList().Any(y => y.Id == x.ParentId)))
                {
                    // Ids are compared as Guid text in the default lower-case form, which matches
                    // how ParentId is written into each Melding from the row's Guid.
                    var skip = skipped.FirstOrDefault(x => x.Id.HasValue && x.Id.Value.ToString() == item.ParentId);
                    if (skip != null)
                    {
                        // A parent taken from the skipped rows is listed with its own file name
                        // even though its file was not written by this export. It gets no ParentId
                        // of its own.
                        ret.Melding.Add(new PasientExport.MeldingerLocalType.MeldingLocalType { MsgId = skip.MsgId, GenDate = skip.GenDate ?? DateTime.MinValue, Type = CS.FromCodedString(CodingSystems.MessageType.FromValue(skip.MsgType)), MeldingsFil = skip.FileName, Id = skip.Id.Value.ToString(), Korrespondance = skip.IsMessageLog, State = skip.State});
                    }
                    else
                    {
                        // In this file MessageLogId is set only on the extra entries that
                        // WriteMessageData adds for duplicate rows, so only those entries can
                        // match a parent here.
                        var patMessage = patientMessages.FirstOrDefault(x => x.MessageLogId == item.ParentId);
                        if (patMessage != null)
                        {
                            ret.Melding.Add(new PasientExport.MeldingerLocalType.MeldingLocalType { MsgId=patMessage.MessageId, GenDate = patMessage.GenDate ?? DateTime.MinValue, Type = CS.FromCodedString(CodingSystems.MessageType.FromValue(patMessage.MessageType)), MeldingsFil = patMessage.FileName, Id = patMessage.MessageLogId, Korrespondance = patMessage.IsMessageLog, State = patMessage.LogState });
                            // The parent was found in patientMessages, so the orphan check is
                            // satisfied and the throw below is bypassed.
                            continue;
                        }
                        throw new ArgumentException($"Patient Export generates invalid message log with orphan message id: {item.ParentId}");
                    }
                }
            }

            if (messageLogDuplicates != null && messageLogDuplicates.Any())
            {
                // Message log ids found by the duplicate check are removed here when they belong
                // to a different patient than this one. For each removed entry, only the first
                // child whose ParentId points at it is removed as well.
                if (ret?.Melding != null && ret.Melding.Any(x => messageLogDuplicates.Any(y => y.Item1 == x.Id && y.Item2 != patientId)))
                {
                    // The matching entries are copied first, so removing them from ret.Melding
                    // does not disturb the enumeration.
                    var l = new List<PasientExport.MeldingerLocalType.MeldingLocalType>(ret.Melding.Where(x => messageLogDuplicates.Any(y => y.Item1 == x.Id && y.Item2 != patientId)));
                    foreach (var item in l)
                    {
                        logText += $"{Environment.NewLine} Removing message duplicate {item.Id}";
                        // Only the first entry with that id is removed. If two entries share the
                        // id, each is handled because both are in the copied list.
                        ret.Melding.Remove(ret.Melding.First(x => x.Id == item.Id));
                        var child = ret.Melding.FirstOrDefault(x => x.ParentId == item.Id);
                        if (child != null)
                        {
                            logText += $"{Environment.NewLine} Removing message duplicate child {child.Id}";
                            ret.Melding.Remove(child);
                        }
                    }
                }
            }

            // The lookup is returned even when exportMessages is false, so later steps can still
            // read raw documents that were not written to the zip.
            return new Tuple<PasientExport.MeldingerLocalType, TwoIdList<ExportPatientMessage>>(ret, patientMessages);
        }


        /// <summary>
        /// Runs one query with the patient id and turns each row into a T, so the subclass flags
        /// decide date reading, id reading and export flow. New ids are passed to WriteDocumentData
        /// and listed when written. A repeated document id with a new message id is added to the
        /// lookup, and other repeats go to the skipped list.
        /// </summary>
        private static async Task WriteMessageData<T>(Guid patientId, SqlConnection connection, int commandTimeout, ZipArchive archive, string cmdString, HelperClasses.TwoTierIdHashSet idRefSet, PasientExport.MeldingerLocalType meldinger, TwoIdList<ExportPatientMessage> patientMessages, bool exportMessages, List<IMessageModel> skipped)
            where T : class, IMessageModel, new()
        {
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(cmdString, connection, commandTimeout))
            {
                // AddWithValue infers the SQL type from the Guid, so the parameter is sent as a
                // uniqueidentifier.
                cmd.Parameters.AddWithValue("@patientId", patientId);
                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    while (await reader.ReadAsync().ConfigureAwait(false))
                    {
                        // A fresh T per row gives each row its own constructor flags and
                        // overrides, for example the APPREC exclusion of the reply model.
                        var tmp = new T();
                        reader.MapToObject<T>(tmp);
                        // Rows without a DocumentId are dropped completely. They are not listed,
                        // not looked up, and not added to the skipped list.
                        if (tmp.DocumentId != null)
                        {
                            // The two-tier set reports which of the message id and document id
                            // were new. None means both were already seen, so the row is treated
                            // as a duplicate and handled in the else branch below.
                            var addIdRes = idRefSet.Add(tmp.MsgId, tmp.DocumentId.Value);
                            if (addIdRes != HelperClasses.AddIdInfo.None)
                            {
                                // A row is listed as a Melding only when its file entry was
                                // actually written. A new id whose file is not archived still ends
                                // up in the message lookup through WriteDocumentData.
                                if (WriteDocumentData(archive, tmp, patientMessages, exportMessages))
                                {
                                    // WriteDocumentData may have filled MsgId from the document
                                    // text. Adding again under DocIdOnly registers that newly read
                                    // id for the same document, so later queries see it as already
                                    // known.
                                    if (!string.IsNullOrWhiteSpace(tmp.MsgId) && addIdRes == HelperClasses.AddIdInfo.DocIdOnly)
                                    {
                                        idRefSet.Add(tmp.MsgId, tmp.DocumentId.Value);
                                    }

                                    // A null GenDate is listed as DateTime.MinValue, and the type
                                    // is coded from MsgType, so a type the coding system does not
                                    // know is passed on as whatever FromValue returns.
                                    meldinger.Melding.Add(new PasientExport.MeldingerLocalType.MeldingLocalType
                                    {
                                        MsgId = tmp.MsgId,
                                        GenDate = tmp.GenDate ?? DateTime.MinValue,
                                        Type = CS.FromCodedString(CodingSystems.MessageType.FromValue(tmp.MsgType)),
                                        MeldingsFil = tmp.FileName,
                                        Id = tmp.Id.HasValue ? tmp.Id.Value.ToString() : null,
                                        ParentId = tmp.ParentId.HasValue ? tmp.ParentId.Value.ToString() : null,
                                        Korrespondance = tmp.IsMessageLog,
                                        State = tmp.State
                                    });
                                }
                            }
                            else
                            {
                                // A duplicate row whose message id is known but whose DocumentId
                                // is new is recorded as an extra patientMessages entry that reuses
                                // the first entry's raw message. It is not listed as a Melding.
                                // Any other duplicate goes to skipped, where ArchiveMessages can
                                // later use it to resolve a parent reference.
                                if(!string.IsNullOrWhiteSpace(tmp.MsgId) && patientMessages.ContainsMsgId(tmp.MsgId) && !patientMessages.ContainsDocId(tmp.DocumentId.Value))
                                {
                                    // The first lookup entry for this message id supplies the raw
                                    // message, prescription and creation time. The other fields
                                    // come from the duplicate row itself.
                                    var genericMessageModelCopy = patientMessages.LookupMsgId(tmp.MsgId);
                                    patientMessages.Add(new ExportPatientMessage()
                                    {
                                        MessageLogId = tmp.Id.HasValue ? tmp.Id.Value.ToString() : null,
                                        MessageId = tmp.MsgId,
                                        DocumentId = tmp.DocumentId,
                                        RawMessage = genericMessageModelCopy.RawMessage,
                                        FileName = tmp.FileName,
                                        GenDate = tmp.GenDate ?? DateTime.MinValue,
                                        PrescriptionId = genericMessageModelCopy.PrescriptionId,
                                        Created = genericMessageModelCopy.Created,
                                        MessageType = tmp.MsgType,
                                        IsMessageLog = tmp.IsMessageLog,
                                        LogState = tmp.State,
                                    });
                                    // The continue keeps this row out of the skipped list, so it
                                    // cannot be used later as an orphan parent.
                                    continue;
                                }

                                // Rows reaching this point include those with a blank MsgId and
                                // those whose DocumentId is already in the lookup.
                                skipped.Add(tmp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a file entry was written to the archive. With exportMessages
        /// false it always returns false, so the caller lists no Melding entries, although
        /// patientMessages is still filled through ShouldArchiveDocumentFileForPatientMessages.
        /// </summary>
        private static bool WriteDocumentData(ZipArchive archive, IMessageModel model, TwoIdList<ExportPatientMessage> patientMessages, bool exportMessages)
        {
            // These hold the values read from the document text. They stay null when no flag asks
            // for them or when the text has no match.
            var exportedToMessageFile = false;
            DateTime? readGenDate = null;
            string readMsgId = null;

            if(model != null)
            {
                // A row with neither compressed nor uncompressed data is ignored. It writes
                // nothing, adds nothing to the lookup and returns false.
                if(model.DataUncompressed != null || model.DataCompressed != null)
                {

                    if(model.Compression == "1" && model.DataCompressed != null)
                    {
                        // Compressed rows keep their gzip data after a four-byte prefix, so the
                        // stream is moved to offset 4 before decompressing. Reading from offset 0
                        // would hand those prefix bytes to GZipStream and fail on the header. This
                        // branch runs only when Compression is "1" and compressed data is present;
                        // every other case falls through to DataUncompressed.
                        model.DataCompressed.Position = 4;
                        using (var target = new MemoryStream())
                        {
                            // GZipStream created without leaveOpen disposes DataCompressed when it
                            // is disposed, so the row's compressed stream cannot be read again
                            // after this block.
                            using (var gZipStream = new GZipStream(model.DataCompressed, CompressionMode.Decompress))
                            {
                                gZipStream.CopyTo(target);
                            }

                            // The decompressed bytes are decoded as UTF-8, and this text is what
                            // the lookup stores and the zip entry receives.
                            var docString = Encoding.UTF8.GetString(target.ToArray());

                            // The document head is searched only when one of the three flags needs
                            // a date or an id, which saves the substring work for other rows.
                            if (model.ReadGenDateFromData || model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                            {
                                // Only the first 1024 characters are searched for GenDate and the
                                // message id. An element that starts past that point is never
                                // found, and the read value stays null. A document shorter than
                                // 1024 characters is searched whole.
                                var substring = docString.Substring(0, Math.Min(1024, docString.Length));
                                if (model.ReadGenDateFromData)
                                {
                                    readGenDate = PatientDataExport.GetGenDateFromString(substring);
                                }

                                if(model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                                {
                                    // A stored MsgId wins. Otherwise the text between the first
                                    // "Id>" and the next "</" is taken, so "<MsgId>abc</MsgId>"
                                    // gives "abc". Any element whose name ends in "Id" and appears
                                    // first would match instead.
                                    readMsgId = !string.IsNullOrWhiteSpace(model.MsgId) ? model.MsgId :
                                        Between(substring, "Id>", "</");
                                }
                            }

                            // The lookup decision gets the full document text and the date read
                            // from it. The model's MsgId and GenDate are updated only after this
                            // call.
                            var shouldArchiveFile = PatientDataExport.ShouldArchiveDocumentFileForPatientMessages(patientMessages, model, readMsgId, docString, readGenDate);

                            if (exportMessages && shouldArchiveFile)
                            {
                                target.Position = 0;
                                // The entry name comes from the model's FileName, which is the
                                // DocumentId followed by ".xml".
                                using (var writer = new StreamWriter(archive.CreateEntry(model.FileName).Open()))
                                {
                                    writer.Write(docString);
                                    writer.Flush();
                                }
                                exportedToMessageFile = true;
                            }
                        }
                    }
                    else
                    {
                        // This branch also handles rows whose Compression is "1" but have no
                        // compressed stream, and rows with any other Compression value.
                        var substring = model.DataUncompressed?.Substring(0, Math.Min(1024, model.DataUncompressed.Length));

                        if (model.ReadGenDateFromData)
                        {
                            readGenDate = PatientDataExport.GetGenDateFromString(substring);
                        }

                        if (model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                        {
                            readMsgId = !string.IsNullOrWhiteSpace(model.MsgId) ? model.MsgId :
                                Between(substring, "Id>", "</");
                        }

                        var shouldArchiveFile = PatientDataExport.ShouldArchiveDocumentFileForPatientMessages(patientMessages, model, readMsgId, model.DataUncompressed, readGenDate);

                        if (exportMessages && shouldArchiveFile)
                        {
                            using (var writer = new StreamWriter(archive.CreateEntry(model.FileName).Open()))
                            {
                                // The uncompressed text is written unchanged, so only compressed
                                // rows are transformed before archiving.
                                writer.Write(model.DataUncompressed);
                                writer.Flush();
                            }
                            exportedToMessageFile = true;
                        }
                    }

                    if (readGenDate.HasValue)
                    {
                        // A GenDate read from the document replaces the database value. A missing
                        // or unparsable one leaves the database value in place.
                        model.GenDate = readGenDate;
                    }
                    
                    // MsgId is overwritten only when ReadMsgIdFromData is set. When a read id came
                    // only from OutputMessageToExportFlow, it is used for matching in
                    // ShouldArchiveDocumentFileForPatientMessages but the model keeps its own
                    // MsgId.
                    if (!string.IsNullOrWhiteSpace(readMsgId) && model.ReadMsgIdFromData)
                    {
                        model.MsgId = readMsgId;
                    }

                }
            }

            return exportedToMessageFile;
        }

        /// <summary>
        /// This method records the message in patientMessages and decides whether its file goes
        /// into the archive. It has three cases: a new message id, a message id already seen, and
        /// no id at all. Only a new message id, or a document with no id whose DocumentId has not
        /// been seen, can return true.
        /// </summary>
        private static bool ShouldArchiveDocumentFileForPatientMessages(TwoIdList<ExportPatientMessage> patientMessages, IMessageModel model, string readMsgId, string rawMessage, DateTime? created)
        {
            bool shouldArchiveFile = false;
            // A blank read id sends the row to the DocumentId branch at the end.
            if (!string.IsNullOrWhiteSpace(readMsgId))
            {
                if (!patientMessages.ContainsMsgId(readMsgId))
                {
                    // For a new message id the archive decision follows ExportToMessageFile. If
                    // the DocumentId is already registered under another message id, the file is
                    // not archived again. Its entry only takes this MsgId when that entry had none
                    // yet.
                    if (model.DocumentId.HasValue)
                    {
                        shouldArchiveFile = model.ExportToMessageFile;
                        // A new document adds a full lookup entry, with the read id as the message
                        // id and the read date, or else the model date, as Created.
                        if (!patientMessages.ContainsDocId(model.DocumentId.Value))
                        {
                            patientMessages.Add(new ExportPatientMessage()
                            {
                                MessageId = readMsgId,
                                DocumentId = model.DocumentId.Value,
                                RawMessage = rawMessage,
                                PrescriptionId = model.PrescriptionId ?? Guid.Empty,
                                Created = created ?? model.GenDate,
                                MessageType = model.MsgType,
                                IsMessageLog = model.IsMessageLog,
                                LogState = model.State
                        });
                        }
                        else
                        {
                            // The entry already registered for this document gets a message id
                            // only when it had none. It is filled from model.MsgId, which at this
                            // point has not yet received readMsgId, because WriteDocumentData
                            // copies it afterwards.
                            var pmDocModel = patientMessages.LookupDocId(model.DocumentId.Value);
                            if (string.IsNullOrWhiteSpace(pmDocModel.MessageId))
                            {
                                pmDocModel.MessageId = model.MsgId;
                            }
                            else
                            {
                                shouldArchiveFile = false;
                            }
                        }
                    }
                }
                else
                {
                    // A known message id under a new DocumentId becomes a second entry. It shares
                    // the raw message, prescription, creation time and type of the first entry,
                    // but it never archives the file a second time.
                    if (model.DocumentId.HasValue && !patientMessages.ContainsDocId(model.DocumentId.Value))
                    {
                        // The new entry takes its message id from model.MsgId and not from
                        // readMsgId. For rows whose own MsgId was blank, the entry can therefore
                        // carry a blank message id.
                        var patMMessResp = patientMessages.LookupMsgId(readMsgId);
                        patientMessages.Add(new ExportPatientMessage()
                        {
                            DocumentId = model.DocumentId.Value,
                            MessageId = model.MsgId,
                            RawMessage = patMMessResp.RawMessage,
                            PrescriptionId = patMMessResp.PrescriptionId,
                            Created = patMMessResp.Created,
                            MessageType = patMMessResp.MessageType,
                            IsMessageLog = model.IsMessageLog,
                            LogState = model.State
                        });
                    }
                }
            }
            else if (model.DocumentId.HasValue)
            {
                if (!patientMessages.ContainsDocId(model.DocumentId.Value))
                {
                    // The out variable is only used when TryParse succeeds.
                    Guid outGuid = Guid.Empty;
                    // With no readable id, a MsgId that parses as a Guid is kept in normalized
                    // form; anything else gets a new sequential Guid. The patientMessages entry is
                    // keyed by the DocumentId string, not by this MsgId.
                    model.MsgId = !string.IsNullOrEmpty(model.MsgId) && Guid.TryParse(model.MsgId, out outGuid) ? outGuid.ToString() : SequentialGuid.NewGuid().ToString();
                    patientMessages.Add(new ExportPatientMessage()
                    {
                        MessageId = model.DocumentId.ToString(),
                        DocumentId = model.DocumentId.Value,
                        RawMessage = rawMessage,
                        PrescriptionId = model.PrescriptionId ?? Guid.Empty,
                        Created = created ?? model.GenDate,
                        MessageType = model.MsgType,
                        IsMessageLog = model.IsMessageLog,
                        LogState = model.State
                    });
                    // For a row without any id, the archive decision follows ExportToMessageFile,
                    // the same as for a new message id.
                    shouldArchiveFile = model.ExportToMessageFile;
                }
            }
            return shouldArchiveFile;
        }

        /// <summary>
        /// Extracts and parses the text of the first GenDate element in the given head of a
        /// document. For "&lt;GenDate&gt;2021-03-04T10:00:00Z&lt;/GenDate&gt;", it returns that
        /// time with kind Utc. Text with no GenDate element gives null.
        /// </summary>
        private static DateTime? GetGenDateFromString(string substring)
        {
            var parsedGenDateString = PatientDataExport.Between(substring, "GenDate>", "</");

            // Parsing uses the invariant culture with RoundtripKind, so an offset or a "Z" in the
            // XML sets the DateTime kind. Any unparsable text returns null instead of throwing.
            if (!string.IsNullOrWhiteSpace(parsedGenDateString) &&
                DateTime.TryParse(parsedGenDateString, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime tmpDateTime))
            {
                return tmpDateTime;
            }

            return null;
        }

        /// <summary>
        /// Both searches ignore case and use the invariant culture. If either marker is missing,
        /// the method returns an empty string rather than null, so callers test with
        /// IsNullOrWhiteSpace.
        /// </summary>
        public static string Between(string src, string from, string to)
        {
            int pos1 = src.IndexOf(from, StringComparison.InvariantCultureIgnoreCase);
            // The closing marker is searched only after the opening marker, so the first "</"
            // after it ends the value even when nested elements follow.
            int pos2 = src.IndexOf(to, pos1 + from.Length, StringComparison.InvariantCultureIgnoreCase);

            if (pos1 < 0 || pos2 < 0)
                return string.Empty;

            // The result starts just past the opening marker. For "<GenDate>2020-01-01</GenDate>"
            // with from "GenDate>", pos1 is 1 and the length of from is 8, so the text starts at
            // index 9 and runs up to pos2, giving "2020-01-01".
            return src.Substring(pos1 + from.Length, (pos2 - pos1) - from.Length);
        }

        /// <summary>
        /// Builds the PasientExport with the patient id, doctors, PLO information and demographic
        /// data. When the patient entity is not found, the returned object carries only its Id, and
        /// the export continues with the other steps.
        /// </summary>
        private PasientExport ExportBasicPatientData(Guid patientId)
        {
            var ret = new PasientExport { Id = patientId.ToString() };

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                // The data context runs on the already opened connection, and the using disposes
                // it before the connection.
                using (var dbContext = new FmDataContext(connection))
                {
                    // Tracking is switched off because the entities are only read and mapped. The
                    // same setting is used in every step of this class.
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var patEnt = CompiledQueries.LoadPatientEntity(dbContext, patientId).FirstOrDefault();

                    if (patEnt != null)
                    {
                        // Only the first responsible doctor with the Fastlege role is exported.
                        var res = patEnt.PatientResponsibleDoctorEntities.FirstOrDefault(x => CodingSystems.RoleToPatientM25.FromValue(x.Role) == CodingSystems.RoleToPatientM25.Fastlege);
                        if (res != null)
                        {
                            // The name is formatted from given and family name with an empty
                            // middle name.
                            ret.Fastlege = new PasientExport.FastlegeLocalType
                            {
                                HprId = res.HprId,
                                Navn = FormatFullName.GetFullName(res.GivenName, String.Empty, res.FamilyName, true)
                            };
                        }

                        var mDoc = patEnt.MultidoseDoctorEntity;
                        if (mDoc != null)
                        {
                            var mDocObj = new PasientExport.MultidoseAnsvarligLegeLocalType
                            {
                                HprId = mDoc.Hpr,
                                Navn = mDoc.Name
                            };

                            ret.MultidoseAnsvarligLege = mDocObj;
                        }

                        var ploInfo = patEnt.PatientPloInfoEntity;
                        // PLO information is written only when at least one of its three fields
                        // has text.
                        if (!String.IsNullOrWhiteSpace(ploInfo?.PloHerId) || !String.IsNullOrWhiteSpace(ploInfo?.PloUnitMunicipality) || !String.IsNullOrWhiteSpace(ploInfo?.PloName))
                        {
                            var ploObj = new PasientExport.PLOInformasjonLocalType
                            {
                                HerId = ploInfo.PloHerId,
                                Kommune = ploInfo.PloUnitMunicipality,
                                Navn = ploInfo.PloName
                            };

                            ret.PLOInformasjon = ploObj;
                        }

                        // The demographic block is created for every found patient, while
                        // nationality and sex are coded only when the stored text is not blank.
                        ret.DemografiskInfo = new PasientExport.DemografiskInfoLocalType
                        {
                            FamilyName = patEnt.FamilyName,
                            GivenName = patEnt.GivenName,
                            MiddleName = patEnt.MiddleName,
                            DateOfBirth = patEnt.DateOfBirth
                        };

                        if (!string.IsNullOrWhiteSpace(patEnt.Nationality))
                        {
                            ret.DemografiskInfo.Nationality = CS.FromCodedString(CodingSystems.CountryCodes.FromValue(patEnt.Nationality));
                        }

                        if (!string.IsNullOrWhiteSpace(patEnt.Gender))
                        {
                            ret.DemografiskInfo.Sex = CS.FromCodedString(CodingSystems.Gender.FromValue(patEnt.Gender));
                        }

                        // The address list is created whenever the collection exists, so a patient
                        // with no addresses gets an empty list instead of none.
                        if (patEnt.PatientAddressEntities != null)
                        {
                            ret.DemografiskInfo.Address = new List<Address>();
                            foreach (var patAddEnt in patEnt.PatientAddressEntities)
                            {
                                var addEnt = patAddEnt.PhysicalAddressEntity;
                                if (addEnt != null)
                                {
                                    // A missing country, county or type gives a null code, which
                                    // is then passed to CS.FromCodedString.
                                    var country = addEnt.Country != null ? CodingSystems.CountryCodes.FromValue(addEnt.Country) : null;
                                    var county = addEnt.County != null ? CodingSystems.MunicipalCodes.FromValue(addEnt.County) : null;
                                    var type = addEnt.Type != null ? CodingSystems.AddressType.FromValue(addEnt.Type) : null;

                                    ret.DemografiskInfo.Address.Add(new Address
                                    {
                                        City = addEnt.City,
                                        Country = CS.FromCodedString(country),
                                        County = CS.FromCodedString(county),
                                        PostalCode = addEnt.PostalCode,
                                        Postbox = addEnt.Postbox,
                                        StreetAdr = addEnt.StreetAdr,
                                        Type = CS.FromCodedString(type)
                                    });
                                }
                            }
                        }

                        // Every identity row is added without a null check, with its type looked
                        // up in the identity coding system.
                        if (patEnt.PatientIdentEntities != null)
                        {
                            ret.DemografiskInfo.Ident = new List<Ident>();
                            foreach (var patIdEnt in patEnt.PatientIdentEntities)
                            {
                                var codeVal = CodingSystems.Identity.FromValue(patIdEnt.IdentityType);
                                ret.DemografiskInfo.Ident.Add(new Ident
                                {
                                    Id = patIdEnt.IdentityValue,
                                    TypeId = CV.FromCodedValue(codeVal)
                                });
                            }
                        }

                        if (patEnt.PatientTelecomAddressEntities != null)
                        {
                            ret.DemografiskInfo.TeleCom = new List<TeleCom>();
                            foreach (var patTeleEnt in patEnt.PatientTelecomAddressEntities)
                            {
                                if (patTeleEnt != null)
                                {
                                    // Telecom rows without a type are skipped before their address
                                    // is parsed.
                                    if (patTeleEnt.TelecomAddressEntity?.Type != null)
                                    {
                                        var teleEntity = patTeleEnt.TelecomAddressEntity;
                                        Uri uri = null;
                                        try
                                        {
                                            // An address that is not a valid absolute URI is
                                            // dropped silently rather than failing the patient.
                                            uri = new Uri(teleEntity.Address);
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        // The coded type is looked up before the URI check, but it
                                        // is used only when the address parsed.
                                        var telecom = CodingSystems.TeleCom.FromValue(patTeleEnt.TelecomAddressEntity.Type);
                                        if (uri != null)
                                        {
                                            ret.DemografiskInfo.TeleCom.Add(new TeleCom
                                            {
                                                TeleAddress = new URL
                                                {
                                                    V = uri
                                                },
                                                TypeTelecom = CS.FromCodedString(telecom)
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps every CAVE record of the patient into a Legemiddelreaksjon entry with its substance
        /// or brand or ATC source, reaction, seriousness, likelihood and discovery data. The log
        /// text comes back with the record count.
        /// </summary>
        private Tuple<List<PasientExport.LegemiddelreaksjonLocalType>, string> ExportCaveData(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient CAVE";

            var ret = new List<PasientExport.LegemiddelreaksjonLocalType>();

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var caveData = CompiledQueries.LoadCave(dbContext, patientId)?.ToList();

                    if (caveData != null)
                    {
                        logText += $"{Environment.NewLine} Found {caveData.Count} CAVE records";
                        // Item1 of each tuple is the CAVE entity. Every field below is read from
                        // it, so the rest of the tuple is not used here.
                        foreach (var caveItem in caveData)
                        {
                            // The ?? binds before the conditional, so a null IsDeleted counts as
                            // not deleted. A deleted record with no user has "System" as
                            // DeletedBy.
                            var legemiddelreaksjonLocalType = new PasientExport.LegemiddelreaksjonLocalType
                            {
                                GruppeId = caveItem.Item1.GroupId.ToString(),
                                Id = caveItem.Item1.Id.ToString(), 
                                HeadOfHistory = caveItem.Item1.IsHeadOfCaveChain,
                                CAVE = new CAVE(),
                                SistOppdatertDato = caveItem.Item1.UpdatedTimestamp,
                                RegistrertAv = caveItem.Item1.UserEntity?.Id.ToString(), 
                                AvkreftetKommentar = caveItem.Item1.DisprovedComment,
                                Discarded = caveItem.Item1.IsDiscarded ?? false,
                                Deleted = caveItem.Item1.IsDeleted ?? false ? 
                                new PasientExport.LegemiddelreaksjonLocalType.DeletedLocalType
                                {
                                    Reason = CS.FromCodedString(caveItem.Item1.DeletedForReason.HasValue ? CodingSystems.VibItemDeletionReason.FromValue(caveItem.Item1.DeletedForReason.Value.ToString()) : null),
                                    DeletedBy = caveItem.Item1.User?.Id.ToString() ?? "System"
                                } : null,
                            };

                            var caveEnt = caveItem.Item1;

                            // CAVEId repeats the group id that is also used as GruppeId above, so
                            // all versions of one CAVE share both values.
                            legemiddelreaksjonLocalType.CAVE.CAVEId = caveEnt.GroupId.ToString();

                            legemiddelreaksjonLocalType.CAVE.HjelpestoffReaksjon = caveEnt.InactiveSubstanceReaction;
                            legemiddelreaksjonLocalType.CAVE.GrunnlagForCAVE = caveEnt.Description;
                            legemiddelreaksjonLocalType.CAVE.RegisteringsDato = caveEnt.RegistrationDate;
                            legemiddelreaksjonLocalType.CAVE.Signatur = caveEnt.Signature;
                            legemiddelreaksjonLocalType.CAVE.Innaktiv = !caveEnt.IsActive;

                            // The source is chosen in priority order: an active substance first,
                            // then a brand name, then an ATC code. Only the first one present is
                            // exported.
                            if (!string.IsNullOrWhiteSpace(caveEnt.ActiveSubstanceId))
                            {
                                // if the CAVE was generated from an active substance, report the VirkestoffId and VirkestoffName
                                legemiddelreaksjonLocalType.CAVE.Virkestoff = new Virkestoff
                                {
                                    VirkestoffId = caveEnt.ActiveSubstanceId,
                                    VirkestoffNavn = caveEnt.Name
                                };
                            }
                            else if (!string.IsNullOrWhiteSpace(caveEnt.BrandNameId))
                            {
                                // if the CAVE was generated from a brand name, run a query to extract the Legemiddel, LegemiddelMerkevare and Virkestoffs:
                                var brand = this.legemiddelRepository.GetLegemiddelMerkevare(caveEnt.BrandNameId);

                                // When the brand is not in the repository, the stored brand fields
                                // are used, with the prescription group set to "U" for unknown.
                                if (brand?.Legemiddel != null)
                                {
                                    // query and format the list of Virkestoffs:
                                    var virkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(brand.LegemiddelMerkevare);
                                    var virkestoffList = new List<Virkestoff>();
                                    if (virkestoffs != null)
                                    {
                                        foreach (var virkestoffEntity in virkestoffs)
                                        {
                                            if (virkestoffEntity.Virkestoff != null)
                                            {
                                                virkestoffList.Add(new Virkestoff
                                                {
                                                    VirkestoffId = virkestoffEntity.Virkestoff.Id,
                                                    VirkestoffNavn = virkestoffEntity.Virkestoff.Navn
                                                });
                                            }
                                        }
                                    }


                                    // format the brand and legemiddel data
                                    legemiddelreaksjonLocalType.CAVE.LegemiddelMerkevare = new LegemiddelMerkevare
                                    {
                                        Atc = CV.FromCodedValue(brand.LegemiddelMerkevare?.Atc),
                                        Reseptgruppe = !string.IsNullOrWhiteSpace(brand.Legemiddel?.ReseptGruppe) ? CS.FromCodedString(CodingSystems.PrescriptionGroup.FromValue(brand.Legemiddel.ReseptGruppe)) : null,
                                        LegemiddelformKort = CV.FromCodedValue(brand.Legemiddel.LegemiddelformKort),
                                        LegemiddelId = brand.Legemiddel.Id,
                                        LegemiddelNavn = brand.LegemiddelMerkevare?.Varenavn ?? brand.Legemiddel.NavnFormStyrke,
                                        NavnFormStyrke = brand.Legemiddel.NavnFormStyrke,
                                        Virkestoff = virkestoffList
                                    };
                                }
                                else
                                {
                                    legemiddelreaksjonLocalType.CAVE.LegemiddelMerkevare = new LegemiddelMerkevare
                                    {
                                        Atc = CV.FromCodedValue(new CodedValue { V = caveEnt.BrandNameAtc }),
                                        LegemiddelId = caveEnt.BrandNameId,
                                        LegemiddelNavn = caveEnt.BrandName,
                                        NavnFormStyrke = caveEnt.BrandName,
                                        Reseptgruppe = new CS { V = "U", DN = "Unknown" }
                                    };
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(caveEnt.ATC))
                            {
                                // The ATC code gets the coding system's OID and the display name
                                // looked up for that code.
                                var atcCV = new FM.Common.DataModel.Stds.CV { S = codingSystems.AtcCodes.Oid, V = caveEnt.ATC, DN = codingSystems.AtcCodes.GetName(caveEnt.ATC) };
                                legemiddelreaksjonLocalType.CAVE.ATC = new ATC
                                {
                                    ATCKode = CV.FromCodedValue(atcCV)
                                };
                            }
                            
                            var caveReaksjon = CodingSystems.CaveReactionTypes.GetByValueOrNull(caveEnt?.Reaksjon, null);
                            legemiddelreaksjonLocalType.CAVE.Reaksjon = CV.FromCodedValue(caveReaksjon);

                            // The Kilde value must match a coding system value exactly, using a
                            // case-sensitive comparison; otherwise the field gets null.
                            var caveKilde = !string.IsNullOrEmpty(caveEnt.Kilde) 
                                ? CodingSystems.CaveKilde.AllValues.Find(x => string.Compare(x.V, caveEnt.Kilde) == 0) 
                                : null;
                            legemiddelreaksjonLocalType.CAVE.Kilde = CV.FromCodedValue(caveKilde);

                            // Seriousness and likelihood are matched on the first character of
                            // each code value.
                            var alvorlighetsgrad = caveEnt.Seriousness != null ? CodingSystems.CaveSeriousness.All.FirstOrDefault(x => x.V[0] == caveItem.Item1.Seriousness) : null;
                            // Only V and DN of the matched seriousness code are copied into the
                            // new coded string.
                            legemiddelreaksjonLocalType.CAVE.Alvorlighetsgrad = CS.FromCodedString(alvorlighetsgrad == null ? null : new CodedString { V = alvorlighetsgrad.V, DN = alvorlighetsgrad.DN });

                            var caveItemSannsynlighet = caveEnt.Likelihood != null ? CodingSystems.CaveLikelihood.All.FirstOrDefault(x => x.V[0] == caveItem.Item1.Likelihood) : null;
                            // The likelihood code is converted with ToCaveSannsynlighet before it
                            // is exported.
                            var caveSannsynlighet = caveItemSannsynlighet != null ? CodingSystems.CaveLikelihood.ToCaveSannsynlighet(caveItemSannsynlighet.V) : null;

                            bool disproven = caveItem.Item1.Disproved;
                            // Likelihood is left out for a disproved record, even when it is
                            // stored.
                            if (!disproven && caveSannsynlighet != null)
                            {
                                legemiddelreaksjonLocalType.CAVE.Sannsynlighet = CV.FromCodedValue(caveSannsynlighet);
                            }

                            legemiddelreaksjonLocalType.CAVE.Avkreftet = disproven;

                            // A null discovery code is treated as Unknown, which leads to the
                            // Ukjent branch below.
                            CaveFirstDiscoveredCode discovered = caveEnt.FirstDiscoveredCode != null 
                                ? CaveFirstDiscoveredCodeConverter.FromChar(caveItem.Item1.FirstDiscoveredCode) 
                                : CaveFirstDiscoveredCode.Unknown;

                            // The discovery field needs both the matching code and its value. A
                            // Date or Age code without a value falls through to Ukjent, unless the
                            // code is Unspecified.
                            if (discovered == CaveFirstDiscoveredCode.Date && caveItem.Item1.FirstDiscoveredDate != null)
                            {
                                legemiddelreaksjonLocalType.CAVE.Oppdaget = new CAVE.OppdagetLocalType
                                {
                                    Dato = caveItem.Item1.FirstDiscoveredDate.Value
                                };
                            }
                            else if (discovered == CaveFirstDiscoveredCode.Age && caveItem.Item1.FirstDiscoveredAge != null)
                            {
                                legemiddelreaksjonLocalType.CAVE.Oppdaget = new CAVE.OppdagetLocalType
                                {
                                    Alder = caveItem.Item1.FirstDiscoveredAge.Value
                                };
                            }
                            else
                            {
                                if (discovered == CaveFirstDiscoveredCode.Unspecified)
                                {
                                    legemiddelreaksjonLocalType.CAVE.Oppdaget = new CAVE.OppdagetLocalType
                                    {
                                        IkkeOppgitt = true
                                    };
                                }
                                else
                                {
                                    legemiddelreaksjonLocalType.CAVE.Oppdaget = new CAVE.OppdagetLocalType()
                                    {
                                        Ukjent = true
                                    };
                                }
                            }

                            ret.Add(legemiddelreaksjonLocalType);
                        }
                    }
                    else
                    {
                        // This branch is reached only when the query returns null. An empty result
                        // logs "Found 0 CAVE records" instead.
                        logText += $"{Environment.NewLine} No CAVE records found";
                    }
                }
            }

            return new Tuple<List<PasientExport.LegemiddelreaksjonLocalType>, string>(ret, logText);
        }

        /// <summary>
        /// Reads each delivery request comment with its default flag through a plain SqlDataReader,
        /// and returns them with the log text.
        /// </summary>
        private async Task<Tuple<List<PasientExport.EkspederingsAnmodningKommentarLocalType>, string>> ExportDeliveryRequestsAsync(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Delivery Requests";
            var res = new List<PasientExport.EkspederingsAnmodningKommentarLocalType>();
            // The counter always equals the number of entries added to res and is used only for
            // the log line.
            var counter = 0;

            var connectionString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionString))
            {
                // A parameter belongs to one command, so it is created per call rather than
                // shared.
                var sqlParamPatientId = new SqlParameter { ParameterName = "@patientId", Value = patientId };

                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPatientsDeliveryRequestsComments, connection, databaseConfiguration.CommandTimeout))
                {
                    cmd.Parameters.Add(sqlParamPatientId);
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                counter++;
                                res.Add(new PasientExport.EkspederingsAnmodningKommentarLocalType
                                {
                                    IsDefault = bool.Parse(reader["IsDefault"].ToString()), 
                                    Kommentar = reader["Comment"].ToString()
                                });
                            }
                        }
                    }
                }
            }

            logText += $"{Environment.NewLine} Found {counter} delivery requests";
            return new Tuple<List<PasientExport.EkspederingsAnmodningKommentarLocalType>, string>(res, logText);
        }

        /// <summary>
        /// Returns the medication review section with planned date, exclusion flag and each
        /// registered review. It returns null when none of these is present.
        /// </summary>
        private Tuple<PasientExport.LegemiddelgjennomgangLocalType, string> ExportMedicationReviews(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Medication Reviews";

            PasientExport.LegemiddelgjennomgangLocalType legemiddelGjennomgang = null;

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var queryMedicationReviews = CompiledQueries.LoadMedicationReviews(dbContext, patientId)?.ToList();


                    // The patient entity is loaded a second time here, projected to the two review
                    // fields; the first load in ExportBasicPatientData is not shared.
                    var queryPatientEntity = CompiledQueries.LoadPatientEntity(dbContext, patientId)
                        .Select(p =>
                            new
                            {
                                p.PlannedMedicationReview,
                               p.ExcludeFromMedicationReview
                            }).FirstOrDefault();

                    // The section is produced when there is at least one review, a planned review
                    // date, or the patient is excluded. Otherwise it stays null and is left out.
                    if (queryMedicationReviews?.Count > 0 ||
                        queryPatientEntity?.PlannedMedicationReview != null ||
                        queryPatientEntity?.ExcludeFromMedicationReview == true)
                    {
                        legemiddelGjennomgang = new PasientExport.LegemiddelgjennomgangLocalType
                        {
                            DatoNestePlanlagt = queryPatientEntity?.PlannedMedicationReview,
                            EkskluderPasient = queryPatientEntity?.ExcludeFromMedicationReview
                        };

                        if (queryMedicationReviews?.Count > 0)
                        {
                            logText += $"{Environment.NewLine} Found {queryMedicationReviews.Count} medication reviews";

                            legemiddelGjennomgang.RegistrertLegemiddelgjennomgang = new List<PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType>();
                            foreach (var queryMedicationReview in queryMedicationReviews)
                            {
                                var regLegemiddelGjennomgang = new PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType
                                {
                                    BrukerId = queryMedicationReview.UserId.ToString(),
                                    Kommentar = !String.IsNullOrWhiteSpace(queryMedicationReview.Comment) ? queryMedicationReview.Comment : null,
                                    M251MessageId = queryMedicationReview.M251DocumentId.ToString(),
                                    Dato = queryMedicationReview.ReviewDate ?? DateTime.MinValue,
                                };
                                if (queryMedicationReview.MedicationInfoSourceEntities != null)
                                {
                                    // Unlike VIB confirmations, these sources are neither
                                    // upper-cased nor filtered when the lookup finds no match.
                                    regLegemiddelGjennomgang.Kilde = queryMedicationReview.MedicationInfoSourceEntities.Select(x => CS.FromCodedString(CodingSystems.VibPreliminaryConfirmationSourceType.FromValue(x.InformationSource?.TrimEnd(Array.Empty<char>())))).ToList();
                                }

                                legemiddelGjennomgang.RegistrertLegemiddelgjennomgang.Add(regLegemiddelGjennomgang);
                            }
                        }
                    }
                    else
                    {
                        // This is logged only when the whole section is absent. A planned date
                        // without reviews produces the section but no count line.
                        logText += $"{Environment.NewLine} No Medication Reviews found";
                    }
                }
            }

            return new Tuple<PasientExport.LegemiddelgjennomgangLocalType, string>(legemiddelGjennomgang, logText);
        }

        /// <summary>
        /// Emits one Soknad per application item, with coded legal basis and reimbursement code,
        /// deletion details and replies. Replies use the message lookup from ArchiveMessages to
        /// read the rejection reason from the stored M12 document.
        /// </summary>
        private Tuple<PasientExport.HelfoSoknaderLocalType, string> ExportHelfoApplications(Guid patientId, string logText, TwoIdList<ExportPatientMessage> patientMessages)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Helfo Applications";
            PasientExport.HelfoSoknaderLocalType ret = null;

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var helfoApplications = CompiledQueries.LoadHelfoApplications(dbContext, patientId)?.ToList();

                    if (helfoApplications != null && helfoApplications.Count > 0)
                    {
                        // The count is of items, not applications, so the logged number is the
                        // number of Soknad entries.
                        int count = 0;
                        ret = new PasientExport.HelfoSoknaderLocalType
                        {
                            Soknad = new List<PasientExport.HelfoSoknaderLocalType.SoknadLocalType>()
                        };

                        foreach (var rt in helfoApplications)
                        {
                            // Item1 is the application row and Item2 the pairs of M12 document id
                            // and message id used to resolve each reply below.
                            var row = rt.Item1;
                            // One Soknad is written per application item, so an application with
                            // three items appears three times with the same header fields.
                            foreach (var item in row.HelfoApplicationItemEntities)
                            {
                                count++;
                                var retItem = new PasientExport.HelfoSoknaderLocalType.SoknadLocalType
                                {
                                    LegeHpr = row.RequestingDoctorHprId
                                };

                                // The id follows a fixed priority: product group first, then
                                // brand, then preparation, then free-text medication.
                                // LegemiddelType below uses the same order, so the two always
                                // agree.
                                retItem.LegemiddelId = string.IsNullOrEmpty(item.ProductGroupId)
                                    ? (string.IsNullOrEmpty(item.BrandNameId)
                                        ? (item.PreparationId.HasValue ? item.PreparationId.Value.ToString() : (item.FreeTextMedicationId.HasValue ? item.FreeTextMedicationId.Value.ToString() : null))
                                        : item.BrandNameId)
                                    : item.ProductGroupId;

                                // The type is set only when an id was found. When all four sources
                                // are empty, both LegemiddelId and LegemiddelType stay null.
                                if (!string.IsNullOrEmpty(retItem.LegemiddelId))
                                {
                                    retItem.LegemiddelType = string.IsNullOrEmpty(item.ProductGroupId)
                                    ? (string.IsNullOrEmpty(item.BrandNameId) ? (item.PreparationId.HasValue ? "Preparation" : "FreeText") : "Brand")
                                    : "Product";
                                }

                                retItem.M2MeldingsId = row.M2MessageId?.ToString();

                                if (row.RefHjemmel != null)
                                {
                                    // The legal basis is coded through the reimbursement basis
                                    // coding system only when it is stored.
                                    CodedValue val = CodingSystems.ReimbursementBasisOfMedicalReasons.FromValue(row.RefHjemmel);
                                    retItem.RefHjemmel = CV.FromCodedValue(val);
                                }

                                if (!string.IsNullOrEmpty(row.RefKodeV) && !string.IsNullOrEmpty(row.RefKodeS))
                                {
                                    // The code is looked up in the first active "Individuell
                                    // refusjon" group, matching both V and S. If it is not found,
                                    // a code is built locally: V "A1" with S "X" shows as "A1
                                    // (X)".
                                    FM.Common.DataModel.Stds.CV val2 = this.refusjonRepository.GetActiveRefusjonsgruppeByGruppeNr("Individuell refusjon").ToList()[0].Refusjonskode.Where(code => code.Refusjonskode1.V.Equals(row.RefKodeV) && code.Refusjonskode1.S.Equals(row.RefKodeS)).Select(code => code.Refusjonskode1).FirstOrDefault();
                                    if (val2 == null)
                                    {
                                        val2 = (FM.Common.DataModel.Stds.CV)new CodedValue { V = row.RefKodeV, S = row.RefKodeS, DN = $"{row.RefKodeV} ({row.RefKodeS})" };
                                    }

                                    retItem.RefKode = CV.FromCodedValue(val2);
                                }

                                // An unsent application gets DateTime.MinValue as its send time.
                                retItem.Sendt = row.Sent ?? DateTime.MinValue;

                                if (row.isDeleted)
                                {
                                    retItem.Slettet = new PasientExport.HelfoSoknaderLocalType.SoknadLocalType.SlettetLocalType
                                    {
                                        Tidspunkt = row.DeletedTime ?? DateTime.MinValue,
                                        BrukerId = row.DeletedBy?.ToString()
                                    };
                                }

                                retItem.SokerNavn = row.ApplicantName;

                                // The reply list is created for every item, so an item without
                                // replies has an empty Svar list.
                                retItem.Svar = new List<PasientExport.HelfoSoknaderLocalType.SoknadLocalType.SvarLocalType>();
                                foreach (var reply in item.HelfoApplicationReplyEntities)
                                {
                                    // The M12 message id comes from the document-to-message pairs
                                    // loaded with the application. The parsed reply is used only
                                    // for the rejection reason.
                                    string refM12 = reply.M12DocumentId != null ? rt.Item2?.FirstOrDefault(x => x.Item1 == reply.M12DocumentId.Value)?.Item2 : null;

                                    Soknadssvar realM12Reply = null;

                                    // The reply document is found only when ArchiveMessages
                                    // registered that M12 id. Otherwise Avslagsgrunn stays empty,
                                    // but the other reply fields are still written.
                                    var m12Msg = !string.IsNullOrWhiteSpace(refM12) && patientMessages.ContainsMsgId(refM12) ? patientMessages?.LookupMsgId(refM12) : null;
                                    if(m12Msg != null && !string.IsNullOrWhiteSpace(m12Msg.RawMessage))
                                    {
                                        // The raw text is parsed as XML and converted to a
                                        // MsgHead, and a text that is not well-formed XML throws
                                        // and stops this patient.
                                        realM12Reply = ((FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)XElement.Parse(m12Msg.RawMessage))?.FindSingleDocument<Soknadssvar>();
                                    }

                                    // The decision is coded from the numeric answer as text, and
                                    // only the first rejection reason of the parsed reply is kept.
                                    retItem.Svar.Add(new PasientExport.HelfoSoknaderLocalType.SoknadLocalType.SvarLocalType
                                    {
                                        Begrunnelse = reply.Justification,
                                        Beslutning = CS.FromCodedString(CodingSystems.ReimbursementDecision.FromValue(reply.Answer.HasValue ? reply.Answer.ToString() : null)),
                                        GyldigTil = reply.ValidUntil,
                                        Avslagsgrunn = CS.FromCodedString(realM12Reply?.Avslagsgrunn?.FirstOrDefault()),
                                        M12MeldingsId = refM12,
                                        Tidspunkt = reply.Version,
                                        Vedtaksdato = reply.DecisionDate ?? DateTime.MinValue
                                    });
                                }

                                // An application counts as a draft only when it was never sent,
                                // has no requesting doctor and is not deleted.
                                retItem.SoknadKladd = !row.Sent.HasValue && string.IsNullOrWhiteSpace(row.RequestingDoctorHprId) && !row.isDeleted;

                                ret.Soknad.Add(retItem);
                            }
                        }

                        logText += $"{Environment.NewLine} Found {count} helfo applications";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No Helfo applications found";
                    }
                }
            }

            return new Tuple<PasientExport.HelfoSoknaderLocalType, string>(ret, logText);
        }

        /// <summary>
        /// Maps each handled interaction row into the export list. The result is stored on the
        /// patient file, and the treatment step may later remove entries from it.
        /// </summary>
        private Tuple<PasientExport.HandterteInteraksjonerLocalType, string> ExportHandledInteractions(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Handled Interactions";

            PasientExport.HandterteInteraksjonerLocalType ret = null;

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var intHandled = CompiledQueries.LoadInteractionsHandled(dbContext, patientId)?.ToList();

                    if (intHandled != null && intHandled.Count > 0)
                    {
                        int count = 0;
                        ret = new PasientExport.HandterteInteraksjonerLocalType
                        {
                            HandertInteraksjon = new List<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType>()
                        };
                        foreach (var row in intHandled)
                        {
                            count++;
                            // LibId1 and LibId2 hold treatment ids as text.
                            // CleanupHandledInteractions matches on these two fields when a
                            // treatment is left out of the export.
                            var retItem = new PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType
                            {
                                Aktiv = row.IsActive,
                                Begrunnelse = row.Comment,
                                BrukerId = row.HandledBy?.ToString(),
                                FestInteraksjonsId = row.FestInteractionId,
                                LibId1 = row.Treatment1Id.ToString(),
                                LibId2 = row.Treatment2Id.ToString(),
                                Tidspunkt = row.HandledTimestamp ?? DateTime.MinValue
                            };
                            ret.HandertInteraksjon.Add(retItem);
                        }

                        logText += $"{Environment.NewLine} Found {count} Handled interactions";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No Handled interactions found";
                    }
                }
            }

            return new Tuple<PasientExport.HandterteInteraksjonerLocalType, string>(ret, logText);
        }

        /// <summary>
        /// Returns the patient's unstructured history HTML as Base64 text, or null when there is
        /// none.
        /// </summary>
        private Tuple<string, string> ExportUnstructuredHistory(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Unstructured History";
            string ret = null;

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    // Unlike the other steps, this one sets no load options on the context.
                    dbContext.ObjectTrackingEnabled = false;

                    // Only the first history record is used.
                    var unstrucHist = CompiledQueries.LoadUnstructuredHistory(dbContext, patientId).FirstOrDefault();

                    if (unstrucHist != null)
                    {
                        logText += $"{Environment.NewLine} Found Unstructured History";
                        // The HTML is stored Base64-encoded in UTF-8. Empty or whitespace text
                        // gives null, the same as having no history.
                        ret = Base64Encode(unstrucHist.HtmlText);
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No Unstructured History found";
                    }
                }
            }

            return new Tuple<string, string>(ret, logText);
        }

        /// <summary>
        /// Maps each VIB confirmation with user, institution, comment, linked M251 document, type
        /// and known sources into the export list.
        /// </summary>
        private Tuple<PasientExport.VibGodkjenningerLocalType, string> ExportVibConfirmations(Guid patientId, string logText)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient vib confirmations";

            PasientExport.VibGodkjenningerLocalType ret = null;

            using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    var vibGodkjenninger = CompiledQueries.LoadVibConfirmations(dbContext, patientId)?.ToList();

                    if (vibGodkjenninger != null && vibGodkjenninger.Any())
                    {
                        int count = 0;
                        ret = new PasientExport.VibGodkjenningerLocalType { VibGodkjenning = new List<PasientExport.VibGodkjenningerLocalType.VibGodkjenningLocalType>() };
                        foreach (var row in vibGodkjenninger)
                        {
                            count++;
                            var retRow = new PasientExport.VibGodkjenningerLocalType.VibGodkjenningLocalType
                            {
                                AnnenInformasjon = row.OtherInformation,
                                BrukerId = row.UserId.ToString(),
                                InstitusjonId = row.InstitutionId?.ToString(),
                                Kommentar = row.Comment,
                                M251DokumentId = row.M251MessageId?.ToString(),
                                TypeGodkjenning = PatientRepository.GetVibConfirmationType(row.ConfirmationType).ToString(),
                                Tidspunkt = row.ConfirmationTimestamp
                            };

                            // The source list is created whenever the collection exists, so every
                            // source can be dropped and leave an empty list.
                            if (row.VibConfirmationSourceEntities != null)
                            {
                                retRow.Kilde = new List<CS>();
                                foreach (var srcRow in row.VibConfirmationSourceEntities)
                                {
                                    // Sources are trimmed and upper-cased before lookup. Values
                                    // the coding system does not know are dropped.
                                    var val = CodingSystems.VibPreliminaryConfirmationSourceType.FromValue(srcRow.InformationSource?.TrimEnd(Array.Empty<char>())?.ToUpper());
                                    if (val != null)
                                    {
                                        retRow.Kilde.Add(CS.FromCodedString(val));
                                    }
                                }
                            }

                            ret.VibGodkjenning.Add(retRow);
                        }

                        logText += $"{Environment.NewLine} Found {count} vib confirmations";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No vib confirmations found";
                    }
                }
            }

            return new Tuple<PasientExport.VibGodkjenningerLocalType, string>(ret, logText);
        }

        /// <summary>
        /// Removes every handled interaction that names the treatment in either slot. It only has
        /// an effect because ExportHandledInteractions filled the patient file before the treatment
        /// step runs.
        /// </summary>
        private void CleanupHandledInteractions(PasientExport exportFile, string treatmentId)
        {
            if (exportFile?.HandterteInteraksjoner?.HandertInteraksjon != null)
            {
                // The list is copied before filtering, so items can be removed from the original
                // while the filter enumerates the copy. Treatment ids are compared without regard
                // to case.
                var invalidInts = exportFile.HandterteInteraksjoner.HandertInteraksjon.ToList().Where(x => string.Compare(x.LibId1, treatmentId, true) == 0 || string.Compare(x.LibId2, treatmentId, true) == 0);
                if (invalidInts.Any())
                {
                    foreach (var item in invalidInts)
                    {
                        exportFile.HandterteInteraksjoner.HandertInteraksjon.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Walks every treatment of the patient. Deleted duplicates, RF or KJ copies that are not
        /// in VIB, and treatments without an active version for each prescription are skipped, and
        /// the handled interactions of skipped duplicates are removed. The remaining treatments go
        /// through ExportSingleTreatment into one Behandlinger result.
        /// </summary>
        private Tuple<PasientExport.BehandlingerLocalType, string> ExportTreatments(Guid patientId, string logText, TwoIdList<ExportPatientMessage> patientMessages, PasientExport exportFile)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Treatments";
            var dbConStr = this.databaseConfiguration.DatabaseConnectionString;
            var ret = new PasientExport.BehandlingerLocalType();

            using (var connection = new SqlConnection(dbConStr))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    // The treatments are materialized once, so the changes made to ReseptRfId
                    // below stay on these objects for the rest of the method.
                    var treatments = CompiledQueries.LoadTreatmentsForPatient(dbContext, patientId)?.ToList();

                    // The user cache is loaded with the patient's HP documents before any
                    // treatment or audit entry is exported.
                    UserCache.LoadCache(CompiledQueries.LoadHpDocs(dbContext, patientId));

                    if (treatments != null && treatments.Count > 0)
                    {
                        var tsExports = 0;
                        var tsSkips = 0;

                        // All prescriptions of the patient, used to find deleted treatments whose ReseptRfId also exists in another prescription.
                        var allRfIdsList = treatments.Where(x => x.PrescriptionEntities != null).SelectMany(x => x.PrescriptionEntities).Select(x => new Tuple<Guid, string, bool>(x.Id, x.ReseptRfId, x.IsDeleted.GetValueOrDefault(false)));

                        // This list holds the RF ids of deleted heads of chain already exported,
                        // so a second deleted prescription with the same RF id is skipped.
                        var handledRfIdsList = new List<string> { };
                        foreach (var item in treatments)
                        {
                            // Treatments without prescriptions are neither exported nor counted as
                            // skipped, so the two logged counts can add up to less than the number
                            // of treatments.
                            if (item.PrescriptionEntities != null)
                            {
                                //CHECK ALL OTHER "DELETED" PRESCRIPTIONS!
                                foreach(var prescription in item.PrescriptionEntities.Where(x => x.IsDeleted.GetValueOrDefault()))
                                {
                                    // A deleted prescription whose ReseptRfId is shared with
                                    // another prescription takes its own Id as the RF id. Later
                                    // matching then treats it as unique. Object tracking is off,
                                    // so the change stays in memory and is not saved.
                                    if(treatments.Any(y => y.PrescriptionEntities.Any(z => z.Id != prescription.Id && z.ReseptRfId == prescription.ReseptRfId)))
                                    {
                                        logText += string.Format("{0}DUPLICATED DELETED RESEPT - OLDID: {1}, NEWID: {2}", Environment.NewLine, prescription.ReseptRfId, prescription.Id.ToString());
                                        prescription.ReseptRfId = prescription.Id.ToString();
                                    }
                                }


                                // this is to ensure we're only exporting the newest version of a treatment.
                                var headOfChain = item.PrescriptionEntities.FirstOrDefault(x => x.IsHeadOfHistoryChain == true);
                                // A treatment without a head of chain skips the duplicate and
                                // source checks and goes straight to the export check below.
                                if (headOfChain != null)
                                {
                                    // a deleted head of chain is only exported when no other prescription makes it redundant
                                    if (headOfChain.IsDeleted.GetValueOrDefault(false))
                                    {
                                        // skip it when a prescription that is not deleted shares its RF id
                                        if (allRfIdsList.Any(x => x.Item1 != headOfChain.Id && String.Compare(x.Item2, headOfChain.ReseptRfId, true) == 0 && !x.Item3))
                                        {
                                            this.CleanupHandledInteractions(exportFile, headOfChain.TreatmentId.ToString());
                                            logText += $"{Environment.NewLine}SKIPPED DUPLICATED DELETED TREATMENT (CONTAINS ACTIVE DUPLICATE): {headOfChain.TreatmentId}";
                                            continue;
                                        }
                                        else
                                        {
                                            // of several deleted duplicates, only the first one is exported
                                            if (allRfIdsList.Any(x => x.Item1 != headOfChain.Id && String.Compare(x.Item2, headOfChain.ReseptRfId, true) == 0) && handledRfIdsList.Contains(headOfChain.ReseptRfId))
                                            {
                                                this.CleanupHandledInteractions(exportFile, headOfChain.TreatmentId.ToString());
                                                logText += $"{Environment.NewLine}SKIPPED DUPLICATED DELETED TREATMENT: {headOfChain.TreatmentId}";
                                                continue;
                                            }
                                            else
                                            {
                                                // Recording the RF id here makes any later deleted
                                                // head with the same RF id take the skip branch
                                                // above.
                                                handledRfIdsList.Add(headOfChain.ReseptRfId);
                                            }

                                        }
                                    }
                                }


                                if (headOfChain?.PrescriptionVersionEntities != null)
                                {
                                    // Only the first active version of the head is used to decide
                                    // the source checks.
                                    var activePrescData = headOfChain.PrescriptionVersionEntities.FirstOrDefault(x => x.IsActive);
                                    // ANDREFORSKRIVNINGER OG OMSTILLINGER
                                    if (activePrescData != null)
                                    {
                                        if (!activePrescData.InVib)
                                        {
                                            // A blank source is treated as Ukjent, which then goes
                                            // through the same RF, KJ and M8 tests.
                                            var src = !string.IsNullOrWhiteSpace(activePrescData.ItemSource) ? CodingSystems.ItemSource.FromValue(activePrescData.ItemSource) : CodingSystems.ItemSource.Ukjent;

                                            // Sources that come from delivery are kept. Other
                                            // sources from RF or KJ are dropped when the active
                                            // version is not in VIB.
                                            if (!CodingSystems.ItemSource.FromDelivery(src))
                                            {
                                                if (CodingSystems.ItemSource.FromRf(src) ||
                                                    CodingSystems.ItemSource.FromKj(src))
                                                {
                                                    // CONTROLLED DRUGS OR CONTINUATION PRESCRIPTIONS ARE HANDLED IN LIB, SO OMIT THEM
                                                    CleanupHandledInteractions(exportFile, headOfChain.TreatmentId.ToString());
                                                    logText += $"{Environment.NewLine}SKIPPED ANDREFORSKRIVNINGER (RF/KJ) TREATMENT: {headOfChain.TreatmentId}";
                                                    continue;
                                                }
                                            }

                                            // Sources from paper or non-paper M8 skip the
                                            // comparison with LIB prescriptions.
                                            if (!CodingSystems.ItemSource.FromNonPaperM8(src) && !CodingSystems.ItemSource.FromPaperM8(src))
                                            {
                                                var allPrescriptionDataForThis = treatments.SelectMany(t => t.PrescriptionEntities, (t, p) => new { t, p }).SelectMany(c => c.p.PrescriptionVersionEntities, (c, v) => new { c, v });

                                                // FIND AND ANALYZE ALL PRESCRIPTION VERSIONS FOR THIS PATIENT
                                                var findTheHandledOnes = allPrescriptionDataForThis.Where(c => c.c.p.IsHeadOfHistoryChain &&
                                                                                                                    c.c.p.IsLib &&  c.v.IsActive &&
                                                                                                                    c.v.InVib &&
                                                                                                                    c.c.p.MedicationType == headOfChain.MedicationType &&
                                                                                                                    c.c.p.MedicationId == headOfChain.MedicationId).
                                                                                                    Select(x => x.c.p).ToList();

                                                // When an active LIB prescription in VIB has the
                                                // same medication and the same Bruk text, only the
                                                // handled interactions of this treatment are
                                                // removed. The treatment itself still goes on to the
                                                // export check below.
                                                if (findTheHandledOnes.Any())
                                                {
                                                    // The head's RF id is used as the message id to find
                                                    // its prescription document in the lookup.
                                                    var checkThisOneAsWell = patientMessages.LookupMsgId(headOfChain.ReseptRfId);
                                                    if (checkThisOneAsWell?.RawMessage != null)
                                                    {
                                                        // The Bruk text of this treatment's prescription is
                                                        // the value compared with each matching LIB
                                                        // prescription below.
                                                        string artPath = ExportTreatment.GetMsgHead(checkThisOneAsWell?.RawMessage, rootDocumentConverter)?.FindSingleDocument<Resept>()?.ReseptDokLegemiddel?.Forskrivning?.Bruk?.V;
                                                        if (artPath != null)
                                                        {
                                                            foreach (var treatmentItem in findTheHandledOnes)
                                                            {
                                                                var msgModel = patientMessages.LookupMsgId(treatmentItem.ReseptRfId);
                                                                if (msgModel?.RawMessage != null)
                                                                {
                                                                    var msgHead = ExportTreatment.GetMsgHead(msgModel?.RawMessage, rootDocumentConverter);
                                                                    var resept = msgHead?.FindSingleDocument<Resept>();
                                                                    // A match removes this treatment's handled
                                                                    // interactions and logs a line for each matching LIB
                                                                    // prescription. The treatment itself is not skipped
                                                                    // by this check.
                                                                    if (resept?.ReseptDokLegemiddel?.Forskrivning?.Bruk?.V == artPath)
                                                                    {
                                                                        // WE HAVE DUPLICATE DATA FROM LIB, SO REMOVE THE HANDLED INTERACTIONS OF THE ANDREFORSKRIVNING VERSION
                                                                        CleanupHandledInteractions(exportFile, headOfChain.TreatmentId.ToString());
                                                                        logText += $"{Environment.NewLine}SKIPPED ANDREFORSKRIVNINGER TREATMENT (SAME DRUG EXISTS IN LIB): {headOfChain.TreatmentId}";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (item.PrescriptionEntities != null && item.PrescriptionEntities.Count > 0)
                                {
                                    // only treatments where every prescription has an active version are exported
                                    if (item.PrescriptionEntities.All(x => x.PrescriptionVersionEntities != null && x.PrescriptionVersionEntities.Any(y => y.IsActive)) &&
                                        ExportTreatment.ExportSingleTreatment(item, patientMessages, dbContext, codingSystems, rootDocumentConverter, m1V24To25Converter, ret, logText))
                                    {
                                        tsExports++;
                                        continue;
                                    }
                                }

                                tsSkips++;
                                logText += $"{Environment.NewLine} Skipped treatment -> {item.Id}";
                            }
                        }
                        // The counts cover only treatments that reached the export check, or the
                        // skip lines after it.
                        logText += $"{Environment.NewLine} Processed {tsExports} Treatments, skipped {tsSkips} Treatments";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No Treatments found";
                    }
                }
            }

            return new Tuple<PasientExport.BehandlingerLocalType, string>(ret, logText);
        }

        /// <summary>
        /// Adds prescriptions from reject and undo audit trails to the treatment lists, using the
        /// VIB document from before each operation. Each prescription joins the treatment that
        /// already holds its id, or a new LIB, NIB or FIB treatment is appended. The same
        /// treatments object is returned, extended.
        /// </summary>
        private Tuple<PasientExport.BehandlingerLocalType, string> ExportPrescriptionsFromAudit(Guid patientId, string logText, TwoIdList<ExportPatientMessage> patientMessages, PasientExport.BehandlingerLocalType treatments)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient prescriptions from audits";

            var dbConStr = this.databaseConfiguration.DatabaseConnectionString;

            // Null lists are replaced with empty ones, so the lookups and appends below never meet
            // a missing list.
            if (treatments == null)
            {
                treatments = new PasientExport.BehandlingerLocalType();
            }

            if (treatments.Legemiddelbehandling == null)
            {
                treatments.Legemiddelbehandling = new List<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType>();
            }

            if (treatments.FIBBehandling == null)
            {
                treatments.FIBBehandling = new List<PasientExport.BehandlingerLocalType.FIBBehandlingLocalType>();
            }

            if (treatments.NIBBehandling == null)
            {
                treatments.NIBBehandling = new List<PasientExport.BehandlingerLocalType.NIBBehandlingLocalType>();
            }

            using (var connection = new SqlConnection(dbConStr))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var dbContext = new FmDataContext(connection))
                {
                    dbContext.ObjectTrackingEnabled = false;
                    dbContext.LoadOptions = this.compliedQueryLoadOptions;

                    // The audit trails are materialized once, and each one carries its changed
                    // prescriptions and its before and after VIB documents.
                    var treatmentsAudits = CompiledQueries.LoadRejectOrUndoAuditTrails(dbContext, patientId)?.ToList();

                    // This set holds the prescription ids already present in the three treatment
                    // lists. It is handed to each audit export call.
                    HashSet<string> addedPrescriptions = new HashSet<string>(
                        treatments.Legemiddelbehandling
                                            .SelectMany(t => t.PrescriptionDetails?.LegemiddelForskrivningsInfo, (t, d) => d.Id)
                                        .Union(
                                            treatments.FIBBehandling
                                                .SelectMany(t => t.PrescriptionDetails?.HandelsvareForskrivningsInfo, (t, d) => d.Id)
                                        )
                                        .Union(
                                            treatments.NIBBehandling
                                            .SelectMany(t => t?.PrescriptionDetails?.HandelsvareForskrivningsInfo, (t, d) => d.Id)
                                        )
                        );

                    if (treatmentsAudits != null && treatmentsAudits.Any())
                    {
                        var numOfAudits = 0;
                        foreach (var treatmentAudit in treatmentsAudits)
                        {
                            numOfAudits++;
                            // A fresh dictionary per audit means the same prescription can appear
                            // again in a later audit and be exported from that one too.
                            Dictionary<string, bool?> allChangedPrescriptions = new Dictionary<string, bool?>();
                            foreach (var subject in treatmentAudit.PrescriptionAuditSubjectEntities)
                            {
                                if (subject.SourcePrescriptionId.HasValue)
                                {
                                    string prescriptionId = subject.SourcePrescriptionId.ToString();
                                    // A source prescription id that appears twice in one audit
                                    // makes Add throw, which aborts this patient. The value
                                    // records the outcome: true when there is no target, false
                                    // when the target differs, and null when the target is the
                                    // same.
                                    allChangedPrescriptions.Add(prescriptionId, null);
                                    if (!subject.TargetPrescriptionId.HasValue)
                                    {
                                        allChangedPrescriptions[prescriptionId] = true;
                                    }
                                    else if (subject.SourcePrescriptionId != subject.TargetPrescriptionId)
                                    {
                                        allChangedPrescriptions[prescriptionId] = false;
                                    }
                                }
                            }

                            // now process the vib audit information and extract the required Resept element:
                            // note: usually only one relevant Resept element
                            XElement beforedoc = treatmentAudit.SourceVib != null ? XElement.Parse(treatmentAudit.SourceVib) : null;

                            FM.Common.DataModel.EpjApi.LesVarerIBrukSvar beforeRaw = null;
                            // The explicit conversion turns the before-document element into a
                            // LesVarerIBrukSvar; the after document is converted the same way.
                            if (beforedoc != null) beforeRaw = (FM.Common.DataModel.EpjApi.LesVarerIBrukSvar)beforedoc;

                            XElement afterdoc = treatmentAudit.TargetVib != null ? XElement.Parse(treatmentAudit.TargetVib) : null;

                            FM.Common.DataModel.EpjApi.LesVarerIBrukSvar afterRaw = null;
                            if (afterdoc != null) afterRaw = (FM.Common.DataModel.EpjApi.LesVarerIBrukSvar)afterdoc;

                            // An audit is used only when both the before and after VIB documents
                            // are present. Prescriptions are looked up in the before document by
                            // ForskrivningsId, ignoring case.
                            if (beforeRaw != null && afterRaw != null)
                            {
                                // The user data comes from the cache loaded in the treatment step,
                                // and its full name goes into Fjernet.
                                var userInfo = UserCache.GetInfo(treatmentAudit.UserEntity, dbContext);

                                var fjernet = new Prescription.FjernetLocalType
                                {
                                    Navn = userInfo.FullName,
                                    Tidspunkt = treatmentAudit.Timestamp.FixDbDt(),
                                    BrukerId = treatmentAudit.User.ToString(),
                                    Merknad = treatmentAudit.Operation == 1 ? "Avvist" : "Angret"
                                };

                                foreach (var sId in allChangedPrescriptions.Keys)
                                {
                                    // Ids in the dictionary come from Guid.ToString, so matching
                                    // without regard to case lets upper-case ForskrivningsId
                                    // values in the document match too.
                                    var prescription = beforeRaw.Resept.FirstOrDefault(r => r.ForskrivningsId.Equals(sId, StringComparison.InvariantCultureIgnoreCase));
                                    if (prescription != null)
                                    {
                                        // The change type is derived from that value and the Kladd
                                        // flags. With null it is "Stop" when the stop info is a
                                        // draft and "Recall" otherwise. With false it is
                                        // "Renewal", and with true "New prescription", each only
                                        // when the prescription is a draft; in all other cases it
                                        // is null.
                                        var cType = !allChangedPrescriptions[sId].HasValue
                                            ? ((prescription.SeponeringsInfomasjon?.Kladd ?? false) ? "Stop" : "Recall")
                                            : (!allChangedPrescriptions[sId].Value
                                                ? ((prescription.Kladd ?? false) ? "Renewal" : null)
                                                : ((prescription.Kladd ?? false) ? "New prescription" : null));

                                        // A prescription with a medication document goes to LIB
                                        // treatments. One with a trade-goods document goes to NIB
                                        // or FIB. Any other prescription is ignored.
                                        if (prescription.ReseptDokLegemiddel != null)
                                        {
                                            var legemiddelTreatment = new PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType();
                                            var foundInExistings = false;
                                            // An audit prescription joins an existing treatment
                                            // that already contains that prescription id.
                                            // Otherwise a new treatment is built from the
                                            // prescription's LibId and date and appended.
                                            foreach (var curTreatment in treatments.Legemiddelbehandling)
                                            {
                                                if (curTreatment.Prescription?.FirstOrDefault(x => String.Compare(x.PrescriptionId, prescription.ForskrivningsId, true) == 0) != null)
                                                {
                                                    foundInExistings = true;
                                                    legemiddelTreatment = curTreatment;
                                                    break;
                                                }
                                            }

                                            if (!foundInExistings)
                                            {
                                                // A new treatment takes its LIB id and start date
                                                // from the prescription. A missing prescription date
                                                // becomes DateTime.MinValue.
                                                legemiddelTreatment.LibId = prescription.LibId;
                                                legemiddelTreatment.DatoOppstart = prescription.ForskrivningsDato ?? DateTime.MinValue;
                                                if (legemiddelTreatment.PrescriptionDetails == null)
                                                {
                                                    legemiddelTreatment.PrescriptionDetails = new PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.PrescriptionDetailsLocalType();
                                                }
                                            }

                                            // The set of already exported prescription ids is
                                            // passed in, so the ExportTreatment call can use it
                                            // for this prescription.
                                            var prescriptionTreatment = ExportTreatment.ExportUndoneOrRejectedLIB(prescription, cType, fjernet, patientMessages, rootDocumentConverter, m1V24To25Converter, tryToParseAndValidateXmlFromBase64, addedPrescriptions);
                                            legemiddelTreatment.Prescription.Add(prescriptionTreatment.Item1);
                                            if (prescriptionTreatment.Item2 != null)
                                            {
                                                // Details are added only when the export returns
                                                // them, while the prescription entry itself is
                                                // always added.
                                                legemiddelTreatment.PrescriptionDetails.LegemiddelForskrivningsInfo.Add(prescriptionTreatment.Item2);
                                            }

                                            if (!foundInExistings)
                                            {
                                                // A treatment found in the existing list is changed
                                                // in place, so only a new one needs to be appended.
                                                treatments.Legemiddelbehandling.Add(legemiddelTreatment);
                                            }
                                        }
                                        else if (prescription.ReseptDokHandelsvare != null)
                                        {
                                            Guid treatmentId = Guid.Empty;
                                            // A trade-goods prescription whose LibId is not a Guid
                                            // is skipped. Otherwise it is filed as NIB when the
                                            // first stored prescription of that treatment is
                                            // marked NIB, and as FIB in every other case,
                                            // including when no stored prescription is found.
                                            if (Guid.TryParse(prescription.LibId, out treatmentId))
                                            {
                                                // The stored prescription is looked up by treatment
                                                // id through a direct query on this context, and it
                                                // decides between NIB and FIB.
                                                var prescriptionSrc = dbContext.PrescriptionEntities.FirstOrDefault(x => x.TreatmentId == treatmentId);
                                                var isNib = prescriptionSrc?.IsNib == true;

                                                // The prescription is exported once, before the NIB
                                                // or FIB choice, and the same result is filed into
                                                // whichever list is chosen.
                                                var prescriptionTreatment = ExportTreatment.ExportUndoneOrRejectedNIBFIB(prescription, cType, fjernet, patientMessages, rootDocumentConverter, m1V24To25Converter, tryToParseAndValidateXmlFromBase64, addedPrescriptions);
                                                if (isNib)
                                                {
                                                    var nibTreatment = new PasientExport.BehandlingerLocalType.NIBBehandlingLocalType();
                                                    var foundInExistings = false;

                                                    // NIB and FIB treatments are matched on prescription
                                                    // id in the same way as LIB treatments above,
                                                    // ignoring case.
                                                    foreach (var curTreatment in treatments.NIBBehandling)
                                                    {
                                                        if (curTreatment.Prescription?.FirstOrDefault(x => String.Compare(x.PrescriptionId, prescription.ForskrivningsId, true) == 0) != null)
                                                        {
                                                            foundInExistings = true;
                                                            nibTreatment = curTreatment;
                                                            break;
                                                        }
                                                    }

                                                    if (!foundInExistings)
                                                    {
                                                        nibTreatment.LibId = prescription.LibId;
                                                        nibTreatment.DatoOppstart = prescription.ForskrivningsDato ?? DateTime.MinValue;
                                                        if (nibTreatment.PrescriptionDetails == null)
                                                        {
                                                            nibTreatment.PrescriptionDetails = new PasientExport.BehandlingerLocalType.NIBBehandlingLocalType.PrescriptionDetailsLocalType();
                                                        }
                                                    }

                                                    nibTreatment.Prescription.Add(prescriptionTreatment.Item1);
                                                    if (prescriptionTreatment.Item2 != null)
                                                    {
                                                        nibTreatment.PrescriptionDetails.HandelsvareForskrivningsInfo.Add(prescriptionTreatment.Item2);
                                                    }

                                                    if (!foundInExistings)
                                                    {
                                                        treatments.NIBBehandling.Add(nibTreatment);
                                                    }
                                                }
                                                else
                                                {
                                                    var fibTreatment = new PasientExport.BehandlingerLocalType.FIBBehandlingLocalType();
                                                    var foundInExistings = false;
                                                    foreach (var curTreatment in treatments.FIBBehandling)
                                                    {
                                                        if (curTreatment.Prescription?.FirstOrDefault(x => String.Compare(x.PrescriptionId, prescription.ForskrivningsId, true) == 0) != null)
                                                        {
                                                            foundInExistings = true;
                                                            fibTreatment = curTreatment;
                                                            break;
                                                        }
                                                    }

                                                    if (!foundInExistings)
                                                    {
                                                        fibTreatment.LibId = prescription.LibId;
                                                        fibTreatment.DatoOppstart = prescription.ForskrivningsDato ?? DateTime.MinValue;
                                                        if (fibTreatment.PrescriptionDetails == null)
                                                        {
                                                            fibTreatment.PrescriptionDetails = new PasientExport.BehandlingerLocalType.FIBBehandlingLocalType.PrescriptionDetailsLocalType();
                                                        }
                                                    }

                                                    fibTreatment.Prescription.Add(prescriptionTreatment.Item1);
                                                    if (prescriptionTreatment.Item2 != null)
                                                    {
                                                        fibTreatment.PrescriptionDetails.HandelsvareForskrivningsInfo.Add(prescriptionTreatment.Item2);
                                                    }

                                                    if (!foundInExistings)
                                                    {
                                                        treatments.FIBBehandling.Add(fibTreatment);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The count includes audits that were ignored because a VIB document was
                        // missing.
                        logText += $"{Environment.NewLine} Found {numOfAudits} Audits";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No audits found";
                    }
                }
            }

            // The returned object replaces Behandlinger in HandleSinglePatient. It is the same
            // instance that was passed in, unless that was null.
            return new Tuple<PasientExport.BehandlingerLocalType, string>(treatments, logText);
        }

        /// <summary>
        /// Whitespace-only input returns null rather than an empty Base64 string.
        /// </summary>
        public string Base64Encode(string plainText)
        {
            if (string.IsNullOrWhiteSpace(plainText))
            {
                return null;
            }

            // The text is encoded as UTF-8 bytes before Base64 encoding, so "a" becomes the single
            // byte 0x61 and the result is "YQ==".
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
