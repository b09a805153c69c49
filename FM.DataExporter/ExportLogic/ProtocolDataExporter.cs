/*
 * Exports every prescription protocol into an ExportImport document by reading protocol ids from
 * the database and converting the protocols in parallel. Start streams ids from one query into an
 * ActionBlock that runs HandleSingleProtocol with up to one call per processor. Each call opens
 * its own connection, loads the protocol, its organization's root institution configuration and
 * its template ids, builds a ProtokollLocalType and appends it to a shared list under a lock.
 * Start replaces the block, lock and list on every call, so one instance must not run two exports
 * at once. When the block has drained, the list becomes the document's Protokoller, or null if
 * nothing was exported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using StructureMap;
using FM.Common;
using FM.Common.DataModel;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.DataExporter.Framework;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using ProtocolEntity = FM.Core.Repositories.Impl.PrescriptionProtocolEntity;
using ExportImport = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport;
using LocalType = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ProtokollerLocalType;
using ProtokollLocalType = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ProtokollerLocalType.ProtokollLocalType;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using MalLocalType = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ProtokollerLocalType.ProtokollLocalType.MalerLocalType;

namespace FM.DataExporter.ExportLogic
{
    public class ProtocolDataExporter : IProtocolDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Rebuilt on each Start; takes protocol ids and runs HandleSingleProtocol for each of
        /// them.
        /// </summary>
        private ActionBlock<Guid> protocolHandler;
        /// <summary>
        /// Guards result, because handler calls run concurrently and List is not thread-safe.
        /// </summary>
        private object locker;
        private string exportPath;
        /// <summary>
        /// Collected protocols in completion order, not query order, because EnsureOrdered is
        /// false.
        /// </summary>
        private List<ProtokollLocalType> result;

        public ProtocolDataExporter(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDataContextProvider dataContextProvider, ICodingSystems codingSystems)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
            this.codingSystems = codingSystems;
        }

        public async Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.locker = new object();
            this.result = new List<ProtokollLocalType>();

            // The token comes from cancellationSource: once it is cancelled the block stops taking
            // ids, and awaiting Completion throws instead of returning a partial document.
            this.protocolHandler = new ActionBlock<Guid>(
                guid => HandleSingleProtocol(guid), new ExecutionDataflowBlockOptions
                {
                    EnsureOrdered = false,
                    MaxDegreeOfParallelism = Environment.ProcessorCount,
                    CancellationToken = cancellationSource.Token
                });

            var connectionString = this.databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetProtocolIds, connection, this.databaseConfiguration.CommandTimeout))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                
                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    // With no rows the block is still completed below, the list stays empty and
                    // Protokoller ends up null.
                    if (reader.HasRows)
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            // SendAsync waits until the block accepts the id. If the Id column
                            // text is not a GUID, Guid.Parse throws here and ends the whole export
                            // rather than one protocol.
                            await this.protocolHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }
                }
            }

            // Must follow the last send: it tells the block that no more ids come, so Completion
            // can finish once the queued ids are handled; without it the await below would never
            // return.
            this.protocolHandler.Complete();
            exportLog.Log("No more protocol ids to produce.");
            await this.protocolHandler.Completion;

            // A null argument gets a fresh document; otherwise the caller's object is changed and
            // returned.
            exportImport = exportImport ?? new ExportImport();
            // An empty list yields null rather than an empty Protokoller element.
            exportImport.Protokoller = this.result == null || this.result.Count == 0
                ? null
                : new LocalType{Protokoll = this.result};

            return exportImport;
        }

        /// <summary>
        /// Any exception is logged and swallowed, so one failing protocol does not fault the block
        /// and stop the export; that protocol is simply missing from the result.
        /// </summary>
        private void HandleSingleProtocol(Guid protocolId)
        {
            try
            {
                // Every call gets its own connection and data context, because calls run in
                // parallel and must not share them.
                using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (var db = new FmDataContext(connection))
                    {
                        // The entities are only read, so change tracking is switched off.
                        db.ObjectTrackingEnabled = false;

                        var protocol = db.PrescriptionProtocolEntities.Where(p => p.Id == protocolId).DefaultIfEmpty();
                        // Left joins: a protocol whose organization or institution configuration
                        // is not found still yields a row, with Institution null and so
                        // InstitusjonsId null.
                        var result = (from p in protocol
                                      from o in db.OrganizationHierarchyEntities.Where(o => o.Id == p.OrganizationId).DefaultIfEmpty()
                                      from i in db.InstitutionConfigurationEntities.Where(i => i.OrganizationHierarchyId == o.RootId).DefaultIfEmpty()
                                      select new
                                      {
                                          // TemplateIds filters on protocolId directly, not
                                          // through p.
                                          Protocol = p,
                                          TemplateIds = (from t in db.PrescriptionProtocolsTemplatesEntities
                                                         where t.ProtocolId == protocolId
                                                         select t.TemplateId),
                                          Institution = i
                                      }).FirstOrDefault();
                        
                        // When no row comes back, the protocol is skipped without a log entry.
                        if (result != null)
                        {
                            using (new RequestScope())
                            {
                                // Coded fields go through the coding-system lookups. Enhet is set
                                // only when Unit has non-whitespace text, for example "mg", and is
                                // otherwise null. Maler gets one entry per template id.
                                var xmlExport = new ProtokollLocalType
                                {
                                    Id = result.Protocol.Id.ToString(),
                                    Name = result.Protocol.Name,
                                    Description = result.Protocol.Beskrivelse,
                                    Created = result.Protocol.CreateTime,
                                    BrukerId = result.Protocol.UserId?.ToString(),
                                    InstitusjonsId = result.Institution?.Id.ToString(),
                                    Diagnosekode = CV.FromCodedValue(codingSystems.FindDiagnosis(result.Protocol.Diagnosekode, result.Protocol.DiagnosekodeKodeverk)),
                                    Behandlingsfase = CV.FromCodedValue(Behandlingsfase.FromValue(result.Protocol.Behandlingsfase)),
                                    Oppmerksomhet = CV.FromCodedValue(Oppmerksomhed.FromValue(result.Protocol.Oppmerksomhet)),
                                    DoseresEtter = CS.FromCodedString(DoseresEtter.FromValue(result.Protocol.DoseresEtter)),
                                    OvreGrense = result.Protocol.UpperLimit,
                                    NedreGrense = result.Protocol.LowerLimit,
                                    Enhet = !string.IsNullOrWhiteSpace(result.Protocol.Unit)
                                            ? CV.FromCodedValue(UnitForLowerUpperLimit.FromValue(result.Protocol.Unit))
                                            : null,
                                    Maler = result.TemplateIds?.Select(tId => new MalLocalType { MalId = tId.ToString() }).ToList()
                                };

                                // Only the append is locked; the database work above runs without
                                // the lock.
                                lock (this.locker)
                                {
                                    this.result.Add(xmlExport);
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The full exception text, stack trace included, is the only trace of the skipped
                // protocol.
                this.exportLog.Log(ex.ToString());
                return;
            }
        }
    }
}
