/*
 * Collects inbox messages from the database into the Inboks section of an export document. Start
 * loads every row of the inbox query into a DataTable, posts the rows to a parallel dataflow
 * block, waits for it to finish, then attaches the shared result list to the given or a new
 * ExportImport. Each worker maps one row to a message element and adds it to that list under a
 * lock, and a row that throws is logged and left out. The list order can differ from the query
 * order because rows are mapped in parallel.
 */
namespace FM.DataExporter.ExportLogic
{
    using FM.Core.Repositories.Impl;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Threading.Tasks.Dataflow;
    using DataModel = Common.DataModel;
    using DomainModel = Common.ClientServerApi;
    using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
    using FM.DataExporter.Framework;

    public class InboxDataExporter : IInboxDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;

        private ActionBlock<DataRow> inboxHandler;

        private object locker;

        private string exportPath;

        /// <summary>
        /// Shared by all workers and recreated in Start; added to only under locker, since List is
        /// not safe for concurrent writes.
        /// </summary>
        private List<ExportImport.InboksLocalType.MeldingLocalType> result;

        public InboxDataExporter(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDataContextProvider dataContextProvider)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
        }

        public async Task<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport> Start(string exportPath, dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport exportImport, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.locker = new object();
            this.result = new List<ExportImport.InboksLocalType.MeldingLocalType>();
            // Runs HandleSingleInboxMessage synchronously for up to one row per processor at a
            // time.
            this.inboxHandler = new ActionBlock<DataRow>(
                   (DataRow row) =>
                   {
                       this.HandleSingleInboxMessage(row);
                   },
                   new ExecutionDataflowBlockOptions
                   {
                       EnsureOrdered = false,
                       MaxDegreeOfParallelism = Environment.ProcessorCount,
                       CancellationToken = cancellationSource.Token
                   });

            using (SqlConnection connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            using (SqlCommand cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetInboxMessages, connection, this.databaseConfiguration.CommandTimeout))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                // All rows are loaded before any is posted, so workers read from the in-memory
                // table even after the connection closes.
                DataTable dt = new DataTable("Inbox");

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(cmd))
                {
                    dataAdapter.Fill(dt);
                }

                foreach (DataRow inboxMessage in dt.Rows)
                {
                    await this.inboxHandler.SendAsync(inboxMessage);
                }
            }

            //-- Tell blocks to complete (all messages sent). Messages still running need to complete
            this.inboxHandler.Complete();
            this.exportLog.Log("No more inbox messages to produce.");
            // Ensures every worker has added its message before the list is handed out; a
            // cancelled token makes this await throw.
            await this.inboxHandler.Completion;

            // A null exportImport is replaced by a new one, and any Inboks section already on a
            // given document is overwritten.
            exportImport = exportImport ?? new ExportImport();
            exportImport.Inboks = new ExportImport.InboksLocalType { Melding = this.result };
            return exportImport;
        }

        private void HandleSingleInboxMessage(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    // Optional columns map DBNull to null, while Id, UserId, Sender and SubjectId
                    // go through ToString, which turns DBNull into an empty string.
                    ExportImport.InboksLocalType.MeldingLocalType temp = new ExportImport.InboksLocalType.MeldingLocalType()
                    {
                        Id = row["Id"].ToString(),
                        LegeBrukerId = row["UserId"].ToString(),
                        Sender = row["Sender"].ToString(),
                        MeldingsType = CS.FromCodedString(DataModel.CodingSystems.MailBoxItemSubject.FromValue(row["SubjectId"].ToString())),
                        PasientId = row.IsNull("PatientId") ? null : row["PatientId"].ToString(),
                        PrescriptionId = row.IsNull("PrescriptionId") ? null : row["PrescriptionId"].ToString(),
                        DokumentId = row.IsNull("DocumentId") ? null : row["DocumentId"].ToString(),
                        Melding = row.IsNull("SubjectText") ? null : row["SubjectText"].ToString(),
                    };

                    DateTime sent;
                    // An unparseable Sent value leaves Tidspunkt unset instead of failing the row.
                    if (DateTime.TryParse(row["Sent"].ToString(), out sent))
                    {
                        temp.Tidspunkt = sent;
                    }

                    lock (locker)
                    {
                        this.result.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the row is dropped, no error flag is set, and
                // Start still returns normally.
                exportLog.Log(ex.ToString());
            }
        }
    }
}
