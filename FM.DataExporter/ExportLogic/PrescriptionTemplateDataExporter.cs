/*
 * Builds the prescription template section of an export in the same way as the institution
 * exporter. One query lists template ids, a dataflow block handles each id in parallel on its own
 * connection, and each handler adds its mapped template to a shared list under a lock. Each
 * template is joined with its prescription's active version, that version's M1 document, and the
 * institution at the root of the template's organisation. Its fields come from both the version
 * row and the Resept parsed from the document. Start attaches the list to the given ExportImport
 * or a new one, and leaves the section null when no template was exported.
 */
namespace FM.DataExporter.ExportLogic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Threading.Tasks.Dataflow;
    using FM.DataExporter.Framework;
    using FM.Common.DataModel.DocumentConverter;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;
    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;
    using FM.Common.Framework;
    using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
    using Maler = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ForskrivningsMalerLocalType;
    using Mal = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.ForskrivningsMalerLocalType.MalLocalType;

    public partial class PrescriptionTemplateDataExporter : IPrescriptionTemplateDataExporter {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly ICodingSystems codingSystems;
        private readonly IRootDocumentConverter converter;
        /// <summary>
        /// Created anew in each Start, together with locker and result. It runs
        /// HandleSingleTemplate for each posted id, up to one call per processor at a time.
        /// </summary>
        private ActionBlock<Guid> prescriptionTemplateHandler;
        private object locker;
        private string exportPath;
        private List<Mal> result;

        public PrescriptionTemplateDataExporter(
            IDatabaseExportConfiguration databaseConfiguration,
            IExportLog exportLog,
            IDataContextProvider dataContextProvider,
            ICodingSystems codingSystems,
            IRootDocumentConverter converter) {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
            this.codingSystems = codingSystems;
            this.converter = converter;
        }

        public async Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.locker = new object();
            this.result = new List<Mal>();
            // With EnsureOrdered false, templates appear in the order their handlers finish, not
            // in query order. A cancelled token makes awaiting Completion throw instead of
            // returning.
            this.prescriptionTemplateHandler = new ActionBlock<Guid>(
                templateId => HandleSingleTemplate(templateId),
                new ExecutionDataflowBlockOptions {
                    EnsureOrdered = false,
                    MaxDegreeOfParallelism = Environment.ProcessorCount,
                    CancellationToken = cancellationSource.Token
                });
            var conString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(conString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPrescriptionTemplateIds, connection, databaseConfiguration.CommandTimeout)) {
                if (connection.State != System.Data.ConnectionState.Open) { connection.Open(); }
                using (var reader = await cmd.ExecuteReaderAsync()) {
                    if (reader.HasRows) {
                        while (await reader.ReadAsync().ConfigureAwait(false)) {
                            // An Id that doesn't parse as a Guid throws out of Start.
                            await this.prescriptionTemplateHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }
                }
            }
            // After Complete, the await on Completion returns only once every posted id has been
            // handled.
            this.prescriptionTemplateHandler.Complete();
            this.exportLog.Log("No more prescription templates ids to produce.");
            await this.prescriptionTemplateHandler.Completion;
            if (exportImport == null) { exportImport = new ExportImport(); }
            // An empty list becomes null, so no empty section is written; e.g. 0 templates gives
            // ForskrivningsMaler = null, while 3 give a Maler holding those 3.
            exportImport.ForskrivningsMaler = this.result != null && this.result.Count > 0 ? new Maler { Mal = this.result } : null;
            return exportImport;
        }

        /// <summary>
        /// Reads one template with the active version of its prescription and that version's M1,
        /// and adds it to the result. Any failure drops just this template and is only logged, as
        /// in the other exporters, so the block keeps going.
        /// </summary>
        private void HandleSingleTemplate(Guid templateId)
        {
            try
            {
                using (var connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
                {
                    if (connection.State != System.Data.ConnectionState.Open) { connection.Open(); }
                    using (var db = new FmDataContext(connection))
                    {
                        // Rows are only read here, so change tracking is turned off.
                        db.ObjectTrackingEnabled = false;
                        // Every join after the first uses DefaultIfEmpty, so it is a left join. A
                        // template with no active version, M1 document, organisation or
                        // institution still yields a row, with those parts null. When a join
                        // matches more than one row, FirstOrDefault keeps only the first.
                        var row = (from t in db.PrescriptionTemplateEntities.Where(t => t.Id == templateId)
                                   from v in db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == t.PrescriptionId && v.IsActive).DefaultIfEmpty()
                                   from d in db.DocumentEntities.Where(d => d.Id == v.M1DocumentId).DefaultIfEmpty()
                                   from o in db.OrganizationHierarchyEntities.Where(o => o.Id == t.OrganizationId).DefaultIfEmpty()
                                   from i in db.InstitutionConfigurationEntities.Where(i => i.OrganizationHierarchyId == o.RootId).DefaultIfEmpty()
                                   select new { Template = t, Version = v, Document = d, Institution = i }).FirstOrDefault();
                        // The row is null only when no template has this id, since the first
                        // source is the only inner one.
                        if (row == null) { return; }
                        using (new RequestScope())
                        {
                            var version = row.Version;
                            // The M1 is parsed only when a document was found. If GetMsgHead or
                            // FindSingleDocument yields null, resept is null, and every field
                            // taken from it below is null too.
                            var resept = row.Document == null ? null : ExportTreatment.GetMsgHead(row.Document.Data, this.converter)?.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>();
                            CV diagnosis = null;
                            // A diagnosis is looked up only when both its V and S parts have text;
                            // with either one blank, diagnosis stays null.
                            if (!string.IsNullOrWhiteSpace(version?.DiagnosisV) && !string.IsNullOrWhiteSpace(version?.DiagnosisS))
                            {
                                diagnosis = CV.FromCodedValue(codingSystems.FindDiagnosis(version.DiagnosisV, version.DiagnosisS));
                            }
                            // A blank RefNr becomes null, and a missing OppdatertFest becomes
                            // DateTime.MinValue rather than null. Indikasjon is set when there is
                            // indication text or a diagnosis. For example, a version with only
                            // DiagnosisV and DiagnosisS gives an Indikasjon with a Diagnose and no
                            // text; with neither, Indikasjon is null. The preparation id for
                            // ReseptDokLegemiddel comes from the version, not from the document.
                            var mal = new Mal
                            {
                                Id = row.Template.Id.ToString(),
                                Navn = row.Template.Name,
                                BrukerId = row.Template.UserId?.ToString(),
                                InstitusjonsId = row.Institution?.Id.ToString(),
                                ForskrivningsType = version?.PrescriptionType,
                                SoktIndividRefusjon = resept?.SoktIndividRefusjon,
                                Vergeinnsynsreservasjon = resept?.Vergeinnsynsreservasjon,
                                TilEgenPraksis = resept?.TilEgenPraksis,
                                RekvLegensNavn = resept?.RekvLegensNavn,
                                RefNr = !string.IsNullOrWhiteSpace(resept?.RefNr) ? resept.RefNr : null,
                                OppdatertFest = resept?.OppdatertFest ?? DateTime.MinValue,
                                LastResept = version?.IsLocked,
                                Indikasjon = !string.IsNullOrWhiteSpace(version?.Indikasjon) || diagnosis != null
                                    ? new Indikasjon { Diagnose = diagnosis, Indikasjon1 = !string.IsNullOrWhiteSpace(version?.Indikasjon) ? version.Indikasjon : null }
                                    : null,
                                ReseptDokLegemiddel = ReseptDokLegemiddel.FromReseptDok(resept?.ReseptDokLegemiddel, version?.PreparationId?.ToString()),
                                ReseptDokHandelsvare = ReseptDokHandelsvare.FromReseptDok(resept?.ReseptDokHandelsvare),
                                ForholdsregelVedInntak = version?.ForholdsregelVedInntakV,
                                BegrunnelseReservasjonGeneriskBytte = version?.BegrunnelseGeneriskBytte
                            };
                            // List<T> is not thread-safe, and parallel handlers add to it.
                            lock (this.locker)
                            {
                                this.result.Add(mal);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ToString logs the exception type, message and stack trace.
                this.exportLog.Log(ex.ToString());
            }
        }
    }
}
