/*
 * Exports every patient in a SQL database to a stored bundle, running one patient-level job per id
 * through a dataflow block that handles up to one patient per processor at a time. Start counts
 * the patients for progress text, then streams their ids into the block and waits for all of them.
 * For each patient, HandleSinglePatient fills a bundle builder in a fixed order: basic patient
 * data, CAVE records, messages, then treatments. It then generates and stores the bundle. Messages
 * are read with raw SQL, decoded and de-duplicated by message id and document id into a TwoIdList,
 * which the treatment export then receives. Start must run first, because it sets the lock, the
 * load options and the test flag that the per-patient code reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.Builders;
using FM.FhirDataExporter.ExportLogic.Cache;
using FM.FhirDataExporter.ExportTests;
using FM.FhirDataExporter.Framework;
using FM.HelperClasses;
using FM.FhirDataExporter.Repositories;

namespace FM.FhirDataExporter.ExportLogic
{
    public class PatientDataExport : IPatientDataExport
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly IClock clock;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly ICodingSystems codingSystems;
        private readonly IRefusjonRepository refusjonRepository;
        private readonly IRootDocumentConverter rootDocumentConverter;
        private readonly ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64;
        private readonly IResourceRepository resourceRepository;
        private readonly IServiceLocator serviceLocator;
        private readonly ITestExportDuringExport exportDuringExportTester;
        /// <summary>
        /// Built anew on each Start call; Start completes it after the last id and awaits its
        /// Completion.
        /// </summary>
        private ActionBlock<Guid> patientHandler;
        /// <summary>
        /// Used only for the "n / total" progress text; it is overwritten by the count query, with
        /// the last row winning.
        /// </summary>
        private int totalPatients = 0;
        /// <summary>
        /// Incremented under locker only when a patient finishes without an exception, and returned
        /// from Start, so failed patients are not counted.
        /// </summary>
        private int numberOfProcessedPatients = 0;
        private object locker;
        /// <summary>
        /// Set by Start and read by ExportMessages to decide whether SQL connection statistics are
        /// gathered and logged.
        /// </summary>
        private bool runWithTests;
        /// <summary>
        /// Built once on the first Start and then shared by every per-patient DataContext in this
        /// instance.
        /// </summary>
        private DataLoadOptions compliedQueryLoadOptions;

        public PatientDataExport(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog,
            IClock clock, IDataContextProvider dataContextProvider, ILegemiddelRepository legemiddelRepository,
            IVirkestoffRepository virkestoffRepository, ICodingSystems codingSystems,
            IRefusjonRepository refusjonRepository, IRootDocumentConverter rootDocumentConverter,
            ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64,
            IResourceRepository resourceRepository, IServiceLocator serviceLocator,
            ITestExportDuringExport exportDuringExportTester)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.clock = clock;
            this.dataContextProvider = dataContextProvider;
            this.legemiddelRepository = legemiddelRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.codingSystems = codingSystems;
            this.refusjonRepository = refusjonRepository;
            this.rootDocumentConverter = rootDocumentConverter;
            this.tryToParseAndValidateXmlFromBase64 = tryToParseAndValidateXmlFromBase64;
            this.resourceRepository = resourceRepository;
            this.serviceLocator = serviceLocator;
            this.exportDuringExportTester = exportDuringExportTester;
        }

        /// <summary>
        /// Returns the number of patients whose export completed without an exception. If the token
        /// is cancelled, the block stops taking ids, and awaiting its Completion then throws
        /// instead of returning.
        /// </summary>
        public async Task<int> Start(CancellationTokenSource cancellationSource, bool runWithTests)
        {
            this.runWithTests = runWithTests;
            if (compliedQueryLoadOptions == null)
            {
                compliedQueryLoadOptions = CompiledQueries.GetLoadOptionsForCompiledQueries();
            }

            locker = new object();
            // Reset here so that a repeated Start reports progress and its result from zero rather
            // than adding to an earlier run.
            totalPatients = numberOfProcessedPatients = 0;

            exportLog.Log($"Running with parallelism degree of: {Environment.ProcessorCount}");

            // Each posted id becomes one HandleSinglePatient call, for example up to 8 at once on
            // an 8-processor machine. HandleSinglePatient catches its own exceptions, so one
            // failing patient does not fault the block or stop the rest.
            patientHandler = new ActionBlock<Guid>(async patientId =>
            {
                await HandleSinglePatient(patientId);
            }, new ExecutionDataflowBlockOptions
            {
                EnsureOrdered = true,
                MaxDegreeOfParallelism = Environment.ProcessorCount,
                CancellationToken = cancellationSource.Token
            });

            var connectionString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPatientCount, connection, this.databaseConfiguration.CommandTimeout))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();

                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    if (reader.HasRows)
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            // The count arrives through its string form and is parsed, so a
                            // non-integer or null "total" throws a FormatException out of Start
                            // before any patient is exported.
                            totalPatients = int.Parse(reader["total"].ToString());
                        }
                    }
                }
            }

            exportLog.Log($"Counted {totalPatients} patients to export");

            // The timeout test runs on its own task, alongside the export; Start does not wait for
            // it or look at its result.
            if (runWithTests)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    return this.exportDuringExportTester.TestCommandTimeout();
                });
            }

            using (var connection = new SqlConnection(connectionString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPatientIds, connection, this.databaseConfiguration.CommandTimeout))
            {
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
                            reader["Id"].ToString();

                            // A non-Guid "Id" makes Guid.Parse throw out of Start. With the
                            // block's default unbounded capacity, SendAsync accepts ids as fast as
                            // they are read, while processing lags behind.
                            await patientHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }
                }
            }

            // Signals that no more ids will arrive; without it the Completion awaited below would
            // never finish.
            patientHandler.Complete();

            exportLog.Log("No more patient ids to produce.");

            await patientHandler.Completion;
            return numberOfProcessedPatients;
        }

        /// <summary>
        /// The order of steps matters: ExportCaveData needs the builder's Patient set by
        /// ExportBasicPatientData, and ExportTreatments needs the message list loaded by
        /// ExportMessages. Log text builds up as one string and is written once per patient. On
        /// success that happens under the lock; on an exception the text gathered so far is
        /// written, followed by the exception.
        /// </summary>
        private async System.Threading.Tasks.Task HandleSinglePatient(Guid patientId)
        {
            var logText = $"{Environment.NewLine}Started with patient {patientId}";

            try
            {
                var init = DateTime.Now;
                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient basic data";
                // The builder comes from the service locator for each patient, and the bundle it
                // generates at the end is the one stored for this patient.
                var medicationBundleBuilder = serviceLocator.Get<IMedicationBundleBuilder>();
                ExportBasicPatientData(patientId, medicationBundleBuilder);

                logText = ExportCaveData(patientId, logText, medicationBundleBuilder);

                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient messages";
                // ################ Messages
                Tuple<TwoIdList<ExportPatientMessage>, string> loadedMessages = await ExportMessages(patientId, logText);

                // We don't want to load contexts used by other queries for these ones
                using (new RequestScope())
                {
                    // ExportMessages returns the updated log text inside a tuple, because an async
                    // method cannot take a ref parameter.
                    logText = loadedMessages.Item2;
                    logText = ExportTreatments(patientId, logText, loadedMessages.Item1, medicationBundleBuilder);
                }

                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Generating and storing bundle";
                var bundle = medicationBundleBuilder.GenerateBundle();
                // StoreAsync receives the log text and returns it extended, so its result replaces
                // logText.
                logText = await this.resourceRepository.StoreAsync(bundle, logText);

                logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Done generating and storing bundle";

                // The lock keeps the counter increment, the progress numbers and the log write
                // together across parallel handlers, so two patients cannot report the same count.
                lock (locker)
                {
                    var timeTook = (DateTime.Now - init).TotalMilliseconds;
                    numberOfProcessedPatients++;
                    logText += $"{Environment.NewLine}Patient {patientId} took {timeTook.ToString()}ms";
                    exportLog.Log(logText);

                    ReportProgress.Report($"Pasient {numberOfProcessedPatients} / {totalPatients}");
                }
            }
            catch (Exception e)
            {
                // In the failure path the counter is not incremented, and no bundle has been
                // stored for this patient.
                ReportProgress.ReportError();
                this.exportLog.Log($"{logText}");
                this.exportLog.Log(e.ToString());
            }
        }

        /// <summary>
        /// Opens one connection for this patient's message query. In test mode it turns on
        /// connection statistics, which WriteMessageData reads and resets after the command.
        /// </summary>
        private async Task<Tuple<TwoIdList<ExportPatientMessage>, string>> ExportMessages(Guid patientId, string logText)
        {
            // Records which message-id and document-id pairs this patient's rows have already
            // produced, so repeated rows do not decode the same document twice.
            var linkedMessageIds = new TwoTierIdHashSet();
            var patientMessages = new TwoIdList<ExportPatientMessage>();
            var connectionString = this.databaseConfiguration.DatabaseConnectionString;
            var commandTimeout = this.databaseConfiguration.CommandTimeout;
            using (var connection = new SqlConnection(connectionString))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                if (runWithTests)
                    connection.StatisticsEnabled = true;

                logText = await WriteMessageData<MessageModelM1>(logText, patientId, connection, commandTimeout,
                    SqlCommandStrings.ExportTreatmentMessagesQuery, linkedMessageIds, patientMessages, this.runWithTests);
            }
            
            return new Tuple<TwoIdList<ExportPatientMessage>, string>(patientMessages, logText);
        }

        /// <summary>
        /// Maps each result row into a new T. Rows without a DocumentId are skipped. If idRefSet
        /// reports the pair as new in any way, the document is decoded and registered by
        /// WriteDocumentData. If the pair is already known, the row can still add the document id
        /// to an already-loaded message. The method returns logText, extended in test mode with the
        /// query's statistics.
        /// </summary>
        private static async Task<string> WriteMessageData<T>(string logText, Guid patientId,
            SqlConnection connection, int commandTimeout, string cmdString, TwoTierIdHashSet idRefSet,
            TwoIdList<ExportPatientMessage> patientMessages, bool runWithTests)
            where T : class, IMessageModel, new()
        {
            // Raw SQL
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(cmdString, connection, commandTimeout))
            {
                cmd.Parameters.AddWithValue("@patientId", patientId);
                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    while (await reader.ReadAsync().ConfigureAwait(false))
                    {
                        var m1Message = new T();
                        MappingExtensions.MapToObject(reader, m1Message);

                        if (m1Message.DocumentId.HasValue)
                        {
                            // The AddIdInfo result decides the branch: None means nothing new was
                            // recorded, so the document content is not decoded again.
                            var addIdResult = idRefSet.Add(m1Message.MsgId, m1Message.DocumentId.Value);
                            if (addIdResult != AddIdInfo.None)
                            {
                                if (WriteDocumentData(m1Message, patientMessages))
                                {
                                    // After a successful write, a first result of DocIdOnly leads
                                    // to a second Add of the same pair, but only when the row has
                                    // a non-blank MsgId.
                                    if (!string.IsNullOrWhiteSpace(m1Message.MsgId) && addIdResult == AddIdInfo.DocIdOnly)
                                    {
                                        idRefSet.Add(m1Message.MsgId, m1Message.DocumentId.Value);
                                    }
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(m1Message.MsgId) && patientMessages.ContainsMsgId(m1Message.MsgId))
                            {
                                if (!patientMessages.ContainsDocId(m1Message.DocumentId.Value))
                                {
                                    // Create a new patientmessages
                                    var alreadyLinked = patientMessages.LookupMsgId(m1Message.MsgId);
                                    // This copy has no MessageId set, and its MessageType comes
                                    // from the current row rather than from the linked message.
                                    patientMessages.Add(new ExportPatientMessage
                                    {
                                        DocumentId = m1Message.DocumentId,
                                        RawMessage = alreadyLinked.RawMessage,
                                        PrescriptionId = alreadyLinked.PrescriptionId,
                                        Created = alreadyLinked.Created,
                                        MessageType = m1Message.MsgType
                                    });
                                }
                            }
                        }
                    }
                }

                // RetrieveStatistics returns totals gathered since statistics were enabled or last
                // reset. ResetStatistics zeroes them, so each reading covers only the command run
                // above.
                if (runWithTests)
                {
                    var statistics = connection.RetrieveStatistics();
                    long executionTime = (long)statistics["ExecutionTime"];
                    long networkServerTime = (long)statistics["NetworkServerTime"];
                    long connectionTime = (long)statistics["ConnectionTime"];
                    long serverRoundtrips = (long)statistics["ServerRoundtrips"];
                    long bytesReceived = (long)statistics["BytesReceived"];
                    connection.ResetStatistics();

                    logText +=
                        $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) SQLCMD - {typeof(T)} - took: exectime: {executionTime}ms, networkServerTime: {networkServerTime}ms, connectionTime: {connectionTime}ms, serverRoundtrips: {serverRoundtrips}, bytesReceived: {bytesReceived}";
                }

                return logText;
            }
        }

        /// <summary>
        /// Decodes the document content, reads a generation date and message id from its first 1024
        /// characters when the model asks for them, and registers the message through
        /// ShouldArchiveDocumentFileForPatientMessages. It then writes the date and id back to the
        /// model. It returns false for a null model or one without data, and otherwise whatever the
        /// registration decides.
        /// </summary>
        private static bool WriteDocumentData(IMessageModel model, TwoIdList<ExportPatientMessage> patientMessages)
        {
            bool shouldArchive = false;
            DateTime? created = null;
            string readMsgId = null;
            if (model != null)
            {
                if (model.DataUncompressed != null || model.DataCompressed != null)
                {
                    // Only Compression "1" with a compressed stream takes the gzip path; every
                    // other case reads DataUncompressed.
                    if (model.Compression == "1" && model.DataCompressed != null)
                    {
                        // Skip over the first 4 bytes
                        model.DataCompressed.Position = 4;
                        using (var decompressed = new MemoryStream())
                        {
                            // The GZipStream reads from the stream's current position, here 4.
                            // Disposing it also disposes model.DataCompressed, because leaveOpen
                            // is not set.
                            using (var decompressionStream = new GZipStream(model.DataCompressed, CompressionMode.Decompress))
                                decompressionStream.CopyTo(decompressed);

                            var rawText = Encoding.UTF8.GetString(decompressed.ToArray());

                            if (model.ReadGenDateFromData || model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                            {
                                // Only the start of the text is scanned for tags: a 300-character
                                // message is searched in full, a 5000-character one only in its
                                // first 1024 characters, so tags further on are not found.
                                var maxSubstringLength = Math.Min(1024, rawText.Length);
                                var substring = rawText.Substring(0, maxSubstringLength);
                                if (model.ReadGenDateFromData)
                                {
                                    created = GetGenDateFromString(substring);
                                }
                                if (model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                                {
                                    // A non-blank MsgId from the row wins; otherwise the text
                                    // between the first case-insensitive "Id>" and the next "</"
                                    // is used, for example "abc" from "<MsgId>abc</MsgId>". Any
                                    // element whose name ends in "Id" can match first.
                                    readMsgId = !string.IsNullOrWhiteSpace(model.MsgId) ? model.MsgId : Between(substring, "Id>", "</");
                                }
                            }

                            // The decompressed UTF-8 text, not the compressed bytes, is what gets
                            // stored as the message's raw content.
                            if (ShouldArchiveDocumentFileForPatientMessages(patientMessages, model, readMsgId, rawText, created))
                            {
                                shouldArchive = true;
                            }
                        }
                    }
                    else
                    {
                        // The null-conditional operator leaves substring null when there is no
                        // uncompressed data.
                        var substring = model.DataUncompressed?.Substring(0, Math.Min(1024, model.DataUncompressed.Length));
                        if (model.ReadGenDateFromData)
                        {
                            created = GetGenDateFromString(substring);
                        }
                        if (model.ReadMsgIdFromData || model.OutputMessageToExportFlow)
                        {
                            readMsgId = !string.IsNullOrWhiteSpace(model.MsgId) ? model.MsgId : Between(substring, "Id>", "</");
                        }

                        if (ShouldArchiveDocumentFileForPatientMessages(patientMessages, model, readMsgId, model.DataUncompressed, created))
                        {
                            shouldArchive = true;
                        };
                    }

                    if (created.HasValue)
                    {
                        // GenDate is replaced only when a date was found and parsed; otherwise the
                        // value loaded from the row stays.
                        model.GenDate = created;
                    }

                    // OutputMessageToExportFlow alone makes the id get read and used for matching,
                    // but only ReadMsgIdFromData writes it back to the model.
                    if (!string.IsNullOrWhiteSpace(readMsgId) && model.ReadMsgIdFromData)
                    {
                        model.MsgId = readMsgId;
                    }
                }
            }

            return shouldArchive;
        }

        // The last value added probably has the latest creation date, but is not the one that has the latest
        // time on it. Right now it is safe to override the Created date with the GenDate, whilst it is still
        // order by Fnr / omsorgstypekode / date.
        private static bool ShouldArchiveDocumentFileForPatientMessages(TwoIdList<ExportPatientMessage> patientMessages, IMessageModel model, string readMsgId, string rawMessage, DateTime? created)
        {
            // There are three outcomes. A new message id adds an entry for a new document id and
            // returns ExportToMessageFile. If the document id already exists without a message id,
            // the id is filled in and ExportToMessageFile is still returned; if it already has
            // one, the result is false. A known message id only adds a linked entry for a new
            // document id and returns false. A blank id gets a generated id when the document id
            // is new.
            bool shouldArchive = false;
            // A null readMsgId means no id was looked for. A message that was looked up but has no
            // "Id>" tag gives an empty string, and is handled as a message without an id.
            if (!string.IsNullOrWhiteSpace(readMsgId))
            {
                if (!patientMessages.ContainsMsgId(readMsgId))
                {
                    if (model.DocumentId.HasValue)
                    {
                        shouldArchive = model.ExportToMessageFile;
                        if (!patientMessages.ContainsDocId(model.DocumentId.Value))
                        {
                            patientMessages.Add(new ExportPatientMessage
                            {
                                MessageId = readMsgId,
                                DocumentId = model.DocumentId,
                                RawMessage = rawMessage,
                                PrescriptionId = model.PrescriptionId ?? Guid.Empty,
                                Created = created ?? model.GenDate,
                                MessageType = model.MsgType
                            });
                        }
                        else
                        {
                            var foundMessage = patientMessages.LookupDocId(model.DocumentId.Value);
                            if (string.IsNullOrWhiteSpace(foundMessage.MessageId))
                            {
                                // The stored id is model.MsgId, which matches readMsgId whenever
                                // the row carried a non-blank MsgId.
                                foundMessage.MessageId = model.MsgId;
                            }
                            else
                            {
                                shouldArchive = false;
                            }
                        }
                    }
                }
                else
                {
                    // On the matching, we can only use the messages with typing, therefore we do not add messages 
                    //   with MessageId instead of MessageType
                    // Then we just need to look at the MsgId, then we can add it if it is not added, but we need to have unwrapped metadata or similar

                    if (model.DocumentId.HasValue)
                    {
                        if (!patientMessages.ContainsDocId(model.DocumentId.Value))
                        {
                            // The linked entry supplies raw content, prescription id, creation
                            // date and message type, so this document reuses the already-decoded
                            // message instead of its own content.
                            var linked = patientMessages.LookupMsgId(readMsgId);
                            patientMessages.Add(new ExportPatientMessage
                            {
                                DocumentId = model.DocumentId,
                                RawMessage = linked.RawMessage,
                                PrescriptionId = linked.PrescriptionId,
                                Created = linked.Created,
                                MessageType = linked.MessageType
                            });
                        }
                    }
                }
            }
            else if (model.DocumentId.HasValue && !patientMessages.ContainsDocId(model.DocumentId.Value))
            {
                // A sequential Guid is written into the model, so the caller and later lookups see
                // this message under a non-blank id.
                model.MsgId = SequentialGuid.NewGuid().ToString();

                patientMessages.Add(new ExportPatientMessage
                {
                    MessageId = model.MsgId,
                    DocumentId = model.DocumentId,
                    RawMessage = rawMessage,
                    PrescriptionId = model.PrescriptionId ?? Guid.Empty,
                    Created = created ?? model.GenDate,
                    MessageType = model.MsgType
                });
                shouldArchive = model.ExportToMessageFile;
            }

            return shouldArchive;
        }

        private static DateTime? GetGenDateFromString(string substring)
        {
            //2017-12-15T21:09:08.44+01:00
            var startIndex = Between(substring, "GenDate>", "</");

            // An empty match or text that does not parse gives null. An offset in the text is used
            // during parsing, but the result is a DateTime, not a DateTimeOffset, so the offset
            // itself is not kept.
            if (!string.IsNullOrWhiteSpace(startIndex) && DateTime.TryParse(startIndex, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var dateTime))
            {
                return dateTime;
            }

            return null;
        }

        /// <summary>
        /// The search is case-insensitive and looks for "to" only after the end of "from". For
        /// example, Between("&lt;GenDate&gt;2017&lt;/GenDate&gt;", "GenDate&gt;", "&lt;/") gives
        /// start 1 and end 13, so Substring(9, 4) is "2017". If either marker is missing, the
        /// result is an empty string.
        /// </summary>
        public static string Between(string src, string from, string to)
        {
            int start, end;
            if ((start = src.IndexOf(from, StringComparison.InvariantCultureIgnoreCase)) >= 0 &&
                (end = src.IndexOf(to, start + from.Length, StringComparison.InvariantCultureIgnoreCase)) >= 0)
                return src.Substring(start + from.Length, end - start - from.Length);

            return string.Empty;
        }

        /// <summary>
        /// Loads the patient and related doctors through one non-tracking DataContext. If no
        /// patient matches, nothing is set on the builder and no exception is raised, so later
        /// steps see no Patient.
        /// </summary>
        private void ExportBasicPatientData(Guid patientId, IMedicationBundleBuilder bundleBuilder)
        {
            // Just using a single DataContext for determined queries
            using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                using (var context = new FmDataContext(connection))
                {
                    // LINQ to SQL accepts both of these settings only before the context runs its
                    // first query, so they have to come first.
                    context.ObjectTrackingEnabled = false;
                    context.LoadOptions = compliedQueryLoadOptions;

                    var patient = CompiledQueries.LoadPatientEntity.Invoke(context, patientId).FirstOrDefault();
                    if (patient != null)
                    {
                        bundleBuilder.Patient = PatientBuilder.GenerateFhirPatient(patient);

                        // Only the first responsible doctor whose role maps to Fastlege is used;
                        // the others are ignored.
                        var fastlege = patient.PatientResponsibleDoctorEntities.FirstOrDefault(x => CodingSystems.RoleToPatientM25.FromValue(x.Role) == CodingSystems.RoleToPatientM25.Fastlege);
                        if (fastlege != null)
                        {
                            bundleBuilder.Fastlege = PractitionerBuilder.BuildPractitioner(fastlege);
                        }

                        var multidoseDoctor = patient.MultidoseDoctorEntity;
                        if (multidoseDoctor != null)
                        {
                            bundleBuilder.MultidoseDoctor = PractitionerBuilder.BuildPractitioner(multidoseDoctor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one allergy resource per CAVE row, each pointing at the full URL of the builder's
        /// Patient, so ExportBasicPatientData must already have run.
        /// </summary>
        private string ExportCaveData(Guid patientId, string logText, IMedicationBundleBuilder medicationBundleBuilder)
        {
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient CAVE";
            using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                using (var context = new FmDataContext(connection))
                {
                    context.ObjectTrackingEnabled = false;
                    context.LoadOptions = compliedQueryLoadOptions;

                    var watch = new Stopwatch();
                    watch.Start();
                    // ToList runs the query here, so the logged time includes reading every row.
                    var caves = CompiledQueries.LoadCave.Invoke(context, patientId)?.ToList();
                    logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) SQLCMD - Loading cave entries took {watch.ElapsedMilliseconds}ms";

                    if (caves != null)
                    {
                        logText += $"{Environment.NewLine} Found {caves.Count} CAVE records";

                        foreach (var cave in caves)
                        {
                            var fhirAllergy = AllergyIntoleranceBuilder.BuildAllergyIntolerance(cave, medicationBundleBuilder.GetFullUrl(medicationBundleBuilder.Patient));
                            medicationBundleBuilder.AddAllergyIntolerance(fhirAllergy);
                        }
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No CAVE records found";
                    }
                }
            }

            return logText;
        }

        /// <summary>
        /// Exports the treatment data
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="logText"></param>
        /// <param name="patientMessages"></param>
        /// <param name="medicationBundleBuilder"></param>
        private string ExportTreatments(Guid patientId, string logText, TwoIdList<ExportPatientMessage> patientMessages, IMedicationBundleBuilder medicationBundleBuilder)
        {
            // Loads the patient's treatments and fills UserCache from this patient's HpDocs query
            // before any treatment is exported. Each treatment is exported separately inside its
            // own try block, so one failure is only logged and the rest, and the bundle, still go
            // ahead.
            logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) Exporting patient Treatments";
            using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                using (var context = new FmDataContext(connection))
                {
                    context.ObjectTrackingEnabled = false;
                    context.LoadOptions = compliedQueryLoadOptions;

                    var watch = new Stopwatch();
                    watch.Start();
                    var treatments = CompiledQueries.LoadTreatmentsForPatient.Invoke(context, patientId)?.ToList();
                    logText += $"{Environment.NewLine} ({DateTime.Now.ToLogTimeString()}) SQLCMD - Loading treatments took {watch.ElapsedMilliseconds}ms";
                    // The HpDocs query runs on the same context before the loop, so the cache is
                    // filled before the first ExportSingleTreatment call.
                    UserCache.LoadCache(CompiledQueries.LoadHpDocs.Invoke(context, patientId));

                    if (treatments != null && treatments.Count > 0)
                    {
                        var count = 0;
                        foreach (var x in treatments)
                        {
                            count++;
                            try
                            {
                                ExportTreatment.ExportSingleTreatment(x, patientMessages, context, rootDocumentConverter, medicationBundleBuilder, codingSystems, logText);
                            }
                            catch (Exception e)
                            {
                                logText += $"{Environment.NewLine} Error exporting treatment: {e}";
                            }
                        }

                        // The count includes treatments whose export threw, so it always equals
                        // treatments.Count.
                        logText += $"{Environment.NewLine} Found {count} Treatments";
                    }
                    else
                    {
                        logText += $"{Environment.NewLine} No Treatments found";
                    }
                }
            }

            return logText;
        }

        /// <summary>
        /// Null, empty or whitespace input gives null rather than an empty string. Other input is
        /// UTF-8 encoded, for example "ab" becomes "YWI=".
        /// </summary>
        public string Base64Encode(string plainText)
        {
            if (string.IsNullOrWhiteSpace(plainText))
                return null;

            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
