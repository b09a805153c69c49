/*
 * Reads the ids of exportable preparations from SQL Server, builds a FHIR Medication for each one
 * in parallel, and stores every result in a single search bundle. Start creates fresh shared state
 * (the lock object and the result bag), streams the ids from a data reader into a dataflow block,
 * then completes the block and waits for it before building the bundle. Each
 * HandleSinglePreparation call opens its own connection and data context, loads one preparation
 * with its items, and adds the built Medication to the shared bag. Ingredients that point at other
 * medications also add a minimal referenced Medication through AddMedicationReference. Start must
 * run first, because the handler and AddMedicationReference use the fields it sets.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.Builders;
using FM.FhirDataExporter.Framework;
using FM.FhirDataExporter.Repositories;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.Extensions.Medication;
using SFM.Fhir.Model.ValueSets;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using MedicationStatus = Hl7.Fhir.Model.Medication.MedicationStatusCodes;
using Task = System.Threading.Tasks.Task;

namespace FM.FhirDataExporter.ExportLogic
{
    /// <summary>
    /// Responsible for exporting all preparationdata that is marked as exportable in the datamodel
    /// </summary>
    public class PreparationsDataExporter : IPreparationsDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly ICodingSystems codingSystems;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IFreeTextMedicationHandler freetextHandler;
        private readonly IMedicationBundleBuilder medicationBundleBuilder;
        private readonly IResourceRepository resourceRepository;
        /// <summary>
        /// Runs HandleSinglePreparation once per id. A new block is created on every Start call.
        /// </summary>
        private ActionBlock<Guid> preparationHandler;
        /// <summary>
        /// Guards the check-then-add in AddMedicationReference, which the concurrent bag cannot
        /// make atomic on its own.
        /// </summary>
        private object locker;
        /// <summary>
        /// Holds both the preparation Medications and the referenced ingredient Medications, which
        /// all end up in the same bundle.
        /// </summary>
        private ConcurrentBag<Medication> result;

        /// <summary>
        /// Only stores the dependencies. No work is done until Start is called.
        /// </summary>
        public PreparationsDataExporter(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDataContextProvider dataContextProvider,
            ICodingSystems codingSystems, ILegemiddelRepository legemiddelRepository, IFreeTextMedicationHandler freetextHandler,
            IMedicationBundleBuilder medicationBundleBuilder, IResourceRepository resourceRepository)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
            this.codingSystems = codingSystems;
            this.legemiddelRepository = legemiddelRepository;
            this.freetextHandler = freetextHandler;
            this.medicationBundleBuilder = medicationBundleBuilder;
            this.resourceRepository = resourceRepository;
        }

        /// <summary>
        /// Produces the ids, waits until every preparation has been handled, then stores one bundle
        /// if anything was built. Cancelling the token cancels the block, so awaiting its
        /// Completion then throws and no bundle is stored.
        /// </summary>
        public async Task Start(CancellationTokenSource cancellationSource)
        {
            // Reset on every run so a second Start does not reuse the lock or the results of an
            // earlier run.
            locker = new object();
            result = new ConcurrentBag<Medication>();

            // Preparations are handled concurrently, up to one per processor and in any order, so
            // the bundle order does not follow the database order.
            preparationHandler = new ActionBlock<Guid>(protocolId => HandleSinglePreparation(protocolId), new ExecutionDataflowBlockOptions
            {
                EnsureOrdered = false,
                MaxDegreeOfParallelism = Environment.ProcessorCount,
                CancellationToken = cancellationSource.Token
            });

            using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
            {
                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetPreparationIds, connection, databaseConfiguration.CommandTimeout))
                {
                    // A newly created SqlConnection starts closed, so it is opened here before the
                    // command executes.
                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        // With no rows the block still completes below, the bag stays empty and no
                        // bundle is stored.
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                // Guid.Parse throws a FormatException for a value that is not a
                                // GUID, including a null column, and that ends Start. Handler
                                // failures do not end it.
                                await preparationHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                            }
                        }
                    }
                }
            }

            // Must follow the last send. It tells the block that no more ids will come; without
            // it, Completion would never finish.
            preparationHandler.Complete();
            exportLog.Log($"No more preparation ids to produce.");
            // Waits for all in-flight handlers. Each handler catches its own exceptions, so a
            // failed preparation is logged and skipped instead of faulting the block.
            await preparationHandler.Completion;
            if (result.Any())
            {
                // Preparations and referenced ingredient Medications alike are cast to Resource
                // and placed in one search bundle.
                var bundle = this.medicationBundleBuilder.GenerateSearchBundle(this.result.Select(x => (Resource)x).ToList());
                await this.resourceRepository.StoreAsync(bundle, "");
            }
        }

        /// <summary>
        /// Builds one Medication for one preparation id. Any exception is logged and that
        /// preparation is dropped, so one bad row does not stop the rest of the export.
        /// </summary>
        private void HandleSinglePreparation(Guid preparationId)
        {
            try
            {
                using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
                {
                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (var db = new FmDataContext(connection))
                    {
                        // The context is only read from, so change tracking is switched off.
                        db.ObjectTrackingEnabled = false;
                        // Left joins the preparation by id, its organization, and the institution
                        // configuration of the organization's root. The items come from a nested
                        // query on the preparation id.
                        var query = db.PreparationEntities.Where(p => p.Id == preparationId).DefaultIfEmpty()
                        .SelectMany(p => db.OrganizationHierarchyEntities.Where(o => o.Id == p.OrganizationId).DefaultIfEmpty(), (p, o) => new { p, o })
                        .SelectMany(t => db.InstitutionConfigurationEntities.Where(i => i.OrganizationHierarchyId == t.o.RootId).DefaultIfEmpty(),
                                    (t, i) => new
                                    {
                                        Preparation = t.p,
                                        PreparationItems = db.PreparationItemEntities.Where(pi => pi.PreparationId == t.p.Id),
                                        InstitutionId = i
                                    });
                        var protocolAndInstitutions = query.FirstOrDefault();
                        // When the id no longer matches a preparation, nothing is added for it.
                        if (protocolAndInstitutions?.Preparation != null)
                        {
                            var preparation = protocolAndInstitutions.Preparation;
                            var medication = new Medication { Meta = new Meta { Profile = new List<string> { "http://ehelse.no/fhir/StructureDefinition/sfm-Magistrell-Medication" } } };
                            var s2fExtension = new MedicationSfmMagistrellWrapper(medication);
                            var medicationResult = s2fExtension.Medication;

                            // The preparation GUID becomes the resource id. AddMedicationReference
                            // compares ingredient ids against these ids as well.
                            medicationResult.Id = preparation.Id.ToString();
                            CodedString prescriptionGroupStrongestCs = null;

                            // Keeps the strongest prescription group across all items. Values that
                            // are not found in the coding system are skipped.
                            foreach (var preparationItem in protocolAndInstitutions.PreparationItems)
                            {
                                var cs = CodingSystems.PrescriptionGroup.FromValue(preparationItem.ReseptGruppe);
                                if (cs != null)
                                {
                                    prescriptionGroupStrongestCs = StoreStrongerPrivilegeIfExists(prescriptionGroupStrongestCs, cs);
                                }
                            }
                            // If no item has a known group, the extension is left out.
                            if (prescriptionGroupStrongestCs != null)
                            {
                                s2fExtension.PrescriptionGroup = new PrescriptionGroup(new Extension())
                                {
                                    PrescriptionGroupCode = new Coding(null, prescriptionGroupStrongestCs.V, prescriptionGroupStrongestCs.DN)
                                };
                            }

                            s2fExtension.Name = preparation.Name;
                            s2fExtension.Recipe = preparation.Instructions;// Recipe is saved in field instructions
                            var preparationType = CodingSystems.PreparationTypes.FromValue(preparation.PreparationType, true);
                            // An empty display becomes null. If the type lookup returned null,
                            // this throws and the preparation is dropped by the catch.
                            s2fExtension.Medication.Code = new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7424", preparationType.V, string.IsNullOrEmpty(preparationType.DN) ? null : preparationType.DN, preparationType.OT);
                            s2fExtension.Medication.Status = preparation.Active ? MedicationStatus.Active : MedicationStatus.Inactive;

                            // A form that is not found only logs a warning. The Medication is
                            // still exported, just without a Form.
                            var form = this.codingSystems.Form.FromValue(preparation.Form);
                            if (form == null)
                            {
                                exportLog.Log($"########## WARNING Preparation generated without form.");
                            }
                            else
                            {
                                s2fExtension.Medication.Form = new CodeableConcept
                                {
                                    Coding = new List<Coding>
                                    {
                                        new Coding
                                        {
                                            Code = form.V,
                                            System = $"urn:oid:{form.S}",
                                            Display = form.DN
                                        }
                                    }
                                };
                            }
                            // The package size sets only the numerator of Amount; no denominator
                            // is given.
                            if (preparation.PackageSize != null)
                            {
                                s2fExtension.Medication.Amount = new Ratio
                                {
                                    Numerator = new Quantity
                                    {
                                        Value = (decimal)preparation.PackageSize.Value,
                                        Unit = preparation.PackageUnit
                                    }
                                };
                            }

                            // Each item becomes exactly one ingredient. The branches are tested in
                            // order, and the first identifier that is present decides the
                            // referenced item.
                            foreach (var item in protocolAndInstitutions.PreparationItems)
                            {
                                var isActive = item.IsActiveIngredient.GetValueOrDefault(false);
                                var ingredient = new Medication.IngredientComponent { IsActive = isActive };

                                if (!isActive)
                                {
                                    // Amount is parsed with the nn-NO culture, so "2,5" gives 2.5.
                                    // A null amount gives 0. Text that cannot be parsed throws and
                                    // drops the whole preparation.
                                    var strength = new PQ
                                    {
                                        U = item.Unit,
                                        V = item.Amount == null ? 0 : double.Parse(item.Amount, new CultureInfo("nn-NO"))
                                    };

                                    // Strength per package unit is the amount divided by the
                                    // package size. For example, amount "10" with package size 200
                                    // gives 0.05. A zero amount or an unknown package size leaves
                                    // the strength unset.
                                    double? ingredientAmount = (strength != null && strength.V != 0 && preparation.PackageSize != null) ? strength.V / preparation.PackageSize : null;

                                    if (ingredientAmount != null)
                                    {
                                        ingredient.Strength = new Ratio
                                        {
                                            Numerator = new Quantity((decimal)ingredientAmount.Value, item.Unit, "http://unitsofmeasure.org")
                                        };
                                    }
                                }
                                else if (!string.IsNullOrEmpty(item.VirkestoffId)) // Active ingredient - Only virkestoffid is given
                                {
                                    // Adds a stub Medication for the substance, and the ingredient
                                    // points at it through a URN built from the same id.
                                    AddMedicationReference(item.VirkestoffId, item.Name);
                                    ingredient.Item = new ResourceReference { Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(item.VirkestoffId) };
                                    double y;
                                    // Like the inactive branch, this parse uses the Norwegian
                                    // culture, so the accepted decimal separator does not depend
                                    // on the machine running the export. Text that does not parse
                                    // leaves the strength unset.
                                    var amount = !double.TryParse(item.Strength, NumberStyles.Number, new CultureInfo("nn-NO"), out y) ? (double?)null : y;

                                    // Unlike the inactive branch, this strength is used as given
                                    // and is not divided by the package size.
                                    if (amount != null)
                                    {
                                        ingredient.Strength = new Ratio
                                        {
                                            Numerator = new Quantity((decimal)amount.Value, item.Unit, "http://unitsofmeasure.org")
                                        };
                                    }
                                }
                                else if (!string.IsNullOrWhiteSpace(item.LegemiddelMerkevareId)) // Active ingredient
                                {
                                    // Reached only when there is no substance id. The brand
                                    // product id is used next, then the package number, then the
                                    // product substance id.
                                    AddMedicationReference(item.LegemiddelMerkevareId, item.Name);
                                    ingredient.Item = new ResourceReference { Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(item.LegemiddelMerkevareId) };
                                }
                                else if (!string.IsNullOrWhiteSpace(item.LegemiddelpakningVarenr)) // Active ingredient
                                {
                                    AddMedicationReference(item.LegemiddelpakningVarenr, item.Name);
                                    ingredient.Item = new ResourceReference { Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(item.LegemiddelpakningVarenr) };
                                }
                                else if (!string.IsNullOrWhiteSpace(item.LegemiddelVirkestoffId)) // Active ingredient
                                {
                                    AddMedicationReference(item.LegemiddelVirkestoffId, item.Name);
                                    ingredient.Item = new ResourceReference { Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(item.LegemiddelVirkestoffId) };
                                }
                                else if (item.FreetextMedicationId.HasValue)
                                {
                                    // For a free-text item, only a linked brand product produces a
                                    // reference. Otherwise the ingredient is added with no item.
                                    var freeText = freetextHandler.LoadFreeTextMedication(item.FreetextMedicationId.Value);

                                    if (freeText?.LegemiddelMerkevare != null)
                                    {
                                        AddMedicationReference(freeText.LegemiddelMerkevare.Id, item.Name);
                                        ingredient.Item = new ResourceReference { Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(freeText.LegemiddelMerkevare.Id) };
                                    }
                                }

                                // Every item is added as an ingredient, even when neither a
                                // reference nor a strength was set.
                                s2fExtension.AddIngredient(ingredient);
                            }
                            // Added without the lock, since adding to a ConcurrentBag is
                            // thread-safe.
                            result.Add(s2fExtension.Medication);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                exportLog.Log(e.ToString());
            }
        }

        /// <summary>
        /// Returns the stronger of the two prescription groups.
        /// </summary>
        /// <param name="currentCs">The current cs.</param>
        /// <param name="newCs">The new cs.</param>
        /// <returns></returns>
        private static CodedString StoreStrongerPrivilegeIfExists(CodedString currentCs, CodedString newCs)
        {
            // The first group found becomes the current one.
            if (currentCs == null)
            {
                return newCs;
            }
            // The smaller code value wins, and on a tie the new one is returned. For example,
            // current "C" with new "A" returns "A", while current "A" with new "C" keeps "A". The
            // comparison is culture-sensitive string ordering.
            if (string.Compare(newCs.V, currentCs.V) <= 0)
            {
                return newCs;
            }
            return currentCs;
        }

        /// <summary>
        /// Blank ids are ignored. Under the lock, the whole bag, preparations included, is scanned
        /// for the same id, so each referenced id is added at most once per run. The stub carries a
        /// single FEST coding that uses the id as its code and the item name as its display. Each
        /// call scans the bag linearly.
        /// </summary>
        private void AddMedicationReference(string id, string name)
        {
            lock (locker)
            {
                if (!string.IsNullOrWhiteSpace(id) && !result.Any(x => x.Id == id))
                {
                    result.Add(new Medication
                    {
                        Id = id,
                        Code = new CodeableConcept
                        {
                            Coding = new List<Coding>
                            {
                                new Coding("http://ehelse.no/fhir/CodeSystem/FEST", id, name)
                            }
                        }
                    });
                }
            }
        }
    }
}
