/*
 * Exports free-text local medications, or the group K ones when the flag is set, as one FHIR
 * bundle. Start streams record ids from a SQL query into a dataflow block, which builds a
 * Medication for each id on several threads at once. Each built resource is added to a shared list
 * under a lock. Once the query is exhausted, the block is completed and awaited, and the whole
 * list goes to the resource repository in a single search bundle. The fields are reset on every
 * Start, so one instance serves both runs as long as they do not overlap.
 */
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.Builders;
using FM.FhirDataExporter.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.Extensions.Medication;
using SFM.Fhir.Model.ValueSets;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.FhirDataExporter.Repositories;
using System.Runtime.CompilerServices;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.FhirDataExporter.ExportLogic
{
    public class LocalMedicationsDataExporter : ILocalMedicationsDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly ICodingSystems codingSystems;
        private readonly IMedicationBundleBuilder medicationBundleBuilder;
        private readonly IResourceRepository resourceRepository;
        //We need to read the resource from queue and store at the same time
        private ActionBlock<Guid> localMedicationslHandler;
        /// <summary>
        /// Created per Start; it guards result, which the parallel handlers add to.
        /// </summary>
        private object locker;
        private bool exportForGroupK;
        /// <summary>
        /// Collects every Medication built in the current run; it reaches the repository only after
        /// the block has finished.
        /// </summary>
        private List<Medication> result;

        public LocalMedicationsDataExporter(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDataContextProvider dataContextProvider, ICodingSystems codingSystems, IMedicationBundleBuilder medicationBundleBuilder, IResourceRepository resourceRepository)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
            this.codingSystems = codingSystems;
            this.medicationBundleBuilder = medicationBundleBuilder;
            this.resourceRepository = resourceRepository;
        }


        public async System.Threading.Tasks.Task Start(CancellationTokenSource cancellationSource, bool exportForGroupK)
        {
            this.exportForGroupK = exportForGroupK;
            locker = new object();
            result = new List<Medication>();

            // Each id is handled in its own RequestScope, up to one per processor at once and in
            // any order. The token makes the block drop queued ids and end its Completion as
            // cancelled when the export is stopped.
            localMedicationslHandler = new ActionBlock<Guid>(
                localMedicationId =>
                {
                    using (new RequestScope())
                    {
                        HandleSingleMedication(localMedicationId);
                    }
                },
                new ExecutionDataflowBlockOptions
                {
                    EnsureOrdered = false,
                    MaxDegreeOfParallelism = Environment.ProcessorCount,
                    CancellationToken = cancellationSource.Token
                });

            var connectionstring = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionstring))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(exportForGroupK ? SqlCommandStrings.GetLocalKosttilskuddIds : SqlCommandStrings.GetLocalMedicationsIds, connection, databaseConfiguration.CommandTimeout))
            {
                if (connection.State != ConnectionState.Open) connection.Open();

                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    if (reader.HasRows)
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            // Guid.Parse throws on an Id that is not a GUID, which ends Start with
                            // that exception while earlier ids may still be in flight.
                            await localMedicationslHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }
                }
            }

            // Completing tells the block no more ids will come. Awaiting Completion then waits for
            // every queued id, and it throws if the token was cancelled.
            localMedicationslHandler.Complete();

            var logText = exportForGroupK ? "No more local medication ids from group K to produce." : "No more local medication ids to produce.";
            await localMedicationslHandler.Completion;

            // When no medication was built, nothing is stored, but the end line is still logged;
            // logText also labels the stored bundle.
            if (result.Any())
            {
                var resultBundle = medicationBundleBuilder.GenerateSearchBundle(result.Select(x => x as Resource).ToList());
                await resourceRepository.StoreAsync(resultBundle, logText);
            }

            exportLog.Log(logText);
        }

        private void HandleSingleMedication(Guid localMedicationId)
        {
            try
            {
                // Each item opens its own connection and data context, since the handlers run in
                // parallel and a SqlConnection cannot be shared across threads.
                using (var conn = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
                {
                    if (conn.State != ConnectionState.Open) conn.Open();

                    using (var ctx = new FmDataContext(conn) { ObjectTrackingEnabled = false })
                    {
                        var flm = ctx.FreeTextMedicationEntities.Where(lm => lm.Id == localMedicationId).FirstOrDefault();
                        // An id with no matching row is skipped without a log line.
                        if (null != flm)
                        {
                            double.TryParse(flm.Strength, NumberStyles.Number, CultureInfo.CurrentCulture, out var strength);


                            // Parsed with the current culture; an unparsable value gives null, and
                            // then no Amount is set. Under a culture with a decimal comma, "2,5"
                            // gives 2.5.
                            Double? amount =
                                (!double.TryParse(flm.Amount, NumberStyles.Number, CultureInfo.CurrentCulture,
                                    out double amountValue)) ? null : (Double?)amountValue;


                            var med = new Medication()
                            {
                                Meta = new Meta() { Profile = new List<string>() { "http://ehelse.no/fhir/StructureDefinition/sfm-Medication" } },
                                Id = flm.Id.ToString()
                            };
                            var mm = new MedicationWrapper(med);

                            // An unknown group value yields null, and the resource then has no
                            // prescription group extension.
                            var group = CodingSystems.PrescriptionGroup.FromValue(flm.Group);
                            if (null != group)
                            {
                                var pg = new PrescriptionGroup(new Extension());
                                pg.PrescriptionGroupCode = new Coding("http://ehelse.no/volven/7421", group.V, group.DN);
                                mm.PrescriptionGroup = pg;
                            }

                            var md = new MedicationDetails(new Extension());
                            // Every exported local medication is given oral use as its
                            // administration way.
                            md.AddAdministrationWay(new Coding("53", "Oral bruk"));
                            mm.MedicationDetails = md;
                            mm.MedicationDetails.Producer = flm.Producer;
                            mm.MedicationDetails.Name = flm.Name;

                            // The FEST code reuses the record's own id and name.
                            mm.AddCode(new Coding("http://ehelse.no/fhir/CodeSystem/FEST",
                                flm.Id.ToString(),
                                flm.Name));

                            if (!string.IsNullOrWhiteSpace(flm.Atc))
                            {
                                // The ATC value is looked up in the coding systems, and it is
                                // added only when the lookup yields a non-blank code.
                                var csAtc = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV.FromCodedValue((CV)codingSystems.AtcCodes.FromValue(flm.Atc));
                                if (!string.IsNullOrWhiteSpace(csAtc?.V))
                                {
                                    mm.AddCode(new Coding("http://www.whocc.no/atc", csAtc.V, csAtc.DN));
                                }
                            }

                            mm.Medication.Status = flm.Active ? Medication.MedicationStatusCodes.Active : Medication.MedicationStatusCodes.Inactive;
                            mm.Form = new Coding($"urn:oid:{codingSystems.Form.Oid}", flm.FormCode, flm.Form);

                            if (amount != null)
                            {
                                mm.Medication.Amount = new Ratio()
                                {
                                    Numerator = new Quantity((decimal)amount, flm.AmountUnit, "http://unitsofmeasure.org")
                                };
                            }
                            if (!string.IsNullOrWhiteSpace(flm.ActiveIngredientRefId))
                            {
                                mm.Medication.Ingredient = new List<Medication.IngredientComponent>()
                                {
                                    new Medication.IngredientComponent()
                                    {
                                        Item =  new CodeableConcept("http://ehelse.no/fhir/CodeSystem/FEST",
                                        FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(flm.ActiveIngredientRefId),
                                        flm.ActiveIngredient)
                                    }
                                };
                            }

                            // result is a plain List shared by the parallel handlers, so adds must
                            // be serialised.
                            lock (locker)
                            {
                                result.Add(mm.Medication);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged per id and swallowed; an exception escaping the delegate
                // would fault the block and stop every remaining id.
                exportLog.Log(e.ToString());
            }
        }
    }
}
