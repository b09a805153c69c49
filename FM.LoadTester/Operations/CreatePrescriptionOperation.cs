/*
 * Simulates one prescribing session against the injected services, to generate load. Initialize
 * runs a search for "par" once and keeps only the LegemiddelVirkestoff, Legemiddelpakning and
 * LegemiddelMerkevare results. Run depends on that list, because it picks a random item from it.
 * Run then fetches warnings and loads the item's Oppf XML, converting it to an ILegemiddel that
 * feeds the S15, refund, VIB and related-medication calls. It finishes by building
 * MedicationPrescriptionData and creating a new VIB item. Run discards the results of most calls;
 * only the requests themselves matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Represents an operation that creates prescriptions.
    /// </summary>
    class CreatePrescriptionOperation : ICreatePrescriptionOperation
    {
        /// <summary>
        /// Static, so every instance shares one lock; Initialize holds it while it checks and fills
        /// searchResultItems, so concurrent initialisations run one at a time.
        /// </summary>
        private static readonly object PadLock = new object();

        private readonly IWcfMedicationSearchService medicationSearchService;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfRefusjonService refusjonService;
        private readonly IWcfSlvWarningService slvWarningService;
        private readonly IWcfApplicationService applicationService;
        private readonly IWcfVibService vibService;
        private readonly IWcfPatientService patientService;
        private readonly IPatientTestData patientTestData;
        private readonly IClock clock;
        /// <summary>
        /// Filled by Initialize and read by Run; it holds only items of the three Legemiddel types,
        /// which the type switches below all handle.
        /// </summary>
        private IList<MedicineSearchResultItem> searchResultItems;

        public CreatePrescriptionOperation(
            IWcfMedicationSearchService medicationSearchService,
            IWcfMedicationService medicationService,
            IWcfRefusjonService refusjonService,
            IWcfSlvWarningService slvWarningService,
            IWcfApplicationService applicationService,
            IWcfVibService vibService,
            IWcfPatientService patientService,
            IPatientTestData patientTestData,
            IClock clock)
        {
            this.medicationSearchService = medicationSearchService;
            this.medicationService = medicationService;
            this.refusjonService = refusjonService;
            this.slvWarningService = slvWarningService;
            this.applicationService = applicationService;
            this.vibService = vibService;
            this.patientService = patientService;
            this.patientTestData = patientTestData;
            this.clock = clock;
        }

        /// <summary>
        /// Replays one prescribing session for a test patient and a random search result;
        /// Initialize must have run first so that searchResultItems is filled.
        /// </summary>
        public void Run()
        {
            var patient = this.patientTestData.GetPatient();

            var resultItem = RandomHelper.GetRandomItemFromList(this.searchResultItems);

            // The warning lookup is issued twice, so each run sends two identical
            // GetVarslingerBySearchId requests.
            FetchSlvWarnings(resultItem);
            FetchSlvWarnings(resultItem);

            // Interaction warnings are requested with an empty InteractionMedication list, so no
            // other medication is supplied alongside the chosen item.
            medicationSearchService.GetMedicationWarningsBySearchId(patient.Id, resultItem.Id, resultItem.Type, new List<InteractionMedication>()); 
            
            // LoadSelectedItem and ConvertLegemiddel switch on the same item type, so the Oppf XML
            // is always cast to the matching Oppf class.
            var oppf = LoadSelectedItem(resultItem);

            var medication = ConvertLegemiddel(oppf, resultItem.Type);

            // Only the untyped XML of the medication is sent, with both optional arguments null
            // and a fixed male gender.
            this.medicationService.LoadDataForInitializingS15(
                medication.UnTyped,
                null,
                null,
                CsGenderEnum.Male);

            GetSpcLink(resultItem);

            this.refusjonService.GetRefusjonCodesAndVilkars(medication.UnTyped);

            GetSlvWarning(resultItem);

            this.applicationService.GetHelfoApplications(patient.Id);

            this.vibService.LoadDistinctVibItemsForMedication(
                patient.Id,
                medication.UnTyped,
                null,
                null);

            FetchRelatedMedication(medication);

            // The converted medication matters here only for Legemiddelpakning items, where its
            // package info sets AmountInPackages.
            var vibItemData = this.GetVibItemData(
                patient,
                resultItem.Type,
                medication);

            // An empty Guid list is passed and the old item is not recalled; the prescription is built from
            // GetVibItemData for the same patient and medication.
            this.vibService.CreateNewVibItem(
                patient.Id,
                vibItemData,
                new List<Guid>(),
                false);

            // The last two reads, signing queue info and the patient's history, happen after the
            // VIB item is created.
            this.patientService.GetSigningQueueMessageInfo(patient.Id, null, null);
            this.vibService.LoadHistoryLibItemInfoForPatient(patient.Id);
        }

        /// <summary>
        /// Issues follow-up LegemiddelMerkevare Oppf lookups that depend on the medication's
        /// concrete class; any other class triggers no call.
        /// </summary>
        private void FetchRelatedMedication(ILegemiddel medication)
        {
            if (medication is LegemiddelMerkevare)
            {
                var legemiddelMerkevare = medication as LegemiddelMerkevare;
                this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(
                    legemiddelMerkevare.Id);
            }
            else if (medication is Legemiddelpakning)
            {
                var legemiddelPakning = medication as Legemiddelpakning;

                // The service call runs here, but both Selects are deferred, so the casts to
                // OppfLegemiddelMerkevare happen as the foreach enumerates; a package matching N
                // LegemiddelMerkevare entries causes N further calls.
                var legemiddelMerkevares = this.medicationService
                    .GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(legemiddelPakning.Varenr)
                    .Select(x => (OppfLegemiddelMerkevare) x)
                    .Select(x => x.LegemiddelMerkevare);

                foreach (var legemiddelMerkevare in legemiddelMerkevares)
                {
                    this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(
                        legemiddelMerkevare.Id);
                }
            }
            else if (medication is LegemiddelVirkestoff)
            {
                var legemiddelVirkestoff = medication as LegemiddelVirkestoff;
                this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(
                    legemiddelVirkestoff.Id);
            }
        }

        /// <summary>
        /// Builds the CreateNewVibItem request with mostly null or default values; only VarerTill,
        /// PrescribeAmount and, for packages, AmountInPackages vary with the input.
        /// </summary>
        private MedicationPrescriptionData GetVibItemData(PatientItem patient, MedicineSearchResultItemType itemType, ILegemiddel legemiddel)
        {
            // VarerTill is one year after the injected clock's current time, so a clock reading
            // year Y gives the same day in year Y+1.
            var allProps = new PrescriptionProperties
            {
                ResponsibleOrganisation = null,
                ResponsibleDoctorId = null,
                Indikasjon = null,
                ForholdsregelVedInntak = null,
                InstitutedBy = null,
                Dssn = "",
                ShortDosing = null,
                DoseUnit = null,
                BegrunnelseGeneriskBytte = null,
                VarerTill = this.clock.Now.AddYears(1),
                IsLocked = false,
                RefKode = null,
                ReasonForIgnoringCaveWarning = null,
                Refusjon3ApplicationConfiguration = new Refusjon3ApplicationConfiguration
                {
                    PrepareApplicationAndPrescription = true,
                    PrepareApplicationOnly = false
                },
                FreeTextMedicationId = null,
                PreparationId = null,
                FestId = null
            };

            // Stays null for Legemiddelpakning items, whose amount goes through AmountInPackages
            // instead.
            XElement prescribeAmount = null;

            if (itemType == MedicineSearchResultItemType.LegemiddelMerkevare ||
                itemType == MedicineSearchResultItemType.LegemiddelVirkestoff)
            {
                // A fixed quantity of 5 with unit "g", passed on in its untyped XML form.
                prescribeAmount = new PQ
                {
                    V = 5,
                    U = "g"
                }.Untyped;
            }

            if (itemType == MedicineSearchResultItemType.Legemiddelpakning)
            {
                var legemiddelPakning = (Legemiddelpakning) legemiddel;
                
                // The first Pakningsinfo entry supplies the value; with no entries,
                // AmountInPackages is left unset.
                var packageInfo = legemiddelPakning == null
                    ? null
                    : legemiddelPakning.Pakningsinfo.FirstOrDefault();

                if (packageInfo != null)
                {
                    // With exactly one entry, V is its Mengde as a double and U is its package
                    // unit, so Mengde 28 gives V = 28. With two or more entries, V is null and U
                    // is the first 10 characters of the formatted Pakningsinfo text.
                    allProps.AmountInPackages = new PQ
                    {
                        V = legemiddelPakning.Pakningsinfo.Count == 1
                            ? (double?) Convert.ToDouble(packageInfo.Mengde)
                            : legemiddelPakning.Pakningsinfo.Count <= 1
                                ? 1
                                : (double?) null,
                        U = legemiddelPakning.Pakningsinfo.Count == 1
                            ? packageInfo.EnhetPakning.V
                            : legemiddelPakning.Pakningsinfo.Count > 1
                                ? PakningsInfoFormatter.AsString(legemiddelPakning.Pakningsinfo).Substring(0, 10)
                                : CodingSystemsHelper.GetInstance().PackageSizeUnit.NotSpecified.V
                    };
                }
            }

            // The outer AmountInPackages is null, so the package amount travels only inside
            // PrescriptionProperties. Refusionskode copies RefKode, which is null here.
            // ValidDuration is 30 days.
            return new MedicationPrescriptionData
            {
                PrescriptionType = PrescriptionType.ElectronicOrPrintoutPrescription,
                OldVibItemId = Guid.Empty,
                TreatmentStop = DateTime.MinValue,
                TreatmentStopReason = null,
                PrescriptionProperties = allProps,
                PatientGender = patient.Patient.Gender,
                NumberOfPackages = 0,
                PrescribeAmount = prescribeAmount,
                AmountInPackages = null,
                ValidDuration = TimeSpan.FromDays(30),
                Application = null,
                Use = Legemiddelbruk.Fast,
                Refusionskode = allProps.RefKode,
                Refusionshjemmel = null,
                AllowedReUseCount = 0,
                GuardianAccessReservation = false,
                PrescribeInNameOfDoctor = false,
                GenericSubstitutionNotAllowed = false,
                SimpleDose = "",
                ReasonForDrugAuthorizationRequest = "",
                SendApplicationDirectlyToSlv = false,
                TreatmentStart = DateTime.MinValue,
                DischargeDate = null
            };
        }

        /// <summary>
        /// Casts the Oppf XML to the Oppf class named by itemType and returns its Legemiddel; a
        /// type outside the three cases returns null.
        /// </summary>
        private static ILegemiddel ConvertLegemiddel(XElement oppf, MedicineSearchResultItemType itemType)
        {
            ILegemiddel medication = null;

            // I can retrieve the Legemiddel directly from om Oppf object.
            switch (itemType)
            {
                case MedicineSearchResultItemType.Legemiddelpakning:
                    medication = ((OppfLegemiddelpakning) oppf).Legemiddel;
                    break;
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    medication = ((OppfLegemiddelMerkevare) oppf).Legemiddel;
                    break;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    medication = ((OppfLegemiddelVirkestoff) oppf).Legemiddel;
                    break;
            }

            return medication;
        }

        /// <summary>
        /// Requests the warning by the item's ItemId, not its search Id, through the
        /// slvWarningService method that matches its type; other types send nothing.
        /// </summary>
        private void GetSlvWarning(MedicineSearchResultItem item)
        {
            switch (item.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    this.slvWarningService.GetVarselSlvByLegemiddelMerkevareId(item.ItemId);
                    break;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    this.slvWarningService.GetVarselSlvByLegemiddelPakning(item.ItemId);
                    break;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    this.slvWarningService.GetVarselSlvByLegemiddelVirkestoffId(item.ItemId);
                    break;
            }
        }

        /// <summary>
        /// Requests the SPC link by the item's ItemId via the medicationService method for its
        /// type; other types make no call.
        /// </summary>
        private void GetSpcLink(MedicineSearchResultItem item)
        {
            switch (item.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    this.medicationService.GetSpcLinkForLegemiddelMerkevareId(item.ItemId);
                    break;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    this.medicationService.GetSpcLinkForLegemiddelPakningId(item.ItemId);
                    break;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    this.medicationService.GetSpcLinkForLegemiddelVirkestoffId(item.ItemId);
                    break;
            }
        }

        /// <summary>
        /// Runs the search at most once per instance, because the null check inside the lock skips
        /// it once searchResultItems is set. The patient test data is initialised first because the
        /// search needs a patient Id.
        /// </summary>
        public void Initialize()
        {
            lock (PadLock)
                if (this.searchResultItems == null)
                {
                    this.patientTestData.Initalize();

                    // Results of any other type are dropped, so Run only sees items its switches
                    // handle. An empty result is kept as a non-null list and is not searched
                    // again.
                    this.searchResultItems = this.medicationSearchService.Search(
                        "par",
                        false,
                        patientTestData.GetPatient().Id,
                        new List<InteractionMedication>(),
                        null)
                        .Where(
                            item =>
                                item.Type == MedicineSearchResultItemType.LegemiddelVirkestoff ||
                                item.Type == MedicineSearchResultItemType.Legemiddelpakning ||
                                item.Type == MedicineSearchResultItemType.LegemiddelMerkevare)
                        .ToList();
                }
        }

        /// <summary>
        /// Loads the Oppf XML by the search-result Id; types outside the three cases give null.
        /// </summary>
        private XElement LoadSelectedItem(MedicineSearchResultItem item)
        {
            XElement oppf;

            switch (item.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    oppf = this.medicationSearchService.GetOppfLegemiddelMerkevareBySearchId(item.Id);
                    break;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    oppf = this.medicationSearchService.GetOppfLegemiddelpakningBySearchId(item.Id);
                    break;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    oppf = this.medicationSearchService.GetOppfLegemiddelVirkestoffBySearchId(item.Id);
                    break;
                default:
                    oppf = null;
                    break;
            }

            return oppf;
        }

        /// <summary>
        /// Each handled type passes its own type and the search Id to the same
        /// GetVarslingerBySearchId call; other types make no call.
        /// </summary>
        private void FetchSlvWarnings(MedicineSearchResultItem item)
        {
            switch (item.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    this.medicationSearchService.GetVarslingerBySearchId(
                        MedicineSearchResultItemType.LegemiddelMerkevare,
                        item.Id);
                    break;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    this.medicationSearchService.GetVarslingerBySearchId(
                        MedicineSearchResultItemType.Legemiddelpakning,
                        item.Id);
                    break;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    this.medicationSearchService.GetVarslingerBySearchId(
                        MedicineSearchResultItemType.LegemiddelVirkestoff,
                        item.Id);
                    break;
            }
        }
    }
}
