/*
 * Builds the LibOnKurve page models for a patient's printed Kurve form from VibItem prescriptions.
 * Generate filters and sorts the items, then adds pages in a fixed order: first the non-VedBehov
 * pages from AddReport, then either the VedBehov pages from AddBehovReport or the combined sheet
 * from AddFastAndBehovReport, and last an optional fluid sheet. Each builder picks its
 * KurveReportType from the current institution's KurvePrintoutVariant through GetReportType and
 * reads that layout's LayoutParameters. Pages are packed greedily: each line's height is estimated
 * from measured Calibri 11 text widths wrapped into centimetre columns, and a line goes on the
 * page only if it fits in the height still left. The builders share one mutable prescription list,
 * so AddReport has to run before the Behov builders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Sorters;
using FM.Common.Utilities;
using FM.Core.Repositories;
using static FM.Common.ClientServerApi.Printing.KurveReportType;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// Apart from the injected services and the read-only layout table, every list this class works
    /// on is created inside Generate. Calls therefore share no data through fields.
    /// </summary>
    public class LibOnKurveFormReportGenerator : ILibOnKurveFormReportGenerator
	{
        /// <summary>
        /// Only Today.Year is read from the clock. It is read once per page to fill
        /// LibOnKurve.Year.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Resolves the patient's CaveInfo to display names. Only AddReport calls it, so only the
        /// non-VedBehov pages carry a Cave text.
        /// </summary>
        private readonly IWcfCaveService caveService;
        /// <summary>
        /// Supplies the current institution. Its KurvePrintoutVariant selects every layout, and its
        /// logo is copied onto pages. Generate queries it once, and AddVaeskeBehandlingsReport
        /// queries it again on its own.
        /// </summary>
        private readonly IInstitutionInformation institutionInformation;
        /// <summary>
        /// Called with the confirmer's Guid to get the ConfirmingInitials for the signature column.
        /// It is not called when that Guid is Guid.Empty.
        /// </summary>
        private readonly IUserRepository userRepository;
        /// <summary>
        /// Maps each Kurve layout to its page geometry. Heights and widths are in centimetres, and
        /// widths go through CmToPx before they are compared with measured text. Every type
        /// GetReportType can return for Normal or Behov has an entry here, so the indexer lookups
        /// in the builders find one. The VaeskeBehandling types have no entry and are never looked
        /// up. CaveCharacterCount is set on every Normal layout, and Normal layouts are the only
        /// ones AddReport reads it from.
        /// </summary>
        private readonly IDictionary<KurveReportType, LayoutParameters> layoutParameters = new Dictionary<KurveReportType, LayoutParameters>
        {
            { A4DenToDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 14.5,
                DesiredHeightOfEmptyRow = 0.8,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 4.7,
                AvailableLengthForDssn = 0,
                CaveCharacterCount = 142,
            } },
            { A4LandscapeDenToDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 7.5,
                DesiredHeightOfEmptyRow = 0.7,
                RequiredHeightForOneRowOfText = 0.4,
                IsNameAndDssnMerged = false,
                AvailableLengthForName = 5.8,
                AvailableLengthForDssn = 4.6,
                EmptyRowsCount = 21,
            } },
            { RedDenToDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 13.5,
                DesiredHeightOfEmptyRow = 0.8,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 5.4,
                AvailableLengthForDssn = 0,
                CaveCharacterCount = 120,
            } },
            { A4LandscapeRedDenToDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 8.01,
                DesiredHeightOfEmptyRow = 0.8,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 4.9,
                AvailableLengthForDssn = 0,
            } },
            { A4DenTilDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 17.8,
                DesiredHeightOfEmptyRow = 1.4,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 5.1,
                AvailableLengthForDssn = 0,
                CaveCharacterCount = LayoutParameters.IncompleteCaveListStringCharacterCount + 1,
            } },
            { A4LandscapeDenTilDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 19.2,
                DesiredHeightOfEmptyRow = 1.4,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 5.1,
                AvailableLengthForDssn = 0,
            } },
            { RedDenTilDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 22.01,
                DesiredHeightOfEmptyRow = 1,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 6,
                AvailableLengthForDssn = 0,
                CaveCharacterCount = 140,
            } },
            { A4LandscapeRedDenTilDen, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 10.10,
                DesiredHeightOfEmptyRow = 0.67,
                RequiredHeightForOneRowOfText = 0.35,
                IsNameAndDssnMerged = false,
                AvailableLengthForName =  7,
                AvailableLengthForDssn = 3.6,
                EmptyRowsCount = 14,
            } },
            { A4DenTilDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 18,
                DesiredHeightOfEmptyRow = 1.6,
                RequiredHeightForOneRowOfText = 0.44,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 4.65,
                AvailableLengthForDssn = 0,
                FixedOffsetForEachLine = 1,
                CaveCharacterCount = 150,
            } },
            { A4LandscapeDenTilDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 20,
                DesiredHeightOfEmptyRow = 3,
                RequiredHeightForOneRowOfText = 0.44,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 3.25,
                AvailableLengthForDssn = 0,
            } },
            { RedDenTilDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 18,
                DesiredHeightOfEmptyRow = 1.6,
                RequiredHeightForOneRowOfText = 0.44,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 4.65,
                AvailableLengthForDssn = 0,
                FixedOffsetForEachLine = 1,
                CaveCharacterCount = 150,
            } },
            { A4LandscapeRedDenTilDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 20,
                DesiredHeightOfEmptyRow = 3,
                RequiredHeightForOneRowOfText = 0.44,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 3.25,
                AvailableLengthForDssn = 0,
            } },
            { A4DenToDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 16.5,
                DesiredHeightOfEmptyRow = 1.6,
                RequiredHeightForOneRowOfText = 0.27,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 5.5,
                AvailableLengthForDssn = 0,
                FixedOffsetForEachLine = 0.8,
                CaveCharacterCount = 220,
            } },
            { A4LandscapeDenToDenKur, new LayoutParameters
            {
                PrescriptionsLinesAvailableHeight = 23.5,
                DesiredHeightOfEmptyRow = 1.6,
                RequiredHeightForOneRowOfText = 0.27,
                IsNameAndDssnMerged = true,
                AvailableLengthForName = 5.5,
                AvailableLengthForDssn = 0,
                FixedOffsetForEachLine = 0.8,
                EmptyRowsCount = 14,
            } },
        };
        /// <summary>
        /// Source of the localised texts used on the pages: the Cave overflow marker, the texts
        /// passed to the Cave service and the notice that replaces a Dssn that is too long.
        /// </summary>
        private readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Page geometry for one layout. Fields left unset stay 0. A FixedOffsetForEachLine of 0
        /// adds nothing to a line, and an EmptyRowsCount of 0 adds no extra rows.
        /// </summary>
        private class LayoutParameters
        {
            /// <summary>
            /// Vertical space, in cm, for prescription lines on one page. A page is filled until
            /// the next line no longer fits in what remains. This value is also the limit above
            /// which a line's Dssn is replaced by the "too long" notice.
            /// </summary>
            public double PrescriptionsLinesAvailableHeight;
            /// <summary>
            /// Height of one blank filler row. It is also the minimum height that both height
            /// calculators give any prescription line, so even a one-row line takes at least this
            /// much.
            /// </summary>
            public double DesiredHeightOfEmptyRow;
            /// <summary>
            /// Height of one wrapped text row. A line's height is its row count times this value,
            /// plus FixedOffsetForEachLine.
            /// </summary>
            public double RequiredHeightForOneRowOfText;
            /// <summary>
            /// Chooses the height calculator. True wraps name and Dssn together in one column of
            /// AvailableLengthForName. False wraps them in two side-by-side columns and uses the
            /// taller one.
            /// </summary>
            public bool IsNameAndDssnMerged;
            /// <summary>
            /// Width in cm of the name column. It is converted with CmToPx before measured text
            /// width is divided by it.
            /// </summary>
            public double AvailableLengthForName;
            /// <summary>
            /// Width in cm of the separate Dssn column. Only CalculateHeightForSeparateNameAndDssn
            /// reads it, so merged layouts leave it at 0.
            /// </summary>
            public double AvailableLengthForDssn;
            /// <summary>
            /// Added once per prescription line, not once per wrapped row, on top of rows times
            /// RequiredHeightForOneRowOfText.
            /// </summary>
            public double FixedOffsetForEachLine;
            /// <summary>
            /// Number of extra blank rows added to BehovDocEmpty on each page that AddBehovReport
            /// builds. No other builder reads it.
            /// </summary>
            public int EmptyRowsCount { get; set; }
            /// <summary>
            /// Maximum length of the joined Cave text on a non-VedBehov page. A longer text is cut
            /// and given the not-fully-shown suffix.
            /// </summary>
            public int CaveCharacterCount { get; set; }

            /// <summary>
            /// This is the length of the "not fully shown" suffix plus the five characters of " ...
            /// " that come before it. Every CaveCharacterCount that causes truncation must be
            /// larger than this value, or Substring gets a negative length.
            /// </summary>
            public static readonly int IncompleteCaveListStringCharacterCount = I18NProperties.Instance.S82KurveCaveListNotFullyShown.Length + 5;
        }

        /// <summary>
        /// Holds the single conversion factor that CmToPx uses.
        /// </summary>
        private struct PixelUnitFactor
        {
            /// <summary>
            /// This is the number of WPF device-independent units (1/96 inch) in one centimetre: 96
            /// divided by 2.54.
            /// </summary>
            public const double Cm = 37.7952755905512;
        }
        /// <summary>
        /// Only stores the injected services. All page building happens later, in Generate.
        /// </summary>
        public LibOnKurveFormReportGenerator(IClock clock,
            IWcfCaveService caveService,
            IInstitutionInformation institutionInformation,
            IUserRepository userRepository)
        {
            this.clock = clock;
            this.caveService = caveService;
            this.institutionInformation = institutionInformation;
            this.userRepository = userRepository;
        }

        /// <summary>
        /// Returns the pages in print order. Only items that are InVib, IsLib, not vaccines and not
        /// Draft are printed. emptyPrint and the confirmation flags are copied onto the pages.
        /// confirmerName is a user id, not a name, and the builders resolve it to initials. Each
        /// builder loops with do-while, so the result always holds at least one non-VedBehov page
        /// and at least one Behov or combined page, even when no item passes the filter.
        /// </summary>
        public IList<LibOnKurve> Generate(PatientItem patient,
            IEnumerable<VibItem> prescriptions,
            IEnumerable<VibItem> prescriptionsAtAdmission,
            string wardName,
            DateTime? admissionDate,
            bool? vibConfirmationIsPreliminary,
            bool vibIsConfirmed,
            bool emptyPrint,
            Guid confirmerName)
        {
            var reports = new List<LibOnKurve>();

            // The list is materialised before sorting. The builders below then remove items from
            // this single list as they are printed.
            var libPrescriptions = prescriptions
                .Where(x => x.InVib && x.IsLib && !x.IsVaccine && x.CurrentState != VibItemStates.Draft)
                .ToList()
                .OrderByLibSortingForVibItems()
                .ToList();

            // Read once and passed down, so every non-VedBehov and Behov page of one call uses the
            // same institution and the same layouts.
            var currentInstitution = institutionInformation.GetCurrentInstitution();

            // The admission date is printed only when confirmation has been marked as preliminary
            // or the record is confirmed. Otherwise the field is left empty.
            var admissionDateAsString = admissionDate.HasValue && (vibConfirmationIsPreliminary.HasValue || vibIsConfirmed)
                ? admissionDate.Value.ToString("dd.MM.yyyy")
                : string.Empty;

            // Materialised once because every builder checks each placed item against it with Any,
            // page after page.
            var prescriptionsAtAdmissionList = prescriptionsAtAdmission.ToList();

            // Has to run first. It removes from libPrescriptions every non-VedBehov item it
            // places, and the next builder reads that same list.
            AddReport(reports, patient, libPrescriptions, prescriptionsAtAdmissionList, wardName, admissionDateAsString, vibConfirmationIsPreliminary, currentInstitution, vibIsConfirmed, emptyPrint, confirmerName);
            // When the as-needed layout is A4LandscapeDenToDenKur, one combined sheet of regular
            // and as-needed items takes the place of the as-needed-only pages. That combined sheet
            // runs on what AddReport left in libPrescriptions.
            if (GetReportType(ReportType.Behov, currentInstitution) == A4LandscapeDenToDenKur)
            {
                // Only the LandscapeUtenBehov variant gives this Behov layout. Its Normal layout,
                // A4DenToDenKur, gets just one page in AddReport, so non-VedBehov items that did
                // not fit there end up on this combined sheet, ahead of the VedBehov items.
                AddFastAndBehovReport(reports, patient, libPrescriptions, prescriptionsAtAdmissionList, wardName, currentInstitution, emptyPrint, confirmerName, admissionDateAsString);
            }
            else
            {
                // Takes only VedBehov items from libPrescriptions. On the layouts that reach this
                // branch, AddReport keeps adding pages until every non-VedBehov item is placed, so
                // none of those are left for this path.
                AddBehovReport(reports, patient, libPrescriptions, prescriptionsAtAdmissionList, wardName, currentInstitution, vibConfirmationIsPreliminary, vibIsConfirmed, emptyPrint, confirmerName);
            }

            // Runs last and reads the institution again itself. It adds a page only when the
            // variant maps to a fluid-sheet type other than VaeskeBehandlingsRapport.
            AddVaeskeBehandlingsReport(reports, patient, wardName, emptyPrint, admissionDateAsString);

            return reports;
        }

        /// <summary>
        /// Packs the non-VedBehov items into pages with the institution's Normal layout. Each page
        /// gets patient data, the Cave text, year, ward and admission date, and then as many items
        /// as fit, in order. Only the last page is topped up with blank rows. Paging stops when all
        /// items are placed, or after one page for A4DenToDenKur. Every placed item is also removed
        /// from prescriptions, which is why that parameter is a List.
        /// </summary>
        private void AddReport(ICollection<LibOnKurve> reports, PatientItem patient, List<VibItem> prescriptions,
            IEnumerable<VibItem> prescriptionsAtAdmission, string organizationName, string admissionDate
            , bool? vibConfirmationIsPreliminary, Institution currentInstitution, bool vibIsConfirmed,
            bool emptyPrint, Guid confirmerName)
        {
            var reportType = GetReportType(ReportType.Normal, currentInstitution);
            var reportParameters = layoutParameters[reportType];

            // A separate working copy, so the loop can test for emptiness without filtering again.
            // Each removal from it is repeated on prescriptions below.
            var nonBehoveForskrivningVibItems = new List<VibItem>(prescriptions.Where(x => x.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk != CodingSystems.Legemiddelbruk.VedBehov));

            // A do-while, so at least one page is built even with no items. That page then holds
            // only blank rows.
            do
            {
                var libreport = new LibOnKurve
                {
                    ReportType = reportType,
                    VibConfirmationIsPreliminary = vibConfirmationIsPreliminary,
                    VibIsConfirmed = vibIsConfirmed,
                    EmptyPrint = emptyPrint
                };

                // Each page starts with the layout's full height and counts down as lines are
                // placed.
                var remainingPrescriptionsHeight = reportParameters.PrescriptionsLinesAvailableHeight;

                PopulatePatientInformation(patient, libreport, reportType);

                // Rebuilt on every page, so each non-VedBehov page repeats the same Cave line.
                libreport.Cave = string.Join(", ", caveService.GetCaveItemNames(patient.CaveInfo.ToList(), int.MaxValue, I18N.S29TooManyVirkestoffsText("({0})"), I18N.S29InactiveSubstanceReactionText, false));
                // With A4DenTilDen, CaveCharacterCount is the suffix length plus one. A list that
                // is too long therefore keeps just its first character before " ... " and the
                // marker.
                if (libreport.Cave.Length > reportParameters.CaveCharacterCount)
                {
                    // The cut keeps the total at CaveCharacterCount characters at most. The kept
                    // prefix is CaveCharacterCount minus IncompleteCaveListStringCharacterCount,
                    // and the marker length plus 5 covers " ... " (five characters). For example,
                    // with 142 and a marker of 30 characters, 107 characters are kept, the suffix
                    // adds 35, and the total is 142.
                    libreport.Cave = $"{libreport.Cave.Substring(0, reportParameters.CaveCharacterCount - LayoutParameters.IncompleteCaveListStringCharacterCount)} ... {I18N.S82KurveCaveListNotFullyShown}";
                }

                // The year comes from the clock, not from the admission date or any treatment
                // date.
                libreport.Year = clock.Today.Year.ToString();
                libreport.Ward = organizationName;
                libreport.AdmissionDate = admissionDate;

                // Stays true only if the loop below ends because the list ran out. It controls
                // whether blank rows are added.
                var prescriptionsFit = true;

                while (true)
                {
                    if (!nonBehoveForskrivningVibItems.Any())
                    {
                        break;
                    }

                    // Always the first remaining item, so the sorted order from Generate is kept
                    // across pages.
                    var vibItemWithPrescription = nonBehoveForskrivningVibItems.First();
                    // Use is "F" for Fast and "K" for Kur. Any other Bruk value gives an empty
                    // string, and VedBehov items never reach this point.
                    var use = vibItemWithPrescription.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.Fast ? "F" :
                        vibItemWithPrescription.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.Kur ? "K" : string.Empty;
                    // This looks up the confirming user for every item placed. A Guid.Empty
                    // confirmer leaves the signature blank.
                    var doctorSignature = confirmerName != Guid.Empty ? userRepository.GetUserByUserId(confirmerName).ConfirmingInitials : string.Empty;
                    // IsApprovedOnAdmission is true when an item with the same Id is in the
                    // admission list. The three date fields are empty strings when
                    // TreatmentStartDate is null.
                    var libOnKurvePrescription = new LibOnKurvePrescription()
                    {
                        IsPaused = false,
                        Name = vibItemWithPrescription.PrescriptionName,
                        Use = use,
                        Dssn = !string.IsNullOrWhiteSpace(vibItemWithPrescription.PrescriptionProperties.Dssn)
                            ? $", {vibItemWithPrescription.PrescriptionProperties.Dssn}"
                            : string.Empty,
                        IsApprovedOnAdmission = prescriptionsAtAdmission.Any(y => y.Id == vibItemWithPrescription.Id),
                        InstitueringsDato = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM.yyyy") ?? string.Empty,
                        InstitueringsDatoDayMonth = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM") ?? string.Empty,
                        InstitueringsDatoYear = vibItemWithPrescription.TreatmentStartDate?.ToString("yyyy") ?? string.Empty,
                        DoctorSignature = doctorSignature,
                    };

                    // Merged layouts measure name and Dssn in one column. The others use two
                    // columns and take the taller one.
                    var prescriptionHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);

                    // As in the as-needed builders, a line taller than a whole page gets its Dssn
                    // text replaced with a "too long" notice and is measured again.
                    if (reportParameters.PrescriptionsLinesAvailableHeight < prescriptionHeight)
                    {
                        libOnKurvePrescription.Dssn = I18N.PrintlogTextTooLongForKurveForm;
                        prescriptionHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    }

                    // The test uses >=, so a line exactly as tall as the remaining height still
                    // goes on this page.
                    if (remainingPrescriptionsHeight >= prescriptionHeight)
                    {
                        // Prescriptions, not BehovPrescriptions, is the list for non-VedBehov
                        // pages.
                        libreport.Prescriptions.Add(libOnKurvePrescription);
                        remainingPrescriptionsHeight -= prescriptionHeight;
                        nonBehoveForskrivningVibItems.Remove(vibItemWithPrescription);
                        // The item is also removed from the caller's list. Generate then passes
                        // that same list to the as-needed builders, so regular items that were
                        // printed here are no longer seen there.
                        prescriptions.Remove(vibItemWithPrescription);
                    }
                    else
                    {
                        // The item stays in both lists and is tried first on the next page, which
                        // starts again with the full height.
                        prescriptionsFit = false;
                        break;
                    }
                }

                // Blank rows are added only on the final page, when every prescription has fit. A
                // page that ends because the next item is too tall gets no blank rows. The
                // leftover space is always at most DesiredHeightOfEmptyRow, and a leftover exactly
                // equal to it adds no row.
                while (prescriptionsFit && remainingPrescriptionsHeight > reportParameters.DesiredHeightOfEmptyRow)
                {
                    // For example, A4DenToDen with no items has 14.5 cm of space. That space takes
                    // 18 blank rows of 0.8 cm, leaving 0.1 cm.
                    libreport.Prescriptions.Add(new LibOnKurvePrescription
                    {
                        IsPaused = false,
                        Name = string.Empty,
                        IsApprovedOnAdmission = false
                    });

                    remainingPrescriptionsHeight -= reportParameters.DesiredHeightOfEmptyRow;
                }

                // The null-conditionals mean that a missing institution or logo leaves
                // InstitutionLogo null.
                libreport.InstitutionLogo = currentInstitution?.Logo?.ImageData;
                reports.Add(libreport);
            } while (reportType != A4DenToDenKur && nonBehoveForskrivningVibItems.Any());
        }

        /// <summary>
        /// Builds the combined sheet used with A4LandscapeDenToDenKur. On each page, the remaining
        /// non-VedBehov items come first, then the VedBehov items, all in BehovPrescriptions. It
        /// works on a copy, so the caller's list is not changed here. Each page gets patient data,
        /// year, ward and admission date, and one signature lookup is made per page.
        /// </summary>
        private void AddFastAndBehovReport(IList<LibOnKurve> reports,
            PatientItem patient,
            List<VibItem> prescriptions,
            IEnumerable<VibItem> prescriptionsAtAdmission,
            string wardName,
            Institution currentInstitution,
            bool emptyPrint,
            Guid confirmerId,
            string admissionDate)
        {
            var reportType = GetReportType(ReportType.Behov, currentInstitution);
            var reportParameters = layoutParameters[reportType];
            // Holds whatever AddReport left: the VedBehov items plus any non-VedBehov items that
            // did not fit on its single page.
            var prescriptionsList = new List<VibItem>(prescriptions);

            do
            {
                var libreport = new LibOnKurve { ReportType = reportType, EmptyPrint = emptyPrint };

                // Fills the patient fields using this layout's rules, which here put the address
                // into separate fields.
                PopulatePatientInformation(patient, libreport, reportType);

                libreport.Year = clock.Today.Year.ToString();
                libreport.Ward = wardName;
                libreport.AdmissionDate = admissionDate;

                // Looked up once per page and shared by every line on that page.
                var doctorSignature = confirmerId != Guid.Empty ? userRepository.GetUserByUserId(confirmerId).ConfirmingInitials : string.Empty;
                var prescriptionsFit = true;
                // Each page starts with the full height. Both passes below draw on this one
                // budget.
                var remainingPrescriptionsHeight = reportParameters.PrescriptionsLinesAvailableHeight;

                // Counts the non-VedBehov lines placed on this page. Blank rows are later inserted
                // at this index. It resets to 0 on each page.
                var prescriptionCount = 0;

                while (true)
                {
                    // As-needed items are skipped in this first pass. It places all non-as-needed
                    // items first, in their sorted order.
                    if (!prescriptionsList.Any(pi => pi.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk != CodingSystems.Legemiddelbruk.VedBehov))
                    {
                        break;
                    }

                    // Takes the first non-VedBehov item in list order and skips any VedBehov items
                    // that come before it.
                    var behovVibItemWithPrescription = prescriptionsList.First(pi => pi.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk != CodingSystems.Legemiddelbruk.VedBehov);
                    var libOnKurvePrescription = new LibOnKurvePrescription
                    {
                        IsPaused = false,
                        Name = behovVibItemWithPrescription.PrescriptionName,
                        Dssn = !string.IsNullOrWhiteSpace(behovVibItemWithPrescription.PrescriptionProperties.Dssn) ? $", {behovVibItemWithPrescription.PrescriptionProperties.Dssn}" : string.Empty,
                        IsApprovedOnAdmission = prescriptionsAtAdmission.Any(y => y.Id == behovVibItemWithPrescription.Id),
                        InstitueringsDato = behovVibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM.yyyy") ?? string.Empty,
                        InstitueringsDatoDayMonth = behovVibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM") ?? string.Empty,
                        InstitueringsDatoYear = behovVibItemWithPrescription.TreatmentStartDate?.ToString("yyyy") ?? string.Empty,
                        DoctorSignature = doctorSignature,
                    };

                    // Same measurement as in the other builders, including the ", " prefix on a
                    // non-empty Dssn.
                    var prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    // If the line would be taller than an entire page, the Dssn text is replaced
                    // with a "too long" notice and the height is measured again. This keeps the
                    // page loop from running forever on one item that can never fit.
                    if (reportParameters.PrescriptionsLinesAvailableHeight < prescriptionLineHeight)
                    {
                        libOnKurvePrescription.Dssn = I18N.PrintlogTextTooLongForKurveForm;
                        prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    }

                    // The test uses >=, as in the other builders, so a line that exactly fills the
                    // remaining height is accepted.
                    if (remainingPrescriptionsHeight >= prescriptionLineHeight)
                    {
                        libreport.BehovPrescriptions.Add(libOnKurvePrescription);
                        remainingPrescriptionsHeight -= prescriptionLineHeight;
                        prescriptionsList.Remove(behovVibItemWithPrescription);
                        // Counted only in this pass, so prescriptionCount excludes the VedBehov
                        // lines added below.
                        prescriptionCount++;
                    }
                    else
                    {
                        // Ending here skips both the second pass and the blank rows. The next page
                        // then resumes with the non-VedBehov items that are still left.
                        prescriptionsFit = false;
                        break;
                    }
                }

                // The second pass starts only after every non-as-needed item is placed. It then
                // takes whatever is left, which at this point is the as-needed items.
                while (prescriptionsFit && prescriptionsList.Any())
                {
                    // Once the first pass ends with prescriptionsFit true, only VedBehov items
                    // remain, so First takes the next one of them.
                    var vibItemWithPrescription = prescriptionsList.First();
                    var libOnKurvePrescription = new LibOnKurvePrescription
                    {
                        IsPaused = false,
                        Name = vibItemWithPrescription.PrescriptionName,
                        Dssn = !string.IsNullOrWhiteSpace(vibItemWithPrescription.PrescriptionProperties.Dssn) ? $", {vibItemWithPrescription.PrescriptionProperties.Dssn}" : string.Empty,
                        IsApprovedOnAdmission = prescriptionsAtAdmission.Any(y => y.Id == vibItemWithPrescription.Id),
                        InstitueringsDato = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM.yyyy") ?? string.Empty,
                        InstitueringsDatoDayMonth = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM") ?? string.Empty,
                        InstitueringsDatoYear = vibItemWithPrescription.TreatmentStartDate?.ToString("yyyy") ?? string.Empty,
                        DoctorSignature = doctorSignature,
                    };

                    var prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    // Same "too long" replacement as in the first pass, so a single tall VedBehov
                    // item cannot keep adding pages forever.
                    if (reportParameters.PrescriptionsLinesAvailableHeight < prescriptionLineHeight)
                    {
                        libOnKurvePrescription.Dssn = I18N.PrintlogTextTooLongForKurveForm;
                        prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    }

                    if (remainingPrescriptionsHeight >= prescriptionLineHeight)
                    {
                        libreport.BehovPrescriptions.Add(libOnKurvePrescription);
                        remainingPrescriptionsHeight -= prescriptionLineHeight;
                        prescriptionsList.Remove(vibItemWithPrescription);
                    }
                    else
                    {
                        // As in the first pass, a line that does not fit ends the page without
                        // blank rows.
                        prescriptionsFit = false;
                        break;
                    }
                }

                // For example, on A4LandscapeDenToDenKur (23.5 cm), three minimum-height lines of
                // 1.6 cm leave 18.7 cm. That gives 11 blank rows of 1.6 cm inserted at index 3,
                // with 1.1 cm left.
                while (prescriptionsFit && remainingPrescriptionsHeight > reportParameters.DesiredHeightOfEmptyRow)
                {
                    // Blank rows are inserted at prescriptionCount, which is the spot right after
                    // the regular items on this page. The blank space therefore separates the
                    // regular block from the as-needed block instead of sitting at the bottom.
                    libreport.BehovPrescriptions.Insert(prescriptionCount,
                        new LibOnKurvePrescription
                        {
                            IsPaused = false,
                            Name = string.Empty,
                            IsApprovedOnAdmission = false
                        });

                    remainingPrescriptionsHeight -= reportParameters.DesiredHeightOfEmptyRow;
                }

                // Added even when the page holds no lines, which happens when the copied list
                // starts out empty.
                reports.Add(libreport);

            } while (prescriptionsList.Any());
        }

        /// <summary>
        /// Pages the VedBehov items with the institution's Behov layout into BehovPrescriptions.
        /// Unlike AddReport, it sets neither Cave nor AdmissionDate, and it adds EmptyRowsCount
        /// extra rows to BehovDocEmpty on each page. prescriptions is only filtered here, never
        /// changed.
        /// </summary>
        private void AddBehovReport(IList<LibOnKurve> reports, PatientItem patient,
            IEnumerable<VibItem> prescriptions, IEnumerable<VibItem> prescriptionsAtAdmission, string wardName, Institution currentInstitution, bool? vibConfirmationIsPreliminary, bool vibIsConfirmed,
            bool emptyPrint, Guid confirmerName)
        {
            var reportType = GetReportType(ReportType.Behov, currentInstitution);
            var reportParameters = layoutParameters[reportType];
            // The filter keeps the sorted order from Generate. Items are removed only from this
            // copy.
            var behovPrescriptionsList = new List<VibItem>(prescriptions.Where(x => x.Prescription.ReseptDokLegemiddel.Forskrivning.Bruk == CodingSystems.Legemiddelbruk.VedBehov));

            do
            {
                var libreport = new LibOnKurve
                {
                    ReportType = reportType,
                    VibConfirmationIsPreliminary = vibConfirmationIsPreliminary,
                    VibIsConfirmed = vibIsConfirmed,
                    EmptyPrint = emptyPrint
                };

                var remainingPrescriptionsHeight = reportParameters.PrescriptionsLinesAvailableHeight;

                // For A4LandscapeDenToDenKur-style layouts, this also fills the separate address
                // fields.
                PopulatePatientInformation(patient, libreport, reportType);

                libreport.Year = clock.Today.Year.ToString();
                libreport.Ward = wardName;

                // Looked up once per page and shared by every line on it.
                var doctorSignature = confirmerName != Guid.Empty ? userRepository.GetUserByUserId(confirmerName).ConfirmingInitials : string.Empty;
                var prescriptionsFit = true;

                while (true)
                {
                    if (!behovPrescriptionsList.Any())
                    {
                        break;
                    }

                    var vibItemWithPrescription = behovPrescriptionsList.First();

                    // A4LandscapeRedDenTilDen shows Dssn without the ", " prefix. Every other
                    // layout keeps the prefix, including A4LandscapeDenToDen, the other layout
                    // with a separate Dssn column.
                    var libOnKurvePrescription = new LibOnKurvePrescription
                    {
                        IsPaused = false,
                        Name = vibItemWithPrescription.PrescriptionName,
                        Dssn = !string.IsNullOrWhiteSpace(vibItemWithPrescription.PrescriptionProperties.Dssn) ? (reportType != A4LandscapeRedDenTilDen) ? $", {vibItemWithPrescription.PrescriptionProperties.Dssn}" : vibItemWithPrescription.PrescriptionProperties.Dssn : string.Empty,
                        IsApprovedOnAdmission = prescriptionsAtAdmission.Any(y => y.Id == vibItemWithPrescription.Id),
                        InstitueringsDato = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM.yyyy") ?? string.Empty,
                        InstitueringsDatoDayMonth = vibItemWithPrescription.TreatmentStartDate?.ToString("dd.MM") ?? string.Empty,
                        InstitueringsDatoYear = vibItemWithPrescription.TreatmentStartDate?.ToString("yyyy") ?? string.Empty,
                        DoctorSignature = doctorSignature,
                    };

                    var prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    // A line taller than a whole page has its Dssn replaced and is measured again,
                    // so one item cannot keep adding pages forever.
                    if (reportParameters.PrescriptionsLinesAvailableHeight < prescriptionLineHeight)
                    {
                        libOnKurvePrescription.Dssn = I18N.PrintlogTextTooLongForKurveForm;
                        prescriptionLineHeight = reportParameters.IsNameAndDssnMerged
                        ? CalculateHeightForMergedNameAndDssn(libOnKurvePrescription, reportParameters)
                        : CalculateHeightForSeparateNameAndDssn(libOnKurvePrescription, reportParameters);
                    }

                    if (remainingPrescriptionsHeight >= prescriptionLineHeight)
                    {
                        libreport.BehovPrescriptions.Add(libOnKurvePrescription);
                        remainingPrescriptionsHeight -= prescriptionLineHeight;
                        behovPrescriptionsList.Remove(vibItemWithPrescription);
                    }
                    else
                    {
                        // The unplaced item stays first in the list for the next page.
                        prescriptionsFit = false;
                        break;
                    }
                }

                // For example, A4LandscapeDenToDen has 7.5 cm. Two lines of 0.7 cm leave 6.1 cm,
                // which takes 8 blank rows of 0.7 cm, leaving 0.5 cm.
                while (prescriptionsFit && remainingPrescriptionsHeight > reportParameters.DesiredHeightOfEmptyRow)
                {
                    libreport.BehovPrescriptions.Add(new LibOnKurvePrescription
                    {
                        IsPaused = false,
                        Name = string.Empty,
                        IsApprovedOnAdmission = false
                    });

                    remainingPrescriptionsHeight -= reportParameters.DesiredHeightOfEmptyRow;
                }
                // EmptyRowsCount adds a fixed number of extra blank documentation rows on every
                // as-needed page. It is 0 for any layout that does not set it.
                for (int i = 0; i < reportParameters.EmptyRowsCount; i++)
                {
                    // These rows are added even on pages that ended because an item did not fit,
                    // unlike the blank rows above.
                    libreport.BehovDocEmpty.Add(new LibOnKurvePrescription());
                }

                // A missing institution or logo leaves this null.
                libreport.InstitutionLogo = currentInstitution?.Logo?.ImageData;
                reports.Add(libreport);

            } while (behovPrescriptionsList.Any());
        }

        /// <summary>
        /// Adds at most one fluid sheet carrying patient data, ward, admission date and logo. That
        /// sheet has no prescriptions and no year.
        /// </summary>
        private void AddVaeskeBehandlingsReport(ICollection<LibOnKurve> reports,
            PatientItem patient, string wardName, bool emptyPrint, string admissionDate)
        {
            // Fetched again here instead of taking the value Generate already read.
            var currentInstitution = institutionInformation.GetCurrentInstitution();
            var reportType = GetReportType(ReportType.VaeskeBehandling, currentInstitution);

            // VaeskeBehandlingsRapport means no fluid sheet is produced. Every printout variant
            // leaves it as-is, except the two UtenBehov landscape ones.
            if (reportType != VaeskeBehandlingsRapport)
            {
                var libreport = new LibOnKurve { ReportType = reportType, EmptyPrint = emptyPrint };

                // The fluid-sheet type picks the address handling.
                // VaeskeBehandlingsRapportSideHder moves the address to separate fields, and every
                // other type appends it to PatientDetails.
                PopulatePatientInformation(patient, libreport, reportType);

                libreport.InstitutionLogo = currentInstitution?.Logo?.ImageData;
                libreport.Ward = wardName;
                libreport.AdmissionDate = admissionDate;

                reports.Add(libreport);
            }
        }

        /// <summary>
        /// Maps a page kind and the institution's KurvePrintoutVariant to a KurveReportType. Each
        /// branch gives one type for Normal, one for VaeskeBehandling and one for everything else,
        /// so any other ReportType value is treated as Behov.
        /// </summary>
        private static KurveReportType GetReportType(ReportType reportType, Institution currentInstitution)
        {
            var isFastLegemiddler = reportType == ReportType.Normal;
            var isVaeskeBehandlingsreport = reportType == ReportType.VaeskeBehandling;
            // These are the defaults when there is no current institution, or its variant is not
            // one of the cases below.
            var kurveForm = isFastLegemiddler ? A4DenToDen :
                            isVaeskeBehandlingsreport ? VaeskeBehandlingsRapport : A4LandscapeDenToDen;

            // A null institution, or a variant with no case below, keeps the A4DenToDen defaults.
            if (currentInstitution != null)
            {
                switch (currentInstitution.KurvePrintoutVariant)
                {
                    // Only LangHelg uses the RedDenToDen and A4LandscapeRedDenToDen layouts.
                    case KurvePrintoutVariants.LangHelg:
                        kurveForm = isFastLegemiddler ? RedDenToDen :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapport : A4LandscapeRedDenToDen;
                        break;
                    case KurvePrintoutVariants.KortHelg:
                        kurveForm = isFastLegemiddler ? A4DenTilDen :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapport : A4LandscapeDenTilDen;
                        break;
                    case KurvePrintoutVariants.KortHelgUtenBehov:
                        kurveForm = isFastLegemiddler ? RedDenTilDen :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapport : A4LandscapeRedDenTilDen;
                        break;
                    // The only case whose Behov type is A4LandscapeDenToDenKur. That is what makes
                    // Generate build the combined sheet instead of plain VedBehov pages.
                    case KurvePrintoutVariants.LandscapeUtenBehov:
                        kurveForm = isFastLegemiddler ? A4DenToDenKur :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapportSideHder : A4LandscapeDenToDenKur;
                        break;
                    // One of two cases with a fluid-sheet type other than
                    // VaeskeBehandlingsRapport. Its Behov layout, A4LandscapeDenTilDenKur, is
                    // paged by AddBehovReport.
                    case KurvePrintoutVariants.KortHelgLandscapeUtenBehov:
                        kurveForm = isFastLegemiddler ? A4DenTilDenKur :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapportSideHdr : A4LandscapeDenTilDenKur;
                        break;
                    case KurvePrintoutVariants.KortHelgLandscape:
                        kurveForm = isFastLegemiddler ? RedDenTilDenKur :
                                    isVaeskeBehandlingsreport ? VaeskeBehandlingsRapport : A4LandscapeRedDenTilDenKur;
                        break;
                }
            }

            return kurveForm;
        }

        /// <summary>
        /// Sets the patient name and identity, plus a multi-line PatientDetails text built from
        /// identity, gender and age, then the address and the telephone. The layout decides the
        /// line breaks and whether the address goes into separate fields.
        /// </summary>
        private void PopulatePatientInformation(PatientItem patient, LibOnKurve report, KurveReportType reportType)
        {
            report.PatientName = patient.FullName;
            // The identity text also appears inside PatientDetails below, so it is printed in both
            // places.
            report.PatientIdentityDetails = patient.Patient.IdentityText;

            // The Red variants show identity, gender and age on one line. All other layouts put
            // gender and age on a second line.
            var patientInformation = reportType == RedDenToDen || reportType == RedDenTilDen
                ? $"{Environment.NewLine}{patient.Patient.IdentityText}, {patient.Patient.GenderText}, {patient.Patient.AgeText}"
                : $"{Environment.NewLine}{patient.Patient.IdentityText}{Environment.NewLine}{patient.Patient.GenderText}, {patient.Patient.AgeText}";

            // With no address, nothing is added and the leading newline stays, even for the
            // layouts below that would otherwise trim it.
            var address = patient.Patient.Address;
            if (address != null)
            {
                switch (reportType)
                {
                    default:
                        // Adds a blank line, then the street and the postal code with city on two
                        // lines from PrepareAddressString.
                        patientInformation += $"{Environment.NewLine}{Environment.NewLine}{PrepareAddressString(address.StreetAdr, address.PostalCode, address.City)}";
                        break;
                    // These layouts have their own fields for the address, so it is not appended
                    // to PatientDetails. The Trim removes the leading newline.
                    case A4DenToDenKur:
                    case A4LandscapeDenToDenKur:
                    case VaeskeBehandlingsRapportSideHder:
                        // Stays null when both postal code and city are blank. With only a city,
                        // it begins with a space, as in " Town".
                        string patientPostalAndCity = null;
                        if (!string.IsNullOrWhiteSpace(address.PostalCode) || !string.IsNullOrWhiteSpace(address.City))
                        {
                            patientPostalAndCity =
                                $"{(!string.IsNullOrWhiteSpace(address.PostalCode) ? $"{address.PostalCode}" : string.Empty)}" +
                                $"{(!string.IsNullOrWhiteSpace(address.City) ? $" {address.City}" : string.Empty)}";
                        }
                        // The street is copied as it is, even when it is blank or null.
                        report.PatientStreetAddress = address.StreetAdr;
                        report.PatientPostalAndCity = patientPostalAndCity;
                        patientInformation = patientInformation.Trim();
                        break;
                }
            }

            var telephone = patient.TelephoneText;

            // Added after the address, so whenever a telephone is present it is the last line of
            // PatientDetails and ends with a full stop.
            if (!string.IsNullOrWhiteSpace(telephone))
            {

                // A number with no colon, such as "12345678", prints as "Tlf 12345678.".
                var parts = telephone.Split(':');
                // For a text like "Mob: 123", only the part after the colon is kept. Anything with
                // zero or several colons is printed exactly as it is.
                patientInformation += $"{Environment.NewLine}Tlf {(parts.Count() == 2 ? parts[1].TrimStart() : telephone)}.";
            }

            report.PatientDetails = patientInformation;
        }

        /// <summary>
        /// Estimates a line's height when name and Dssn share the AvailableLengthForName column.
        /// Widths come from SizedString in Calibri 11, bold for the name. Dividing by the column
        /// width in CmToPx units and rounding up gives the row count, with at least one row per
        /// segment.
        /// </summary>
        private double CalculateHeightForMergedNameAndDssn(LibOnKurvePrescription prescription, LayoutParameters parameters)
        {
            var prescriptionName = new ReportTextFormatter.SizedString(prescription.Name, new System.Windows.Media.FontFamily("Calibri"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Bold, System.Windows.FontStretches.Normal, 11);

            // The first Dssn segment continues on the name's own line, so its width is added to
            // the name before wrapping. Each later segment that came after a '\n' starts a new
            // line.
            double totalLength = prescriptionName.Length;

            // Dssn
            var splitDssn = prescription.Dssn.Split('\n').Select(dssnLine =>
                new ReportTextFormatter.SizedString(dssnLine, new System.Windows.Media.FontFamily("Calibri"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal, 11)).ToList();

            // Split always returns at least one element, so the first Dssn segment is always
            // merged into the name's width. An empty Dssn adds only the width of an empty string.
            if (splitDssn.Any())
            {
                // For example, a name 300 units wide and a first segment 100 units wide total 400.
                // The 4.7 cm column is about 177.6 units, so 400 / 177.6 ≈ 2.25, which rounds up
                // to 3 name rows.
                totalLength += splitDssn.First().Length;
                splitDssn.RemoveAt(0);
            }

            // Name is line 1
            var numberOfLinesForName = Math.Max((int)Math.Ceiling(totalLength / CmToPx(parameters.AvailableLengthForName)), 1);

            // The rest is dssn
            var numberOfLinesForDssn = splitDssn.Select(x => Math.Max((int)Math.Ceiling(x.Length / CmToPx(parameters.AvailableLengthForName)), 1)).ToList();

            // The height is (name lines plus Dssn lines) times the row height, plus
            // FixedOffsetForEachLine. It never goes below the blank-row height. For example, 3
            // lines × 0.35 + 0 = 1.05 cm for A4DenToDen; a single line gives 0.35, which is raised
            // to 0.8.
            return Math.Max(((numberOfLinesForName + numberOfLinesForDssn.Sum()) * parameters.RequiredHeightForOneRowOfText) + parameters.FixedOffsetForEachLine, parameters.DesiredHeightOfEmptyRow);
        }

        /// <summary>
        /// Estimates a line's height when name and Dssn wrap in separate columns: the name in
        /// AvailableLengthForName and the Dssn in AvailableLengthForDssn, both measured in Calibri
        /// 11 regular.
        /// </summary>
        private double CalculateHeightForSeparateNameAndDssn(LibOnKurvePrescription prescription, LayoutParameters parameters)
        {
            var prescriptionName = new ReportTextFormatter.SizedString(prescription.Name, new System.Windows.Media.FontFamily("Calibri"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal, 11);
            // The whole Dssn, with its '\n' breaks, is measured as one width. The break count is
            // then added as extra rows.
            var prescriptionDssn = new ReportTextFormatter.SizedString(prescription.Dssn, new System.Windows.Media.FontFamily("Calibri"), System.Windows.FontStyles.Normal, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal, 11);
            // String.Split always returns at least one element, so the zero branch never happens.
            // The extra count is the number of '\n' breaks.
            var splitDssn = prescription.Dssn.Split('\n').Count();
            splitDssn = splitDssn == 0 ? 0 : splitDssn - 1;

            // At least one row even for an empty name. For example, a name 200 units wide in
            // A4LandscapeDenToDen's 5.8 cm column (about 219.2 units) gives 0.91, which rounds up
            // to 1 row.
            var numberOfLinesForName = Math.Max((int)Math.Ceiling(prescriptionName.Length / CmToPx(parameters.AvailableLengthForName)), 1);
            // The Dssn wraps in its own column of width AvailableLengthForDssn. Every merged-off
            // layout sets this to a nonzero value, because 0 here would mean dividing by zero.
            var numberOfLinesForDssn = Math.Max((int)Math.Ceiling(prescriptionDssn.Length / CmToPx(parameters.AvailableLengthForDssn)), 1) + splitDssn;

            // The row is as tall as whichever column is taller. For example, with a name of 2
            // lines and a Dssn of 3 lines at 0.4 cm per row, the height is 1.2 cm, well above the
            // 0.7 cm minimum.
            return Math.Max((Math.Max(numberOfLinesForName, numberOfLinesForDssn) * parameters.RequiredHeightForOneRowOfText) + parameters.FixedOffsetForEachLine, parameters.DesiredHeightOfEmptyRow);
        }

        /// <summary>
        /// Builds the street on the first line and "postal city" on the second, with blank parts
        /// left empty. For example, ("Street 1", "1234", "Town") gives "Street 1\n1234 Town". The
        /// break is '\n', unlike the Environment.NewLine breaks PatientDetails uses around it.
        /// </summary>
        private string PrepareAddressString(string streetAdr, string postalCode, string city)
        {
            var streetAddressPart = !string.IsNullOrWhiteSpace(streetAdr) ? $"{streetAdr}" : string.Empty;
            var postAndCityPart = string.Empty;

            if (!string.IsNullOrWhiteSpace(postalCode) || !string.IsNullOrWhiteSpace(city))
            {
                postAndCityPart =
                    $"{(!string.IsNullOrWhiteSpace(postalCode) ? $"{postalCode}" : string.Empty)}" +
                    $"{(!string.IsNullOrWhiteSpace(city) ? $" {city}" : string.Empty)}";
            }

            // The line break is always there, so the address takes two lines even when one part is
            // empty.
            return $"{streetAddressPart}\n{postAndCityPart}";
        }

        /// <summary>
        /// Converts a width in cm to the units that SizedString widths are compared in. For
        /// example, 4.7 cm gives about 177.6.
        /// </summary>
        private double CmToPx(double cm)
        {
            return cm * PixelUnitFactor.Cm;
        }
    }
}
