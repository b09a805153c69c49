/*
 * Builds the printable data for one patient's journal of AntiCoagulantJournalEntry records.
 * GenerateAkJournal finds the history group, either as given or from the patient. It then loads
 * the head of that history chain, fetches the full item through the journal service, and fills an
 * AkJournalPrintoutData with captions and with the patient, Plo and doctor text blocks. Journal
 * entries are filtered by a whole-day date range and turned into an ordered list of printout rows:
 * the first entry is the current dosing, and the rest become earlier dosings, split by group
 * headers when interval, strength or diagnosis changes. CreateDataRow and FormatAkValue turn
 * single entries and numbers into row text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories;
using AntiCoagulantJournalEntry = VALMEBEX.Common.DataModel.AntiCoagulantJournalEntry;
using AntiCoagulantJournalEntryBase = VALMEBEX.Common.DataModel.AntiCoagulantJournalEntryBase;
using UnstructuredAntiCoagulantJournalEntry = VALMEBEX.Common.DataModel.UnstructuredAntiCoagulantJournalEntry;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// Holds only injected services and no per-call state; each call to GenerateAkJournal builds a
    /// new result object.
    /// </summary>
    public class AkJournalReportGenerator : IAkJournalReportGenerator
    {
        private readonly IWcfCaveService caveService;
        private readonly IWcfPatientService patientService;
        private readonly IClock clock;
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        private readonly IInstitutionRepository institutionRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IWcfAkJournalService akJournalService;
        private readonly IVibItemRepository vibItemRepository;

        public AkJournalReportGenerator(IWcfCaveService caveService, IWcfPatientService patientService, IClock clock, IUserInformation userInformation, IUserRepository userRepository, IInstitutionRepository institutionRepository, IInstitutionInformation institutionInformation, IWcfAkJournalService akJournalService, IVibItemRepository vibItemRepository)
        {
            this.caveService = caveService;
            this.patientService = patientService;
            this.clock = clock;
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.institutionRepository = institutionRepository;
            this.institutionInformation = institutionInformation;
            this.akJournalService = akJournalService;
            this.vibItemRepository = vibItemRepository;
        }

        #region Implementation of IAkJournalReportGenerator

        /// <summary>
        /// Returns null when no history group is found, when the chain has no head, or when the
        /// journal service returns no item. Otherwise it returns a result whose dosing fields stay
        /// unset if no entry survives the date filter. currentOnly drops the earlier-dosings table
        /// and hides the stop date unless a stop exists.
        /// </summary>
        public AkJournalPrintoutData GenerateAkJournal(Guid? historyGroupId, DateTime? startDate, DateTime? endDate, Guid? responsibleDoctorId, bool currentOnly, Guid? patientId, string sone, string delsone, string distrikt)
        {
            var result = new AkJournalPrintoutData();
            
            // An explicit historyGroupId wins; the patient's active journal group is looked up
            // only when none was given.
            if (!historyGroupId.HasValue && patientId.HasValue)
            {
                historyGroupId = vibItemRepository.GetActiveAnticoagulantJournalHistoryGroupId(patientId.Value);
            }
            if (!historyGroupId.HasValue) {
                return null;
            }

            // The head of the history chain supplies the id used to fetch the full item together
            // with its journal history.
            var headVibItem = vibItemRepository.LoadHeadOfHistoryChain(historyGroupId.Value);

            if (headVibItem == null) {
                return null;
            }

            //Use Core service to fetch VibItem to avoid CleanForSending messing up the AK - journal, this will also allow us to view an unfinalized journal in the print form
            var vibItem = akJournalService.GetVibItemWithAkHistory(headVibItem.Id, patientId, false);
            if (vibItem == null) {
                return null;
            }

            // Draft state selects the unsigned caption and the proposed-stop label, and it is
            // later passed to the current dosing row only.
            result.IsDraft = vibItem.IsDraft;
            result.ReportCaption = vibItem.IsDraft ? "Usignert AK - journal" : "AK - journal";
            result.StopDateLabel = vibItem.IsDraft ? "Foreslått seponeringsdato:" : "Seponeringsdato:";

            // Patient details come from the item's PatientId, not from the patientId argument,
            // which may be null when a historyGroupId was given.
            var patient = patientService.GetPatient(vibItem.PatientId);
            var patientInformation = patient.Patient;
            var patientAddress = patientInformation.Address;

            // Four lines: full name, identity text, street, then postal code and city; a missing
            // address leaves those lines empty.
            result.PatientInformation = $"{patient.FullName}{Environment.NewLine}{patientInformation.IdentityText}{Environment.NewLine}{patientAddress?.StreetAdr}{Environment.NewLine}{patientAddress?.PostalCode} {patientAddress?.City}";
            
            var currentInstitution = institutionInformation.GetCurrentInstitution();

            // Any non-blank manual sone, delsone or distrikt takes priority over the patient's own
            // PloInfo, and is printed in the order distrikt, sone, delsone.
            var isManualPlo = !string.IsNullOrWhiteSpace(sone) || !string.IsNullOrWhiteSpace(delsone) || !string.IsNullOrWhiteSpace(distrikt);
            if (patient.PloInfo != null && patient.PloInfo.PloManaged || isManualPlo)
            {
                if (isManualPlo)
                {
                    result.PloInformation = $"{distrikt}{Environment.NewLine}{sone}{Environment.NewLine}{delsone}";
                }
                else
                {
                    var ploUnit = patient.PloInfo.PloUnit;
                    result.PloInformation = $"{ploUnit?.Name}{Environment.NewLine}{ploUnit?.PostAddressText}{Environment.NewLine}{ploUnit?.Municipality?.DN ?? ""}";
                }
            }


            // The GP is resolved from the patient's FastlegeHprId; the GP's institution is looked
            // up only when that user has a HerIdent.
            var doctor = (string.IsNullOrEmpty(patient.FastlegeHprId)) ? null : userRepository.GetUserByHprId(patient.FastlegeHprId);
            var organization = doctor == null || doctor.HerIdent == null ? null : institutionRepository.GetInstitutionByIdents(new[] { (Ident)doctor.HerIdent }, true);

            var fastlege = string.Empty;
            // Fallback when no user matches the HPR id: use the first responsible doctor with the
            // Fastlege role, or leave the line empty.
            if (doctor == null)
            {
                var fastlegeResponsible = patient.ResponsibleDoctors.FirstOrDefault(x => x.Role == RoleToPatientM25.Fastlege);
                fastlege = fastlegeResponsible != null && !string.IsNullOrEmpty(fastlegeResponsible.FullNameReportFormat) ? $"Fastlege: {fastlegeResponsible.FullNameReportFormat}" : string.Empty;
            }

            // A chosen responsible doctor gives a block with that doctor's name and HprId plus the
            // current institution's contact details. Without one, the block shows the institution,
            // the print date as ddMMyy with the user's initials, the GP line and the GP's
            // organization.
            if (responsibleDoctorId.HasValue)
            {
                var responsibleDoctor = userRepository.GetUserByUserId(responsibleDoctorId.Value);
                result.DoctorAndOrganization = $"{responsibleDoctor.FullName}{Environment.NewLine}{responsibleDoctor.HprId}{Environment.NewLine}{currentInstitution?.Name}{Environment.NewLine}{currentInstitution?.PhoneNumber}{Environment.NewLine}{currentInstitution?.StreetAddress}";
            }
            else
            {
                result.DoctorAndOrganization = $"{currentInstitution?.Name}{Environment.NewLine}Utskrevet: {clock.Today.ToString("ddMMyy")} {userInformation.User.Initials}{Environment.NewLine}{(doctor == null ? fastlege : $"Fastlege: {doctor.FullName}")}{Environment.NewLine}{organization?.Name}";
            }
            

            // Only structured and unstructured entries are kept; other entry types in the journal
            // are dropped here, so CreateDataRow only receives these two kinds.
            var akJournalEntries = vibItem.AntiCoagulantJournal.Where(ak => ak is AntiCoagulantJournalEntry || ak is UnstructuredAntiCoagulantJournalEntry).ToList();

            // Both bounds work on whole days. startDate keeps entries from midnight of its day.
            // endDate keeps entries before midnight of the following day, so an endDate at 15:00
            // still includes dosings later that same day.
            if (startDate.HasValue)
            {
                akJournalEntries = akJournalEntries.Where(x => x.DosingDate >= startDate.Value.Date).ToList();
            }

            if (endDate.HasValue)
            {
                akJournalEntries = akJournalEntries.Where(x => x.DosingDate < endDate.Value.Date.AddDays(1)).ToList();
            }


            if (akJournalEntries.Any())
            {
                // The first entry in the journal's own order is treated as the current dosing; it
                // feeds the header fields and the top table, and every later entry counts as
                // history.
                var mainAkEntry = akJournalEntries.First();
                var isAkEntry = mainAkEntry is AntiCoagulantJournalEntry;

                result.MedicineName = vibItem.PrescriptionName;
                result.IndicationAndComment = string.Format(mainAkEntry.DiagnosisIndicationFormat);
                // Unstructured entries carry no INR interval, so the interval is blank when the
                // main entry is unstructured.
                result.InrInterval = isAkEntry ? ((AntiCoagulantJournalEntry)mainAkEntry).AnbInrNivaInterval : "";
                result.StartDate = vibItem.TreatmentStartDate.HasValue ? vibItem.TreatmentStartDate.Value.ToString("d") : null;
                result.EndDate = vibItem.TreatmentStop?.StopDate.ToString("d");
                // The stop date is always shown for a full report; for a current-only report it is
                // shown only when a stop exists.
                result.IsEndDateVisible = !currentOnly || vibItem.TreatmentStop != null;
                result.CurrentDate = clock.Today.ToLongDateString();

                // The current table has five items: main header, column header, group header with
                // interval and diagnosis, the single data row, and an end marker.
                result.DosingItems = new List<IAkJournalPrintoutData>
                                        {
                                            new AkJournalPrintoutDataMainHeader("Dosering"),
                                            new AkJournalPrintoutDataRowHeader(),
                                            new AkJournalPrintoutDataGroupHeader(result.InrInterval, "", mainAkEntry.Diagnosis, mainAkEntry.IsImported),
                                            CreateDataRow(mainAkEntry, vibItem.IsDraft),
                                            new AkJournalPrintoutEndOfTableRow()
                                        };

                
                // These track the previous entry's NameFormStrength and Diagnosis, so each
                // historical group header names only a strength or diagnosis that changed.
                var previousAnbInrNivaInterval = mainAkEntry.NameFormStrength;
                var previousDiagnosis = mainAkEntry.Diagnosis;

                if (!currentOnly && akJournalEntries.Count > 1)
                {
                    result.DosingItems.Add(new AkJournalPrintoutDataMainHeader("Tidligere doseringer"));

                    // Starts empty rather than at the main entry's interval, so the first
                    // structured historical entry with a non-empty interval always opens a new
                    // group.
                    var lastInterval = "";
                    result.DosingItems.Add(new AkJournalPrintoutDataRowHeader());

                    foreach (var akEntry in akJournalEntries.Skip(1))
                    {
                        // Example with history entries B (structured, interval 2-3), then C and D
                        // (unstructured). B differs from the empty lastInterval, so a header with
                        // 2-3 is added and lastInterval becomes 2-3. C is unstructured after an
                        // interval group, so it gets a blank-interval header and lastInterval is
                        // reset. D then gets a header only if its strength or diagnosis differs
                        // from C.
                        if (akEntry is AntiCoagulantJournalEntry)
                        {
                            var joJournalEntry = akEntry as AntiCoagulantJournalEntry;
                            if (joJournalEntry.AnbInrNivaInterval != lastInterval || joJournalEntry.NameFormStrength != previousAnbInrNivaInterval || joJournalEntry.Diagnosis != previousDiagnosis)
                            {
                                // Strength and diagnosis appear in the header only when a previous
                                // value existed and differs, so a change from an empty value
                                // prints nothing.
                                result.DosingItems.Add(new AkJournalPrintoutDataGroupHeader(joJournalEntry.AnbInrNivaInterval,
                                                                                            !String.IsNullOrEmpty(previousAnbInrNivaInterval) && 
                                                                                            previousAnbInrNivaInterval != joJournalEntry.NameFormStrength ? 
                                                                                                joJournalEntry.NameFormStrength : string.Empty, 
                                                                                            !String.IsNullOrEmpty(previousDiagnosis) && previousDiagnosis != joJournalEntry.Diagnosis ? joJournalEntry.Diagnosis : string.Empty,
                                                                                            joJournalEntry.IsImported));

                                lastInterval = joJournalEntry.AnbInrNivaInterval;
                            }
                        }
                        else if (lastInterval != "")
                        {
                            result.DosingItems.Add(new AkJournalPrintoutDataGroupHeader("", !String.IsNullOrEmpty(previousAnbInrNivaInterval) && previousAnbInrNivaInterval != akEntry.NameFormStrength ? akEntry.NameFormStrength : string.Empty,
                                                                                            !String.IsNullOrEmpty(previousDiagnosis) && previousDiagnosis != akEntry.Diagnosis ? akEntry.Diagnosis : string.Empty,
                                                                                            akEntry.IsImported));
                            lastInterval = "";
                        }
                        else if(akEntry.NameFormStrength != previousAnbInrNivaInterval || akEntry.Diagnosis != previousDiagnosis)
                        {
                            result.DosingItems.Add(new AkJournalPrintoutDataGroupHeader("", !string.IsNullOrWhiteSpace(previousAnbInrNivaInterval) && previousAnbInrNivaInterval != akEntry.NameFormStrength ? akEntry.NameFormStrength : string.Empty,
                                                                                            !String.IsNullOrEmpty(previousDiagnosis) && previousDiagnosis != akEntry.Diagnosis ? akEntry.Diagnosis : string.Empty,
                                                                                            akEntry.IsImported)); }

                        // Historical rows use the default isActiveDraft of false.
                        result.DosingItems.Add(CreateDataRow(akEntry));

                        // Updated after every entry, structured or not, so comparisons are always
                        // against the row just before.
                        previousAnbInrNivaInterval = akEntry.NameFormStrength;
                        previousDiagnosis = akEntry.Diagnosis;
                    }
                    result.DosingItems.Add(new AkJournalPrintoutEndOfTableRow());
                }
            }

            return result;
        }

        /// <summary>
        /// Maps a structured entry to a full row with per-weekday values, INR and next control
        /// date. An unstructured entry yields a row with only dosing text, prescriber and date. Any
        /// other type returns null.
        /// </summary>
        private static AkJournalPrintoutDataRow CreateDataRow(AntiCoagulantJournalEntryBase entry, bool isActiveDraft = false)
        {
            if (entry is AntiCoagulantJournalEntry)
            {
                var akEntry = entry as AntiCoagulantJournalEntry;
                // A missing INR prints as ?; otherwise it prints with at most one decimal, so 2.46
                // becomes 2.5.
                return new AkJournalPrintoutDataRow
                {
                    DosingDate = akEntry.DosingDateFormatted,
                    CreatedDate = akEntry.PrescriptionCreatedDate.ToShortDateString(),
                    InrMeasured = akEntry.AKInr == null ? "?" : akEntry.AKInr.GetValueOrDefault().ToString("##.#"),
                    DosingValue = $"{FormatAkValue(akEntry.DosingValue)} tabletter",
                    ManValue = FormatAkValue(akEntry.AKManValue),
                    TirsValue = FormatAkValue(akEntry.AKTirsValue),
                    OnsValue = FormatAkValue(akEntry.AKOnsValue),
                    TorsValue = FormatAkValue(akEntry.AKTorsValue),
                    FreValue = FormatAkValue(akEntry.AKFreValue),
                    LorValue = FormatAkValue(akEntry.AKLorValue),
                    SonValue = FormatAkValue(akEntry.AKSonValue),
                    NextControlDate = akEntry.DateNextInrControlFormatted,
                    PrescribedBy = akEntry.PrescribedByInitials,
                    Comment = akEntry.Commentary,
                    IsActiveDraft = isActiveDraft
                };

            }
            var unstructuredAkEntry = entry as UnstructuredAntiCoagulantJournalEntry;
            if (unstructuredAkEntry != null)
            {
                return new AkJournalPrintoutDataRow { Dssn = unstructuredAkEntry.Dosing, PrescribedBy = unstructuredAkEntry.PrescribedByInitials, DosingDate = unstructuredAkEntry.DosingDateFormatted };
            }
            return null;
        }

        private static string FormatAkValue(double? value)
        {
            // Null becomes ?; otherwise the value prints with at least one integer digit and up to
            // two decimals, so 2 prints as 2, 1.5 as 1.5 and 0.25 as 0.25.
            return value == null ? "?" : value.GetValueOrDefault().ToString("#0.##");
        }
        #endregion
    }
}
