/*
 * Builds a printable VibStatus report for one patient from a set of VibItem entries. It fills the
 * header from the current institution, the optional doctor, the patient, cave entries and the
 * confirmation's information sources. It then splits the items into current and stopped Lib
 * entries plus Nib and Fib entries, and turns each into a report row. Generate is the only public
 * entry point, and the private Populate methods append to the lists that Generate creates. Each
 * row's status text comes from GetPrescriptionStatus, measured against startDate, and the
 * institution's FENBENOR flag changes both Lib ordering and the stop-reason text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Common;
using FM.Common;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Common.DataModel.Viewer;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Sorters;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// Generator for VibStatus, forteller om pasientens status
    /// </summary>
    public class VibStatusReportGenerator : IVibStatusReportGenerator
    {
        private readonly IWcfCaveService caveService;
        private readonly IClock clock;
        /// <summary>
        /// Turns VibItem sequences into info objects; the Lib paths cast each result to LibItemInfo
        /// for sorting and field access.
        /// </summary>
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
	    private readonly IWcfUserService userService;
        private readonly IKortdoseRepository kortdoseRepository;
        private readonly IInstitutionInformation institutionInformation;

        public VibStatusReportGenerator(IWcfCaveService caveService, IClock clock, IWrapVibItemsIntoVibItemInfo vibItemWrapper, IWcfUserService userService, IKortdoseRepository kortdoseRepository, IInstitutionInformation institutionInformation)
        {
            this.caveService = caveService;
            this.vibItemWrapper = vibItemWrapper;
            this.userService = userService;
            this.kortdoseRepository = kortdoseRepository;
            this.institutionInformation = institutionInformation;
            this.clock = clock;
        }

        /// <summary>
        /// Genererer VibStatus
        /// </summary>
        /// <param name="patient">Information om pasient</param>
        /// <param name="doctorUserId">UserId på lege</param>
        /// <param name="prescriptions">Vibelementer som VibStatus skal genereres ut ifra</param>
        /// <param name="confirmation">Info om VIB-bekreftelse</param>
        /// <param name="startDate">Visning etter endringer siden</param>
        /// <param name="endDate">Visning ved</param>
        /// <param name="wardName">Avdeling som VIB-en er laget på</param>
        /// <param name="showDrafts">Hvorvidt VIB-Utskriften skal vise utkast som er lik dagens listen i VIB-en</param>
        public VibStatus Generate(PatientItem patient, Guid? doctorUserId, IEnumerable<VibItem> prescriptions, VibConfirmation confirmation, DateTime? startDate, DateTime endDate, string wardName, bool showDrafts)
        {
            var currentInstitution = institutionInformation.GetCurrentInstitution();

            // StoppedMedications stays null when startDate is null, and it is filled only in the
            // startDate branch below. InformationSources joins each source's SourceText with ", "
            // and falls back to an empty string when there are no sources.
            var result = new VibStatus
            {
                Cave = new List<string>(),
                Lib = new List<LibPrescription>(),
                StoppedMedications = startDate == null ? null : new List<LibPrescription>(),
                Nib = new List<NibPrescription>(),
                Fib = new List<FibPrescription>(),
                WardName = wardName,
                OrganizationName = currentInstitution.Name,
                OrganizationAddress = PrepareAddressString(currentInstitution.StreetAddress, currentInstitution.PostalCode, currentInstitution.City),
                Confirmation = confirmation,
                InformationSources = confirmation?.Sources != null && confirmation?.Sources.Any() == true ? string.Join(", ", confirmation?.Sources.Select(x => { return x.SourceText; })) : ""
            };

            // Doctor fields are set only when an id is given; otherwise they keep their defaults.
            // The speciality is the DN of the first listed speciality, or empty when the doctor
            // has none.
            if (doctorUserId != null)
            {
                var doctor = userService.GetUserById(doctorUserId.Value);
                result.DoctorsName = doctor.FullName;
	            result.DoctorsHprId = doctor.HprId;
	            result.DoctorsSpeciality = doctor.Specialities.Any() ? doctor.Specialities.First().Speciality.DN : string.Empty;
            }

            PopulatePatientInfo(result, patient);

            //Caveinfo
            result.Cave = patient.CaveInfo.Any() ? caveService.GetCaveItemNames(patient.CaveInfo.ToList(), 3, "Inneholder {0} virkestoffer", "Hjelpestoff/tilsetningsstoff", true).ToList() : new List<string> { "Ingen registrert" };
            // The input is materialized once because it is filtered several times below; the Nib
            // and Fib queries stay lazy over this list.
            var prescriptionsList = prescriptions.ToList();

            // A Lib row qualifies if it is not a vaccine and is either imported to VIB or has a
            // stop record whose stop date is past DateTime.MinValue. Non-imported items can
            // therefore still show up, but only as stopped or recently stopped.
            var libPrescriptions = prescriptionsList.Where(vibItem => vibItem.IsLib && !vibItem.IsVaccine 
            && (!vibItem.NotImportedToVib || vibItem.TreatmentStop != null && vibItem.TreatmentStop.StopDate.Date > DateTime.MinValue)).ToList();

            // An item counts as current if it has no stop, stops after endDate, or stops on
            // endDate's calendar day, unless the user stopped it actively with an ActionTime on
            // that same day. For example, with endDate 10.03, an item stopped automatically on
            // 10.03 stays current, while one a user stopped on 10.03 with ActionTime 10.03 becomes
            // stopped.
            var currentPresriptions = libPrescriptions.Where(vibItem => vibItem.TreatmentStop == null || vibItem.TreatmentStop.StopDate > endDate || (vibItem.TreatmentStop.StopDate.Date == endDate.Date && (!vibItem.TreatmentStop.StoppedActivelyByUser || !(vibItem.TreatmentStop.ActionTime.Date == vibItem.TreatmentStop.StopDate.Date)))).ToList();

            // Whatever Lib item is not current is treated as stopped. Except relies on VibItem's
            // equality and also drops duplicates from the result.
            var stoppedPrescriptions = libPrescriptions.Except(currentPresriptions);

            // Nib and Fib rows need only the InVib flag; no stop-date filtering applies to them.
            var nibPrescriptions = prescriptionsList.Where(vibItem => vibItem.IsNib && vibItem.InVib);
            var fibPrescriptions = prescriptionsList.Where(vibItem => vibItem.IsFib && vibItem.InVib);            

            // Drafts are removed unless showDrafts is set. startDate is passed on as the
            // confirmation date that drives the status column, so every status is empty when it is
            // null.
            PopulateLibPrescriptions(
                result.Lib,
                showDrafts ? currentPresriptions : currentPresriptions.Where(x => x.CurrentState != VibItemStates.Draft),
                startDate, 
                patient,
                currentInstitution?.UseFENBENORVariantOfLibHistorikk ?? false
                );

            // The stopped list and the "since" title appear only when a start date exists. Drafts
            // are not filtered out of the stopped items.
            if (startDate != null)
            {
                PopulateStoppedPrescriptions(result.StoppedMedications, stoppedPrescriptions, currentInstitution?.UseFENBENORVariantOfLibHistorikk ?? false);

	            result.StartDateTitle = $"m/angitte endringer siden {startDate.Value.ToString("dd.MM.yyyy")}";
            }

            PopulateNibPrescriptions(result.Nib, showDrafts ? nibPrescriptions : nibPrescriptions.Where(x => x.CurrentState != VibItemStates.Draft), patient, startDate);
            PopulateFibPrescriptions(result.Fib, showDrafts ? fibPrescriptions : fibPrescriptions.Where(x => x.CurrentState != VibItemStates.Draft), startDate);

	        // CurrentDate comes from the injected clock with a fixed pattern. ReportTitle instead
	        // uses endDate in the current culture's short date format.
	        result.CurrentDate = clock.Today.ToString("dd.MM.yyyy");
	        result.ReportTitle = $"LEGEMIDDELLISTE {endDate.ToShortDateString()}";

	        return result;
        }

        /// <summary>
        /// Fib rows are ordered by product group code, then by material name, with a missing
        /// component sorting as an empty string ahead of named ones. Status uses the item's own
        /// PrescriptionCreateTime, and it counts as a newer version when PreviousVibItemId is not
        /// Guid.Empty.
        /// </summary>
        private static void PopulateFibPrescriptions(ICollection<FibPrescription> fib, IEnumerable<VibItem> prescriptions, DateTime? admissionVibConfirmationDate)
        {
            var orderedFibPrescriptions = prescriptions
                .OrderBy(prescription => prescription.Prescription.ReseptDokHandelsvare.ProdGruppe != null ? prescription.Prescription.ReseptDokHandelsvare.ProdGruppe.V : string.Empty)
                .ThenBy(prescription => prescription.Prescription.ReseptDokHandelsvare.MedForbMatr != null ? prescription.Prescription.ReseptDokHandelsvare.MedForbMatr.Navn : string.Empty);

            foreach (var prescription in orderedFibPrescriptions)
            {
                var fibViewer = new FibViewer(prescription);

                var bruksveiledning = prescription.Prescription.ReseptDokHandelsvare != null ? prescription.Prescription.ReseptDokHandelsvare.Bruksveiledning : string.Empty;

                var fibPrescription = new FibPrescription
                {
                    Bruksveiledning = bruksveiledning,
                    ProductGroup = fibViewer.MedDisposableName,
                    ProductGroupCode = fibViewer.MedDisposableCode,
                    Status = GetPrescriptionStatus(admissionVibConfirmationDate, fibViewer.VibItem.PrescriptionCreateTime, prescription.PreviousVibItemId != Guid.Empty),
                    TreatmentId = prescription.HistoryGroupId,
                    RecallDate = prescription.RecalledRfDate
                };

                fib.Add(fibPrescription);
            }
        }

        /// <summary>
        /// Nib rows are ordered by product group code and then by nutrition product name, the same
        /// way as Fib rows. Each row also looks up any Helfo reimbursement application for its
        /// nutrition product group.
        /// </summary>
        private void PopulateNibPrescriptions(ICollection<NibPrescription> nib, IEnumerable<VibItem> prescriptions, PatientItem patient, DateTime? admissionVibConfirmationDate)
        {
            var orderedNibPrescriptions = prescriptions
                .OrderBy(prescription => prescription.Prescription.ReseptDokHandelsvare.ProdGruppe != null ? prescription.Prescription.ReseptDokHandelsvare.ProdGruppe.V : string.Empty)
                .ThenBy(prescription => prescription.Prescription.ReseptDokHandelsvare.Naringsmiddel != null ? prescription.Prescription.ReseptDokHandelsvare.Naringsmiddel.Navn : string.Empty);

            foreach (var prescription in orderedNibPrescriptions)
            {
                var nibViewer = new NibViewer(prescription);

                // The Helfo viewer is rebuilt for every row from the patient's applications and
                // the clock. Its result is a tuple whose Item2 holds the application info.
                var helfoViewer = new HelfoApplicationsViewer(patient.HelfoApplication, clock);
	            var helfoStatus = helfoViewer.GetHelfoStatusForNutrition(nibViewer.NutritionProductGroup.V, null);
                // The application's sent date is shown as "dd. MMM yyyy" when any part of the
                // chain is present and Sent has a value; otherwise it is an empty string.
                var sentDate = (helfoStatus?.Item2?.ApplicationInfo?.Sent).HasValue ? helfoStatus.Item2.ApplicationInfo.Sent.Value.ToString("dd. MMM yyyy") : string.Empty;

                var bruksveiledning = prescription.Prescription.ReseptDokHandelsvare != null ? prescription.Prescription.ReseptDokHandelsvare.Bruksveiledning : string.Empty;

                var nibPrescription = new NibPrescription
                {
                    ReimbursementBasis = nibViewer.ReimbursementBasisCode,
                    ReimbursementCode = nibViewer.NutritionReimbursementBasis != null ? nibViewer.NutritionReimbursementBasis.V : string.Empty,
                    Bruksveiledning = bruksveiledning,
                    ProductGroup = nibViewer.NutritionName,
                    ProductGroupCode = nibViewer.NutritionCode,
                    HasReimbursement = !string.IsNullOrEmpty(nibViewer.ReimbursementBasisCode),
                    ReimbursementApplicationDate = sentDate,
                    Status = GetPrescriptionStatus(admissionVibConfirmationDate, nibViewer.VibItem.PrescriptionCreateTime, prescription.PreviousVibItemId != Guid.Empty),
                    TreatmentId = prescription.HistoryGroupId,
                    RecallDate = prescription.RecalledRfDate
                };

                nib.Add(nibPrescription);
            }
        }

        /// <summary>
        /// Stopped rows always use the standard Lib sorting, whatever the variant. Under FENBENOR,
        /// Begrunnelse shows the coded stop reason's DN unless that reason is missing or equals the
        /// Other code. In those cases, and whenever the variant is off, it shows the free-text stop
        /// comment.
        /// </summary>
        private void PopulateStoppedPrescriptions(ICollection<LibPrescription> stoppedMedications, IEnumerable<VibItem> prescriptions, bool fenbenorVariant)
        {
            var orderedStoppedItems = LibItemInfoSorter.OrderByStandardLibSorting(vibItemWrapper.WrapVib(prescriptions).Select(libItem => (LibItemInfo)libItem));

            foreach (var prescription in orderedStoppedItems)
            {
                var libStatusItem = new LibPrescription
                {
                    Name = prescription.NavnFormStyrke,
                    ActiveIngredients = FormatActiveIngredients(prescription.VirkestoffList),
					Begrunnelse = fenbenorVariant && prescription.VibItemTreatmentStopReason != null && prescription.VibItemTreatmentStopReason.DN != CodingSystems.SeponeringReasonM25.Other.DN ? 
									prescription.VibItemTreatmentStopReason.DN : prescription.VibItemTreatmentStopComment,
                    TreatmentId = prescription.HistoryGroupId
                };

                stoppedMedications.Add(libStatusItem);
            }
        }

        /// <summary>
        /// A null list gives an empty string. Otherwise each name is lowercased and joined with ",
        /// ", so "Paracetamol" and "Kodein" become "paracetamol, kodein".
        /// </summary>
        private static string FormatActiveIngredients(IEnumerable<IActiveIngredient> virkestoffList)
        {
            if (virkestoffList == null)
            {
                return string.Empty;
            }

            return string.Join(", ", virkestoffList.Select(x => x.Name.ToLower()));
        }

        /// <summary>
        /// Copies the already ordered rows into the report's Lib list, keeping their order.
        /// </summary>
        private void PopulateLibPrescriptions(ICollection<LibPrescription> lib, IEnumerable<VibItem> prescriptions, DateTime? admissionVibConfirmationDate, PatientItem patient, bool fenbenorVariant)
        {
            var orderedLibPrescriptions = GetLibStatusItems(prescriptions, admissionVibConfirmationDate, patient, fenbenorVariant);

            foreach (var libPrescription in orderedLibPrescriptions)
            {
                lib.Add(libPrescription);
            }
        }

        private IEnumerable<LibPrescription> GetLibStatusItems(IEnumerable<VibItem> prescriptions,
            DateTime? admissionVibConfirmationDate, PatientItem patient, bool fenbenorVariant)
        {
            // The projection is lazy, so the Kortdose lookups in CreateLibStatusItem run while the
            // sorter and the caller enumerate it. HistoryGroupId is read from the wrapped item
            // before the cast and passed along as the row's TreatmentId.
            var orderedLibPrescriptions = vibItemWrapper.WrapVib(prescriptions).Select(x => CreateLibStatusItem(admissionVibConfirmationDate, (LibItemInfo)x, x.HistoryGroupId));
            // The FENBENOR variant sorts by status, and the standard variant uses the regular lib
            // sorting.
            if (!fenbenorVariant)
            {
                return LibPrescriptionSorter.OrderByLibSorting(orderedLibPrescriptions);
            }

            return LibPrescriptionSorter.OrderByStatus(orderedLibPrescriptions);
        }

        /// <summary>
        /// Unlike Nib and Fib, the status here is based on the oldest version's create time. A
        /// later edit therefore shows as Endret only when a previous item exists and the first
        /// version is newer than the confirmation.
        /// </summary>
        private LibPrescription CreateLibStatusItem(DateTime? admissionVibConfirmationDate, LibItemInfo prescription, Guid historyGroupId)
        {
            // Begrunnelse below depends on this value: the change reason is used only for "Endret"
            // rows with a non-blank reason, and otherwise the indication is shown.
            // HasReimbursement repeats the minimized-Refusjonshjemmel computation used for
            // ReimbursementBasis.
            var status = GetPrescriptionStatus(admissionVibConfirmationDate, prescription.PrescriptionOldestVersionCreateTime, prescription.PreviousVibItemId != Guid.Empty);

            return new LibPrescription
            {
                Status = status,
                Bruk = prescription.Bruk,
                Name = prescription.NavnFormStyrke,
                ActiveIngredients = FormatActiveIngredients(prescription.VirkestoffList),
                Indication = prescription.Indication,
                Bruksomrade = prescription.Bruksomrade?.Trim(),
                Dssn = prescription.Dssn?.Trim(),
                Dosering = prescription.Dosering,
                ShortDosing = prescription.ShortDosing,
                PrescriptionType = prescription.PrescriptionType.V,
                ReimbursementBasis = prescription.Refusjonshjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(prescription.Refusjonshjemmel) : string.Empty,
                ReimbursementCode = prescription.RefusjonKode,
                HasReimbursement = !string.IsNullOrEmpty(prescription.Refusjonshjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(prescription.Refusjonshjemmel) : string.Empty),
                Begrunnelse = !(string.IsNullOrWhiteSpace(prescription.ChangeReason)) && status == "Endret" ? prescription.ChangeReason : prescription.Indication,
                VarerTil = prescription.VarerTil,
                AtcCode = prescription.AtcCode,
                NavnFormStyrke = prescription.NavnFormStyrke,
                SortedStrength = prescription.SortedStrength,
                VibItemId = prescription.VibItemId,
                StopDate = prescription.VibItemTreatmentStopDate,
                KortdoseInformation = kortdoseRepository.GetKortdoseInfoByShortdose(prescription.ShortDosing, prescription.LegemiddelId),
                TreatmentId = historyGroupId,
                RecallDate = prescription.RecallDate,
                LastChangeDate = prescription.LastStatusChange,
                DssnWithForholdsRegel = prescription.DssnWithForholdsRegel
            };
        }

        /// <summary>
        /// Without a confirmation date there is no status, and an empty string is returned.
        /// Otherwise the create time must be strictly later than the confirmation to count as
        /// changed, and the previous-item flag decides between "Ny" and "Endret". Example, with
        /// confirmation 01.03: created 05.03 with no previous item gives "Ny"; created 05.03 with a
        /// previous item gives "Endret"; created 28.02, or at exactly the confirmation time, gives
        /// "Som før".
        /// </summary>
        private static string GetPrescriptionStatus(DateTime? admissionVibConfirmationDate, DateTime prescriptionCreateTime, bool hasPreviousVibItem)
        {
            if (!admissionVibConfirmationDate.HasValue)
            {
                return string.Empty;
            }

            var vibConfirmationDate = admissionVibConfirmationDate.Value;
            if (!hasPreviousVibItem && vibConfirmationDate < prescriptionCreateTime)
            {
                return "Ny";
            }

            if (vibConfirmationDate < prescriptionCreateTime)
            {
                return "Endret";
            }

            return "Som før";
        }

        /// <summary>
        /// The patient name and identity text are always copied. The address is written only when
        /// one exists; otherwise PatientsAddress keeps its default.
        /// </summary>
        private static void PopulatePatientInfo(VibStatus report, PatientItem patient)
        {
            report.PatientsName = patient.FullName;
            report.PatientsId = patient.Patient.IdentityText;

            var patientAddress = patient.Patient.Address;
            if (patientAddress != null)
            {
                report.PatientsAddress = PrepareAddressString(patientAddress.StreetAdr, patientAddress.PostalCode, patientAddress.City);
            }
        }

        /// <summary>
        /// Joins the non-blank parts with a comma after the street and a space before each of
        /// postal code and city. Example: "A", "1234", "B" gives "A, 1234 B"; with a blank street
        /// it gives " 1234 B" with a leading space; with only a street it gives "A"; with all parts
        /// blank it gives an empty string.
        /// </summary>
        private static string PrepareAddressString(string streetAdr, string postalCode, string city)
        {
            var street = !string.IsNullOrWhiteSpace(streetAdr) ? $"{streetAdr}" : string.Empty;
            var adress = string.Empty;
            if (!string.IsNullOrWhiteSpace(postalCode) || !string.IsNullOrWhiteSpace(city))
            {
                adress = $"{(!string.IsNullOrEmpty(street) ? "," : string.Empty)}{(!string.IsNullOrWhiteSpace(postalCode) ? $" {postalCode}" : string.Empty)}{(!string.IsNullOrWhiteSpace(city) ? $" {city}" : string.Empty)}";
            }
            return $"{street}{adress}";
        }
    }
}
