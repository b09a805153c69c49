/*
 * Builds a MedicationCard for one patient, covering patient details, cave entries, prescriptions
 * split into Lib, Nib and Fib lists, doctor and confirming doctor, local organization, and print
 * stamps. Generate is the only public entry point. It calls PopulatePatientInfo and
 * PopulatePrescriptions, which turns each item into a Prescription through
 * PopulatePrescriptionDetails. PrepareAddressString formats both patient and institution
 * addresses. The injected services are held in readonly fields and no other state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Sorters;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    public class MedicationCardReportGenerator : IMedicationCardReportGenerator
    {
        private readonly IWcfCaveService caveService;
        private readonly IWcfUserService userService;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IClock clock;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IVibItemViewerProvider vibItemViewerProvider;
        private readonly I18NProperties i18N;
        private readonly IUserInformation userInformation;
        private readonly IInstitutionInformation institutionInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IPatientRepository patientRepository;

        public MedicationCardReportGenerator(IWcfCaveService caveService, 
                                             IWcfUserService userService, 
                                             IServerConfiguration serverConfiguration, 
                                             IClock clock, 
                                             IWrapVibItemsIntoVibItemInfo vibItemWrapper, 
                                             IVibItemViewerProvider vibItemViewerProvider, 
                                             I18NProperties i18N, 
                                             IUserInformation userInformation,
                                             IInstitutionInformation institutionInformation,
                                             ICheckUserPrivilege checkUserPrivilege,
                                             IPatientRepository patientRepository)
        {
            this.caveService = caveService;
            this.vibItemViewerProvider = vibItemViewerProvider;
            this.i18N = i18N;
            this.userInformation = userInformation;
            this.institutionInformation = institutionInformation;
            this.vibItemWrapper = vibItemWrapper;
            this.clock = clock;
            this.serverConfiguration = serverConfiguration;
            this.userService = userService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.patientRepository = patientRepository;
        }

        /// <summary>
        /// onlyLib leaves Nib and Fib empty. doctorUserId and the caller's privilege decide who is
        /// named as doctor. institution is used only when no current institution is found and to
        /// narrow the confirmation lookup. admissionDate is used only in that lookup.
        /// </summary>
        public MedicationCard Generate(PatientItem patient, IEnumerable<VibItem> prescriptions, Guid? doctorUserId, string organizationName, bool onlyLib, Institution institution, DateTime? admissionDate)
        {
            // All three lists start empty, so the card carries non-null lists even when no
            // prescription qualifies.
            var medCard = new MedicationCard { Lib = new List<Prescription>(), Nib = new List<Prescription>(), Fib = new List<Prescription>()};
            PopulatePatientInfo(medCard, patient);
            // A patient with no cave info gets a single fixed placeholder entry; otherwise the
            // names come from the cave service with the fixed arguments shown.
            medCard.Cave = patient.CaveInfo.Any() ? caveService.GetCaveItemNames(patient.CaveInfo.ToList(), 3, "Inneholder {0} virkestoffer", "Hjelpestoff/tilsetningsstoff", false).ToList() : new List<string> { "Ingen registrert" };

            PopulatePrescriptions(medCard, prescriptions, onlyLib);

            // The logged-in user is fetched unconditionally: it is the doctor fallback for
            // privileged users and the name in PrintedBy at the end.
            var loggedInUser = userService.GetUserById(userInformation.UserId);

            var isAuthorizedToGenerateMedicationCardReport = checkUserPrivilege.CanGenerateMedicationCardReport(userInformation.User, userInformation.IsUserAuthenticated);

            bool hasSetAuthorizer = false;

            // With the privilege, doctor and confirming doctor are the same person: the user given
            // by doctorUserId or, when it is null, the logged-in user.
            if (isAuthorizedToGenerateMedicationCardReport)
            {
                var authorizedForResept = doctorUserId != null ? this.userService.GetUserById(doctorUserId.Value) : loggedInUser;
                medCard.DoctorName = authorizedForResept.FullName;
                medCard.DoctorHprId = authorizedForResept.HprId;

                medCard.ConfirmingDoctorName = authorizedForResept.FullName;
                medCard.ConfirmingDoctorHprId = authorizedForResept.HprId;

                hasSetAuthorizer = true;
            }
            else if (doctorUserId.HasValue)
            {
                // Without the privilege, a given doctorUserId still fills the doctor fields, but
                // the confirming doctor is set here only when the local organization is not a
                // hospital.
                var authorizedForResept = this.userService.GetUserById(doctorUserId.Value);
                medCard.DoctorName = authorizedForResept.FullName;
                medCard.DoctorHprId = authorizedForResept.HprId;

                if (!serverConfiguration.LocalOrganizationIsHospital)
                {
                    medCard.ConfirmingDoctorName = authorizedForResept.FullName;
                    medCard.ConfirmingDoctorHprId = authorizedForResept.HprId;

                    hasSetAuthorizer = true;
                }
            }

            // The fallback covers hospitals and callers with neither privilege nor doctorUserId.
            // For example, an unprivileged call with doctorUserId null sets no doctor fields and
            // takes the confirming doctor only from the latest stored confirmation.
            if (!hasSetAuthorizer)
            {
                // The institution id is passed as null when no institution was given.
                var latestVibConfirmation = this.patientRepository.GetLatestVibConfirmation(patient.Id, admissionDate, institution?.InstitutionId);

                var vibConfirmation = latestVibConfirmation?.Latest;
                if (vibConfirmation != null)
                {
                    // Guid.Empty skips the user lookup. If there is no confirmation or the user
                    // resolves to null, the confirming fields stay unset.
                    var confirmingUser = vibConfirmation.ConfirmedByUserId != Guid.Empty ? this.userService.GetUserById(vibConfirmation.ConfirmedByUserId) : null;
                    if (confirmingUser != null)
                    {
                        // The name comes from the confirmation's own text, while the HPR id comes
                        // from the current user record.
                        medCard.ConfirmingDoctorName = vibConfirmation.DescriptionLine1;
                        medCard.ConfirmingDoctorHprId = confirmingUser.HprId;
                    }
                }
            }

            // The current institution takes precedence over the institution argument. If both are
            // null, all LocalOrganization fields stay unset.
            var localInstitution = institutionInformation.GetCurrentInstitution(); 

            if (localInstitution != null)
            {
                medCard.LocalOrganizationAddress = PrepareAddressString(localInstitution.StreetAddress, localInstitution.PostalCode, localInstitution.City);

                var localInstitutionName = localInstitution.Name;

                // For a hospital, the format puts organizationName first and the institution name
                // second, with ", " only when organizationName is not blank. For example, "A" and
                // "B" give "A, B", while a blank "" and "B" gives "B".
                medCard.LocalOrganizationName = serverConfiguration.LocalOrganizationIsHospital
                                                    ? string.Format("{0}{2}{1}", organizationName, localInstitutionName, !string.IsNullOrWhiteSpace(organizationName) ? ", " : string.Empty)
                                                    : localInstitutionName;

                // A blank or null phone number is normalized to an empty string.
                medCard.LocalOrganizationTelephone = (!string.IsNullOrWhiteSpace(localInstitution.PhoneNumber)) ? localInstitution.PhoneNumber : string.Empty;
            }
            else if (institution != null)
            {
                // This fallback copies the street address as-is, without the postal code and city
                // formatting used above, and copies the phone number without normalizing it.
                medCard.LocalOrganizationAddress = institution.StreetAddress;
                medCard.LocalOrganizationName = institution.Name;
                medCard.LocalOrganizationTelephone = institution.PhoneNumber;
            }

            // ToString without a culture argument uses the current thread culture for the month
            // abbreviations.
            medCard.CurrentDate = clock.Today.ToString("dd. MMM yyyy");
            medCard.CurrentDateTime = clock.Now.ToString("dd. MMM yyyy kl. HH:mm");
            medCard.PrintedBy = i18N.ReportsPrintedBy(loggedInUser.FullName, clock.Today);

            return medCard;
        }

        /// <summary>
        /// Only items with InVib set are used in all three lists. Lib keeps the standard Lib sort
        /// order; Nib and Fib get their own orderings.
        /// </summary>
        private void PopulatePrescriptions(MedicationCard medCard, IEnumerable<VibItem> prescriptions, bool onlyLib)
        {
            // The filter is lazy, so the Where is re-evaluated each time prescriptions is
            // enumerated below, including once per Lib entry in the lookup.
            prescriptions = prescriptions.Where(x => x.InVib);

            // The wrapped items are restricted to Lib entries that are not vaccines, then sorted;
            // only their VibItemId is used afterwards.
            var sortedLib = LibItemInfoSorter.OrderByStandardLibSorting(vibItemWrapper.WrapVib(prescriptions).Where(libItem => libItem.IsLib && !libItem.IsVaccine).Select(libItem => (LibItemInfo)libItem));

            // Nib items are sorted by product group value and then by nutrition product name. A
            // missing value sorts as an empty string and so comes before any filled value.
            var nib = onlyLib
                          ? new List<VibItem>().AsEnumerable()
                          : prescriptions.Where(prescription => prescription.IsNib).OrderBy(prescription => (prescription.Prescription.ReseptDokHandelsvare.ProdGruppe != null) ? prescription.Prescription.ReseptDokHandelsvare.ProdGruppe.V : string.Empty).ThenBy(prescription => (prescription.Prescription.ReseptDokHandelsvare.Naringsmiddel != null) ? prescription.Prescription.ReseptDokHandelsvare.Naringsmiddel.Navn : string.Empty);

            // Fib items are sorted by product group and then by the MedForbMatr name, with missing
            // values also treated as empty strings.
            var fib = onlyLib
                          ? new List<VibItem>().AsEnumerable()
                          : prescriptions.Where(prescription => prescription.IsFib).OrderBy(prescription => (prescription.Prescription.ReseptDokHandelsvare.ProdGruppe != null) ? prescription.Prescription.ReseptDokHandelsvare.ProdGruppe.V : string.Empty).ThenBy(prescription => (prescription.Prescription.ReseptDokHandelsvare.MedForbMatr != null) ? prescription.Prescription.ReseptDokHandelsvare.MedForbMatr.Navn : string.Empty);

            // Each sorted Lib entry is mapped back to the VibItem with the same Id, so medCard.Lib
            // follows the standard sort order.
            foreach (var prescription in sortedLib.Select(item => prescriptions.FirstOrDefault(prescription => prescription.Id == item.VibItemId)))
            {
                medCard.Lib.Add(PopulatePrescriptionDetails(prescription));
            }

            foreach (var prescription in nib)
            {
                medCard.Nib.Add(PopulatePrescriptionDetails(prescription));
            }

            foreach (var prescription in fib)
            {
                medCard.Fib.Add(PopulatePrescriptionDetails(prescription));
            }
        }

        /// <summary>
        /// Most fields are copied from the viewer supplied for the item. The type and reference
        /// number come from the VibItem itself, and the registration date is shortened to a
        /// two-digit year.
        /// </summary>
        private Prescription PopulatePrescriptionDetails(VibItem prescription)
        {
            var viewer = vibItemViewerProvider.GetViewer(prescription);

            var medCardPrescription = new Prescription
            {
                ActiveIngredients = viewer.ActiveIngredients,
                Bruk = viewer.UsageText,
                Indication = viewer.Indication,
                Bruksomrade = viewer.Application,
                Date = viewer.RegistrationDate.ToString("dd. MMM yy"),
                Dssn = viewer.Dssn,
                Name = viewer.Name,
                PrescriptionType = prescription.PrescriptionType.V,
                ReferenceNumber = prescription.Prescription.RefNr,
                ReimbursementBasis = (viewer.ReimbursementBasis != null) ? ReseptViewerBase.MinimizeRefusjonsHjemmel(viewer.ReimbursementBasis) : string.Empty,
                ReimbursementCode = viewer.ReimbursementCode,
                ForholdsregelVedInntak = viewer.ForholdsregelVedInntak
            };

            return medCardPrescription;
        }

        /// <summary>
        /// Builds "(identity), address. Tlf number." For example, identity "X", address "Street 1",
        /// "1234", "Town" and phone "Mobile: 555" give "(X), Street 1, 1234 Town. Tlf 555."
        /// </summary>
        private void PopulatePatientInfo(MedicationCard medCard, PatientItem patient)
        {
            medCard.PatientName = patient.FullName;

            var patientDetails = string.Format("({0})", patient.Patient.IdentityText);

            Patient realPatient = patient.Patient;
            // Without an address, the details keep only the parenthesized identity before any
            // phone part.
            if (realPatient.Address != null)
            {
                patientDetails = string.Format("{0}{1}", patientDetails, string.Format(", {0}.", PrepareAddressString(realPatient.Address.StreetAdr, realPatient.Address.PostalCode, realPatient.Address.City)));
            }

            string telephoneText = patient.TelephoneText;
            if (!string.IsNullOrWhiteSpace(telephoneText))
            {
                // Only text with exactly one colon has its label dropped; text with no colon or
                // several colons is used whole.
                string[] strArray = telephoneText.Split(':');
                patientDetails = string.Format("{0} Tlf {1}.", patientDetails, (strArray.Count() == 2) ? strArray[1].TrimStart() : telephoneText);
            }

            medCard.PatientDetails = patientDetails;
        }

        /// <summary>
        /// Joins the parts with a comma only between the street and the postal part, and puts a
        /// space before postal code and city. "Street 1", "1234", "Town" gives "Street 1, 1234
        /// Town". Only a city "Town" gives " Town" with a leading space. All blank gives an empty
        /// string.
        /// </summary>
        private string PrepareAddressString(string streetAdr, string postalCode, string city)
        {
            string addressDetails = !string.IsNullOrWhiteSpace(streetAdr) ? string.Format("{0}", streetAdr) : string.Empty;

            string postAddress = string.Empty;
            if (!string.IsNullOrWhiteSpace(postalCode) || !string.IsNullOrWhiteSpace(city))
            {
                postAddress = string.Format("{0}{1}{2}", !string.IsNullOrEmpty(addressDetails) ? "," : string.Empty, (!string.IsNullOrWhiteSpace(postalCode) ? string.Format(" {0}", postalCode) : string.Empty), (!string.IsNullOrWhiteSpace(city)) ? string.Format(" {0}", city) : string.Empty);
            }

            return string.Format("{0}{1}", addressDetails, postAddress);
        }
    }
}
