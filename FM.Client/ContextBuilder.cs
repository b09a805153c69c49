/*
 * Builds IContext instances for a user session, a patient session, a patient's CAVE view, or an
 * admin session. Configuration values are read lazily through nullable fields and then cached for
 * the builder's lifetime, so each later context reuses the first answer. The public For* methods
 * compute per-call inputs, such as the default prescription type and the admission branch check,
 * and then route through CreateContext, except ForAdmin, which builds an AdminContext directly.
 * The admin-specific organisation lookups write into the same cache fields as the regular ones, so
 * whichever path runs first fixes the value for both.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using Xml.Schema.Linq;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;

namespace FM.Client
{
    public partial class ContextBuilder : IContextBuilder
    {
        private readonly IWcfGenericAdminService adminService;
        private readonly IPatientService patientService;
        private readonly IConfigurationService configurationService;
        private readonly IClearTheClipboard clearTheClipboard;
        private readonly IClock clock;
        private readonly IOrganizationHierachyService organizationHierachyService;
        private readonly ICheckUserRoles checkUserRoles;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IMedicationReviewService medicationReviewService;
        private readonly IPatientDischargeService patientDischargeService;
        /// <summary>
        /// Null means "not yet read". Each is filled on first access by its property and never
        /// refreshed afterwards.
        /// </summary>
        private bool? isCaveEditingEnabled;
        private bool? isHospital;
        private bool? isPlo;
        private bool? isDentist;
        private bool? isFastlege;
        private bool? rememberPrescriptionType;
        private bool? canTreatmentsBePaused;
        private bool? draftPrescriptionsRequireApproval;
        private bool? warnReimbursementCodeMismatch;
        private bool? isClipboardCleaningEnabled;
        private bool? showPreliminaryAdmissionScreen;
        private int? admissionDischargeAlertTimeoutInDays;

        public ContextBuilder(IWcfGenericAdminService adminService, IPatientService patientService, IConfigurationService configurationService, IClearTheClipboard clearTheClipboard, IClock clock, IOrganizationHierachyService organizationHierachyService, ICheckUserPrivilege checkUserPrivilege, ICheckUserRoles checkUserRoles, IMedicationReviewService medicationReviewService, IPatientDischargeService patientDischargeService)
        {
            this.adminService = adminService;
            this.patientService = patientService;
            this.configurationService = configurationService;
            this.clearTheClipboard = clearTheClipboard;
            this.clock = clock;
            this.organizationHierachyService = organizationHierachyService;
            this.checkUserRoles = checkUserRoles;
            this.checkUserPrivilege = checkUserPrivilege;
            this.medicationReviewService = medicationReviewService;
            this.patientDischargeService = patientDischargeService;
        }

        /// <summary>
        /// The configuration service is called only while the field is empty. After the first read
        /// the cached value is returned even if the configuration changes.
        /// </summary>
        private bool IsCaveEditingEnabled
        {
            get
            {
                if (!isCaveEditingEnabled.HasValue)
                {
                    isCaveEditingEnabled = configurationService.CaveEditingEnabled();
                }
                return isCaveEditingEnabled.GetValueOrDefault();
            }
        }

        private bool IsHospital
        {
            get
            {
                if (!isHospital.HasValue)
                {
                    isHospital = configurationService.LocalOrganizationIsHospital();
                }
                return isHospital.GetValueOrDefault();
            }
        }

        private bool IsPlo
        {
            get
            {
                if (!isPlo.HasValue)
                {
                    isPlo = configurationService.LocalOrganizationIsPlo();
                }
                return isPlo.GetValueOrDefault();
            }
        }

        private bool IsDentist
        {
            get
            {
                if (!isDentist.HasValue)
                {
                    isDentist = configurationService.LocalOrganizationIsDentist();
                }
                return isDentist.GetValueOrDefault();
            }
        }

        private bool IsFastLege
        {
            get
            {
                if (!isFastlege.HasValue)
                {
                    isFastlege = configurationService.LocalOrganizationIsFastlege();
                }
                return isFastlege.GetValueOrDefault();
            }
        }

        private bool RememberPrescriptionType
        {
            get
            {
                if (!rememberPrescriptionType.HasValue)
                {
                    rememberPrescriptionType = configurationService.RememberPrescriptionType();
                }
                return rememberPrescriptionType.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Public, unlike most of these lazy flags, but it uses the same read-once cache.
        /// </summary>
        public bool CanTreatmentsBePaused
        {
            get
            {
                if (!canTreatmentsBePaused.HasValue)
                {
                    canTreatmentsBePaused = configurationService.CanTreatmentsBePaused();
                }

                return canTreatmentsBePaused.GetValueOrDefault();
            }
        }

        private bool DraftPrescriptionsRequireApproval
        {
            get
            {
                if (!draftPrescriptionsRequireApproval.HasValue)
                {
                    draftPrescriptionsRequireApproval = configurationService.DraftPrescriptionsRequireApproval();
                }

                return draftPrescriptionsRequireApproval.GetValueOrDefault();
            }
        }

        private bool WarnReimbursementCodeMismatch
        {
            get
            {
                if (!warnReimbursementCodeMismatch.HasValue)
                {
                    warnReimbursementCodeMismatch = configurationService.WarnReimbursementCodeMismatch();
                }

                return warnReimbursementCodeMismatch.GetValueOrDefault();
            }
        }

        /// <summary>
        /// For an admin user the flag comes from the admin service, and is forced to false in the
        /// designer so that no service is called there. Other users read it from configuration. The
        /// result lands in the shared isHospital field, so a later IsHospital read returns this
        /// value without consulting configuration again.
        /// </summary>
        private bool IsHospitalForAdmin(User user)
        {
            if (!isHospital.HasValue)
            {
                if (checkUserRoles.IsAdmin(user, true))
                {
                    isHospital = !MvvmHelpers.IsInDesignMode && adminService.LocalOrganizationIsHospital();
                }
                else 
                {
                    isHospital = configurationService.LocalOrganizationIsHospital();
                }
            }
            // Value is safe to read here because both branches above assign the field before this
            // line.
            return isHospital.Value;
        }

        private bool IsPloForAdmin(User user)
        {
            if (!isPlo.HasValue)
            {
                if (checkUserRoles.IsAdmin(user, true))
                {
                    isPlo = !MvvmHelpers.IsInDesignMode && adminService.LocalOrganizationIsPlo();
                }
                else
                {
                    isPlo = configurationService.LocalOrganizationIsPlo();
                }
            }
            return isPlo.Value;
        }
        
        private bool IsDentistForAdmin(User user)
        {
            if (!isDentist.HasValue)
            {
                if (checkUserRoles.IsAdmin(user, true))
                {
                    isDentist = !MvvmHelpers.IsInDesignMode && adminService.LocalOrganizationIsIsDentist();
                }
                else
                {
                    isDentist = configurationService.LocalOrganizationIsDentist();
                }
            }
            return isDentist.Value;
        }
        
        private bool IsFastlegeForAdmin(User user)
        {
            if (!isFastlege.HasValue)
            {
                if (checkUserRoles.IsAdmin(user, true))
                {
                    isFastlege = !MvvmHelpers.IsInDesignMode && adminService.LocalOrganizationIsFastlege();
                }
                else
                {
                    isFastlege = configurationService.LocalOrganizationIsFastlege();
                }
            }
            return isFastlege.Value;
        }

        private bool IsClipboardCleaningEnabled
        {
            get
            {
                if (!isClipboardCleaningEnabled.HasValue)
                {
                    isClipboardCleaningEnabled = configurationService.ClipboardClearingEnabled;
                }
                // Value rather than GetValueOrDefault, so this relies on the configuration
                // property giving a value on first read.
                return isClipboardCleaningEnabled.Value;
            }
        }

        /// <summary>
        /// Unlike the flags above, this and the next two properties are not cached and query
        /// configuration on every read.
        /// </summary>
        public bool EReseptV25 
        {
            get
            {
                return configurationService.EReseptV25();
            }
        }

        public bool AllowS15AKMode
        {
            get
            {
                return configurationService.AllowS15AKMode();
            }
        }

        public bool CanDoLocalEditsOnImport => configurationService.AllowLocalEditOnImport();

        /// <summary>
        /// Builds a context with no patient and the default view. With post passed as null, the
        /// default prescription type comes from the privilege check alone. This is the only builder
        /// path that passes a parent context.
        /// </summary>
        public IContext ForUser(AuthenticatedUserInformation authenticatedUserInformation, Institution institution, Organisation avdeling, Organisation post, IContext parentContext)
        {
            return CreateContext(authenticatedUserInformation.User, null, null, null, null, 
                InitialViews.DefaultView, authenticatedUserInformation.Created, 
                GetDefaultPrescriptionType(authenticatedUserInformation.User, null),
                institution, 
                avdeling,
                post,
                null,
                null,
                false, 
                null, null, null, CanDoLocalEditsOnImport, parentContext, configurationService.ShowStructuredDosingTabByDefault);
        }

        /// <summary>
        /// Builds the admin context directly, bypassing CreateContext, so
        /// HandlingWarningsIsRequiredBeforeSendingPll keeps its default. The same-branch flag is
        /// always false because there is no patient.
        /// </summary>
        public IContext ForAdmin(AuthenticatedUserInformation authenticatedUserInformation)
        {
            User user = authenticatedUserInformation.User;
            return new AdminContext(user, authenticatedUserInformation.Created, IsHospitalForAdmin(user), DraftPrescriptionsRequireApproval, WarnReimbursementCodeMismatch, 
                clearTheClipboard, IsClipboardCleaningEnabled, ShowPreliminaryAdmissionScreen, AdmissionDischargeAlertTimeoutInDays, CanTreatmentsBePaused, false, checkUserPrivilege, IsPloForAdmin(user), RememberPrescriptionType, IsDentistForAdmin(user), IsFastlegeForAdmin(user));
        }

        /// <summary>
        /// Opens the patient in the Lib view with an optional preselected VIB item. The branch
        /// check decides whether the constructor may reuse a stored admission and narrow the VIB
        /// lookup by admission date.
        /// </summary>
        public IContext ForPatient(PatientItem patient, AuthenticatedUserInformation authenticatedUserInformation, IContext previousContext, string vibItemId, 
            Institution institution, Organisation avdeling, Organisation post, DateTime? admissionDateTime, string medicationInfoText, string sone, string delsone, string districtOrganization)
        {
            bool admissionHospitalAndCurrentInstBelongToSameBranch =
                CheckAdmissionHospitalAndCurrentInstBelongToSameBranch(patient, institution, avdeling);

            return CreateContext(authenticatedUserInformation.User, patient, previousContext, vibItemId, null,
                InitialViews.Lib, authenticatedUserInformation.Created,
                GetDefaultPrescriptionType(authenticatedUserInformation.User, post), institution, avdeling, post, admissionDateTime, medicationInfoText, admissionHospitalAndCurrentInstBelongToSameBranch, sone, delsone, districtOrganization, CanDoLocalEditsOnImport, null, configurationService.ShowStructuredDosingTabByDefault);
        }

        /// <summary>
        /// Opens the patient in the CAVE view with an optional preselected CAVE entry. No VIB item,
        /// medication info text or zone data is passed.
        /// </summary>
        public IContext ForPatientCave(PatientItem patient, AuthenticatedUserInformation authenticatedUserInformation,  string caveId, IContext previousContext, Institution institution,
            Organisation avdeling, Organisation post, DateTime? admissionDateTime)
        {
            bool admissionHospitalAndCurrentInstBelongToSameBranch =
                CheckAdmissionHospitalAndCurrentInstBelongToSameBranch(patient, institution, avdeling);

            return CreateContext(authenticatedUserInformation.User, patient, previousContext, null, caveId, InitialViews.Cave, authenticatedUserInformation.Created,
                GetDefaultPrescriptionType(authenticatedUserInformation.User, post), institution, avdeling, post, admissionDateTime, null, admissionHospitalAndCurrentInstBelongToSameBranch,
                null, null, null, CanDoLocalEditsOnImport, null, configurationService.ShowStructuredDosingTabByDefault);
        }

        private bool CheckAdmissionHospitalAndCurrentInstBelongToSameBranch(PatientItem patient,
            Institution institution, Organisation avdeling)
        {
            var admissionHospitalAndCurrentInstBelongToSameBranch = false;
            // Without an institution there is nothing to compare, so the result stays false.
            if (institution != null)
            {
                // A ward with a valid RshId takes priority. The patient's recorded admission
                // organisation is used only when no such ward is given, and that fallback reads
                // from the patient, so it must be non-null there.
                if (avdeling != null && avdeling.HasValidRshId())
                {
                    admissionHospitalAndCurrentInstBelongToSameBranch = 
                        organizationHierachyService.NodesInSameBranch(institution.RshId, avdeling.RshId);
                }
                else if (!string.IsNullOrEmpty(patient.AdmissionOrganizationReshId))
                {
                    // For example, with no ward but an admission organisation id on the patient,
                    // the result is whether that id and the institution's RshId lie in one branch
                    // of the organisation hierarchy.
                    admissionHospitalAndCurrentInstBelongToSameBranch = 
                        organizationHierachyService.NodesInSameBranch(institution.RshId, patient.AdmissionOrganizationReshId);
                }
            }
            return admissionHospitalAndCurrentInstBelongToSameBranch;
        }

        /// <summary>
        /// Resolves every lazy configuration flag while building the Context, so the first context
        /// built triggers the configuration reads and later ones reuse the cached values.
        /// </summary>
        private IContext CreateContext(User user, PatientItem patient, IContext previousContext, string vibItemId, string caveId, InitialViews initialView, 
            DateTime created, CodedString defaultPrescriptionType, Institution institution, Organisation avdeling, Organisation post, DateTime? admissionDateTime, string medicationInfoText, 
            bool admissionHospitalAndCurrentInstBelongToSameBranch, string sone, string delsone, string districtOrganization, bool allowLocalEditOnImport, IContext parentContext, bool showStructuredDosingTabByDefault)
        {
            var context = new Context(user, patient, previousContext, vibItemId, caveId, initialView, created, institution,
                avdeling, post, admissionDateTime, patientService, IsHospital, DraftPrescriptionsRequireApproval, WarnReimbursementCodeMismatch, clearTheClipboard, clock,
                IsCaveEditingEnabled, medicationInfoText, IsClipboardCleaningEnabled,
                defaultPrescriptionType, ShowPreliminaryAdmissionScreen, AdmissionDischargeAlertTimeoutInDays, CanTreatmentsBePaused, admissionHospitalAndCurrentInstBelongToSameBranch,
                EReseptV25, checkUserPrivilege, AllowS15AKMode, sone, IsPlo, RememberPrescriptionType, delsone, districtOrganization, IsDentist, IsFastLege, medicationReviewService, allowLocalEditOnImport,
                parentContext, showStructuredDosingTabByDefault);
            // Set after construction because the Context constructor has no parameter for it and
            // the property has an internal setter. This value is read fresh from configuration on
            // every build.
            context.HandlingWarningsIsRequiredBeforeSendingPll = configurationService.HandlingWarningsIsRequiredBeforeSendingPll();
            return context;
        }

        private CodedString GetDefaultPrescriptionType(User user, Organisation post)
        {
            // The privilege-based choice is the fallback that a hospital post can override below.
            CodedString defaultPrescriptionType = checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(user, IsPlo)
                ? PrescriptionType.RegistrationOnly
                : PrescriptionType.ElectronicOrPrintoutPrescription;

            // Only hospitals with a post consult the organisation hierarchy. The lookup uses the
            // post's lowest-level RshId, and a null answer keeps the privilege-based default.
            if (post != null && IsHospital)
            {
                var lowestLevelRshId = post.GetLowestLevelRshId();
                defaultPrescriptionType = organizationHierachyService.GetDefaultPrescriptonType(lowestLevelRshId) ?? defaultPrescriptionType;
            }
            return defaultPrescriptionType;
        }

        private bool ShowPreliminaryAdmissionScreen
        {
            get
            {
                if (!showPreliminaryAdmissionScreen.HasValue)
                {
                    showPreliminaryAdmissionScreen = configurationService.ShowPreliminaryAdmissionScreen();
                }

                return showPreliminaryAdmissionScreen.GetValueOrDefault();
            }
        }

        private int AdmissionDischargeAlertTimeoutInDays
        {
            get
            {
                if (!admissionDischargeAlertTimeoutInDays.HasValue)
                {
                    admissionDischargeAlertTimeoutInDays = configurationService.AdmissionDischargeAlertTimeoutInDays();
                }

                // After the configuration read, 10 days is used only if the cached field still
                // holds no value.
                return admissionDischargeAlertTimeoutInDays.GetValueOrDefault(10);
            }
        }
    }
}
