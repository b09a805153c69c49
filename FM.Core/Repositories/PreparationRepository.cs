/*
 * Stores and reads medication preparations, which are mixtures built from items, through LINQ to
 * SQL data contexts. It converts between PreparationEntity rows and Preparation objects and keeps
 * a medication search index in step with writes. On save, items are turned into
 * PreparationItemEntity rows. On load, each row's medicine reference is resolved through the
 * legemiddel, virkestoff or free-text services, and a Legemiddelblanding is built from the result.
 * Deletion is soft: Active is cleared and the index entry is dropped. Rows flagged as prescription
 * copies are not indexed by Save, Copy or CopyPreparations and are left out of the list queries.
 * Each public method asks the provider for its own data context.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Medication;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Exceptions;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository for preparations and their items. No data context is held between calls; the
    /// indexer and kortdose repository are resolved from the service locator only when a method
    /// needs them.
    /// </summary>
    public class PreparationRepository : IPreparationRepository
    {
        /// <summary>
        /// Source of a fresh data context for every operation. Change tracking therefore never
        /// carries over from one public call to the next.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        /// <summary>
        /// Used to resolve IMedicationSearchIndexer and IKortdoseRepository at call time instead of
        /// through the constructor.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IFreeTextMedicationHandler freetextHandler;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Only stores the dependencies; none of them is checked or used here.
        /// </summary>
        public PreparationRepository(
            [NotNull] IDataContextProvider dataContextProvider,
            IClock clock,
            IServiceLocator serviceLocator,
            ILegemiddelRepository legemiddelRepository,
            IFreeTextMedicationHandler freetextHandler,
            IVirkestoffRepository virkestoffRepository,
            ICodingSystems codingSystems)
        {
            this.dataContextProvider = dataContextProvider;
            this.serviceLocator = serviceLocator;
            this.legemiddelRepository = legemiddelRepository;
            this.freetextHandler = freetextHandler;
            this.virkestoffRepository = virkestoffRepository;
            this.codingSystems = codingSystems;
            this.clock = clock;
        }

        /// <summary>
        /// Inserts the preparation when its Id is Guid.Empty and otherwise replaces the stored row
        /// and all of its items. It returns the stored Id. For a new preparation that Id is
        /// generated in UpdateEntity and is not written back to the argument, so callers must use
        /// the return value.
        /// </summary>
        public Guid Save(Preparation preparation)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Guid.Empty marks an unsaved preparation. Copy relies on this by clearing the Id
            // before calling Save.
            var IsNewPreparation = preparation.Id == Guid.Empty;

            PreparationEntity entity;
            if (IsNewPreparation)
            {
                entity = new PreparationEntity();
                UpdateEntity(entity, preparation);
                entity.Created = clock.Now;
                db.PreparationEntities.InsertOnSubmit(entity);
            }
            else
            {
                // First throws InvalidOperationException when no row has this Id, so saving a
                // preparation with a non-empty but unknown Id fails rather than inserting.
                entity = db.PreparationEntities.First(x => x.Id == preparation.Id);
                // The existing item rows are marked for deletion before UpdateEntity builds new
                // item entities. After submit, the stored items match preparation.Items exactly,
                // and items that carried a non-empty Id keep it.
                db.PreparationItemEntities.DeleteAllOnSubmit(entity.PreparationItemEntities);
                UpdateEntity(entity, preparation);
            }

            // The database write comes before any index change, so an exception from SubmitChanges
            // leaves the search index as it was.
            db.SubmitChanges();

            // Prescription copies are never put in the search index.
            if (!preparation.IsPrescriptionCopy)
            {
                var searchIndexer = serviceLocator.Get<IMedicationSearchIndexer>();
                if (!IsNewPreparation)
                {
                    // An existing preparation's old index entry is always removed first. It is
                    // only re-added below when the preparation is active, so saving an inactive
                    // one leaves it out of the index.
                    searchIndexer.DeletePreparationIndex(preparation.Id);
                }
                if (entity.Active)
                {
                    // The preparation is rebuilt from the saved entity, so the index sees
                    // generated ids and resolved item names rather than the caller's object.
                    searchIndexer.IndexSinglePreparation(db, ConvertToPreparation(entity), true);
                }
            }

            return entity.Id;
        }

        /// <summary>
        /// Makes a prescription copy of a stored preparation and returns it freshly loaded, or null
        /// when the source does not exist. Kortdose links of the source are repeated for the copy
        /// under MedicationType.LocalMedicationCombination with the new id as text.
        /// </summary>
        public Preparation Copy(Guid preparationId)
        {
            var preparation = Load(preparationId);
            if (preparation != null)
            {
                // Clearing the ids of the preparation and of every item makes Save insert new rows
                // with new sequential GUIDs instead of overwriting the source.
                preparation.Id = Guid.Empty;
                // With this flag set, Save skips indexing, and GetAll, GetAllActive and
                // GetPreparations will not list the copy.
                preparation.IsPrescriptionCopy = true;
                foreach (var item in preparation.Items)
                {
                    item.Id = Guid.Empty;
                }

                var newPreparationId = Save(preparation);

                var kortdoseRepository = serviceLocator.Get<IKortdoseRepository>();
                // Links are read for the source id, not the copy, so each kortdose and dose unit
                // linked to the source gets one new link pointing at the copy.
                foreach (var kortdoseAndDoseUnit in kortdoseRepository.GetForPreparation(preparationId))
                {
                    kortdoseRepository.AddMedicationLink(kortdoseAndDoseUnit.Id, MedicationType.LocalMedicationCombination, newPreparationId.ToString(), kortdoseAndDoseUnit.DoseUnit);
                }

                return Load(newPreparationId);
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the preparation is missing or already has the requested state.
        /// Otherwise the indexer is called with the converted preparation whatever the new value
        /// is. The row is written only after indexing returns, so an indexer exception leaves the
        /// stored flag unchanged.
        /// </summary>
        public void SetPreparationActive(Guid preparationId, bool active)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PreparationEntities.FirstOrDefault(x => x.Id == preparationId);
            if (entity != null && entity.Active != active)
            {
                entity.Active = active;
                Preparation preparation = ConvertToPreparation(entity);
                serviceLocator.Get<IMedicationSearchIndexer>().IndexSinglePreparation(db, preparation);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Loads the preparation and returns the search data that the indexer produces for it when
        /// called with false as its third argument. An unknown id passes null to the indexer.
        /// </summary>
        public MedicationSearchData GetPreparationSearchData(Guid preparationId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return serviceLocator.Get<IMedicationSearchIndexer>().IndexSinglePreparation(db, Load(preparationId), false);
        }

        /// <summary>
        /// Returns null when no row has this id, because ConvertToPreparation maps a null entity to
        /// null. Unknown item references make this throw ArgumentException through
        /// ConvertToPreparationItems.
        /// </summary>
        public Preparation Load(Guid id)
        {
            var preparationEntity = dataContextProvider.GetNewDataContext().PreparationEntities.Where(entity => entity.Id == id).FirstOrDefault();
            return ConvertToPreparation(preparationEntity);
        }

        /// <summary>
        /// Lists active preparations that are not prescription copies; a null IsPrescriptionCopy
        /// counts as false. The result is a deferred query, so conversion and the medicine lookups
        /// run while the caller enumerates it.
        /// </summary>
        public IEnumerable<Preparation> GetAll()
        {
            return dataContextProvider.GetNewDataContext().PreparationEntities.Where(
                preparationEntity => !preparationEntity.IsPrescriptionCopy.GetValueOrDefault(false) && preparationEntity.Active)
                .Select(preparationEntity => ConvertToPreparation(preparationEntity));
        }

        /// <summary>
        /// Soft delete: only preparation.Id is used, the row stays with Active false, and its index
        /// entry is removed before the change is committed. An unknown id does nothing.
        /// </summary>
        public void Delete(Preparation preparation)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PreparationEntities.FirstOrDefault(x => x.Id == preparation.Id);
            if (entity != null)
            {
                entity.Active = false;
                serviceLocator.Get<IMedicationSearchIndexer>().DeletePreparationIndex(entity.Id);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Reactivates the row and commits it, then re-indexes it unless the argument says it is a
        /// prescription copy. The flag is read from the argument, not from the stored row. An
        /// unknown id does nothing.
        /// </summary>
        public void UnDelete(Preparation preparation)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PreparationEntities.FirstOrDefault(x => x.Id == preparation.Id);
            if (entity != null)
            {
                entity.Active = true;
                db.SubmitChanges();
                if (!preparation.IsPrescriptionCopy)
                {
                    var searchIndexer = serviceLocator.Get<IMedicationSearchIndexer>();
                    if (entity.Active)
                    {
                        searchIndexer.IndexSinglePreparation(db, ConvertToPreparation(entity));
                    }
                }
            }
        }

        /// <summary>
        /// Load local med pkg by its corresponding prescription id.
        /// </summary>
        /// <param name="vibItemId">The prescription id part of the local med pkg id.</param>
        /// <returns>The localmedpkg, null if not loadable.</returns>
        public Preparation GetPreparationByPrescriptionId(Guid vibItemId)
        {
            // Reads the MedicationId text stored on the prescription row with this id. It is null
            // when there is no such prescription.
            string idStr = dataContextProvider.GetNewDataContext().PrescriptionEntities
                .Where(prescription => prescription.Id == vibItemId)
                .Select(prescription => prescription.MedicationId).FirstOrDefault();

            Guid id;
            // Returns null when there is no prescription, when the id is empty, or when the
            // medication id is not a GUID. No preparation lookup is tried in those cases.
            if (string.IsNullOrEmpty(idStr) || !Guid.TryParse(idStr, out id))
                return null;

            return Load(id);
        }

        /// <summary>
        /// Uses the same filter and deferred conversion as GetAll.
        /// </summary>
        public IEnumerable<Preparation> GetAllActive()
        {
            return dataContextProvider.GetNewDataContext().PreparationEntities.Where(
                preparationEntity => !preparationEntity.IsPrescriptionCopy.GetValueOrDefault(false) && preparationEntity.Active)
                .Select(preparationEntity => ConvertToPreparation(preparationEntity));
        }

        /// <summary>
        /// Copies a Preparation onto an entity, generating sequential GUIDs for empty ids and
        /// replacing the whole item collection. Numbers are stored as text in the nn-NO culture,
        /// whose decimal separator is a comma, so an Amount of 2.5 is stored as "2,5". An
        /// unsupported item type throws ArgumentFaultException before Save reaches SubmitChanges,
        /// so nothing is written.
        /// </summary>
        private static void UpdateEntity(PreparationEntity entity, Preparation preparation)
        {
            // Null on either side is ignored silently rather than treated as an error.
            if (preparation == null || entity == null) return;

            // For a new preparation this is where its Id is created; Save then returns it.
            entity.Id = preparation.Id != Guid.Empty ? preparation.Id : SequentialGuid.NewGuid();
            entity.Name = preparation.Name;
            entity.Instructions = preparation.Instructions;
            entity.PackageSize = preparation.PackageSize;
            entity.PackageUnit = preparation.PackageUnit;
            // Coded values are stored only by their V field; ConvertToPreparation turns them back
            // into CodedValue through the coding systems.
            entity.Form = preparation.Form == null ? null : preparation.Form.V;
            entity.IsPrescriptionCopy = preparation.IsPrescriptionCopy;
            entity.NameIncludesAmountOrStrength = preparation.NameIncludesAmountOrStrength;
            entity.NameIncludesIngredients = preparation.NameIncludesIngredients;
            // A fresh EntitySet replaces the association, so items are rebuilt from
            // preparation.Items alone.
            entity.PreparationItemEntities = new EntitySet<PreparationItemEntity>();
            entity.Active = preparation.Active;
            entity.OrganizationId = preparation.OrganizationId;
            entity.UserId = preparation.UserId;
            entity.PreparationType = preparation.PreparationType != null ? preparation.PreparationType.V : null;
            foreach (var item in preparation.Items)
            {
                // Amount and Strength must use the same nn-NO culture that GetMengde and
                // PopulatePreparationItemFromEntity parse with, or stored values would read back
                // wrongly.
                var itemEntity = new PreparationItemEntity
                                     {
                                         id = item.Id != Guid.Empty ? item.Id : SequentialGuid.NewGuid(),
                                         Name = item.Name,
                                         Amount = item.Amount == null ? null : item.Amount.Value.ToString(new CultureInfo("nn-NO")),
                                         Strength =
                                             item.Strength == null ? null : item.Strength.Value.ToString(new CultureInfo("nn-NO")),
                                         Unit = item.Unit,
                                         IsActiveIngredient = item.IsActiveIngredient,
                                         IsAd = item.IsAd,
                                         IsQs = item.IsQs,
                                         ReseptGruppe = item.ReseptGruppe == null ? null : item.ReseptGruppe.V
                                     };
                // The kind of item is decided by the first interface it implements, in this order.
                // Each kind sets just its own reference column, and that column later tells
                // ConvertToPreparationItems which kind to rebuild.
                if (item is IFreeTextMedicationPreparationItem)
                {
                    itemEntity.FreetextMedicationId = (item as IFreeTextMedicationPreparationItem).FreeTextMedicationId;
                }
                else if (item is ILegemiddelMerkevarePreparationItem)
                {
                    itemEntity.LegemiddelMerkevareId =
                        (item as ILegemiddelMerkevarePreparationItem).LegemiddelMerkevareId;
                }
                else if (item is ILegemiddelpakningPreparationItem)
                {
                    itemEntity.LegemiddelpakningVarenr = (item as ILegemiddelpakningPreparationItem).Varenummer;
                }
                else if (item is ILegemiddelVirkestoffPreparationItem)
                {
                    itemEntity.LegemiddelVirkestoffId = (item as ILegemiddelVirkestoffPreparationItem).LegemiddelVirkestoffId;
                }
                else if (item is IVirkestoffPreparationItem)
                {
                    itemEntity.VirkestoffId = (item as IVirkestoffPreparationItem).VirkestoffId;
                }
                else if (!(item is IOtherPreparationItem))
                {
                    throw new ArgumentFaultException(string.Format("The preparation contains an item that is not supported as a preparation ingredient: [{0}]", item.GetType().Name));
                }

                entity.PreparationItemEntities.Add(itemEntity);
            }
        }

        /// <summary>
        /// Rebuilds a Preparation from a row, returning null for a null row. Nullable flags default
        /// to false. Items are converted first, which looks up every referenced medicine and throws
        /// on unknown ones. The Legemiddelblanding is built last because it needs the converted
        /// preparation's FullName, FullInstructions and items.
        /// </summary>
        private Preparation ConvertToPreparation(PreparationEntity entity)
        {
            if (entity == null)
            {
                return null;
            }

            var employeePreparation = new Preparation
            {
                Id = entity.Id,
                Name = entity.Name,
                Instructions = entity.Instructions,
                PackageSize = entity.PackageSize,
                PackageUnit = entity.PackageUnit,
                Form = GetForm(entity.Form),
                IsPrescriptionCopy = entity.IsPrescriptionCopy.GetValueOrDefault(false),
                NameIncludesAmountOrStrength = entity.NameIncludesAmountOrStrength.GetValueOrDefault(false),
                NameIncludesIngredients = entity.NameIncludesIngredients.GetValueOrDefault(false),
                Items = ConvertToPreparationItems(entity.PreparationItemEntities),
                Active= entity.Active,
                OrganizationId = entity.OrganizationId,
                UserId = entity.UserId,
                PreparationType = CodingSystems.PreparationTypes.FromValue(entity.PreparationType,false),
            };
            // This call also overwrites ReseptGruppe on converted items that resolve to a
            // BestanddelLegemiddel.
            employeePreparation.Legemiddelblanding = CreateLegemiddelblanding(entity, employeePreparation);
            return employeePreparation;
        }

        /// <summary>
        /// Maps the stored form code to its coded value; a null code gives a null form without
        /// consulting the coding system.
        /// </summary>
        private CodedValue GetForm(string form)
        {
            CodedValue formEnum = null;
            if (form != null)
            {
                formEnum = codingSystems.Form.FromValue(form);
            }
            return formEnum;
        }


        /// <summary>
        /// Builds the mixture description from the stored items. Active ingredients (a null flag
        /// counts as active) with a VirkestoffId become BestanddelVirkestoff. Other active
        /// ingredients become BestanddelLegemiddel from whichever reference is set. Inactive items
        /// become BestanddelAnnet. The package size and unit form the mixture's total amount, which
        /// strengths are expressed against.
        /// </summary>
        private Legemiddelblanding CreateLegemiddelblanding(PreparationEntity entity, Preparation preparation)
        {
            var legemiddelblanding = new Legemiddelblanding
            {
                Id = entity.Id,
                Navn = preparation.FullName,
                TilbOppl = preparation.FullInstructions,
                Mengde = new PQ { V = preparation.PackageSize, U = preparation.PackageUnit },
                Legemiddelform = preparation.Form
            };

            foreach (var item in entity.PreparationItemEntities)
            {
                if (item.IsActiveIngredient.GetValueOrDefault(true))
                {
                    if (!string.IsNullOrWhiteSpace(item.VirkestoffId))
                    {
                        // Entity and converted item share the same id because
                        // PopulatePreparationItemFromEntity copies it, so this match is found for
                        // every item.
                        var currentItem = preparation.Items.First(x => x.Id == item.id);

                        // The result is not checked for null here; ConvertToPreparationItems has
                        // already thrown for an unknown VirkestoffId before this method runs.
                        var virkestoff = this.virkestoffRepository.GetOppfVirkestoffById(item.VirkestoffId);
                        var bestanddelVirkestoff = new BestanddelVirkestoff
                        {
                            Virkestoff = new Virkestoff
                            {
                                Id = virkestoff.Virkestoff.Id,
                                Navn = virkestoff.Virkestoff.Navn,
                                RefVirkestoff = virkestoff.Virkestoff.RefVirkestoff
                            },
                            MengdeBestanddel = GetMengdeBestanddelForItem(item),
                            Styrke = GetStyrkeForItem(currentItem, legemiddelblanding.Mengde)
                        };

                        // Both values are null when the item has no strength and is ad or qs. For
                        // example, an ad item without strength gets an amount of 0 in the
                        // NotSpecified unit, so every substance component carries some quantity.
                        if (bestanddelVirkestoff.Styrke == null && bestanddelVirkestoff.MengdeBestanddel == null)
                        {
                            bestanddelVirkestoff.MengdeBestanddel = new MengdeBestanddel
                            {
                                Mengde = new PQ
                                {
                                    U = codingSystems.StrengthUnit.NotSpecified.V,
                                    V = 0
                                }
                            };
                        }

                        legemiddelblanding.BestanddelVirkestoff.Add(bestanddelVirkestoff);
                    }
                    else
                    {
                        // Stays null when the referenced medicine cannot be found, and the item is
                        // then left out of the mixture without an error.
                        var bestanddelLegemiddel = default(BestanddelLegemiddel);

                        if (!string.IsNullOrWhiteSpace(item.LegemiddelMerkevareId))
                        {
                            var oppfLegemiddelMerkevare =
                                this.legemiddelRepository.GetLegemiddelMerkevare(item.LegemiddelMerkevareId);
                            if (oppfLegemiddelMerkevare != null)
                            {
                                bestanddelLegemiddel = new BestanddelLegemiddel
                                {
                                    LegemiddelMerkevare = oppfLegemiddelMerkevare.LegemiddelMerkevare,
                                };
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(item.LegemiddelpakningVarenr))
                        {
                            var oppfLegemiddelpakning = this.legemiddelRepository.GetLegemiddelpakning(item.LegemiddelpakningVarenr);
                            if (oppfLegemiddelpakning != null)
                            {
                                bestanddelLegemiddel = new BestanddelLegemiddel
                                {
                                    Legemiddelpakning = oppfLegemiddelpakning.Legemiddelpakning
                                };
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(item.LegemiddelVirkestoffId))
                        {
                            var oppfLegemiddelVirkestoff = this.legemiddelRepository.GetLegemiddelVirkestoff(item.LegemiddelVirkestoffId);
                            if (oppfLegemiddelVirkestoff != null)
                            {
                                bestanddelLegemiddel = new BestanddelLegemiddel
                                {
                                    LegemiddelVirkestoff = oppfLegemiddelVirkestoff.LegemiddelVirkestoff
                                };
                            }
                        }
                        else if (item.FreetextMedicationId.HasValue)
                        {
                            var freeTextMedication = freetextHandler.LoadFreeTextMedication(item.FreetextMedicationId.Value);
                            if (freeTextMedication != null)
                            {
                                bestanddelLegemiddel = new BestanddelLegemiddel
                                {
                                    LegemiddelMerkevare = freeTextMedication.LegemiddelMerkevare
                                };
                            }
                        }
                        else
                        {
                            // An active ingredient with no reference becomes a synthetic brand
                            // product named from the item, with its amount per package unit
                            // appended by AddStrengthToName.
                            bestanddelLegemiddel = new BestanddelLegemiddel
                            {
                                LegemiddelMerkevare = new LegemiddelMerkevare
                                {
                                    NavnFormStyrke = AddStrengthToName(item.Name, item, preparation),
                                    Reseptgruppe = string.IsNullOrWhiteSpace(item.ReseptGruppe)
                                        ? null
                                        : CodingSystems.PrescriptionGroup.FromValue(item.ReseptGruppe.Trim()),
                                    Varenavn = item.Name,
                                }
                            };
                        }

                        if (bestanddelLegemiddel != null)
                        {
                            bestanddelLegemiddel.Utblanding = GetUtblandingForItem(item.IsAd, item.IsQs);
                            bestanddelLegemiddel.MengdeBestanddel = GetMengdeBestanddelForItem(item);

                            // Both values are null when the item is neither ad nor qs but has a
                            // strength. The same 0 amount in the NotSpecified unit is then filled
                            // in as for substance components.
                            if (bestanddelLegemiddel.Utblanding == null && bestanddelLegemiddel.MengdeBestanddel == null)
                            {
                                bestanddelLegemiddel.MengdeBestanddel = new MengdeBestanddel
                                {
                                    Mengde = new PQ
                                    {
                                        U = codingSystems.StrengthUnit.NotSpecified.V,
                                        V = 0
                                    }
                                };
                            }

                            legemiddelblanding.BestanddelLegemiddel.Add(bestanddelLegemiddel);
                            // The converted item's prescription group is replaced by the one read
                            // from the resolved medicine, trimmed; a blank value becomes null.
                            // What was stored on the item row is therefore not what the loaded
                            // item shows for these items.
                            preparation.Items.First(x => x.Id == item.id).ReseptGruppe = string.IsNullOrWhiteSpace(bestanddelLegemiddel.Legemiddel.ReseptGruppe) ? null : CodingSystems.PrescriptionGroup.FromValue(bestanddelLegemiddel.Legemiddel.ReseptGruppe.Trim());
                        }
                    }
                }
                else
                {
                    var bestanddelAnnet = default(BestanddelAnnet);
                    // An ad or qs item is described only by its name and fill-up mark. Other
                    // inactive items get an amount or a strength, never a fill-up mark.
                    if (item.IsAd.GetValueOrDefault(false) || item.IsQs.GetValueOrDefault(false))
                    {
                        bestanddelAnnet = new BestanddelAnnet
                        {
                            NavnFormStyrke = item.Name,
                            Utblanding = GetUtblandingForItem(item.IsAd, item.IsQs)
                        };
                    }
                    else
                    {
                        var currentItem = preparation.Items.First(x => x.Id == item.id);
                        bestanddelAnnet = new BestanddelAnnet
                        {
                            NavnFormStyrke = item.Name,
                            MengdeBestanddel = GetMengdeBestanddelForItem(item),
                            Styrke = GetStyrkeForItem(currentItem, legemiddelblanding.Mengde)
                        };
                    }

                    legemiddelblanding.BestanddelAnnet.Add(bestanddelAnnet);
                }
            }

            return legemiddelblanding;
        }

        /// <summary>
        /// Expresses an item's strength per one unit of the mixture's total amount. For example,
        /// Strength 5 with Unit "mg" and a package unit of "ml" gives 5 mg / 1 ml. It returns null
        /// when the item has no strength or no total amount.
        /// </summary>
        private static Styrke GetStyrkeForItem(IPreparationItem item, PQ totalAmount)
        {
            if (item.Strength.HasValue && totalAmount != null)
            {
                return new Styrke
                    {
                        Teller = new PQ
                            {
                                V = item.Strength,
                                U = item.Unit
                            },
                        Nevner = new PQ
                            {
                                V = 1,
                                U = totalAmount.U
                            }
                    };
            }

            return null;
        }

        /// <summary>
        /// An explicit amount is given only to items that are neither ad nor qs and have no stored
        /// strength text, because those items are quantified by a strength or a fill-up mark
        /// instead.
        /// </summary>
        private static MengdeBestanddel GetMengdeBestanddelForItem(PreparationItemEntity item)
        {
            if (!item.IsAd.GetValueOrDefault(false) && !item.IsQs.GetValueOrDefault(false) && item.Strength == null)
            {
                return new MengdeBestanddel
                    {
                        Mengde = GetMengde(item),
                    };
            }

            return null;
        }

        /// <summary>
        /// Returns null unless one flag is set. When both are set, Ad wins.
        /// </summary>
        private static Utblanding GetUtblandingForItem(bool? isAd, bool? isQs)
        {
            if (isAd.GetValueOrDefault(false) || isQs.GetValueOrDefault(false))
            {
                return new Utblanding
                    {
                        Adqs = isAd.GetValueOrDefault(false) ? CodingSystems.PreparationItemIsAdQs.Ad : CodingSystems.PreparationItemIsAdQs.Qs
                    };
            }
            return null;
        }

        /// <summary>
        /// Appends the item's amount per package unit to its name. For example, Amount "10" in "g"
        /// with PackageSize 100 and PackageUnit "g" gives 10 / 100 = 0.1, so "Name" becomes "Name
        /// 0.1 g/g". The number uses the current culture, unlike the nn-NO storage format. Without
        /// a package size the name is returned unchanged.
        /// </summary>
        private static string AddStrengthToName( string name, PreparationItemEntity item, Preparation preparation)
        {
            var pq = GetMengde(item);
            double? strength = (pq != null && preparation.PackageSize != null) ? (pq.V / preparation.PackageSize) : null;
            var str = name;
            if (strength.HasValue)
            {
                str += string.Format(" {0} {1}/{2}", strength.Value.ToString(CultureInfo.CurrentCulture), pq.U,
                    preparation.PackageUnit);
            }
            return str;
        }

        /// <summary>
        /// A null amount reads as 0. Otherwise the text is parsed as nn-NO, and malformed text
        /// throws FormatException here, unlike the TryParse in PopulatePreparationItemFromEntity.
        /// This method never returns null.
        /// </summary>
        private static PQ GetMengde(PreparationItemEntity item)
        {
            return new PQ
                {
                    U = item.Unit,
                    V = item.Amount == null
                            ? 0
                            : double.Parse(
                                item.Amount,
                                new CultureInfo("nn-NO"))
                };
        }

        /// <summary>
        /// Turns item rows into typed items by the first reference column that is set: brand
        /// product, package, medicine substance, substance, then free text. Names come from the
        /// looked-up record rather than the stored Name, except for items with no reference. An
        /// unknown reference throws ArgumentException, which makes the whole Load fail.
        /// </summary>
        private List<IPreparationItem> ConvertToPreparationItems(IEnumerable<PreparationItemEntity> preparationItemEntities)
        {
            var ret = new List<IPreparationItem>();
            foreach (var preparationItemEntity in preparationItemEntities)
            {
                if (!string.IsNullOrWhiteSpace(preparationItemEntity.LegemiddelMerkevareId))
                {
                    var oppfLegemiddelMerkevare =
                        this.legemiddelRepository.GetLegemiddelMerkevare(preparationItemEntity.LegemiddelMerkevareId);

                    if (oppfLegemiddelMerkevare == null)
                    {
                        throw new ArgumentException(
                            string.Format("Unknown LegemiddelMerkevare [{0}] in LegemiddelBlanding.",
                                          preparationItemEntity.LegemiddelMerkevareId));
                    }

                    var legemiddelMerkevarePreparationItem = new LegemiddelMerkevarePreparationItem
                        {
                            LegemiddelMerkevareId = preparationItemEntity.LegemiddelMerkevareId,
                            Name = oppfLegemiddelMerkevare.LegemiddelMerkevare.NavnFormStyrke
                        };

                    PopulatePreparationItemFromEntity(legemiddelMerkevarePreparationItem, preparationItemEntity);
                    ret.Add(legemiddelMerkevarePreparationItem);
                }
                else if (!string.IsNullOrWhiteSpace(preparationItemEntity.LegemiddelpakningVarenr))
                {
                    var oppfLegemiddelpakning =
                        this.legemiddelRepository.GetLegemiddelpakning(preparationItemEntity.LegemiddelpakningVarenr);
                    if (oppfLegemiddelpakning == null)
                    {
                        throw new ArgumentException(
                            string.Format("Unknown Legemiddelpakning [{0}] in LegemiddelBlanding.",
                                          preparationItemEntity.LegemiddelpakningVarenr));
                    }

                    var legemiddelpakningPreparationItem = new LegemiddelpakningPreparationItem
                        {
                            Varenummer = preparationItemEntity.LegemiddelpakningVarenr,
                            Name = oppfLegemiddelpakning.Legemiddelpakning.NavnFormStyrke
                        };

                    PopulatePreparationItemFromEntity(legemiddelpakningPreparationItem, preparationItemEntity);
                    ret.Add(legemiddelpakningPreparationItem);
                }
                else if (!string.IsNullOrWhiteSpace(preparationItemEntity.LegemiddelVirkestoffId))
                {
                    var oppfLegemiddelVirkestoff =
                        this.legemiddelRepository.GetLegemiddelVirkestoff(preparationItemEntity.LegemiddelVirkestoffId);
                    if (oppfLegemiddelVirkestoff == null)
                    {
                        throw new ArgumentException(
                            string.Format("Unknown LegemiddelVirkestoff [{0}] in LegemiddelBlanding.",
                                          preparationItemEntity.LegemiddelVirkestoffId));
                    }

                    var legemiddelVirkestoffPreparationItem = new LegemiddelVirkestoffPreparationItem
                        {
                            LegemiddelVirkestoffId = preparationItemEntity.LegemiddelVirkestoffId,
                            Name = oppfLegemiddelVirkestoff.LegemiddelVirkestoff.NavnFormStyrke
                        };

                    PopulatePreparationItemFromEntity(legemiddelVirkestoffPreparationItem, preparationItemEntity);
                    ret.Add(legemiddelVirkestoffPreparationItem);
                }
                else if (!string.IsNullOrWhiteSpace(preparationItemEntity.VirkestoffId))
                {
                    var oppfVirkestoff =
                        this.virkestoffRepository.GetOppfVirkestoffById(preparationItemEntity.VirkestoffId);
                    if (oppfVirkestoff == null)
                    {
                        throw new ArgumentException(
                            string.Format("Unknown Virkestoff [{0}] in LegemiddelBlanding.",
                                          preparationItemEntity.VirkestoffId));
                    }

                    var virkestoffPreparationItem = new VirkestoffPreparationItem
                        {
                            VirkestoffId = preparationItemEntity.VirkestoffId,
                            Name = oppfVirkestoff.Virkestoff.Navn
                        };

                    PopulatePreparationItemFromEntity(virkestoffPreparationItem, preparationItemEntity);
                    ret.Add(virkestoffPreparationItem);
                }
                else if (preparationItemEntity.FreetextMedicationId.HasValue)
                {
                    var freeTextMedication = freetextHandler.LoadFreeTextMedication(preparationItemEntity.FreetextMedicationId.Value);
                    if (freeTextMedication == null)
                    {
                        throw new ArgumentException(
                             string.Format("Unknown free text LegemiddelMerkevare [{0}] in LegemiddelBlanding.",
                                           preparationItemEntity.FreetextMedicationId.Value));
                    }

                    var freeTextMedicationPreparationItem = new FreeTextMedicationPreparationItem
                    {
                        FreeTextMedicationId = preparationItemEntity.FreetextMedicationId.Value,
                        Name = freeTextMedication.LegemiddelMerkevare.NavnFormStyrke
                    };

                    PopulatePreparationItemFromEntity(freeTextMedicationPreparationItem, preparationItemEntity);
                    ret.Add(freeTextMedicationPreparationItem);
                }
                else
                {
                    // Items with no reference keep the name stored on their row.
                    var otherPreparationItem = new OtherPreparationItem();
                    PopulatePreparationItemFromEntity(otherPreparationItem, preparationItemEntity);
                    otherPreparationItem.Name = preparationItemEntity.Name;
                    ret.Add(otherPreparationItem);
                }
            }
            return ret;
        }

        /// <summary>
        /// Copies the fields shared by every item kind. The id must be copied because
        /// CreateLegemiddelblanding matches entities to converted items by id.
        /// </summary>
        private static void PopulatePreparationItemFromEntity(IPreparationItem item, PreparationItemEntity itemEntity)
        {
            item.Id = itemEntity.id;
            // Amount and Strength parse nn-NO text such as "2,5" to 2.5. Null or unparseable text
            // gives null instead of throwing.
            item.Amount = double.TryParse(itemEntity.Amount, NumberStyles.Number, new CultureInfo("nn-NO"), out var tmp) ? tmp : default(double?);
            item.Strength = double.TryParse(itemEntity.Strength, NumberStyles.Number, new CultureInfo("nn-NO"), out tmp) ? tmp : default(double?);
            item.Unit = itemEntity.Unit;
            // A null flag counts as an active ingredient, matching the default used in
            // CreateLegemiddelblanding.
            item.IsActiveIngredient = itemEntity.IsActiveIngredient.GetValueOrDefault(true);
            item.IsAd = itemEntity.IsAd.GetValueOrDefault(false);
            item.IsQs = itemEntity.IsQs.GetValueOrDefault(false);
            item.ReseptGruppe = string.IsNullOrWhiteSpace(itemEntity.ReseptGruppe) ? null : CodingSystems.PrescriptionGroup.FromValue(itemEntity.ReseptGruppe.Trim());
        }

        /// <summary>
        /// Get Preparations based on the search criteria (template, organization or user)
        /// </summary>
        /// <param name="criteria">Template criteria</param>
        /// <param name="hasAccessToGlobal">true if the user has access to 
        /// global preparations, false otherwise</param>
        /// <returns>A list of filtered preparations</returns>
        public IList<Preparation> GetPreparations(PreparationSearchCriteria criteria,
                                                  bool hasAccessToGlobal = false)
        {
            var db = dataContextProvider.GetNewDataContext();

            IList<Preparation> preparations = null;

            if (criteria.IsForUser)
            {
                // User preparations are the ones with no organization and this user id.
                preparations =
                db.PreparationEntities.Where(p =>
                                            !p.OrganizationId.HasValue &&
                                            p.UserId == criteria.UserId &&
                                            !p.IsPrescriptionCopy.Value)
                                            .Select(p => ConvertToPreparation(p)).ToList();
            }
            else if (criteria.IsForOrganization)
            {
                // Organization preparations are the ones with no user and this organization id.
                preparations =
                db.PreparationEntities.Where(p =>
                                            !p.UserId.HasValue &&
                                            p.OrganizationId == criteria.OrganizationId &&
                                            !p.IsPrescriptionCopy.Value)
                                            .Select(p => ConvertToPreparation(p)).ToList();
            }
            else if (criteria.IsGlobal)
            {
                // Global preparations have neither owner. Without hasAccessToGlobal the condition
                // is false for every row, so the list is empty.
                preparations =
                db.PreparationEntities.Where(p =>
                                            !(p.OrganizationId.HasValue || p.UserId.HasValue) &&
                                            hasAccessToGlobal &&
                                            !p.IsPrescriptionCopy.Value)
                                            .Select(p => ConvertToPreparation(p)).ToList();
            }

            return preparations;
        }

        /// <summary>
        /// Duplicates the active, non-copy preparations of one organization node into another,
        /// giving new ids to every preparation and item and stamping Created with the current time.
        /// Copying to the same node returns at once, which prevents duplicating a node onto itself.
        /// </summary>
        public void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            if (fromOrgNodeId == toOrgNodeId) return;
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // The query is materialized before any inserts, so the copies added in the loop
                // are not picked up again.
                var preparationEntities = db.PreparationEntities.Where(x => x.OrganizationId == fromOrgNodeId && !x.IsPrescriptionCopy.Value && x.Active).ToList();
                var newPreparations = new List<PreparationEntity>();
                preparationEntities.ForEach(entity =>
                                                {
                                                    var newPreparationId = SequentialGuid.NewGuid();
                                                    var preparationEntity = new PreparationEntity
                                                                                {
                                                                                    Id = newPreparationId,
                                                                                    Name = entity.Name,
                                                                                    Instructions =
                                                                                        entity.Instructions,
                                                                                    PackageSize =
                                                                                        entity.PackageSize,
                                                                                    PackageUnit =
                                                                                        entity.PackageUnit,
                                                                                    Form = entity.Form,
                                                                                    IsPrescriptionCopy = entity.IsPrescriptionCopy.GetValueOrDefault(false),
                                                                                    NameIncludesAmountOrStrength = entity.NameIncludesAmountOrStrength.GetValueOrDefault(false),
                                                                                    NameIncludesIngredients = entity.NameIncludesIngredients.GetValueOrDefault(false),
                                                                                    Active = entity.Active,
                                                                                    OrganizationId =  toOrgNodeId,
                                                                                    UserId = entity.UserId,
                                                                                    Created = clock.Now,
                                                                                };
                                                    db.PreparationEntities.InsertOnSubmit(preparationEntity);

                                                    newPreparations.Add(preparationEntity);

                                                    // Source items are read with ToList before the new
                                                    // entities are built, so each new item is created in
                                                    // memory and linked by PreparationId to the new row.
                                                    var preparationItemEntities = db.PreparationItemEntities.Where(entityItem => entityItem.PreparationId == entity.Id).ToList().Select(entityItem => new PreparationItemEntity
                                                    {
                                                        id = SequentialGuid.NewGuid(),
                                                        PreparationId = newPreparationId,
                                                        Name = entityItem.Name,
                                                        ReseptGruppe = entityItem.ReseptGruppe,
                                                        Strength = entityItem.Strength,
                                                        Amount = entityItem.Amount,
                                                        Unit = entityItem.Unit,
                                                        VirkestoffId = entityItem.VirkestoffId,
                                                        LegemiddelpakningVarenr = entityItem.LegemiddelpakningVarenr,
                                                        LegemiddelVirkestoffId = entityItem.LegemiddelVirkestoffId,
                                                        FreetextMedicationId = entityItem.FreetextMedicationId,
                                                        IsActiveIngredient = entityItem.IsActiveIngredient,
                                                        LegemiddelMerkevareId = entityItem.LegemiddelMerkevareId,
                                                        IsAd = entityItem.IsAd,
                                                        IsQs = entityItem.IsQs
                                                    }).ToList();

                                                    db.PreparationItemEntities.InsertAllOnSubmit(preparationItemEntities);
                                                });

                // All copies are written in one submit before any indexing, so the indexer only
                // sees preparations that are already stored.
                db.SubmitChanges();

                //Update search index
                var medicationSearchIndexer = serviceLocator.Get<IMedicationSearchIndexer>();

                newPreparations.ForEach(x =>
                {
                    // IsPrescriptionCopy is always set on these copies, and the filter above
                    // excluded prescription copies, so every active copy is indexed here.
                    if (x.IsPrescriptionCopy != null)
                    {
                        if (!x.IsPrescriptionCopy.Value && x.Active)
                        {
                            medicationSearchIndexer.IndexSinglePreparation(db, ConvertToPreparation(x));
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Reassigns the active, non-copy preparations of one organization node to another and
        /// re-indexes each under its new owner. The index is updated before SubmitChanges, so an
        /// exception while submitting leaves the index ahead of the database.
        /// </summary>
        public void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var preparationEntities = db.PreparationEntities.Where(x => x.OrganizationId == fromOrgNodeId && !x.IsPrescriptionCopy.Value && x.Active).ToList();
                var medicationSearchIndexer = serviceLocator.Get<IMedicationSearchIndexer>();

                foreach (var prep in preparationEntities)
                {
                    prep.OrganizationId = toOrgNodeId;
                    medicationSearchIndexer.DeletePreparationIndex(prep.Id);
                    medicationSearchIndexer.IndexSinglePreparation(db, ConvertToPreparation(prep));
                }

                db.SubmitChanges();
            }

        }

        /// <summary>
        /// Soft-deletes every active preparation of the organization, including prescription
        /// copies, and removes their index entries before the change is committed.
        /// </summary>
        public void DeleteAllPreparations(Guid organizationId)
        {

            using (var db = dataContextProvider.GetNewDataContext())
            {
                var preparationEntities = db.PreparationEntities.Where(x => x.OrganizationId == organizationId && x.Active).ToList();
                var medicationSearchIndexer = serviceLocator.Get<IMedicationSearchIndexer>();

                foreach (var prep in preparationEntities)
                {
                    prep.Active = false;
                    medicationSearchIndexer.DeletePreparationIndex(prep.Id);
                }

                db.SubmitChanges();
            }
        }
    }
}
