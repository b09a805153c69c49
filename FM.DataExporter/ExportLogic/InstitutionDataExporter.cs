/*
 * Builds the institution section of an export. One query lists institution ids, and each id is
 * posted to a dataflow block. The block loads that institution on its own connection, maps it to
 * the export's institution type, and adds it to a shared list under a lock. Start waits for the
 * block to drain, then attaches the list to the ExportImport it was given, or to a new one. Start
 * replaces the block, lock and list each time it is called.
 */
namespace FM.DataExporter.ExportLogic
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Threading.Tasks.Dataflow;
    using CodingSystems = FM.Common.DataModel.CodingSystems;
    using FM.DataExporter.Framework;
    using FM.Core.Repositories.Impl;
    using Mal = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ForskrivningsMalerLocalType;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using FM.Common.DataModel;
    using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
    using FM.Core.Repositories;
    using Institusjon = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.InstitusjonLocalType;

    public class InstitutionDataExporter : IInstitutionDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        /// <summary>
        /// Created anew in each Start. It runs HandleSingleInstitution for each posted id, up to
        /// one call per processor at a time, in no set order.
        /// </summary>
        private ActionBlock<Guid> institutionHandler;
        /// <summary>
        /// Lock shared by all parallel handlers; result is only added to while holding it.
        /// </summary>
        private object locker;
        private string exportPath;
        private List<Institusjon> result;

        public InstitutionDataExporter(
            IDatabaseExportConfiguration databaseConfiguration,
            IExportLog exportLog,
            IDataContextProvider dataContextProvider) {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
        }

        public async Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.locker = new object();
            this.result = new List<Institusjon>();
            // EnsureOrdered is false, so the order of the result follows when each handler
            // finishes, not the order of the query. If the token is cancelled, awaiting Completion
            // below throws OperationCanceledException instead of returning.
            this.institutionHandler = new ActionBlock<Guid>(
                institutionId => HandleSingleInstitution(institutionId),
                new ExecutionDataflowBlockOptions {
                    EnsureOrdered = false,
                    MaxDegreeOfParallelism = Environment.ProcessorCount,
                    CancellationToken = cancellationSource.Token
                });
            var conString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(conString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetInstitutionIds, connection, databaseConfiguration.CommandTimeout)) {
                if (connection.State != System.Data.ConnectionState.Open) { connection.Open(); }
                using (var reader = await cmd.ExecuteReaderAsync()) {
                    // With no rows nothing is posted, and the result stays an empty list.
                    if (reader.HasRows) {
                        while (await reader.ReadAsync().ConfigureAwait(false)) {
                            // An Id that doesn't parse as a Guid throws out of Start.
                            await this.institutionHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }
                }
            }
            // Complete tells the block that no more ids come, so the await on Completion below
            // returns only after every posted id has been handled.
            this.institutionHandler.Complete();
            this.exportLog.Log("No more institution ids to produce.");
            await this.institutionHandler.Completion;
            // Institusjon is always set to the list, even when it is empty.
            if (exportImport == null) { exportImport = new ExportImport(); }
            exportImport.Institusjon = this.result;
            return exportImport;
        }

        /// <summary>
        /// Loads one institution by id and maps its address, ids and phone. When no row has this
        /// id, nothing is added. Any exception is logged and swallowed, so one bad institution does
        /// not stop the block.
        /// </summary>
        private void HandleSingleInstitution(Guid institutionId)
        {
            try {
                var conString = this.databaseConfiguration.DatabaseConnectionString;
                using (var connection = new SqlConnection(conString)) {
                    if (connection.State != System.Data.ConnectionState.Open) { connection.Open(); }
                    using (var context = new FmDataContext(connection)) {
                        // Rows are only read here, so change tracking is turned off.
                        context.ObjectTrackingEnabled = false;
                        var inst = context.InstitutionConfigurationEntities.Where(i => i.Id == institutionId).FirstOrDefault();
                        if (inst != null) {
                            var xmlInstitusjon = new Institusjon {
                                Address = new Address {
                                    City = inst.City,
                                    Country = CS.FromCodedString(CodingSystems.CountryCodes.Norge),
                                    PostalCode = inst.PostalCode,
                                    StreetAdr = inst.StreetAddress
                                },
                                Id = inst.Id.ToString(),
                                Ident = new List<Ident>()
                            };
                            // Each of the three organisation ids is added only when it has text;
                            // an institution with none of them gets an empty Ident list.
                            if (!string.IsNullOrWhiteSpace(inst.HerId)) {
                                xmlInstitusjon.Ident.Add(new Ident { TypeId = CV.FromCodedValue(CodingSystems.IdTypesForOrganizations.Her), Id = inst.HerId });
                            }
                            if (!string.IsNullOrWhiteSpace(inst.RshId)) {
                                xmlInstitusjon.Ident.Add(new Ident { TypeId = CV.FromCodedValue(CodingSystems.IdTypesForOrganizations.Rsh), Id = inst.RshId });
                            }
                            if (!string.IsNullOrWhiteSpace(inst.EnhId)) {
                                xmlInstitusjon.Ident.Add(new Ident { TypeId = CV.FromCodedValue(CodingSystems.IdTypesForOrganizations.Enh), Id = inst.EnhId });
                            }
                            xmlInstitusjon.Navn = inst.Name;
                            if (!string.IsNullOrWhiteSpace(inst.PhoneNumber)) {
                                // The phone number becomes a tel: URI. If the Uri constructor
                                // rejects the text, the catch below logs it and this institution
                                // is left out.
                                xmlInstitusjon.TeleCom = new System.Collections.Generic.List<TeleCom> { new TeleCom { TypeTelecom = CS.FromCodedString(CodingSystems.TeleCom.HP), TeleAddress = new URL { V = new Uri($"tel:{inst.PhoneNumber}") } } };
                            }
                            // List<T> is not thread-safe, and parallel handlers add to it.
                            lock (this.locker) {
                                this.result.Add(xmlInstitusjon);
                            }
                        }
                    }
                }
            } catch (Exception x) {
                this.exportLog.Log(x.ToString());
            }
        }
    }
}
