/*
 * Replays a client's call sequence for renewing a prescription with changes, as one load-test
 * operation. Run picks a test patient and a renewable VIB item, then makes a fixed chain of calls.
 * These read warnings, read the item, clone it for renewal, and load medicine, SPC, S15, refusjon,
 * short-dose, SLV, Helfo and related-medication data. It then creates a new VIB item from fixed
 * prescription data and reads the signing queue and history. Most results are discarded; only the
 * fetched item's Legemiddel feeds later calls. The private helpers pick a service method by drug
 * kind, using either LibItemInfo flags or the ILegemiddel runtime type.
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
using FM.Common.Framework;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    public class RenewPrescriptionWithChangeOperation : IRenewPrescriptionWithChangeOperation
    {
        private readonly IPatientTestData patientTestData;
        private readonly IVibItemTestData vibItemTestData;
        private readonly IWcfPatientService patientService;
        private readonly IWcfVibService vibService;
        private readonly IWcfWarningService warningService;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfConfigurationService configurationService;
        private readonly IWcfRefusjonService refusjonService;
        private readonly IWcfSlvWarningService slvWarningService;
        private readonly IWcfApplicationService applicationService;
        /// <summary>
        /// Read only when building the new prescription, to set VarerTill one year after the
        /// current time.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Initializes a new instance of the <see cref="RenewPrescriptionWithChangeOperation"/> class.
        /// </summary>
        /// <param name="patientTestData">The patient info helper.</param>
        /// <param name="vibItemTestData">The VIB item test data.</param>
        /// <param name="patientService">The patient service.</param>
        /// <param name="vibService">The VIB service.</param>
        /// <param name="warningService">The warning service.</param>
        /// <param name="medicationService">The medication service.</param>
        /// <param name="configurationService">The configuration service.</param>
        /// <param name="refusjonService">The refusjon service.</param>
        /// <param name="slvWarningService">The SLV warning service.</param>
        /// <param name="applicationService">The application service.</param>
        /// <param name="clock">The clock.</param>
        public RenewPrescriptionWithChangeOperation(IPatientTestData patientTestData, IVibItemTestData vibItemTestData, IWcfPatientService patientService, IWcfVibService vibService, IWcfWarningService warningService, IWcfMedicationService medicationService, IWcfConfigurationService configurationService, IWcfRefusjonService refusjonService, IWcfSlvWarningService slvWarningService, IWcfApplicationService applicationService, IClock clock)
        {
            this.patientTestData = patientTestData;
            this.vibItemTestData = vibItemTestData;
            this.patientService = patientService;
            this.vibService = vibService;
            this.warningService = warningService;
            this.medicationService = medicationService;
            this.configurationService = configurationService;
            this.refusjonService = refusjonService;
            this.slvWarningService = slvWarningService;
            this.applicationService = applicationService;
            this.clock = clock;
        }

        public void Initialize()
        {
            this.patientTestData.Initalize();
            this.vibItemTestData.Initalize();
        }

        public void Run()
        {
            var patient = this.patientTestData.GetPatient();

            var patientId = patient.Id;

            var defaultVibItem = this.vibItemTestData.GetRenewableVibItem();
            // Without a renewable item there is nothing to clone or renew, so the run stops here
            // with a plain Exception before any service call.
            if (defaultVibItem == null) {
                throw new Exception("No renewable VibItem found");
            }

            var vibItemId = defaultVibItem.VibItemId;

            // All optional filters are passed as null or false, and the returned warnings are not
            // used.
            this.warningService.GetMedicationWarningsForVibItemById(vibItemId, false, null, null, null, false);

            // This is the only fetched result kept: its Prescription.Legemiddel drives the S15,
            // refusjon, distinct-item, related-medication and new-item steps below.
            var vibItem = this.vibService.GetVibItem(vibItemId, false);
            // The clone's result is not used; the item created later is built from GetVibItemData,
            // not from this clone.
            this.vibService.ClonePrescriptionForRenewal(vibItemId, false);
            // These helpers take the test-data item, not the fetched vibItem, and do nothing
            // unless it is a LibItemInfo.
            this.GetMedicine(defaultVibItem);
            this.configurationService.ForceReasonForStopPrescription();
            this.GetSpcLink(defaultVibItem);

            var legemiddel = vibItem.Prescription.Legemiddel;

            // The patient's gender comes from the same test patient whose Id is used throughout
            // the run.
            this.medicationService.LoadDataForInitializingS15(legemiddel.UnTyped, null, null, patient.Patient.Gender);

            this.refusjonService.GetRefusjonCodesAndVilkars(legemiddel.UnTyped);

            this.FetchKortdosesForMedication(defaultVibItem);

            this.GetSlvWarning(defaultVibItem);

            this.applicationService.GetHelfoApplications(patientId);

            this.vibService.LoadDistinctVibItemsForMedication(patientId, legemiddel.UnTyped, null, null);

            this.FetchRelatedMedication(legemiddel);
            
            // The new item gets an empty Guid list, and its data carries OldVibItemId as
            // Guid.Empty, so the renewed item's id is not passed through either.
            this.vibService.CreateNewVibItem(patientId, this.GetVibItemData(patient, legemiddel), new List<Guid>(), false);

            // Runs after the create, matching the order a client reads the signing queue and
            // history once the new item exists.
            this.patientService.GetSigningQueueMessageInfo(patientId, null, null);

            this.vibService.LoadHistoryLibItemInfoForPatient(patientId);
        }

        /// <summary>
        /// Gets the VibItem data.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="legemiddel">The legemiddel.</param>
        /// <returns>The VibItem data.</returns>
        private MedicationPrescriptionData GetVibItemData(PatientItem patient, ILegemiddel legemiddel)
        {
            // The 5 g amount applies only when the medication is a LegemiddelMerkevare or
            // LegemiddelVirkestoff; a package uses its own packaging info instead.
            const double amountInGrams = 5;
            const string unit = "g";

            // Nearly every property is null or empty; the non-default values are VarerTill at now
            // plus one year and a Refusjon3 configuration that prepares both application and
            // prescription.
            var prescriptionProperties = new PrescriptionProperties
            {
                ResponsibleOrganisation = null,
                ResponsibleDoctorId = null,
                Indikasjon = null,
                ForholdsregelVedInntak = null,
                InstitutedBy = null,
                Dssn = string.Empty,
                ShortDosing = null,
                DoseUnit = null,
                BegrunnelseGeneriskBytte = null,
                VarerTill = this.clock.Now.AddYears(1),
                IsLocked = false,
                RefKode = null,
                ReasonForIgnoringCaveWarning = null,
                Refusjon3ApplicationConfiguration = new Refusjon3ApplicationConfiguration { PrepareApplicationAndPrescription = true, PrepareApplicationOnly = false },
                FreeTextMedicationId = null,
                PreparationId = null,
                FestId = null
            };

            // Stays null for a Legemiddelpakning or any other ILegemiddel type, so only merkevare
            // and virkestoff prescriptions send a PrescribeAmount.
            XElement prescribeAmount = null;

            if (legemiddel is LegemiddelMerkevare || legemiddel is LegemiddelVirkestoff)
            {
                // Untyped turns the typed PQ into the XElement that PrescribeAmount expects, for
                // example value 5 with unit g.
                prescribeAmount = new PQ { V = amountInGrams, U = unit }.Untyped;
            }
            else if (legemiddel is Legemiddelpakning)
            {
                var legemiddelPakning = (Legemiddelpakning) legemiddel;
                // With no packaging info, AmountInPackages is never set and keeps whatever value
                // PrescriptionProperties starts with.
                var pakningsInfo = legemiddelPakning.Pakningsinfo.FirstOrDefault();
                if (pakningsInfo != null)
                {
                    // With exactly one packaging entry, its Mengde becomes the value and its
                    // EnhetPakning.V the unit; for example, a Mengde of 28 gives V 28. With
                    // several entries, V is null and U is the first 10 characters of the formatted
                    // packaging text.
                    prescriptionProperties.AmountInPackages = new PQ
                    {
                        V = legemiddelPakning.Pakningsinfo.Count == 1 ? (double?) Convert.ToDouble(pakningsInfo.Mengde) : (legemiddelPakning.Pakningsinfo.Count > 1 ? null : (double?) 1.0),
                        U = legemiddelPakning.Pakningsinfo.Count == 1 ? pakningsInfo.EnhetPakning.V : (legemiddelPakning.Pakningsinfo.Count > 1 ? PakningsInfoFormatter.AsString(legemiddelPakning.Pakningsinfo).Substring(0, 10) : CodingSystemsHelper.GetInstance().PackageSizeUnit.NotSpecified.V)
                    };
                }
            }

            // The package amount travels inside PrescriptionProperties, so the top-level
            // AmountInPackages stays null. Refusionskode copies RefKode, which is null here.
            var vibItemData = new MedicationPrescriptionData
            {
                PrescriptionType = PrescriptionType.ElectronicOrPrintoutPrescription,
                OldVibItemId = Guid.Empty,
                TreatmentStop = DateTime.MinValue,
                TreatmentStopReason = null,
                PrescriptionProperties = prescriptionProperties,
                PatientGender = patient.Patient.Gender,
                NumberOfPackages = 0,
                PrescribeAmount = prescribeAmount,
                AmountInPackages = null,
                ValidDuration = TimeSpan.FromDays(30),
                Application = null,
                Use = Legemiddelbruk.Fast,
                Refusionskode = prescriptionProperties.RefKode,
                Refusionshjemmel = null,
                AllowedReUseCount = 0,
                GuardianAccessReservation = false,
                PrescribeInNameOfDoctor = false,
                GenericSubstitutionNotAllowed = false,
                SimpleDose = string.Empty,
                ReasonForDrugAuthorizationRequest = string.Empty,
                SendApplicationDirectlyToSlv = false,
                TreatmentStart = DateTime.MinValue,
                DischargeDate = null
            };

            return vibItemData;
        }

        /// <summary>
        /// Fetch related medication like OppfAlternativ and OppfSubstitutt
        /// </summary>
        /// <param name="medication">The medication.</param>
        private void FetchRelatedMedication(ILegemiddel medication)
        {
            // Dispatches on runtime type; an ILegemiddel of any other type triggers no call.
            if (medication is LegemiddelMerkevare)
            {
                var merkevare = medication as LegemiddelMerkevare;
                this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(merkevare.Id);
            }
            else if (medication is Legemiddelpakning)
            {
                var pakning = medication as Legemiddelpakning;
                // The service call runs here, but the cast and projection to LegemiddelMerkevare
                // run lazily as the foreach enumerates. An element that is not an
                // OppfLegemiddelMerkevare fails the cast at that point.
                var standardOppfMerkevarePakning = from oppfLegemiddelMerkevare in
                                                        this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(pakning.Varenr)
                                                   select(((OppfLegemiddelMerkevare)oppfLegemiddelMerkevare).LegemiddelMerkevare);

                // Makes one follow-up lookup per merkevare returned for the package's Varenr, so a
                // package with no matches makes no further call.
                foreach (var merkevare in standardOppfMerkevarePakning)
                {
                    this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(merkevare.Id);
                }
            }
            else if (medication is LegemiddelVirkestoff)
            {
                var virkestoff = medication as LegemiddelVirkestoff;
                this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(virkestoff.Id);
            }
        }

        /// <summary>
        /// Gets the SLV warning.
        /// </summary>
        /// <param name="vibItemInfoBase">The VIB item info base.</param>
        private void GetSlvWarning(VibItemInfoBase vibItemInfoBase)
        {
            // Only LibItemInfo carries the drug-kind flags; any other VibItemInfoBase makes no SLV
            // call.
            var libItemInfo = vibItemInfoBase as LibItemInfo;
            if (libItemInfo != null)
            {
                // Flags are tested in the order merkevare, pakning, virkestoff, and the first true
                // one picks the call. Each branch passes the same LegemiddelId.
                if (libItemInfo.IsMerkevare)
                {
                    this.slvWarningService.GetVarselSlvByLegemiddelMerkevareId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsPakning)
                {
                    this.slvWarningService.GetVarselSlvByLegemiddelPakning(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsVirkestoff)
                {
                    this.slvWarningService.GetVarselSlvByLegemiddelVirkestoffId(libItemInfo.LegemiddelId);
                }
            }
        }

        /// <summary>
        /// Fetches the shortdosings.
        /// </summary>
        /// <param name="vibItemInfoBase">The VIB item info base.</param>
        private void FetchKortdosesForMedication(VibItemInfoBase vibItemInfoBase)
        {
            // All three branches make the same call, so the net effect is a single
            // GetKortdosesForMedicationId call if any flag is set, and none otherwise.
            var libItemInfo = vibItemInfoBase as LibItemInfo;
            if (libItemInfo != null)
            {
                if (libItemInfo.IsMerkevare)
                {
                    this.medicationService.GetKortdosesForMedicationId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsPakning)
                {
                    this.medicationService.GetKortdosesForMedicationId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsVirkestoff)
                {
                    this.medicationService.GetKortdosesForMedicationId(libItemInfo.LegemiddelId);
                }
            }
        }

        /// <summary>
        /// Gets the medicine.
        /// </summary>
        /// <param name="vibItemInfoBase">The VIB item info base.</param>
        private void GetMedicine(VibItemInfoBase vibItemInfoBase)
        {
            var libItemInfo = vibItemInfoBase as LibItemInfo;
            if (libItemInfo != null)
            {
                // Pakning is tested before merkevare here, unlike in GetSlvWarning; the order only
                // matters if more than one flag is true.
                if (libItemInfo.IsPakning)
                {
                    this.medicationService.GetOppfLegemiddelPakningByPakningId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsMerkevare)
                {
                    this.medicationService.GetOppfLegemiddelMerkevareByMerkevareId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsVirkestoff)
                {
                    this.medicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(libItemInfo.LegemiddelId);
                }
            }
        }

        /// <summary>
        /// Gets the SPC link.
        /// </summary>
        /// <param name="vibItemInfoBase">The VIB item info base.</param>
        private void GetSpcLink(VibItemInfoBase vibItemInfoBase)
        {
            var libItemInfo = vibItemInfoBase as LibItemInfo;
            if (libItemInfo != null)
            {
                // Uses the same flag order as GetMedicine, with one SPC lookup per drug kind and
                // no call when no flag is set.
                if (libItemInfo.IsPakning)
                {
                    this.medicationService.GetSpcLinkForLegemiddelPakningId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsMerkevare)
                {
                    this.medicationService.GetSpcLinkForLegemiddelMerkevareId(libItemInfo.LegemiddelId);
                }
                else if (libItemInfo.IsVirkestoff)
                {
                    this.medicationService.GetSpcLinkForLegemiddelVirkestoffId(libItemInfo.LegemiddelId);
                }
            }
        }
    }
}
