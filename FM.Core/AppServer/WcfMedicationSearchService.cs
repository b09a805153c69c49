/*
 * Serves medication searches and per-item lookups for a prescribing client. Most search methods
 * query IMedicationSearch, turn each returned MedicationSearchData row into a
 * MedicineSearchResultItem through ConvertData, drop items whose deregistration date is today or
 * earlier, and, when a patient is involved, run the cave and double-medication checkers on the
 * final list. ConvertData decodes the row's XML ingredient and dosing text and its
 * semicolon-separated Flags string. For rows flagged with type-10 vilkar it also calls
 * GetVilkarBySearchId and validates those conditions for the current user. Patient-bound searches
 * first store the patient's prescribed item and template ids in a property that
 * HasBeenPrescribedBefore reads to set Tdl. The *BySearchId methods switch on the result type to
 * fetch details, vilkar, refusjon groups, SLV varslinger or warnings for one chosen item, first
 * resolving a Template id to its stored prescription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Alvitia.DoseConverter;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Core.Businesslogic.Medication;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using Kortversjon = FM.Common.ClientServerApi.KortdoseAndDoseUnit;
using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;

namespace FM.Core.AppServer
{
    public class WcfMedicationSearchService : IWcfMedicationSearchService
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IMedicationSearch medicationSearch;
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> legemiddelMerkevareRepo;
        private readonly IWcfSlvWarningService slvWarningService;
        private readonly IFestRecordRepository<OppfLegemiddelpakning> legemiddelPakningRepo;
        private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> legemiddelVirkestoffRepo;
        private readonly IFreeTextMedicationHandler freeTextMedicationHandler;
        private readonly IFestRecordRepository<OppfVirkestoff> virkestoffFestRecordRepository;
        private readonly IVilkarRepository vilkarRepository;
        private readonly IClock clock;
        private readonly IUserInformation userInformation;
        private readonly IWcfMedicationService medicationService;
        private readonly ICaveChecker caveChecker;
        private readonly IPreparationRepository preparationRepository;
        private readonly LegemiddelRepository legemiddelRepository;
        private readonly IVibItemRepository vibItemRepo;
        private readonly IUserRepository userRepo;
        private readonly IDoubleMedicationChecker doubleMedicationChecker;
        private readonly IPrescriptionTemplateRepository prescriptionTemplateRepository;
        private readonly IWcfRefusjonService refusjonService;
        private readonly ILegemiddelMapper legemiddelMapper;
        private readonly IDoseUnitKatalogHelper doseUnitKatalogHelper;
        private readonly IFreeTextMedicationRepository freeTextMedicationRepository;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly ICodingSystems codingSystems;
        /// <summary>
        /// Holds the item ids and template ids from the most recent
        /// LoadPrescriptionHistoryForPatient call on this instance. It is null until the first load
        /// and is never reset, so HasBeenPrescribedBefore always answers from whichever patient was
        /// loaded last.
        /// </summary>
        private IList<string> AllItemIdsPrescribedToPatient { get; set; }

        /// <summary>
        /// Only stores the injected dependencies; nothing is called or checked here, so a null
        /// dependency shows up only when a method first uses it.
        /// </summary>
        public WcfMedicationSearchService(IServiceLocator serviceLocator, IMedicationSearch medicationSearch, 
            IFestRecordRepository<OppfLegemiddelMerkevare> legemiddelMerkevareRepo, IFestRecordRepository<OppfLegemiddelpakning> legemiddelPakningRepo, 
            IFestRecordRepository<OppfLegemiddelVirkestoff> legemiddelVirkestoffRepo, IFreeTextMedicationHandler freeTextMedicationHandler, IClock clock, IUserInformation userInformation,
            IVilkarRepository vilkarRepository, IWcfMedicationService medicationService, IWcfSlvWarningService slvWarningService, IFestRecordRepository<OppfVirkestoff> virkestoffFestRecordRepository, 
            ICaveChecker caveChecker, IPreparationRepository preparationRepository, LegemiddelRepository legemiddelRepository, IVibItemRepository vibItemRepo,
            IUserRepository userRepo, IDoubleMedicationChecker doubleMedicationChecker, IPrescriptionTemplateRepository prescriptionTemplateRepository, IWcfRefusjonService refusjonService,
            ILegemiddelMapper legemiddelMapper, IDoseUnitKatalogHelper doseUnitKatalogHelper, IFreeTextMedicationRepository freeTextMedicationRepository, IServerConfiguration serverConfiguration,
            IServerConfigurationRepository serverConfigurationRepository, ICodingSystems codingSystems)
        {
            this.serviceLocator = serviceLocator;
            this.userRepo = userRepo;
            this.doubleMedicationChecker = doubleMedicationChecker;
            this.prescriptionTemplateRepository = prescriptionTemplateRepository;
            this.refusjonService = refusjonService;
            this.legemiddelMapper = legemiddelMapper;
            this.doseUnitKatalogHelper = doseUnitKatalogHelper;
            this.freeTextMedicationRepository = freeTextMedicationRepository;
            this.serverConfiguration = serverConfiguration;
            this.vibItemRepo = vibItemRepo;
            this.legemiddelRepository = legemiddelRepository;
            this.preparationRepository = preparationRepository;
            this.medicationSearch = medicationSearch;
            this.virkestoffFestRecordRepository = virkestoffFestRecordRepository;
            this.slvWarningService = slvWarningService;
            this.medicationService = medicationService;
            this.vilkarRepository = vilkarRepository;
            this.userInformation = userInformation;
            this.clock = clock;
            this.legemiddelVirkestoffRepo = legemiddelVirkestoffRepo;
            this.freeTextMedicationHandler = freeTextMedicationHandler;
            this.legemiddelPakningRepo = legemiddelPakningRepo;
            this.legemiddelMerkevareRepo = legemiddelMerkevareRepo;
            this.caveChecker = caveChecker;
            this.preparationRepository = preparationRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Delegates to SearchWithNoCaveCheck, which loads history and filters deregistered items,
        /// then runs the cave check and the double-medication check on that same list before
        /// returning it. Both checkers therefore see exactly the items the caller receives.
        /// ignoreMerkevare defaults to true here but to false on SearchWithNoCaveCheck, so the two
        /// entry points differ when callers rely on the default.
        /// </summary>
        public IList<MedicineSearchResultItem> Search(string searchCriteria, bool searchVaccines, Guid patientId, IList<InteractionMedication> currentMedications, Guid? institutionId, bool ignoreMerkevare = true, bool useSimpleSearch = false)
        {
            var medications = SearchWithNoCaveCheck(searchCriteria, searchVaccines, patientId, institutionId, ignoreMerkevare, useSimpleSearch);
            caveChecker.Check(patientId, medications);
            doubleMedicationChecker.Check(medications, currentMedications);
            return medications;
        }


        /// <summary>
        /// Converts every hit with Tdl false. No deregistration filter, cave check or
        /// double-medication check is applied, so deregistered items can appear in this result.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchNoPatient(string searchCriteria, bool useSimpleSearch = false)
        {
            return medicationSearch.SearchAll(searchCriteria, useSimpleSearch).Select(item => ConvertData(item)).ToList();
        }

        /// <summary>
        /// History must be loaded first because the Select lambda calls HasBeenPrescribedBefore.
        /// The query is lazy, but FilterDeregisteredItems materialises it with ToList inside this
        /// call, so the conversion runs after the load.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchWithNoCaveCheck(string searchCriteria, bool searchVaccines, Guid patientId, Guid? institutionId, bool ignoreMerkevare = false, bool useSimpleSearch = false)
        {
            LoadPrescriptionHistoryForPatient(patientId);
            var result = medicationSearch.Search(searchCriteria, searchVaccines, ignoreMerkevare, useSimpleSearch, institutionId).Select(x => ConvertData(x, HasBeenPrescribedBefore(x)));
            return FilterDeregisteredItems(result);
        }

        public IList<MedicineSearchResultItem> SearchForNewTemplateMedication(string searchCriteria, Guid? institutionId, bool searchVaccines, bool useSimpleSearch)
        {
            // Merkevare rows are always ignored here, and no history is loaded, so every item gets
            // Tdl false.
            var result = medicationSearch.Search(searchCriteria, searchVaccines, ignoreMerkevare: true, useSimpleSearch: useSimpleSearch, selectedInstitutionId: institutionId).Select(x => ConvertData(x));
            var filteredResult = FilterDeregisteredItems(result);
            // Template hits are removed after the deregistration filter, so a new template can
            // only be built from a non-template item.
            return filteredResult.Where(item => item.Type != MedicineSearchResultItemType.Template).ToList();
        }

        /// <summary>
        /// Lists medications that share the virkestoff list of a given medication and whose name
        /// contains searchCriteria. An id-based constrained search is tried first. When that
        /// returns nothing, the medication's virkestoffs are resolved through
        /// GetVirkestoffListForMedication and searched instead. Results are then filtered for
        /// deregistration and for name, and checked against the patient only when one is given.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchBySameVirkestoffList(string searchCriteria, string medicationId, MedicationType medicationType, bool searchVaccines, Guid? patientId, IList<InteractionMedication> currentMedications)
        {
            // Without a patient the history is not reloaded. HasBeenPrescribedBefore below then
            // reads whatever an earlier call stored.
            if (patientId != null)
            {
                LoadPrescriptionHistoryForPatient(patientId.Value);
            }
            var searchData = medicationSearch.SearchConstrainedByVirkestoffListUsingMedicationId(medicationId, medicationType, searchVaccines);
            var medications = searchData.Select(x => ConvertData(x, HasBeenPrescribedBefore(x))).ToList();
            // This fallback is converted without HasBeenPrescribedBefore, so its items always
            // carry Tdl false.
            if (!medications.Any())
            {
                var virkestoffs = GetVirkestoffListForMedication(medicationId, medicationType);
                searchData = medicationSearch.SearchConstrainedByVirkestoffList(virkestoffs, searchVaccines);
                medications = searchData.Select(x => ConvertData(x)).ToList();
            }
            var filteredResult = FilterDeregisteredItems(medications);
            // The criteria is escaped, so regex metacharacters match literally: "2,5 mg/ml (x)"
            // only matches that exact text, ignoring case. An empty criteria escapes to an empty
            // pattern, which matches every name. A null criteria makes Regex.Escape throw.
            var filteredResultWithSearchCriteria = filteredResult.Where(item => Regex.IsMatch(item.NameFormStrength, Regex.Escape(searchCriteria), RegexOptions.IgnoreCase)).ToList();
            // The cave and double-medication checks need a patient, so without one the list is
            // returned unchecked.
            if (patientId != null)
            {
                caveChecker.Check(patientId.Value, filteredResultWithSearchCriteria);
                doubleMedicationChecker.Check(filteredResultWithSearchCriteria, currentMedications);
            }
            return filteredResultWithSearchCriteria;
        }

        /// <summary>
        /// Returns false before any history has been loaded. Otherwise it looks the row's ItemId up
        /// in the stored list, which mixes medication item ids and template ids.
        /// </summary>
        private bool HasBeenPrescribedBefore(MedicationSearchData item)
        {
            return AllItemIdsPrescribedToPatient != null && AllItemIdsPrescribedToPatient.Contains(item.ItemId);
        }

        /// <summary>
        /// Loads the ids of everything prescribed to the patient, then appends the template ids
        /// that belong to those medications onto the same list. A template made from a previously
        /// prescribed medication therefore also counts as prescribed before. Duplicates in the list
        /// do not affect the Contains lookup.
        /// </summary>
        private void LoadPrescriptionHistoryForPatient(Guid patientId)
        {
            var medicationIdAndTemplateId = vibItemRepo.LoadAllPrescribedMedicationIdsForPatient(patientId);
            medicationIdAndTemplateId.AddRange(vibItemRepo.GetTemplateIdsForMedications(medicationIdAndTemplateId));
            AllItemIdsPrescribedToPatient = medicationIdAndTemplateId;
        }

        /// <summary>
        /// Parses the stored ingredient XML into one entry per Ingredient child of the root.
        /// Sorting, VirkestoffId, Name and Strength are each optional: a missing one gives 0, an
        /// empty string or a null Strength. Blank text, or text not starting with '&lt;', yields an
        /// empty list instead of a parse. A non-integer Sorting makes int.Parse throw, which fails
        /// the whole ConvertData call.
        /// </summary>
        private static IList<MedicationSearchResultActiveIngredient> ConvertActiveIngredient(string activeIngredients)
        {
            var list = new List<MedicationSearchResultActiveIngredient>();

            if (!string.IsNullOrWhiteSpace(activeIngredients) && activeIngredients.StartsWith("<"))
            {
                // Every '&' is escaped before parsing, so the stored text must hold raw
                // ampersands. An entity already present, such as "&lt;", would come out as literal
                // text.
                activeIngredients = activeIngredients.Replace("&", SecurityElement.Escape("&"));
                // Only direct Ingredient children of the root element are read; other elements are
                // ignored.
                var elements = XElement.Parse(activeIngredients).Elements("Ingredient");
                foreach (var element in elements)
                {
                    var sorting = element.Element("Sorting");
                    var virkestoffId = element.Element("VirkestoffId");
                    var name = element.Element("Name");
                    var strength = element.Element("Strength");

                    var sortingAsInt = sorting == null ? 0 : int.Parse(sorting.Value);
                    var nameAsString = name == null ? string.Empty : name.Value;
                    var virkestoffIdAsString = virkestoffId == null ? string.Empty : virkestoffId.Value;

                    // Stays null when the ingredient has no Strength element, so callers must
                    // allow a missing strength.
                    PhysicalQuantity strengthValue = null;
                    if (strength != null)
                    {
                        var strengthV = strength.Attribute("V");
                        double doubleValue;
                        // The nn-NO culture is tried first, where the decimal separator is a
                        // comma, so "2,5" parses as 2.5. Any text that fails there is parsed again
                        // with en-US. If both fail, the FormatException escapes. A missing V
                        // attribute gives strength 0 without any parsing.
                        try
                        {
                            doubleValue = strengthV == null ? 0 : double.Parse(strengthV.Value, new CultureInfo("nn-NO"));
                        }
                        catch (FormatException)
                        {
                            doubleValue = strengthV == null ? 0 : double.Parse(strengthV.Value, new CultureInfo("en-US"));
                        }

                        // A missing U attribute gives an empty unit, not null.
                        var strengthUnit = strength.Attribute("U");
                        var strengthUnitValue = strengthUnit == null ? string.Empty : strengthUnit.Value;

                        strengthValue = new PhysicalQuantity
                                            {
                                                V = doubleValue,
                                                U = strengthUnitValue
                                            };
                    }

                    list.Add(new MedicationSearchResultActiveIngredient
                                 {
                                     Order = sortingAsInt,
                                     VirkestoffId = virkestoffIdAsString,
                                     Name = nameAsString,
                                     Strength = strengthValue
                                 });
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the display text by joining the Name values of the Ingredient children with ", "
        /// in document order. Two ingredients named A and B give "A, B". Ingredients without a Name
        /// are skipped, and non-XML input gives an empty string.
        /// </summary>
        private static string CreateActiveIngredientText(string activeIngredients)
        {
            var text = string.Empty;
            if (!string.IsNullOrWhiteSpace(activeIngredients) && activeIngredients.StartsWith("<"))
            {
                // Uses the same ampersand escaping as ConvertActiveIngredient, so both methods
                // parse the same stored text the same way.
                activeIngredients = activeIngredients.Replace("&", SecurityElement.Escape("&"));
                var ingredients = XElement.Parse(activeIngredients).Elements("Ingredient")
                                    .Select(element => element.Element("Name")).Where(name => name != null).Select(name => name.Value).ToList();
            
                text = string.Join(", ", ingredients);
            }
            
            return text;
        }

        /// <summary>
        /// Works in two modes. With an existing cave medication id, it lists medications related to
        /// that entry through a branch chosen by medicationType, and optionally narrows them by
        /// name. Without one, it runs a free-text cave search on the trimmed criteria. Only the
        /// free-text mode sets Tdl from history; the id-based branches convert with Tdl false.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForCaveMedicine(string existingCaveMedicationId, MedicationType medicationType, string searchCriteria, Guid patientId, bool useSimpleSearch)
        {
            LoadPrescriptionHistoryForPatient(patientId);
            if (!string.IsNullOrEmpty(existingCaveMedicationId))
            {
                var medications = new List<MedicineSearchResultItem>();

                // For the Virkestoff type, the id is passed to
                // GetOppfVirkestoffsByLegemiddelMerkevareId, and the Id of each resulting
                // Virkestoff is searched directly. Each returned item is cast to OppfVirkestoff,
                // so any other type throws InvalidCastException.
                if (medicationType == MedicationType.Virkestoff)
                {
                    var virkestoffIds = medicationService.GetOppfVirkestoffsByLegemiddelMerkevareId(existingCaveMedicationId).Select(item => ((OppfVirkestoff)item).Virkestoff.Id).ToList();
                    medications = medicationSearch.SearchUsingIds(virkestoffIds, null, null).Select(item => ConvertData(item)).ToList();
                }

                else if (medicationType == MedicationType.Merkevare)
                {
                    // For the Merkevare type, the id is looked up as a virkestoff id. If the
                    // service returns null, the null-conditional passes null on to
                    // SearchForCaveVirkestoff.
                    var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByVirkestoffIds(new List<string> { existingCaveMedicationId });
                    var virkestoffs = oppfVirkestoffs?.Select(item => ((OppfVirkestoff)item).Virkestoff).ToList();

                    medications = medicationSearch.SearchForCaveVirkestoff(virkestoffs).Select(item => ConvertData(item)).ToList();
                }

                else
                {
                    // Every other type is searched as an ATC code. The distinct VirkestoffIds
                    // found in the ATC hits are then searched as ids and appended. The two result
                    // sets are concatenated without removing duplicates, and an empty
                    // VirkestoffId, from an ingredient without that element, is searched once like
                    // any other.
                    medications = medicationSearch.SearchForCaveAtc(existingCaveMedicationId).Select(item => ConvertData(item)).ToList();

                    var virkestoffIds = new List<string>();
                    foreach (var medicationSearchResult in medications)
                    {
                        foreach (var virkestoffId in medicationSearchResult.ActiveIngredients.Where(virkestoffId => !virkestoffIds.Contains(virkestoffId.VirkestoffId)))
                        {
                            virkestoffIds.Add(virkestoffId.VirkestoffId);
                        }
                    }

                    var virkestoffMedications = medicationSearch.SearchUsingIds(virkestoffIds, null, null).Select(item => ConvertData(item)).ToList();
                    medications.AddRange(virkestoffMedications);
                }

                var filteredResult = FilterDeregisteredItems(medications);

                // The name filter is applied only when criteria is given; a blank criteria returns
                // every related, non-deregistered item.
                if (!string.IsNullOrWhiteSpace(searchCriteria))
                {
                    return filteredResult.Where(item => Regex.IsMatch(item.NameFormStrength, Regex.Escape(searchCriteria), RegexOptions.IgnoreCase)).ToList();
                }

                return filteredResult;
            }

            // Trim is called on searchCriteria, so a null criteria with no existing cave id throws
            // here.
            var search = medicationSearch.SearchForCaveMedicine(searchCriteria.Trim(), useSimpleSearch).Select(x => ConvertData(x, HasBeenPrescribedBefore(x)));
            return FilterOutDeRegisteredItems(search);
        }               

        /// <summary>
        /// Each tuple carries either a medication id in Item1 or, when Item1 is null, a vib item id
        /// in Item2 that is resolved to the id of its prescribed legemiddel. All ids are searched
        /// in one call. Preparations the search did not return are then loaded one by one. The
        /// result is filtered for deregistration, ignored ids and the medicine-type filter, and
        /// checked against the patient.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchUsingIds(List<Tuple<string, Guid>> medicineOppfAndVibItemIds, IList<Guid> freetextIds, IList<Guid> preparationIds, Guid patientId, IList<InteractionMedication> currentMedications, IList<string> ignoreLegemiddelIds, MedicineTypeFilter medicineTypeFilter, bool useSimpleSearch)
        {
            var medicationMerkevareLegemiddelpakningVirkestoffIds = medicineOppfAndVibItemIds.Where(x => x.Item1 != null).Select(x => x.Item1).ToList();

            // The vib item store is read only when at least one tuple lacks a medication id.
            if (medicineOppfAndVibItemIds.Any(x => x.Item1 == null))
            {
                var vibItems = vibItemRepo.LoadVibItemsByIds(medicineOppfAndVibItemIds.Where(x => x.Item1 == null).Select(x => x.Item2).ToList());

                foreach (var vibItem in vibItems)
                {
                    var myString = string.Empty;
                    // Merkevare, pakning and virkestoff prescriptions all supply
                    // Prescription.Legemiddel.Id. A free-text medication contributes only when the
                    // item is a free-text prescription, taking the id from its forskrivning's
                    // LegemiddelMerkevare. Any other type contributes nothing.
                    switch (vibItem.MedicationType)
                    {
                        case MedicationType.Merkevare:
                        case MedicationType.LegemiddelpakningMedReseptFormat:
                        case MedicationType.Virkestoff:                            
                            myString = vibItem.Prescription.Legemiddel.Id;
                            break;
                        case MedicationType.FreeTextMedication:
                            if (vibItem.IsFreeTextMedicationPrescription)
                            {
                                myString = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Id;
                            }
                            break;
                    }

                    // Blank ids are skipped, so an unresolved vib item is silently left out of the
                    // search.
                    if (!string.IsNullOrWhiteSpace(myString))
                    {                        
                        medicationMerkevareLegemiddelpakningVirkestoffIds.Add(myString);
                    }
                }
            }

            var mediciationResultItems = medicationSearch.SearchUsingIds(medicationMerkevareLegemiddelpakningVirkestoffIds, freetextIds, preparationIds).Select(item => ConvertData(item)).ToList();

            if (preparationIds != null && preparationIds.Any())
            {
                // Each preparation Guid is compared in its string form against the result Ids.
                // Only the ones not already present are fetched through GetPreparations.
                var ingredients = preparationIds.Where(x => mediciationResultItems.All(y => y.Id != x.ToString()));
                mediciationResultItems.AddRange(GetPreparations(ingredients));
            }

            var filteredResult = FilterOutDeRegisteredItems(mediciationResultItems);

            if (ignoreLegemiddelIds != null && ignoreLegemiddelIds.Any())
            {
                // Removal matches on ItemId, not Id.
                filteredResult.RemoveAll(x => ignoreLegemiddelIds.Contains(x.ItemId));
            }

            // Opioids removes every item marked IsOpioid. OpioidsAndVaccines keeps only items
            // marked IsOpioid. Any other filter value leaves the list unchanged.
            switch (medicineTypeFilter)
            {
                case MedicineTypeFilter.Opioids: 
                    filteredResult.RemoveAll(x => x.IsOpioid); 
                    break;
                case MedicineTypeFilter.OpioidsAndVaccines:
                    filteredResult.RemoveAll(x => !x.IsOpioid); 
                    break;
            }

            // The checks run last, so they see only the items that survive every filter above.
            caveChecker.Check(patientId, filteredResult);
            doubleMedicationChecker.Check(filteredResult, currentMedications);
            return filteredResult;
        }

        /// <summary>
        /// The conversion is lazy: each id costs one repository call when enumerated, and every
        /// item gets Tdl false.
        /// </summary>
        private IEnumerable<MedicineSearchResultItem> GetPreparations(IEnumerable<Guid> preparationIds)
        {
            return preparationIds.Select(id => ConvertData(preparationRepository.GetPreparationSearchData(id)));
        }

        /// <summary>
        /// Keeps items with no deregistration date or a date strictly after today. If today is day
        /// D, an item dated D is dropped and one dated D+1 is kept.
        /// </summary>
        private List<MedicineSearchResultItem> FilterOutDeRegisteredItems(IEnumerable<MedicineSearchResultItem> items)
        {
            return items.Where(item => item.DeRegisterDate == null || item.DeRegisterDate > clock.Today).ToList();
        }

        /// <summary>
        /// Maps a search row field by field. XML text is decoded by ConvertActiveIngredient,
        /// CreateActiveIngredientText and ConvertDosing. The Flags string supplies the type-10
        /// vilkar state, the deregistration date, the dosing unit and the template type.
        /// ConvertItemType throws on an unknown type code, which aborts the conversion of the whole
        /// result list. A missing Opioidsoknad counts as not opioid.
        /// </summary>
        private MedicineSearchResultItem ConvertData(MedicationSearchData item, bool hasBeenPrescribedBefore = false)
        {
            // Computed once and used for both IsVilkarOfType10 and VilkarIconTooltip. For flagged
            // rows it costs repository lookups and validator calls per row.
            Tuple<bool, string> vilkarOfTyp10 = ConvertFlagToVilkarOfType10(item.Flags, ConvertItemType(item.ItemType), item.Id);
            return new MedicineSearchResultItem
                       {
                           Id = item.Id,
                           ItemId = item.ItemId,
                           NameFormStrength = item.NameFormStrength,
                           Name = item.ShortName,
                           Form = item.LegemiddelForm,
                           Strength = item.Strength,
                           ActiveIngredient = CreateActiveIngredientText(item.ActiveIngredient),
                           AtcCode = item.Atc,
                           Amount = item.Amount,
                           Dosing = ConvertDosing(item.Dosing),
                           Type = ConvertItemType(item.ItemType),
                           TemplateType = ConvertItemTemplateType(item),
                           IsVilkarOfType10 = vilkarOfTyp10.Item1,
                           DeRegisterDate = ConvertFlagToDeRegisterDate(item.Flags),
                           DosingUnit = ConvertFlagToDosingUnit(item.Flags),
                           PackageSizeForSorting = item.PackageSize,
                           MedicationFormForSorting = item.LegemiddelForm,
                           ActiveIngredients = ConvertActiveIngredient(item.ActiveIngredient),
                           Tdl = hasBeenPrescribedBefore,
                           OrganizationUnit = item.OrganizationUnitId,
                           ItemUserId = item.ItemUserId,
                           IsOpioid = item.Opioidsoknad ?? false,                           
                           VilkarIconTooltip = vilkarOfTyp10.Item2
                       };
        }



        /// <summary>
        /// Returns the stored record's untyped XML, or null when the id is unknown. Callers in this
        /// class cast the result back to the typed record.
        /// </summary>
        public XElement GetOppfLegemiddelMerkevareBySearchId(string searchId)
        {
            var oppfLegemiddelMerkevare = legemiddelMerkevareRepo.Get(searchId);
            return oppfLegemiddelMerkevare == null ? null : oppfLegemiddelMerkevare.Untyped;
        }

        /// <summary>
        /// Same lookup as above, for a legemiddelpakning record.
        /// </summary>
        public XElement GetOppfLegemiddelpakningBySearchId(string searchId)
        {
            var oppfLegemiddelpakning = legemiddelPakningRepo.Get(searchId);
            return oppfLegemiddelpakning == null ? null : oppfLegemiddelpakning.Untyped;
        }

        /// <summary>
        /// Same lookup as above, for a legemiddel virkestoff record.
        /// </summary>
        public XElement GetOppfLegemiddelVirkestoffBySearchId(string searchId)
        {
            var oppfLegemiddelVirkestoff = legemiddelVirkestoffRepo.Get(searchId);
            return oppfLegemiddelVirkestoff == null ? null : oppfLegemiddelVirkestoff.Untyped;
        }

        /// <summary>
        /// Same lookup as above, for a virkestoff record.
        /// </summary>
        public XElement GetOppfVirkestoffBySearchId(string searchId)
        {
            var oppfVirkestoff = virkestoffFestRecordRepository.Get(searchId);
            return oppfVirkestoff == null ? null : oppfVirkestoff.Untyped;
        }

        /// <summary>
        /// The search id must be a Guid string; anything else makes Guid.Parse throw
        /// FormatException.
        /// </summary>
        public FreeTextMedication GetFreeTextMedicationBySearchId(string searchId)
        {
            return freeTextMedicationHandler.LoadFreeTextMedication(Guid.Parse(searchId));
        }

        /// <summary>
        /// For the three FEST types, searchId is a record id in the matching repository. For
        /// Template, it is a template id that is mapped to a prescription id, whose vib item tells
        /// through LibViewer which kind of medication it holds. That medication is then loaded by
        /// item.Id. Templates of any other kind, and all other item types, get an empty
        /// SearchItemDetails.
        /// </summary>
        public SearchItemDetails GetDetailsBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    var merkevareSearchDetails = ((OppfLegemiddelMerkevare)GetOppfLegemiddelMerkevareBySearchId(searchId)).LegemiddelMerkevare;
                    return GetDetailsForMerkevare(merkevareSearchDetails);

                case MedicineSearchResultItemType.LegemiddelPakning:
                    var pakningSearchDetails = ((OppfLegemiddelpakning)GetOppfLegemiddelpakningBySearchId(searchId)).Legemiddelpakning;
                    return GetDetailsForPakning(pakningSearchDetails);

                case MedicineSearchResultItemType.Virkestoff:
                    var virkestoffSearchDetails = ((OppfLegemiddelVirkestoff)GetOppfLegemiddelVirkestoffBySearchId(searchId)).LegemiddelVirkestoff;
                    return GetDetailsForVirkestoff(virkestoffSearchDetails);

                case MedicineSearchResultItemType.Template:                    
                    var vibItem = vibItemRepo.LoadVibItemById(prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId)), false);
                    var item = new LibViewer(vibItem);

                    if (item.IsMerkevare)
                    {
                        var merkevare = legemiddelRepository.GetLegemiddelMerkevare(item.Id).LegemiddelMerkevare;
                        return GetDetailsForMerkevare(merkevare);
                    }
                    else if (item.IsPakning)
                    {
                        var pakning = legemiddelRepository.GetLegemiddelpakning(item.Id).Legemiddelpakning;
                        return GetDetailsForPakning(pakning);
                    }
                    else if (item.IsVirkestoff)
                    {
                        var virkeStoff = legemiddelRepository.GetLegemiddelVirkestoff(item.Id).LegemiddelVirkestoff;
                        return GetDetailsForVirkestoff(virkeStoff);
                    }
                    break;

            }

            return new SearchItemDetails();
        }

        /// <summary>
        /// A virkestoff carries only the prescription group and the SLV application type; every
        /// other detail stays unset.
        /// </summary>
        private static SearchItemDetails GetDetailsForVirkestoff(LegemiddelVirkestoff virkestoff)
        {
            return new SearchItemDetails
                       {                           
                           PrescriptionGroup = virkestoff.Reseptgruppe,
                           TypeSoknadSlv = virkestoff.TypeSoknadSlv == null ? null : virkestoff.TypeSoknadSlv.V
                       };
        }

        /// <summary>
        /// The pakning is mapped to its merkevare records so form and manufacturer can be shown.
        /// Each is reduced to distinct values joined with ", ". The four market fields stay null
        /// when the pakning has no Markedsforingsinfo.
        /// </summary>
        private SearchItemDetails GetDetailsForPakning(Legemiddelpakning pakning)
        {
            var merkevare = legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(pakning, false);
            var form = string.Join(", ", merkevare.Select(m => m.LegemiddelMerkevare.LegemiddelformLang).Distinct());
            var produsent = string.Join(", ", merkevare.Where(merkvare => merkvare.LegemiddelMerkevare.ProduktInfo != null).Select(merkvare => merkvare.LegemiddelMerkevare.ProduktInfo.Produsent).Distinct());

            var market = pakning.Markedsforingsinfo;
            return new SearchItemDetails
                       {
                           AvregDato = market == null ? null : market.AvregDato,
                           Markedsforingsdato = market == null ? null : market.Markedsforingsdato,
                           MidlUtgattDato = market == null ? null : market.MidlUtgattDato,
                           VarenrUtgaende = market == null ? null : market.VarenrUtgaende,
                           Form = form,
                           Package = string.Join("/", pakning.Pakningsinfo.Select(pack => string.Format("{0}, {1} {2}", pack.Pakningstype.DN, pack.Pakningsstr, pack.EnhetPakning.V)).Distinct()),
                           PrescriptionGroup = pakning.Reseptgruppe,
                           TypeSoknadSlv = pakning.TypeSoknadSlv == null ? null : pakning.TypeSoknadSlv.V,
                           Produsent = produsent,
                           Varenr = pakning.Varenr
                       };          
        }

        /// <summary>
        /// Package and Markedsforingsdato are deliberately set to null for a merkevare; Produsent
        /// is null when ProduktInfo is missing.
        /// </summary>
        private static SearchItemDetails GetDetailsForMerkevare(LegemiddelMerkevare legemiddelMerkevare)
        {
            return new SearchItemDetails
                       {
                           Form = legemiddelMerkevare.LegemiddelformLang,
                           Markedsforingsdato = null,
                           Package = null,
                           PrescriptionGroup = legemiddelMerkevare.Reseptgruppe,
                           TypeSoknadSlv = legemiddelMerkevare.TypeSoknadSlv == null ? null : legemiddelMerkevare.TypeSoknadSlv.V,
                           Produsent = legemiddelMerkevare.ProduktInfo == null ? null : legemiddelMerkevare.ProduktInfo.Produsent,
                       };
        }
        
        /// <summary>
        /// Parses searchId as a Guid and returns the prescription id that
        /// GetPrescriptionIdFromTemplateId gives for it. This is the same lookup the Template
        /// branches use before loading the vib item.
        /// </summary>
        public Guid GetTemplateIdBySearchId(string searchId)
        {
            return prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId));
        }
        
        /// <summary>
        /// Loads history for Tdl, searches merkevare rows under the given type filter, drops
        /// deregistered items, then removes any whose ItemId is in ignoreLegemiddelIds. No cave or
        /// double-medication check is run.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForMerkevareOnly(string searchCriteria, Guid patientId, MedicineTypeFilter medicineTypeFilter, IList<string> ignoreLegemiddelIds = null, bool useSimpleSearch = false)
        {
            LoadPrescriptionHistoryForPatient(patientId);

            var result = medicationSearch.SearchMerkevareOnly(searchCriteria, medicineTypeFilter, useSimpleSearch).Select(x => ConvertData(x, HasBeenPrescribedBefore(x)));
            var filteredResult = FilterDeregisteredItems(result);

            if (ignoreLegemiddelIds != null && ignoreLegemiddelIds.Any())
            {
                filteredResult.RemoveAll(x => ignoreLegemiddelIds.Contains(x.ItemId));
            }

            return filteredResult;
        }

        /// <summary>
        /// Returns false when the medication's virkestoff list is null or empty, which includes any
        /// medication type GetVirkestoffListForMedication does not handle. Otherwise it returns
        /// true when the constrained search finds at least one row. Deregistration is not checked
        /// here.
        /// </summary>
        public bool OutdatedFestMedicationHasAlternatives(string medicationId, MedicationType medicationType, bool isVaccine)
        {
            var virkestoffs = GetVirkestoffListForMedication(medicationId, medicationType);
            if (virkestoffs == null || !virkestoffs.ToList().Any())
            {
                return false;
            }
            return medicationSearch.SearchConstrainedByVirkestoffList(virkestoffs, isVaccine).Any();
        }

        /// <summary>
        /// Searches preparations and free-text medications by name, ignoring case through ToUpper;
        /// a blank search string matches every record. Each source is cut to maxCount before
        /// merging, then the merge is sorted by NameFormStrength and cut again. With maxCount 10,
        /// up to twenty candidates are sorted and the first ten are returned. Inactive records are
        /// included, with Active copied through.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchPreparationAndFreetext(string searchString, int maxCount)
        {
            var preparations = preparationRepository.GetAll().Where(x => string.IsNullOrWhiteSpace(searchString) || x.FullName.ToUpper().Contains(searchString.ToUpper())).Take(maxCount).Select(x => new MedicineSearchResultItem
            {
                Id = x.Id.ToString(),
                ItemId = x.Id.ToString(),
                NameFormStrength = x.FullName,
                Name = x.Name,
                Form = x.Form == null ? string.Empty : x.Form.DN,
                Strength = string.Empty,
                ActiveIngredient = string.Empty,
                AtcCode = string.Empty,
                Amount = x.PackageSize != null ? string.Format("{0:0.#####} {1}", x.PackageSize, x.PackageUnit) : string.Empty,
                Dosing = new List<Kortversjon>(),
                Type = MedicineSearchResultItemType.Preparation,
                TemplateType = null,
                IsVilkarOfType10 = false,
                DeRegisterDate = null,
                DosingUnit = null,
                PackageSizeForSorting = (double)x.PackageSize.GetValueOrDefault(),
                MedicationFormForSorting = x.Form == null ? String.Empty : x.Form.DN,
                ActiveIngredients = new List<MedicationSearchResultActiveIngredient>(),
                Tdl = false,
                OrganizationUnit = null,
                ItemUserId = null,
                IsOpioid = false,
                Active = x.Active
            });

            var freeTextMedications = freeTextMedicationRepository.GetAll().Where(x => string.IsNullOrWhiteSpace(searchString) || x.Name.ToUpper().Contains(searchString.ToUpper())).Take(maxCount).Select(x => new MedicineSearchResultItem
            {
                Id = x.Id.ToString(),
                ItemId = x.Id.ToString(),
                NameFormStrength = string.IsNullOrWhiteSpace(x.StrengthDenominator) ? $"{x.Name} {x.Strength} {x.StrengthUnit} {x.Form}" : $"{x.Name} {x.Strength} {x.StrengthUnit} / {x.StrengthDenominator} {x.StrengthDenominatorUnit} {x.Form}",
                Name = x.Name,
                Form = x.Form,
                Strength = string.IsNullOrWhiteSpace(x.StrengthDenominator) ? $"{x.Strength} {x.StrengthUnit}" : $"{x.Strength} {x.StrengthUnit} / {x.StrengthDenominator} {x.StrengthDenominatorUnit}",
                ActiveIngredient = x.ActiveIngredient,
                AtcCode = x.Atc,
                Amount = $"{x.Amount} {x.AmountUnit}",
                Dosing = new List<Kortversjon>(),
                Type = MedicineSearchResultItemType.FreeTextMedication,
                TemplateType = null,
                IsVilkarOfType10 = false,
                DeRegisterDate = null,
                DosingUnit = null,
                PackageSizeForSorting = 0,
                MedicationFormForSorting = x.Form,
                ActiveIngredients = new List<MedicationSearchResultActiveIngredient>(),
                Tdl = false,
                OrganizationUnit = x.OrganizationId,
                ItemUserId = null,
                IsOpioid = false,
                Active = x.Active
            });

            // Sorting happens after the merge, so preparations and free-text items are interleaved
            // alphabetically.
            return preparations.Union(freeTextMedications).OrderBy(x => x.NameFormStrength).Take(maxCount).ToList();
        }

        /// <summary>
        /// Resolves the virkestoffs of a medication through the service call that matches its type.
        /// Free-text and preparation ids must be Guid strings. Any other type returns an empty
        /// list. When the service returns null, the null-conditional makes the result null rather
        /// than empty, so callers must handle both.
        /// </summary>
        private IEnumerable<Virkestoff> GetVirkestoffListForMedication(string medicationId, MedicationType medicationType)
        {
            IEnumerable<Virkestoff> virkestoffs = new List<Virkestoff>();
            if (medicationType == MedicationType.Merkevare)
            {
                var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByLegemiddelMerkevareId(medicationId);
                virkestoffs = oppfVirkestoffs?.Select(oppfVirkestoff => ((OppfVirkestoff)oppfVirkestoff).Virkestoff).ToList();
            }
            else if (medicationType == MedicationType.LegemiddelpakningMedReseptFormat)
            {
                var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByLegemiddelpakningId(medicationId);
                virkestoffs = oppfVirkestoffs?.Select(oppfVirkestoff => ((OppfVirkestoff)oppfVirkestoff).Virkestoff).ToList();
            }
            else if (medicationType == MedicationType.Virkestoff)
            {
                var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByLegemiddelVirkestoffId(medicationId);
                virkestoffs = oppfVirkestoffs?.Select(oppfVirkestoff => ((OppfVirkestoff)oppfVirkestoff).Virkestoff).ToList();
            }
            else if (medicationType == MedicationType.FreeTextMedication)
            {
                var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByFreeTextMedicationId(Guid.Parse(medicationId));
                virkestoffs = oppfVirkestoffs?.Select(oppfVirkestoff => ((OppfVirkestoff)oppfVirkestoff).Virkestoff).ToList();
            }
            else if (medicationType == MedicationType.Preparation)
            {
                var oppfVirkestoffs = medicationService.GetOppfVirkestoffsByPreparationId(Guid.Parse(medicationId));
                virkestoffs = oppfVirkestoffs?.Select(oppfVirkestoff => ((OppfVirkestoff)oppfVirkestoff).Virkestoff).ToList();
            }
            return virkestoffs;
        }

        /// <summary>
        /// Collects the vilkar for one item into a list that AddVillkarToResult keeps free of
        /// duplicate Ids, and returns each vilkar's untyped XML. medicationInFest decides whether
        /// the three FEST types are read from the FEST record repositories or from
        /// legemiddelRepository. Template branches always use legemiddelRepository. An unknown type
        /// throws NotImplementedFaultException.
        /// </summary>
        public IList<XElement> GetVilkarBySearchId(MedicineSearchResultItemType itemType, string searchId, bool medicationInFest = true)
        {
            var ret = new List<Vilkar>();

            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    AddVilkarForLegemiddelMerkevare(searchId, ret, medicationInFest);
                    break;
                case MedicineSearchResultItemType.LegemiddelPakning:
                    AddVilkarForPakning(searchId, ret, medicationInFest);
                    break;
                case MedicineSearchResultItemType.Virkestoff:
                    AddVilkarForLegemiddelVirkestoff(searchId, ret, medicationInFest);
                    break;
                case MedicineSearchResultItemType.Template:
                    var vibItem = vibItemRepo.LoadVibItemById(prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId)), false);
                    var item = new LibViewer(vibItem);

                    // A free-text template has no vilkar, so the empty list is returned.
                    if (item.IsFreeText)
                        break;

                    if (item.IsMerkevare)
                        AddVilkarForLegemiddelMerkevare(item.Id, ret, false);
                    else if (item.IsPakning)
                        AddVilkarForPakning(item.Id, ret, false);
                    else if (item.IsVirkestoff)
                        AddVilkarForLegemiddelVirkestoff(item.Id, ret, false);
                    else if (item.IsPreparation && vibItem.PrescriptionProperties.PreparationId.HasValue)
                    {
                        var blanding = preparationRepository.Load(vibItem.PrescriptionProperties.PreparationId.Value);
                        AddVilkarForPreparation(ret, blanding);
                    }
                    break;
                case MedicineSearchResultItemType.Preparation:
                    // An empty preparation id yields no vilkar instead of a Guid parse error.
                    if (String.IsNullOrEmpty(searchId))
                        break;
                    AddVilkarForPreparation(ret, preparationRepository.Load(new Guid(searchId)));
                    break;
                // Vaccines and free-text medications have no vilkar lookup and return an empty
                // list.
                case MedicineSearchResultItemType.Vaccine:
                case MedicineSearchResultItemType.FreeTextMedication:
                    break;

                default:
                    throw new NotImplementedFaultException(string.Format("Unable to fetch vilkår for an unknown item type '{0}'", itemType));
            }

            return ret.Select(item => item.Untyped).ToList();
        }

        /// <summary>
        /// Each preparation item contributes through every interface it implements, because the
        /// three checks are independent ifs rather than an else chain. A null preparation or item
        /// list adds nothing. Ids are always treated as non-FEST ids here.
        /// </summary>
        private void AddVilkarForPreparation(List<Vilkar> ret, FM.Common.ClientServerApi.Preparation preparation)
        {
            if (preparation != null && preparation.Items != null)
                foreach (var item in preparation.Items)
                {
                    if (item is ILegemiddelMerkevarePreparationItem)
                        AddVilkarForLegemiddelMerkevare((item as ILegemiddelMerkevarePreparationItem).LegemiddelMerkevareId, ret, false);
                    if (item is ILegemiddelpakningPreparationItem)
                        AddVilkarForPakning((item as ILegemiddelpakningPreparationItem).Varenummer, ret, false);
                    if (item is ILegemiddelVirkestoffPreparationItem)
                        AddVilkarForLegemiddelVirkestoff((item as ILegemiddelVirkestoffPreparationItem).LegemiddelVirkestoffId, ret, false);
                }
        }

        /// <summary>
        /// Returns the refusjon groups for one item. A merkevare is asked for its groups directly.
        /// A pakning or virkestoff is asked for the active groups among all group ids referenced by
        /// its Refusjon entries. An item without Refusjon, a free-text template, a vaccine or a
        /// free-text medication gets an empty list. An unknown type throws.
        /// </summary>
        public IList<XElement> GetRefusjonsgruppeBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    var merkevare = legemiddelMerkevareRepo.Get(searchId);
                    return refusjonService.GetRefusjonGroupsForLegemiddelMerkevare(merkevare.LegemiddelMerkevare.Id);

                case MedicineSearchResultItemType.LegemiddelPakning:
                    var pakning = legemiddelPakningRepo.Get(searchId);
                    if (pakning.Legemiddelpakning.Refusjon != null)
                        return
                            refusjonService.GetActiveRefusjonGroupsByGroupIds(
                                pakning.Legemiddelpakning.Refusjon.SelectMany(x => x.RefRefusjonsgruppe).ToList()).Select(item => item).ToList();
                    break;
                case MedicineSearchResultItemType.Virkestoff:
                    var virkestoff = legemiddelVirkestoffRepo.Get(searchId);
                    if (virkestoff.LegemiddelVirkestoff.Refusjon != null)
                        return
                            refusjonService.GetActiveRefusjonGroupsByGroupIds(
                                virkestoff.LegemiddelVirkestoff.Refusjon.SelectMany(x => x.RefRefusjonsgruppe).ToList()).Select(item => item).ToList();
                    break;
                case MedicineSearchResultItemType.Template:
                    var vibItem = vibItemRepo.LoadVibItemById(prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId)), false);
                    var item = new LibViewer(vibItem);

                    if (item.IsFreeText)
                        break;

                    if (item.IsMerkevare)
                    {
                        var mer = legemiddelRepository.GetLegemiddelMerkevare(item.Id).LegemiddelMerkevare;
                        return refusjonService.GetRefusjonGroupsForLegemiddelMerkevare(mer.Id);
                    }
                    else if (item.IsPakning)
                    {
                        var pak = legemiddelRepository.GetLegemiddelpakning(item.Id).Legemiddelpakning;

                        if (pak.Refusjon != null)
                            return
                                refusjonService.GetActiveRefusjonGroupsByGroupIds(
                                    pak.Refusjon.SelectMany(x => x.RefRefusjonsgruppe).ToList()).Select(el => el).ToList();
                        break;
                    }
                    else if (item.IsVirkestoff)
                    {
                        var vir = legemiddelRepository.GetLegemiddelVirkestoff(item.Id).LegemiddelVirkestoff;
                        if (vir.Refusjon != null)
                            return
                                refusjonService.GetActiveRefusjonGroupsByGroupIds(
                                    vir.Refusjon.SelectMany(x => x.RefRefusjonsgruppe).ToList()).Select(el => el).ToList();
                        break;
                    }
                    else if (item.IsPreparation && vibItem.PrescriptionProperties.PreparationId.HasValue)
                    {
                        // A preparation template answers from the preparation copy its viewer
                        // carries, not from a fresh repository load.
                        return refusjonService.GetRefusjonGroupsForPreparation(item.PreparationCopy.Untyped);
                    }
                    break;
                case MedicineSearchResultItemType.Preparation:
                    if (String.IsNullOrEmpty(searchId))
                        break;
                    // Direct preparation lookups load the stored preparation and pass its
                    // Legemiddelblanding XML to the refusjon service.
                    var blanding = preparationRepository.Load(new Guid(searchId));
                    return refusjonService.GetRefusjonGroupsForPreparation(blanding.Legemiddelblanding.Untyped);
                case MedicineSearchResultItemType.Vaccine:
                case MedicineSearchResultItemType.FreeTextMedication:
                    break;

                default:
                    throw new NotImplementedFaultException(string.Format("Unable to fetch refusjonsgruppe for an unknown item type '{0}'", itemType));
            }

            return new List<XElement>();
        }

        /// <summary>
        /// Returns the SLV varslinger for one item. A pakning is looked up by its Varenr; a
        /// merkevare and a virkestoff by their ids. There is no Vaccine or FreeTextMedication case
        /// here, unlike the vilkar and refusjon lookups, so those types reach the default and
        /// throw.
        /// </summary>
        public IList<XElement> GetVarslingerBySearchId(MedicineSearchResultItemType itemType, string searchId)
        {
            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    var merkevare = legemiddelMerkevareRepo.Get(searchId);
                    return slvWarningService.GetVarselSlvByLegemiddelMerkevareId(merkevare.LegemiddelMerkevare.Id);

                case MedicineSearchResultItemType.LegemiddelPakning:
                    var pakning = legemiddelPakningRepo.Get(searchId);
                    return slvWarningService.GetVarselSlvByLegemiddelPakning(pakning.Legemiddelpakning.Varenr);

                case MedicineSearchResultItemType.Virkestoff:
                    var virkestoff = legemiddelVirkestoffRepo.Get(searchId);
                    return slvWarningService.GetVarselSlvByLegemiddelVirkestoffId(virkestoff.LegemiddelVirkestoff.Id);

                case MedicineSearchResultItemType.Template:
                    IList<XElement> cares = new List<XElement>();
                    var vibItem = vibItemRepo.LoadVibItemById(prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId)), false);
                    var item = new LibViewer(vibItem);

                    // A free-text template leaves the switch and gets the empty list returned at
                    // the end.
                    if (item.IsFreeText)
                        break;

                    if (item.IsMerkevare)
                        cares = slvWarningService.GetVarselSlvByLegemiddelMerkevareId(item.Id);
                    else if (item.IsPakning)
                        cares = slvWarningService.GetVarselSlvByLegemiddelPakning(item.Id);
                    else if (item.IsVirkestoff)
                        cares = slvWarningService.GetVarselSlvByLegemiddelVirkestoffId(item.Id);
                    else if (item.IsPreparation)
                        cares = slvWarningService.GetVarselSlvByLegemiddelBlanding(new Guid(item.Id));
                    return cares;

                case MedicineSearchResultItemType.Preparation:
                    return slvWarningService.GetVarselSlvByLegemiddelBlanding(new Guid(searchId));

                default:
                    throw new NotImplementedFaultException(string.Format("Unable to fetch varslinger for an unknown item type '{0}'", itemType));
            }

            return new List<XElement>();
        }

        /// <summary>
        /// Returns warnings for one item for the given patient and current medications. Each FEST
        /// type casts its stored record back to the typed record before handing it to the warning
        /// service. Any type without a case, including Vaccine, ends in ArgumentFaultException.
        /// </summary>
        public MedicationWarnings GetMedicationWarningsBySearchId(Guid patientId, string searchId, MedicineSearchResultItemType itemType, IList<InteractionMedication> currentMedications)
        {
            // Resolved per call from the service locator instead of being held in a field.
            var wcfWarningService = serviceLocator.Get<IWcfWarningService>();

            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    var oppfMerkevare = (OppfLegemiddelMerkevare)GetOppfLegemiddelMerkevareBySearchId(searchId);
                    return wcfWarningService.GetMedicationWarningsForLegemiddelMerkevare(patientId, oppfMerkevare, currentMedications);

                case MedicineSearchResultItemType.LegemiddelPakning:
                    var oppfPakning = (OppfLegemiddelpakning)GetOppfLegemiddelpakningBySearchId(searchId);
                    return wcfWarningService.GetMedicationWarningsForLegemiddelpakning(patientId, oppfPakning, currentMedications);

                case MedicineSearchResultItemType.Virkestoff:
                    var oppfVirkestoff = (OppfLegemiddelVirkestoff)GetOppfLegemiddelVirkestoffBySearchId(searchId);
                    return wcfWarningService.GetMedicationWarningsForLegemiddelVirkestoff(patientId, oppfVirkestoff, currentMedications);

                case MedicineSearchResultItemType.FreeTextMedication:
                    var freeTextMedicationId = Guid.Parse(searchId);
                    return wcfWarningService.GetMedicationWarningsForFreeTextMedication(patientId, freeTextMedicationId, currentMedications);

                case MedicineSearchResultItemType.Preparation:
                    var preparationId = Guid.Parse(searchId);
                    return wcfWarningService.GetMedicationWarningsForPreparation(patientId, preparationId, currentMedications, null);

                // The free-text and preparation checks are independent ifs, followed by the
                // merkevare, pakning and virkestoff chain. A later match replaces an earlier
                // result. A template matching none of them returns an empty MedicationWarnings.
                case MedicineSearchResultItemType.Template:
                    var returnData = new MedicationWarnings();

                    var vibItem = vibItemRepo.LoadVibItemById(prescriptionTemplateRepository.GetPrescriptionIdFromTemplateId(Guid.Parse(searchId)), false);
                    var item = new LibViewer(vibItem);
                    if (item.IsFreeText && vibItem.PrescriptionProperties.FreeTextMedicationId != null)
                    {
                        var id = vibItem.PrescriptionProperties.FreeTextMedicationId.Value;
                        returnData = wcfWarningService.GetMedicationWarningsForFreeTextMedication(patientId, id, currentMedications);
                    }
                    if (item.IsPreparation && vibItem.PrescriptionProperties.PreparationId != null)
                    {
                        var id = vibItem.PrescriptionProperties.PreparationId.Value.ToString();
                        returnData = wcfWarningService.GetMedicationWarningsForPreparation(patientId, new Guid(id), currentMedications, null);
                    }
                    if (item.IsMerkevare)
                    {
                        var merkevare = legemiddelRepository.GetLegemiddelMerkevare(item.Id);
                        returnData = wcfWarningService.GetMedicationWarningsForLegemiddelMerkevare(patientId, merkevare, currentMedications);
                    }
                    else if (item.IsPakning)
                    {
                        var pakning = legemiddelRepository.GetLegemiddelpakning(item.Id);
                        returnData = wcfWarningService.GetMedicationWarningsForLegemiddelpakning(patientId, pakning, currentMedications);
                    }
                    else if (item.IsVirkestoff)
                    {
                        var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(item.Id);
                        returnData = wcfWarningService.GetMedicationWarningsForLegemiddelVirkestoff(patientId, virkestoff, currentMedications);
                    }
                    return returnData;

            }

            throw new ArgumentFaultException(string.Format("No medicine with Id: {0} found.", searchId));
        }

        /// <summary>
        /// Builds results directly instead of going through ConvertData. No flags are read, so
        /// there is no deregistration date, vilkar state or dosing unit, and no deregistration
        /// filtering is applied. Dosing is always empty. Trim makes a null criteria throw.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForActiveIngredients(string searchCriteria, bool useSimpleSearch)
        {
            return medicationSearch.SearchForActiveIngredients(searchCriteria.Trim(), useSimpleSearch).Select(item => new MedicineSearchResultItem
            {
                Id = item.Id,
                ItemId = item.ItemId,
                NameFormStrength = item.NameFormStrength,
                Name = item.ShortName,
                Strength = item.Strength,
                Form = item.LegemiddelForm,
                ActiveIngredient = CreateActiveIngredientText(item.ActiveIngredient),
                Type = ConvertItemType(item.ItemType),
                TemplateType = ConvertItemTemplateType(item),
                Dosing = new List<KortdoseAndDoseUnit>(),
                PackageSizeForSorting = item.PackageSize,
                MedicationFormForSorting = item.LegemiddelForm,
                ActiveIngredients = ConvertActiveIngredient(item.ActiveIngredient)
            }).ToList();
        }

        /// <summary>
        /// Converts with Tdl false and drops deregistered items; no patient checks are run.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForPreparationIngredient(string searchCriteria, bool useSimpleSearch)
        {
            var list = medicationSearch.SearchForPreparationIngredient(searchCriteria, useSimpleSearch).Select(item => ConvertData(item));
            return FilterDeregisteredItems(list);
        }

        /// <summary>
        /// searchId must parse as a Guid, otherwise the Guid constructor throws FormatException.
        /// </summary>
        public Preparation GetPreparation(string searchId)
        {
            return preparationRepository.Load(new Guid(searchId));
        }

        #region Vilkår

        /// <summary>
        /// Adds only the vilkar the repository returns as active and valid for the given ids. A
        /// vilkar whose Id is already in result is skipped, so repeated calls for several items
        /// build one list without duplicates.
        /// </summary>
        public void AddVillkarToResult(ICollection<Vilkar> result, IEnumerable<string> villkarIds)
        {
            foreach (var vilkar in vilkarRepository.GetActiveAndValidVilkarById(villkarIds))
            {
                if (result.All(x => x.Id != vilkar.Id))
                {
                    result.Add(vilkar);
                }
            }
        }

        /// <summary>
        /// idIsFestRecord chooses whether the id is read from the FEST merkevare records or from
        /// legemiddelRepository. An id that matches nothing adds no vilkar.
        /// </summary>
        private void AddVilkarForLegemiddelMerkevare(string id, IList<Vilkar> vilkars, bool idIsFestRecord)
        {
            var merkevare = idIsFestRecord ? legemiddelMerkevareRepo.Get(id) : legemiddelRepository.GetLegemiddelMerkevare(id);

            if (merkevare != null)
            {
                AddVillkarToResult(vilkars, merkevare.LegemiddelMerkevare.RefVilkar);
            }
        }

        /// <summary>
        /// For each package entry, the merkevare records whose Id field equals the referenced
        /// merkevare are fetched, and only the first one with Active status is used. That lookup
        /// always uses the FEST merkevare repository, whatever idIsFestRecord says.
        /// </summary>
        private void AddVilkarForPakning(string id, IList<Vilkar> vilkars, bool idIsFestRecord)
        {
            var pakning = idIsFestRecord ? legemiddelPakningRepo.Get(id) : legemiddelRepository.GetLegemiddelpakning(id);

            if (pakning != null)
            {
                foreach (var item in pakning.Legemiddelpakning.Pakningsinfo)
                {
                    var merkevare =
                        legemiddelMerkevareRepo.Get("Id", item.RefLegemiddelMerkevare)
                            .Where(m => m.Status == Oppforingsstatus.Active)
                            .FirstOrDefault();
                    if (merkevare != null)
                    {
                        AddVillkarToResult(vilkars, merkevare.LegemiddelMerkevare.RefVilkar);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the vilkar of every active merkevare record that shares this virkestoff's
        /// SortertVirkestoffMedStyrke link value.
        /// </summary>
        private void AddVilkarForLegemiddelVirkestoff(string id, IList<Vilkar> vilkars, bool idIsFestRecord)
        {
            var virkestoff = idIsFestRecord ? legemiddelVirkestoffRepo.Get(id) : legemiddelRepository.GetLegemiddelVirkestoff(id);

            if (virkestoff != null)
            {
                foreach (var merkevare in legemiddelMerkevareRepo.Get("SortertVirkestoffMedStyrkeList", SortertVirkestoffMedStyrke.GetLinkValueSortertVirkestoffMedStyrke(virkestoff.LegemiddelVirkestoff.SortertVirkestoffMedStyrke)).Where(m => m.Status == Oppforingsstatus.Active))
                {
                    AddVillkarToResult(vilkars, merkevare.LegemiddelMerkevare.RefVilkar);
                }
            }
        }

        #endregion Vilkår

        #region Convert

        /// <summary>
        /// Maps the one-character row type to a result type. Any other character throws
        /// NotImplementedFaultException, which stops the conversion of the whole search result.
        /// </summary>
        private static MedicineSearchResultItemType ConvertItemType(char itemType)
        {
            switch (itemType)
            {
                case 'M':
                    return MedicineSearchResultItemType.LegemiddelMerkevare;
                case 'P':
                    return MedicineSearchResultItemType.LegemiddelPakning;
                case 'V':
                    return MedicineSearchResultItemType.Virkestoff;
                case 'S':
                    return MedicineSearchResultItemType.Vaccine;
                case 'F':
                    return MedicineSearchResultItemType.FreeTextMedication;
                case 'B':
                    return MedicineSearchResultItemType.Preparation;
                case 'T':
                    return MedicineSearchResultItemType.Template;
                default:
                    throw new NotImplementedFaultException(string.Format("Unable to convert an unknown item type '{0}'", itemType));
            }
        }

        /// <summary>
        /// Only template rows ('T') get a template type, read from the TemplateType flag and mapped
        /// with ConvertItemType. A 'T' row with the flag "TemplateType(M)" becomes
        /// LegemiddelMerkevare. A missing or multi-character flag gives null, while an unknown
        /// single character throws.
        /// </summary>
        private static MedicineSearchResultItemType? ConvertItemTemplateType(MedicationSearchData item)
        {
            MedicineSearchResultItemType? itemType = null;
            if (item.ItemType == 'T')
            {
                var itemTypeTmp = ConvertFlagToTemplateType(item.Flags);
                if (itemTypeTmp != null)
                {
                    itemType = ConvertItemType(itemTypeTmp.Value);
                }
            }
            return itemType;
        }

        /// <summary>
        /// Parses the dosing XML into one short-dose entry per kd child of the root. The v
        /// attribute is required; entries without it are skipped even when du is set. ot and dn
        /// default to empty strings. The coding system is a fixed identifier. du is resolved to a
        /// dose unit through the katalog helper, and stays null when absent.
        /// </summary>
        private IList<Kortversjon> ConvertDosing(string dosing)
        {
            var list = new List<Kortversjon>();

            if (!string.IsNullOrWhiteSpace(dosing) && dosing.StartsWith("<"))
            {
                var kortDoseList = XElement.Parse(dosing).Elements("kd");
                foreach (var item in kortDoseList)
                {
                    CodedValue shortDose = null;
                    CodedValue doseUnit = null;

                    var shortDoseValue = item.Attribute("v");
                    if (shortDoseValue != null)
                    {
                        var vKey = shortDoseValue.Value;

                        var ot = string.Empty;
                        var otAttr = item.Attribute("ot");
                        if (otAttr != null)
                        {
                            ot = otAttr.Value;
                        }

                        var dn = string.Empty;
                        var dnAttr = item.Attribute("dn");
                        if (dnAttr != null)
                        {
                            dn = dnAttr.Value;
                        }

                        shortDose = new CodedValue
                        {
                            V = vKey,
                            S = "2.16.578.1.12.4.1.1.7478",
                            DN = dn,
                            OT = ot
                        };
                    }

                    var doseUnitValue = item.Attribute("du");
                    if (doseUnitValue != null)
                    {
                        var vKode = doseUnitValue.Value;
                        doseUnit = doseUnitKatalogHelper.GetDoseUnitByKode(vKode);
                    }

                    if (shortDose != null)
                    {
                        list.Add(new KortdoseAndDoseUnit
                        {
                            ShortDose = shortDose,
                            DoseUnit = doseUnit
                        });
                    }
                }
            }

            return list;
        }

        private string GenerateVilkarIconTooltip(string flags, MedicineSearchResultItemType itemType, string searchId)
        {
            var tooltip = string.Empty;           
            
            var vilkarOfTyp10 = ExtractValuesFromFlags(flags, "VilkarType10");
            if (vilkarOfTyp10 != null)
            {
                GetVilkarBySearchId(itemType, searchId)
                    .Select(x => (Vilkar)x)
                    .Where(x => x.StrukturertVilkar.Any(y => y.Type == StructuredCondition.Type10)).ToList();
            }

            return tooltip;
        }

        /// <summary>
        /// Returns (false, "") unless the Flags contain a VilkarType10 entry, even an empty one.
        /// Otherwise it loads the item's vilkar with FEST ids, keeps those with structured type-10
        /// conditions, and validates each such condition for the current user and the local
        /// hospital setting. Every failed validation sets the flag to true and appends that
        /// vilkar's Tekst with no separator, so a vilkar with two failing conditions appears twice
        /// in the tooltip.
        /// </summary>
        private Tuple<bool, string> ConvertFlagToVilkarOfType10(string flags, MedicineSearchResultItemType itemType, string searchId)
        {
            var tooltip = string.Empty;
            var vilkarOfTyp10 = ExtractValuesFromFlags(flags, "VilkarType10");
            var ok = false;
            if (vilkarOfTyp10 != null)
            {
                var vilkarOfTyp10List = GetVilkarBySearchId(itemType, searchId)
                    .Select(x => (Vilkar)x)
                    .Where(x => x.StrukturertVilkar.Any(y => y.Type == StructuredCondition.Type10)).ToList();

                // The user record and the validator are fetched once, before the loop, and reused
                // for every condition.
                var user = userRepo.GetUserByUserId(userInformation.UserId);
                var validator = serviceLocator.GetNamed<StructuredConditionType10Validator>("10");           
                
                foreach (var vilkar in vilkarOfTyp10List)
                {
                    foreach (var struktVilkar in vilkar.StrukturertVilkar.Where(x => x.Type == StructuredCondition.Type10))
                    {
                        // A true flag means at least one type-10 condition did not validate for
                        // this user.
                        if (!validator.Validate(struktVilkar, null, user, null, null, serverConfiguration.LocalOrganizationIsHospital).Successful)
                        {
                            ok = true;
                            tooltip += vilkar.Tekst;
                        }
                    }
                }
            }

            return new Tuple<bool, string>(ok, tooltip);
        }

        /// <summary>
        /// The AvregDato flag must hold a two-digit day, two-digit month and four-digit year
        /// separated by dots. Any other format makes ParseExact throw FormatException, which fails
        /// the conversion of the row.
        /// </summary>
        private static DateTime? ConvertFlagToDeRegisterDate(string flags)
        {            
            var value = ExtractValuesFromFlags(flags, "AvregDato");
            if (value != null)
            {
                return DateTime.ParseExact(value, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            
            return null;
        }

        /// <summary>
        /// Keeps items with no deregistration date or one strictly after today, so an item
        /// deregistered today is already excluded.
        /// </summary>
        private List<MedicineSearchResultItem> FilterDeregisteredItems(IEnumerable<MedicineSearchResultItem> items)
        {
            return items.Where(item => item.DeRegisterDate == null || item.DeRegisterDate > clock.Today).ToList();
        }

        /// <summary>
        /// A DosingUnit flag becomes a coded value in the DoseringEnhet coding system; without the
        /// flag the dosing unit is null.
        /// </summary>
        private MedicationSearchResultCv ConvertFlagToDosingUnit(string flags)
        {
            var value = ExtractValuesFromFlags(flags, "DosingUnit");
            if (value != null)
            {
                return new MedicationSearchResultCv
                {
                    V = value,
                    S = codingSystems.DoseringEnhet.Oid
                };
            }
            return null;
        }

        /// <summary>
        /// Only a single-character value counts as a template type; anything longer or empty gives
        /// null.
        /// </summary>
        private static char? ConvertFlagToTemplateType(string flags)
        {
            var value = ExtractValuesFromFlags(flags, "TemplateType");
            if (value != null && value.Length == 1)
            {
                return value[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the text between "name(" and the entry's last character, from the first matching
        /// semicolon-separated entry. For "AvregDato(x);DosingUnit(12)" and name DosingUnit, the
        /// entry "DosingUnit(12)" has length 14, so the substring starts at 11 with length
        /// 14-10-2=2 and gives "12". The "(" in the prefix keeps VilkarType10 from matching an
        /// entry named VilkarType100. Entries are not trimmed, so a leading space prevents a match.
        /// A missing entry gives null.
        /// </summary>
        private static string ExtractValuesFromFlags(string flags, string name)
        {
            var subStrings = flags.Split(';');
            foreach (var item in subStrings)
            {
                if (item.StartsWith(name + "("))
                {
                    var startingIndex = name.Length + 1;
                    var substringLength = item.Length - name.Length - 2;
                    return item.Substring(startingIndex, substringLength);
                }
            }

            return null;
        }

        #endregion Convert


        /// <summary>
        /// Returns true when any virkestoff id is configured as an anticoagulant, stopping at the
        /// first hit. Only when none is configured is the ATC code checked. An empty id list
        /// therefore depends on the ATC code alone.
        /// </summary>
        public bool GetIsDefinedAsAnticoagulant(IList<string> virkestoffIds, string atcCode)
        {
            var isDefinedAsAnticoagulant = virkestoffIds.Any(virkestoffId => serverConfigurationRepository.CheckIfIsDefinedAsAnticoagulant(virkestoffId));
            if (!isDefinedAsAnticoagulant)
            {
                if (serverConfigurationRepository.CheckIfIsDefinedAsAnticoagulant(atcCode))
                {
                    isDefinedAsAnticoagulant = true;
                }
            }
            return isDefinedAsAnticoagulant;        
        }


        /// <summary>
        /// Excludes vaccines, includes merkevare rows, and converts every hit with Tdl false. No
        /// deregistration filter or patient check is applied, so deregistered items can appear in
        /// report filters.
        /// </summary>
        public IList<MedicineSearchResultItem> SearchForDynamicReportFiltering(string searchCriteria, bool useSimpleSearch)
        {
            return medicationSearch.Search(searchCriteria, searchVaccines: false, ignoreMerkevare: false, useSimpleSearch: useSimpleSearch, selectedInstitutionId: null).Select(item => ConvertData(item)).ToList();
        }
    }
}
