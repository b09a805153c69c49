/*
 * Builds three printable medication forms for a patient: a list form (PloLibForm), a weekly dosing
 * form (DosettForm) and a day dosing form (MiniDosettForm). Each public Generate method follows
 * the same path. Cave names are fetched and split into three-column lines, and prescriptions are
 * sorted and filtered to those with structured prescription data. Unit and patient headers are
 * built, and then each prescription becomes one row. Rows on the dosing forms get amounts per
 * weekday, derived from the structured Dosering entries, and most of the date arithmetic lives
 * there. The injected repositories, clock and current-user information are read on every call, and
 * the class keeps no other state between calls.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Sorters;
    using FM.Core.Repositories;
    using FM.Core.Utilities;

    /// <summary>
    /// Implements IPloFormGenerator. The only state is the injected services read by the generator
    /// methods and the column-count constant.
    /// </summary>
    public class PloFormGenerator : IPloFormGenerator
    { 
        private readonly IUserRepository userRepository;

        private readonly IPatientRepository patientRepository;

        private readonly IKortdoseRepository kortdoseRepository;

        private readonly I18NProperties i18N;

        private readonly IWcfCaveService caveService;

        private readonly IInstitutionRepository institutionRepository;

        private readonly IClock clock;

        private readonly IUserInformation userInformation;

        private readonly IProvidePrescriberInfo prescriberInfo;

        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Number of cave names per printed line. It is passed to the cave service and also used by
        /// GenerateCaveForPloForm to split the names, so both must agree.
        /// </summary>
        private const int CaveColCnt = 3;

        /// <summary>
        /// Stores the injected services as given. There is no null checking here, so a missing
        /// dependency only surfaces when a generator method first uses it.
        /// </summary>
        public PloFormGenerator(
            IUserRepository userRepository, 
            IPatientRepository patientRepository, 
            IKortdoseRepository kortdoseRepository, 
            I18NProperties i18N, 
            IWcfCaveService caveService,
            IInstitutionRepository institutionRepository,
            IClock clock,
            IUserInformation userInformation,
            IProvidePrescriberInfo prescriberInfo,
            ICodingSystems codingSystems)
        {
            this.userRepository = userRepository;
            this.patientRepository = patientRepository;
            this.kortdoseRepository = kortdoseRepository;
            this.i18N = i18N;
            this.caveService = caveService;
            this.institutionRepository = institutionRepository;
            this.clock = clock;
            this.userInformation = userInformation;
            this.prescriberInfo = prescriberInfo;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Builds the list form. It assembles the header from the patient, the unit and the zone
        /// arguments, adds one row per printable prescription in sorted order, and then marks in
        /// every row list where the use category changes. The wardName argument is not read.
        /// </summary>
        public PloLibForm GenerateLibOnPloForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone)
        {
            // A patient with no cave entries still gets one cave cell holding the "no cave
            // registered" text, so the cave section is never blank in that case.
            string[] caves = patient.CaveInfo.Any() ? caveService.GetCaveItemNames(patient.CaveInfo.ToList(), CaveColCnt, i18N.S29TooManyVirkestoffsText("({0})"), i18N.S29InactiveSubstanceReactionText, false) : new[] { i18N.S29NoCaveRegistered };

            var orderedPrescriptions = GetOrderedPrintablePrescriptions(prescriptions);

            // GetPrintablePloUnit drops a unit that has neither a name nor a postal address, so
            // the unit header only appears for a unit that has something to print.
            PloUnit ploUnit = patient.PloInfo != null ? GetPrintablePloUnit(patient.PloInfo.PloUnit) : null;

            PloLibForm form = new PloLibForm
                                    {
                                        Patient = GeneratePatientInfo(patient, organizationName),
                                        Unit = ploUnit,
                                        Cave = GenerateCaveForPloForm(caves),
                                        PrintDate = this.clock.Today.ToLongDateString(),
                                        Delsone = delsone,
                                        Sone = sone,
                                        District = districtOrganizationName,
                                        ShowUnitHeader = ploUnit != null || !string.IsNullOrWhiteSpace(districtOrganizationName) || !string.IsNullOrWhiteSpace(sone) || !string.IsNullOrWhiteSpace(delsone)
                                    };

            // The rows are added in the order produced by GetOrderedPrintablePrescriptions. The
            // UseChanged marking below depends on that order, because it compares each row with
            // the one before it.
            foreach (var prescription in orderedPrescriptions)
            {
                form.Add(this.GenerateLibOnPloMedicationInfo(prescription));
            }
            
            // Flags each row whose Use text differs from the previous row's, so the printout can
            // mark where a new use group starts. The first row is compared with itself and always
            // gets false. For example, uses Fast, Fast, VedBehov give false, false, true. Two null
            // uses compare equal and count as no change.
            if (form.Dp != null && form.Dp.Any())
            {
                string previousUse = form.Dp.First().Use;
                foreach (var medicationInfo in form.Dp)
                {
                    medicationInfo.UseChanged = previousUse == medicationInfo.Use ? false : true;
                    previousUse = medicationInfo.Use;
                }
            }

            // Same change marking, applied to the LuPlo row list.
            if (form.LuPlo != null && form.LuPlo.Any())
            {
                string previousUse = form.LuPlo.First().Use;
                foreach (var medicationInfo in form.LuPlo)
                {
                    medicationInfo.UseChanged = previousUse == medicationInfo.Use ? false : true;
                    previousUse = medicationInfo.Use;
                }
            }

            // Same change marking, applied to the LuSelf row list.
            if (form.LuSelf != null && form.LuSelf.Any())
            {
                string previousUse = form.LuSelf.First().Use;
                foreach (var medicationInfo in form.LuSelf)
                {
                    medicationInfo.UseChanged = previousUse == medicationInfo.Use ? false : true;
                    previousUse = medicationInfo.Use;
                }
            }

            // Same change marking, applied to the Mp row list.
            if (form.Mp != null && form.Mp.Any())
            {
                string previousUse = form.Mp.First().Use;
                foreach (var medicationInfo in form.Mp)
                {
                    medicationInfo.UseChanged = previousUse == medicationInfo.Use ? false : true;
                    previousUse = medicationInfo.Use;
                }
            }

            // Same change marking, applied to the Undefined row list, which holds the rows placed
            // in none of the other lists.
            if (form.Undefined != null && form.Undefined.Any())
            {
                string previousUse = form.Undefined.First().Use;
                foreach (var medicationInfo in form.Undefined)
                {
                    medicationInfo.UseChanged = previousUse == medicationInfo.Use ? false : true;
                    previousUse = medicationInfo.Use;
                }
            }

            return form;
        }

        /// <summary>
        /// Builds the weekly dosing form for the seven days starting at startDate. Each
        /// prescription row carries a dose for each weekday from GenerateDosettMedicationInfoWeek.
        /// The wardName argument is not read.
        /// </summary>
        public DosettForm GenerateDosettForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, DateTime? startDate, string organizationName, string districtOrganizationName, string sone, string delsone)
        {
            // A given startDate is used as is, without moving it to a Monday. Only when no date is
            // given is the Monday found from the clock. The header range always spans the start
            // day plus six days.
            var mondayOfInterest = startDate.HasValue ? startDate.GetValueOrDefault() : this.GetPreviousMonday();
            var sundayOfInterest = mondayOfInterest.AddDays(6);

            var caves = patient.CaveInfo.Any() ? caveService.GetCaveItemNames(patient.CaveInfo.ToList(), CaveColCnt, i18N.S29TooManyVirkestoffsText("({0})"), i18N.S29InactiveSubstanceReactionText, false) : new[] { i18N.S29NoCaveRegistered };

            var orderedPrescriptions = GetOrderedPrintablePrescriptions(prescriptions);

            PloUnit ploUnit = patient.PloInfo != null ? GetPrintablePloUnit(patient.PloInfo.PloUnit) : null;

            var initialdosettForm = new DosettForm
                                    {
                                        Patient = GeneratePatientInfo(patient, organizationName),
                                        Unit = ploUnit,
                                        Cave = GenerateCaveForPloForm(caves),
                                        PrintDate = this.clock.Today.ToLongDateString(),
                                        Date = string.Format("{0} - {1}", mondayOfInterest.ToShortDateString(), sundayOfInterest.ToShortDateString()),
                                        Delsone = delsone,
                                        Sone = sone,
                                        District = districtOrganizationName,
                                        ShowUnitHeader = ploUnit != null || !string.IsNullOrWhiteSpace(districtOrganizationName) || !string.IsNullOrWhiteSpace(sone) || !string.IsNullOrWhiteSpace(delsone)
                                    };

            foreach (var prescription in orderedPrescriptions)
            {
                initialdosettForm.Add(this.GenerateDosettMedicationInfoWeek(prescription, mondayOfInterest));
            }

            return initialdosettForm;
        }

        /// <summary>
        /// Builds the day dosing form. It has the same header as the weekly form, but each row is a
        /// list-form row whose single dose line is filled only when every day of the week has the
        /// same dose.
        /// </summary>
        public MiniDosettForm GenerateMiniDosettForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, DateTime? startDate, string organizationName, string districtOrganizationName, string sone, string delsone)
        {
            var mondayOfInterest = startDate.HasValue ? startDate.GetValueOrDefault() : this.GetPreviousMonday();
            var sundayOfInterest = mondayOfInterest.AddDays(6);

            var caves = patient.CaveInfo.Any() ? caveService.GetCaveItemNames(patient.CaveInfo.ToList(), CaveColCnt, i18N.S29TooManyVirkestoffsText("({0})"), i18N.S29InactiveSubstanceReactionText, false) : new[] { i18N.S29NoCaveRegistered };

            var orderedPrescriptions = GetOrderedPrintablePrescriptions(prescriptions);

            PloUnit ploUnit = patient.PloInfo != null ? GetPrintablePloUnit(patient.PloInfo.PloUnit) : null;

            var dosettForm = new MiniDosettForm
                                    {
                                        Patient = GeneratePatientInfo(patient, organizationName),
                                        Unit = ploUnit,
                                        Cave = GenerateCaveForPloForm(caves),
                                        PrintDate = this.clock.Today.ToLongDateString(),
                                        Date = string.Format("{0} - {1}", mondayOfInterest.ToShortDateString(), sundayOfInterest.ToShortDateString()),
                                        Delsone = delsone,
                                        Sone = sone,
                                        District = districtOrganizationName,
                                        ShowUnitHeader = ploUnit != null || !string.IsNullOrWhiteSpace(districtOrganizationName) || !string.IsNullOrWhiteSpace(sone) || !string.IsNullOrWhiteSpace(delsone)
                                    };

            foreach (var prescription in orderedPrescriptions)
            {
                // The week starts at mondayOfInterest, and its Monday dose stands for every day
                // when all days are equal.
                dosettForm.Add(this.GenerateDosettMedicationInfoDay(prescription, mondayOfInterest));
            }

            return dosettForm;
        }

        /// <summary>
        /// Sorts the prescriptions with the list-form sorter and keeps only those that
        /// PloFormPrintable accepts. A null input gives an empty list, so the callers can loop
        /// without a null check.
        /// </summary>
        private static IEnumerable<VibItem> GetOrderedPrintablePrescriptions(IEnumerable<VibItem> prescriptions)
        {
            var orderedPrescriptions = prescriptions?.OrderByLibSortingForVibItems().Where(PloFormPrintable);

            return orderedPrescriptions ?? new List<VibItem>();
        }

        /// <summary>
        /// Returns null for a null unit or for one whose ExtendedName and PostAddressText are both
        /// null or empty. Otherwise the unit is returned unchanged.
        /// </summary>
        private static PloUnit GetPrintablePloUnit(PloUnit ploUnit)
        {
            return ploUnit == null || (string.IsNullOrEmpty(ploUnit.ExtendedName) && string.IsNullOrEmpty(ploUnit.PostAddressText)) ? null : ploUnit;
        }

        /// <summary>
        /// Gets the date of the monday in the current week
        /// </summary>
        /// <returns>The date for monday</returns>
        private DateTime GetPreviousMonday()
        {
            // DayOfWeek counts Sunday as 0 and Monday as 1, so 1 minus the day number steps back
            // to Monday. A Wednesday (3) moves -2 days. A Sunday (0) moves +1 day, to the
            // following Monday.
            DateTime today = this.clock.Today;
            return today.AddDays(1 - (int)today.DayOfWeek);
        }

        /// <summary>
        /// Builds the patient header. The responsible-doctor name comes from a user matching the
        /// patient's HPR id, or else from the patient's own responsible-doctor entries. It also
        /// adds the latest non-removed confirmation and a line with today's date and the current
        /// user's initials.
        /// </summary>
        private PloFormPatient GeneratePatientInfo(PatientItem patient, string organizationName)
        {
            Address address = patient.Patient.Address;

            User fastlege = this.userRepository.GetUserByHprId(patient.FastlegeHprId);

            string responsibleDoctorName;
            string clinicName = string.Empty;

            // Only a fastlege found as a user gives a clinic name, looked up through the user's
            // HER ident. In the fallback branch the clinic stays empty.
            if (fastlege != null)
            {
                responsibleDoctorName = string.IsNullOrEmpty(fastlege.FullName) ? this.i18N.S26Unknown : fastlege.FullName;

                Institution clinic = this.institutionRepository.GetInstitutionByIdents(new[] { (Ident)fastlege.HerIdent }, true);
                if (clinic != null)
                {
                    clinicName = clinic.Name;
                }
            }
            else
            {
                // The fallback takes the first responsible doctor with the fastlege role. If there
                // is none, or its report-format name is empty, the name becomes the unknown text.
                ResponsibleDoctor fastLegeType =
                    patient.ResponsibleDoctors.FirstOrDefault(x => x.Role == CodingSystems.RoleToPatientM25.Fastlege);

                responsibleDoctorName = !string.IsNullOrEmpty(fastLegeType?.FullNameReportFormat) ? fastLegeType.FullNameReportFormat : this.i18N.S26Unknown;
            }

            List<VibConfirmation> vibConfs = this.patientRepository.LoadVibConfirmationsForPatient(patient.Id).ToList();

            string userAndDateCreated = $"{clock.Today.ToShortDateString()} {userInformation.User.Initials}";

            // Takes the first confirmation in repository order that is not of type Removed. Which
            // one counts as current therefore depends on the order returned by
            // LoadVibConfirmationsForPatient.
            VibConfirmation confirmation =
                vibConfs.FirstOrDefault(x => x.ConfirmationType != VibConfirmation.VibConfirmationType.Removed);

            string confirmationInfo = this.GetConfirmationInfo(confirmation);

            return new PloFormPatient
            {
                Name = string.Format("{0} {1}", patient.Patient.GivenName, patient.Patient.FamilyName),
                Ident = patient.Patient.IdentityText,
                Street = address != null ? address.StreetAdr : string.Empty,
                PostalCode = address != null ? address.PostalCode : string.Empty,
                City = address != null ? address.City : string.Empty,
                ConfirmationInfo = confirmationInfo,
                UserAndDate = userAndDateCreated,
                Fastlege = responsibleDoctorName,
                FastlegeClinic = clinicName,
                AdmissionOrganization = organizationName
            };
        }

        /// <summary>
        /// Formats a confirmation as its short date followed by the confirming user's initials.
        /// Without a confirmation it returns the unknown text.
        /// </summary>
        private string GetConfirmationInfo(VibConfirmation confirmation)
        {
            if (confirmation != null)
            {
                // The user is looked up by the stored user id, and the line needs that user to be
                // found in order to read the initials.
                string confirmedByUserId = this.userRepository.GetUserByUserId(confirmation.ConfirmedByUserId).Initials;
                string confirmationTimestamp = confirmation.ConfirmationTimestamp.ToShortDateString();
                return $"{confirmationTimestamp} {confirmedByUserId}";
            }

            return this.i18N.R20Unknown;
        }

        /// <summary>
        /// Splits the cave names into lines of CaveColCnt entries. Seven names give lines of 3, 3
        /// and 1, and an empty array gives no lines at all.
        /// </summary>
        private static IList<ThreeColumnCaveLine> GenerateCaveForPloForm(string[] caves)
        {
            var cavePloLines = new List<ThreeColumnCaveLine>();

            if (caves.Any())
            {
                int countCaves = 0;
                var caveWithinALine = new List<string>();
                foreach (var cave in caves)
                {
                    // The counter runs 1 to 3 for the current line. On the fourth name the filled
                    // line is flushed, and the counter restarts at 1 for the name about to be
                    // added.
                    countCaves++;
                    if (countCaves > CaveColCnt)
                    {
                        cavePloLines.Add(new ThreeColumnCaveLine(caveWithinALine));
                        caveWithinALine = new List<string>();
                        countCaves = 1;
                    }

                    caveWithinALine.Add(cave);
                }
                // Flushes the last line, which may be only partly filled.
                cavePloLines.Add(new ThreeColumnCaveLine(caveWithinALine));
            }

            return cavePloLines;
        }

        /// <summary>
        /// A prescription is printable only when it has properties and a Forskrivning in its
        /// prescription document. The row builders dereference both without further checks, so only
        /// filtered prescriptions may be passed to them.
        /// </summary>
        private static bool PloFormPrintable(VibItem prescription)
        {
            return prescription.PrescriptionProperties != null && prescription.Prescription?.ReseptDokLegemiddel?.Forskrivning != null;
        }

        /// <summary>
        /// Builds one list-form row from a printable prescription. The dates, use text, diagnosis,
        /// dose per time of day, dose unit, consumption text, prescriber and draft and stop flags
        /// are each derived from the prescription and its properties.
        /// </summary>
        private LibOnPloMedicationInfo GenerateLibOnPloMedicationInfo(VibItem prescription)
        {
            var props = prescription.PrescriptionProperties;
            var doc = prescription.Prescription.ReseptDokLegemiddel;
            IList<Dosering> doserings = doc.Forskrivning.Dosering;

            var shortDoseText = props.ShortDosing != null ? props.ShortDosing.DN : null;
            var medicatonId = prescription.Prescription.Legemiddel?.Id;

            // A simple dose per time of day exists only when there is exactly one Dosering that
            // passes the simple-dosering rules. Otherwise this is null and Consumption falls back
            // to a short description.
            var dayDosing = GetDayDosing(doserings);

            var dssn = props.Dssn;

            // The clock is read once, so every comparison in this row uses the same moment.
            var now = this.clock.Now;

            // Start date rule, in order. A future treatment start is printed with a leading
            // asterisk. Otherwise an imported prescription with a public prescription date shows
            // that date. Otherwise a prescription that replaces an earlier item shows its creation
            // time. Otherwise the treatment start is shown. A null treatment start is never ">
            // now", so it skips the asterisk case.
            return new LibOnPloMedicationInfo
            {
                DeliveryMode = props.DeliveryMode,
                StartDate = prescription.TreatmentStartDate > now
                                ? string.Format("*{0}", prescription.TreatmentStartDate?.ToShortDateString())
                                : (prescription.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription &&
                                   prescription.PublicM1Resept?.Forskrivningsdato != null
                                       ? prescription.PublicM1Resept.Forskrivningsdato.ToShortDateString()
                                       : (prescription.PreviousVibItemId != System.Guid.Empty ? prescription.PrescriptionCreateTime.ToShortDateString() : prescription.TreatmentStartDate?.ToShortDateString())),
                StopDate = prescription.TreatmentStop?.StopDate.ToShortDateString(),
                Use = this.GetUseString(doc.Forskrivning.Bruk),
                Name = prescription.PrescriptionName,
                CodedDiagnosis = props.Diagnosis != null ? string.Format("{0} {1}", props.Diagnosis.V, props.Diagnosis.DN) : null,
                Indication = props.Indikasjon,
                Application = doc.Forskrivning.Bruksomrade,
                ForholdsregelVedInntak = prescription.ForholdsRegel,
                DssnText = !string.IsNullOrWhiteSpace(props.Dssn) ? props.Dssn : string.Empty,
                Dosing = dayDosing,
                DosingUnit = this.GetPloLibFormDosingUnit(doserings) ?? this.GetPloLibFormDosingUnit(shortDoseText, medicatonId) ?? this.GetPloLibFormDosingUnitDssn(dssn, medicatonId),
                Consumption = dayDosing?.Total != null ? this.i18N.R20CountPerDay(dayDosing.Total.Value, string.Empty).TrimEnd() : Consumption.ShortDescription(doserings),
                Prescribed = this.GetPloLibPrescribed(prescription),
                IsDraft = prescription.CurrentState == VibItemStates.Draft || props.IsProposedToSeponate || props.IsDraftRecall,
                IsPassedStopDateProposal = (props.IsProposedToSeponate && prescription.TreatmentStop != null && prescription.TreatmentStop.StopDate < now) || (prescription.CurrentDraftState == DraftStates.Modified && prescription.TreatmentStop?.StopDate.Date < now.Date), // Is required to compare date to make sure that the stop date has passed for the entire day before we add passed stop date
                FirstDoseIsInTheFuture = prescription.TreatmentStartDate > now,
                LocalLibComment = prescription.LibComment?.Comment,
            };
        }

        /// <summary>
        /// Builds one weekly-form row. It differs from the list row in its start date, which uses
        /// the state change date unless the start is in the future. It also carries seven daily
        /// doses from GetOneWeekDosing and uses the Dosett prescriber text. Its dose unit lookup
        /// has no Dssn fallback.
        /// </summary>
        private DosettMedicationInfo GenerateDosettMedicationInfoWeek(VibItem prescription, DateTime startDate)
        {
            var props = prescription.PrescriptionProperties;
            var doc = prescription.Prescription.ReseptDokLegemiddel;
            var doserings = doc.Forskrivning.Dosering;
            var shortDoseText = props.ShortDosing != null ? props.ShortDosing.DN : null;
            var medicatonId = prescription.Prescription.Legemiddel?.Id;
            // A row counts as a draft when the item is in Draft state, is proposed for stopping or
            // is a draft recall. This flag is also copied into each daily dose.
            var isDraft = prescription.CurrentState == VibItemStates.Draft || props.IsProposedToSeponate || props.IsDraftRecall;
            var now = this.clock.Now;

            return new DosettMedicationInfo
            {
                DeliveryMode = props.DeliveryMode,
                StartDate = prescription.TreatmentStartDate > now ? $"*{prescription.TreatmentStartDate?.ToShortDateString()}" : prescription.StateChangeDate.ToShortDateString(),
                StopDate = prescription.TreatmentStop?.StopDate.ToShortDateString(),
                Use = this.GetUseString(doc.Forskrivning.Bruk),
                Name = prescription.PrescriptionName,
                CodedDiagnosis = props.Diagnosis != null ? string.Format("{0} {1}", props.Diagnosis.V, props.Diagnosis.DN) : null,
                Indication = props.Indikasjon,
                Application = doc.Forskrivning.Bruksomrade,
                DssnText = !string.IsNullOrWhiteSpace(props.Dssn) ? props.Dssn : string.Empty,
                Dosing = GetOneWeekDosing(doserings, startDate, isDraft),
                DosingUnit = this.GetPloLibFormDosingUnit(doserings) ?? this.GetPloLibFormDosingUnit(shortDoseText, medicatonId),
                Prescribed = this.GetDosettPrescribed(prescription),
                IsDraft = isDraft,
                IsPassedStopDateProposal = (props.IsProposedToSeponate && prescription.TreatmentStop != null && prescription.TreatmentStop.StopDate < now) || (prescription.CurrentDraftState == DraftStates.Modified && prescription.TreatmentStop?.StopDate.Date < now.Date), // Is required to compare date to make sure that the stop date has passed for the entire day before we add passed stop date
                FirstDoseIsInTheFuture = prescription.TreatmentStartDate > now
            };
        }

        /// <summary>
        /// Reuses the list-form row and replaces its dose with one day's dose. Here the draft flag
        /// for the week calculation comes only from the Draft state, not from the stop proposal or
        /// recall flags.
        /// </summary>
        private LibOnPloMedicationInfo GenerateDosettMedicationInfoDay(VibItem prescription, DateTime date)
        {
            var info = this.GenerateLibOnPloMedicationInfo(prescription);
            var weeklyDosage = GetOneWeekDosing(prescription.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering, date, prescription.CurrentState == VibItemStates.Draft);
            // Only when DaysAreEqual holds does the Monday dose stand for the whole week.
            // Otherwise the dose is cleared, so that the day form does not print one day as if it
            // were every day.
            if (weeklyDosage != null && weeklyDosage.DaysAreEqual)
            {
                info.Dosing = weeklyDosage.Monday;
            }
            else
            {
                info.Dosing = null;
            }

            return info;
        }

        /// <summary>
        /// Maps the Bruk code value to the localized fixed, as-needed or course text. Any other
        /// code gives null, and null uses compare equal in the UseChanged marking.
        /// </summary>
        private string GetUseString(CodedString bruk)
        {
            string useString = null;
            if (bruk.V == CodingSystems.Legemiddelbruk.Fast.V)
            {
                useString = this.i18N.S15FixedUse;
            }
            else if (bruk.V == CodingSystems.Legemiddelbruk.VedBehov.V)
            {
                useString = this.i18N.S15AsNeededUse;
            }
            else if (bruk.V == CodingSystems.Legemiddelbruk.Kur.V)
            {
                useString = this.i18N.S15Course;
            }

            return useString;
        }

        /// <summary>
        /// Last fallback for the dose unit: the Kortdose repository is looked up by the Dssn text
        /// and the medication id. It returns null when nothing, or no unit, is found.
        /// </summary>
        private string GetPloLibFormDosingUnitDssn(string dssn, string medicationId)
        {
            KortdoseAndDoseUnit kortdose = this.kortdoseRepository.GetKortdoseInfoByDssn(dssn, medicationId);
            if (kortdose != null && kortdose.DoseUnit != null)
            {
                return kortdose.DoseUnit.DN;
            }

            return null;
        }

        /// <summary>
        /// Second fallback for the dose unit: the same kind of lookup, keyed by the short dosing
        /// text.
        /// </summary>
        private string GetPloLibFormDosingUnit(string shortDosing, string medicationId)
        {
            KortdoseAndDoseUnit kortdose = this.kortdoseRepository.GetKortdoseInfoByShortdose(shortDosing, medicationId);
            if (kortdose != null && kortdose.DoseUnit != null)
            {
                return kortdose.DoseUnit.DN;
            }

            return null;
        }

        /// <summary>
        /// Drafts print no prescriber and get an empty string, except drafts that
        /// VibItemStates.IsDraftImport treats as imports, which still show their prescriber.
        /// </summary>
        private string GetPloLibPrescribed(VibItem prescription)
        {
            var prescribed = string.Empty;

            if (prescription.CurrentState != VibItemStates.Draft || VibItemStates.IsDraftImport(prescription.CurrentState, prescription.CurrentDraftState, prescription.PrescriptionType))
            {
                prescribed = GetPrescriber(prescription);
            }

            return prescribed;
        }
        
        /// <summary>
        /// On the weekly form every draft, imported or not, shows the unsigned text instead of a
        /// prescriber.
        /// </summary>
        private string GetDosettPrescribed(VibItem prescription)
        {
            var prescribed = this.i18N.R20Unsigned;

            if (prescription.CurrentState != VibItemStates.Draft)
            {
                prescribed = GetPrescriber(prescription);
            }

            return prescribed;
        }

        /// <summary>
        /// A missing prescriber, or one with a blank full name, prints as the unknown text.
        /// </summary>
        private string GetPrescriber(VibItem prescription)
        {
            var prescriber = this.prescriberInfo.GetPrintablePrescriber(prescription);
            if (string.IsNullOrWhiteSpace(prescriber?.FullNavn))
            {
                return this.i18N.R20Unknown;
            }

            return prescriber.FullNavn;
        }

        /// <summary>
        /// Creates a genericdayxosing with the the values in the structured doserings object if it contains a single simple dos
        /// </summary>
        /// <param name="doserings">IList with doserings</param>
        /// <returns>null if there are not exactly one simple dos, else the values for it in a genericdayxosing</returns>
        public static DayDosing GetDayDosing(IList<Dosering> doserings)
        {
            if (doserings != null && doserings.Any() && doserings.Count == 1)
            {
                return GetDayDosing(doserings.First());
            }

            return null;
        }

        /// <summary>
        /// Creates a genericdayxosing with the the values in the structured dosering object if it contains a simple dos
        /// </summary>
        /// <param name="dosering">structured dosering object</param>
        /// <returns>null if the dosering is not simple, else the values for it in a genericdayxosing</returns>
        public static DayDosing GetDayDosing(Dosering dosering)
        {
            // Only doserings without exact times, fixed-weekday data or clock times, and with at
            // most a daily interval, are read here. An empty time list passes and yields a
            // DayDosing with no slots set.
            if (!DoseringIsInvalidAsSimpleDosering(dosering))
            {
                if (dosering.DoseFastTidspunkt.All(t => t.GisEksakt == false && t.Tidsomrade != null))
                {
                    DayDosing dayDosing = new DayDosing();
                    // Each time entry fills the slot matching its time-of-day code. If two entries
                    // share a code, the later one overwrites the earlier, and codes outside the
                    // six slots are ignored.
                    foreach (var doseFast in dosering.DoseFastTidspunkt)
                    {
                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.Morgen.V)
                        {
                            dayDosing.Morning = doseFast.Mengde.V;
                        }

                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.Formiddag.V)
                        {
                            dayDosing.MidMorning = doseFast.Mengde.V;
                        }

                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.MidtPaDagen.V)
                        {
                            dayDosing.Midday = doseFast.Mengde.V;
                        }

                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.Ettermiddag.V)
                        {
                            dayDosing.Afternoon = doseFast.Mengde.V;
                        }

                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.Kveld.V)
                        {
                            dayDosing.Evening = doseFast.Mengde.V;
                        }

                        if (doseFast.Tidsomrade.V == CodingSystems.TimeOfDay.Natt.V)
                        {
                            dayDosing.Night = doseFast.Mengde.V;
                        }
                    }

                    return dayDosing;
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the unit of the first time entry across all doserings and returns it only if it
        /// matches the display name of a known DoseringEnhet. An unknown unit, or doserings without
        /// time entries, gives null, so the caller tries the Kortdose fallbacks.
        /// </summary>
        public string GetPloLibFormDosingUnit(IList<Dosering> doserings)
        {
            if (doserings != null && doserings.Any())
            {
                if (doserings.Any(d => d.DoseFastTidspunkt.Any()))
                {
                    var unit = doserings.SelectMany(d => d.DoseFastTidspunkt).First().Mengde.U;
                    var doseringEnum = codingSystems.DoseringEnhet.All.FirstOrDefault(x => x.DN == unit);
                    if (doseringEnum != null)
                    {
                        return doseringEnum.DN;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a genericweekxosing with the the values in the structured doserings object
        /// </summary>
        /// <param name="structuredDosings">objects with structured dos</param>
        /// <param name="startDate">Monday of the week you want dosages for</param>
        /// <param name="isDraft">True if the medication is a draft</param>
        /// <returns>null if there are no doserings or the doserings of the week are not all given by time of day, else the values in a genericweekdosing object</returns>
        public static WeeklyDayDosing GetOneWeekDosing(IList<Dosering> structuredDosings, DateTime startDate, bool isDraft)
        {

            // Only doserings that overlap the week are considered. If none overlap, All holds on
            // the empty list and every day gets an empty DayDosing rather than a null week.
            if (structuredDosings != null && structuredDosings.Any())
            {
                IList<Dosering> overlappingDoserings = GetDoseringsOverlappingWeek(structuredDosings, startDate);

                // A week is returned only when every time entry uses a time-of-day range and is
                // not given at an exact time. Any exact or clock-only entry makes the whole week
                // null.
                if (overlappingDoserings.All(d => d.DoseFastTidspunkt.All(t => t.GisEksakt == false && t.Tidsomrade != null)))
                {
                    return new WeeklyDayDosing
                    {
                        Monday = GetOneDayDosing(overlappingDoserings, startDate, isDraft, CodingSystems.WeekDays.Monday),
                        Tuesday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(1), isDraft, CodingSystems.WeekDays.Tuesday),
                        Wednesday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(2), isDraft, CodingSystems.WeekDays.Wednesday),
                        Thursday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(3), isDraft, CodingSystems.WeekDays.Thursday),
                        Friday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(4), isDraft, CodingSystems.WeekDays.Friday),
                        Saturday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(5), isDraft, CodingSystems.WeekDays.Saturday),
                        Sunday = GetOneDayDosing(overlappingDoserings, startDate.AddDays(6), isDraft, CodingSystems.WeekDays.Sunday)
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps doserings that start on or before the Sunday and that have no stop, or a stop at
        /// least one day after the Monday. The stop is thus treated as the day after the last dose
        /// day, so a stop on Monday excludes the week. A dosering with no start time never passes
        /// the start comparison.
        /// </summary>
        private static IList<Dosering> GetDoseringsOverlappingWeek(IEnumerable<Dosering> structuredDosings, DateTime monday)
        {
            var sunday = monday.AddDays(6);

            return structuredDosings
                .Select(dosering => new { dosering, start = dosering.Starttidspunkt.ToDateTime() }) // Calculate start datetime for dosering
                .Select(a => new { dosering = a, stop = a.dosering.Sluttidspunkt.ToDateTime() })  // Calculate stop datetime for dosering
                .Where(a => a.dosering.start <= sunday)  // Get those starting before sunday
                .Select(a => a.dosering.dosering)
                .Select(dosering => new { dosering, stop = dosering.Sluttidspunkt.ToDateTime() }) // Calculate stop datetime for dosering
                .Where(a => a.stop == null || a.stop.Value.AddDays(-1) >= monday)  // Get those stopping at the monday or after
                .Select(a => a.dosering)
                .ToList();
        }

        /// <summary>
        /// Finds the first dosering whose period covers dosingDay, using the same exclusive-stop
        /// rule as the week filter, and reads its six slots for that weekday. Missing amounts
        /// become 0. If no dosering covers the day, or the time-entry rules fail, an empty
        /// DayDosing is returned without the draft flag.
        /// </summary>
        private static DayDosing GetOneDayDosing(IList<Dosering> structuredDosings, DateTime dosingDay, bool isDraft, CodedValue weekday)
        {
            if (structuredDosings != null && structuredDosings.Any() && structuredDosings.All(d => d.DoseFastTidspunkt.All(t => t.GisEksakt == false && t.Tidsomrade != null)))
            {
                foreach (var dosering in structuredDosings.ToList())
                {
                    if (dosingDay >= dosering.Starttidspunkt.ToDateTime() && !(dosering.Sluttidspunkt.ToDateTime().HasValue && dosingDay > dosering.Sluttidspunkt.ToDateTime().Value.AddDays(-1)))
                    {
                        // A time entry listing this weekday with a days-on/days-off cycle can
                        // switch the whole day off. When there is no stop, the cycle is checked
                        // for one year from the start.
                        var doseFast = dosering.DoseFastTidspunkt.FirstOrDefault(x => x.FastDose != null && x.FastDose.FasteUkedager.Any(y => y.V == weekday.V));
                        if (doseFast != null && doseFast.FastDose.DagerPa != null && doseFast.FastDose.DagerAv != null)
                        {
                            var initialDate = dosering.Starttidspunkt.ToDateTime().Value;
                            var stopDate = dosering.Sluttidspunkt.ToDateTime() ?? initialDate.AddYears(1);
                            // An off day in the cycle returns an empty DayDosing immediately, so
                            // no later dosering is tried for that day.
                            if (!IsDosingWeek(initialDate, stopDate, dosingDay, doseFast.FastDose.DagerPa.Value, doseFast.FastDose.DagerAv.Value))
                            {
                                return new DayDosing();
                            }
                        }
                        return new DayDosing
                        {
                            Morning = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.Morgen, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            MidMorning = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.Formiddag, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            Midday = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.MidtPaDagen, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            Afternoon = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.Ettermiddag, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            Evening = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.Kveld, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            Night = GetAmountForTimeslot(dosering.DoseFastTidspunkt, CodingSystems.TimeOfDay.Natt, weekday, dosering.Starttidspunkt.ToDateTime().Value, dosingDay) ?? 0,
                            IsDraft = isDraft
                        };
                    }
                }
            }

            return new DayDosing();
        }

        /// <summary>
        /// Walks the on/off cycle from the dosering start, adding daysOn and then daysOff, and
        /// reports the phase of the step that contains doseDate. With 3 on and 4 off, day offsets 0
        /// to 2 are on and 3 to 6 are off. A date at or beyond the stop date gives false.
        /// </summary>
        private static bool IsDosingWeek(DateTime doseringInitialDate, DateTime doseringStopDate, DateTime doseDate, int daysOn, int daysOff)
        {
            bool isDaysOn = false;
            for (var d = doseringInitialDate; d < doseringStopDate; doseringInitialDate = d)
            {
                if (!isDaysOn)
                {
                    d = d.AddDays(daysOn);
                    isDaysOn = true;
                }
                else
                {
                    d = d.AddDays(daysOff);
                    isDaysOn = false;
                }

                if (doseDate < d)
                {
                    return isDaysOn;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the amount for one time slot in three tiers. The first is an entry for that slot
        /// whose fixed-weekday list includes the weekday. The second is an entry with no weekdays
        /// but a days-on/off cycle that puts the day in an on-period. The third is an entry with an
        /// interval whose steps land on the day. No match gives null.
        /// </summary>
        private static double? GetAmountForTimeslot(IList<DoseFastTidspunkt> doseFast, CodedValue timeslot, CodedValue weekday, DateTime startDate, DateTime day)
        {
            var dosering = doseFast.FirstOrDefault(x => x.Tidsomrade.V == timeslot.V && x.FastDose != null && x.FastDose.FasteUkedager.Any(y => y.V == weekday.V));
            if (dosering == null)
            {
                dosering = doseFast.FirstOrDefault(x => x.Tidsomrade.V == timeslot.V && x.FastDose != null && !x.FastDose.FasteUkedager.Any() && x.FastDose.DagerAv.HasValue && x.FastDose.DagerPa.HasValue && IsDateInDaysOnOrOff(x.FastDose.DagerPa.Value, x.FastDose.DagerAv.Value, startDate, day));
            }

            if (dosering == null)
            {
                dosering = doseFast.FirstOrDefault(x => x.Tidsomrade.V == timeslot.V && x.Intervall?.V != null && IsDateOnIntervalEnds(x.Intervall.V.Value, startDate, day));
            }

            return dosering?.Mengde.V;
        }

        /// <summary>
        /// An interval of 1 or less means every day. Otherwise the start date is stepped forward by
        /// the interval until it reaches or passes the test day, and the result is true only on an
        /// exact landing. For interval 3, offset 6 is true and offset 7 is false. A day before the
        /// start gives false.
        /// </summary>
        private static bool IsDateOnIntervalEnds(double interval, DateTime start, DateTime testDay)
        {
            if (interval > 1)
            {
                var test = testDay.Date;
                var current = start.Date;
                var result = current == test;
                while (current < test)
                {
                    current = current.AddDays(interval);
                    result = test == current.Date;
                }

                return result;
            }

            return true;
        }

        /// <summary>
        /// Tracks the end of the current phase, beginning with the last on-day (start plus daysOn
        /// minus 1), and flips between off and on phases until the day falls within one. With 2 on
        /// and 3 off, offset 1 is on, offset 3 is off and offset 6 is on. The walk stops one year
        /// after the start, and the phase reached at that point is returned.
        /// </summary>
        private static bool IsDateInDaysOnOrOff(int daysOn, int daysOff, DateTime startDate, DateTime day)
        {
            var periodEnd = startDate.AddDays(daysOn - 1);
            var maxPeriodDate = startDate.AddYears(1);
            var daysOnOffPeriod = true;
            do
            {
                if (day <= periodEnd)
                {
                    break;
                }

                periodEnd = daysOnOffPeriod ? periodEnd.AddDays(daysOff) : periodEnd.AddDays(daysOn);
                daysOnOffPeriod = !daysOnOffPeriod;
            }
            while (periodEnd < maxPeriodDate);

            return daysOnOffPeriod;
        }

        /// <summary>
        /// Checks if a structured dosering follows the same principles as a simple dosering 
        /// </summary>
        /// <param name="dosering">The Dosering to check</param>
        /// <returns>True if the dosering does not follow the principles of a simple dosering, false if the dosering follows the principles of a simple dosering</returns>
        private static bool DoseringIsInvalidAsSimpleDosering(Dosering dosering)
        {
            // A null time list cannot be read as a simple dose.
            if (dosering.DoseFastTidspunkt == null)
            {
                return true;
            }
            else
            {
                foreach (var dosetime in dosering.DoseFastTidspunkt)
                {
                    // Exact-time, fixed-weekday or clock-time entries, and entries without a
                    // time-of-day range, cannot be shown as one dose per slot.
                    if (dosetime.GisEksakt || dosetime.FastDose != null || dosetime.Klokkeslett != null || dosetime.Tidsomrade == null)
                    {
                        return true;
                    }

                    // An interval is allowed only when it means every single day. Any other value
                    // or unit makes the dosering non-simple.
                    if (dosetime.Intervall != null && (dosetime.Intervall.V != 1 || dosetime.Intervall.U != CodingSystems.TimeUnit.Day.V))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
