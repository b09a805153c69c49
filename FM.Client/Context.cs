/*
 * Holds the per-session state that client screens read through IContext: the signed-in user, the
 * open patient if any, the responsible institution, ward and post, configuration flags, and
 * session bookkeeping for prescriptions sent to or recalled from RF. ContextBase keeps the values
 * both variants share and raises PropertyChanged for those that bindings watch. Context is the
 * user or patient variant, and its constructor pulls admission data, the latest VIB confirmations
 * and the last medication review from the services it is given. AdminContext answers the same
 * interface with fixed null, false or empty values, so an admin session can be passed wherever an
 * IContext is expected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;

namespace FM.Client
{
    public partial class ContextBuilder
    {
        /// <summary>
        /// Shared base for Context and AdminContext. Its flags are set once in the constructor and
        /// have private setters, so they stay fixed for the context's lifetime. User, the
        /// responsible doctor fields and RF consent are the members that change later and notify
        /// listeners.
        /// </summary>
        public class ContextBase
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void NotifyPropertyChanged(string propertyName)
            {
                // The handler is copied to a local first, so a listener that unsubscribes between
                // the null test and the call cannot make the call hit a null delegate.
                var afterChangeEventHandler = PropertyChanged;
                if (afterChangeEventHandler != null)
                {
                    afterChangeEventHandler(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Drops every subscriber at once. Later property changes reach only handlers that
            /// subscribe again afterwards.
            /// </summary>
            public void ClearEventListeners()
            {
                PropertyChanged = null;
            }

            /// <summary>
            /// Consulted on each read of ResponsibleDoctorId, IsReadOnly and
            /// DefaultPrescriptionType rather than cached, so results follow the current User.
            /// </summary>
            protected readonly ICheckUserPrivilege checkUserPrivilege;

            private User user;

            private Guid? responsibleDoctorForPrintoutId;

            private Guid? responsibleDoctorId;

            public User User
            {
                get => user;
                set
                {
                    user = value;
                    NotifyPropertyChanged(nameof(User));
                }
            }

            public Guid? ResponsibleDoctorForPrintoutId
            {
                get => responsibleDoctorForPrintoutId;
                set
                {
                    responsibleDoctorForPrintoutId = value;
                    NotifyPropertyChanged(nameof(ResponsibleDoctorForPrintoutId));
                }
            }

            /// <summary>
            /// When the current user may be responsible for medications, the getter returns that
            /// user's own Id and ignores the stored field. The stored value is used only for users
            /// without that privilege.
            /// </summary>
            public Guid? ResponsibleDoctorId
            {
                get
                {
                    return checkUserPrivilege.CanBeResponsibleForMedications(User)
                        ? (Guid?)User.Id
                        : responsibleDoctorId;
                }
                set
                {
                    // For a privileged user the assignment is dropped and no notification is
                    // raised, because the getter would keep returning User.Id anyway.
                    if (!checkUserPrivilege.CanBeResponsibleForMedications(User))
                    {
                        responsibleDoctorId = value;
                        NotifyPropertyChanged(nameof(ResponsibleDoctorId));
                    }
                }
            }

            /// <summary>
            /// PreviousContext can only be set by derived classes, here in Context's constructor.
            /// ParentContext stays publicly settable after construction.
            /// </summary>
            public IContext PreviousContext { get; protected set; }
            public IContext ParentContext { get; set; }

            public DateTime Created { get; private set; }

            public bool LocalOrganizationIsHospital { get; private set; }
            public bool LocalOrganizationIsPlo { get; private set; }
            public bool LocalOrganizationIsDentist { get; private set; }
            public bool LocalOrganizationIsFastlege { get; private set; }

            public bool DraftPrescriptionsRequireApproval { get; private set; }

            public bool WarnReimbursementCodeMismatch { get; private set; }
            public bool ShowPreliminaryAdmissionScreen { get; private set; }

            public int AdmissionDischargeAlertTimeoutInDays { get; private set; }

            public bool CanTreatmentsBePaused { get; private set; }

            public bool AdmissionHospitalAndCurrentInstBelongToSameBranch { get; private set; }

            public bool RememberPrescriptionType { get; private set; }

            public bool ShowStructuredDosingTabByDefault { get; private set; }

            /// <summary>
            /// Set by the builder from the system parameters; false in the admin context.
            /// </summary>
            public bool HandlingWarningsIsRequiredBeforeSendingPll { get; internal set; }

            private PatientConsentInfo patientConsentToQueryRf;

            public PatientConsentInfo PatientConsentToQueryRf
            {
                get => patientConsentToQueryRf;
                set
                {
                    // Both names are raised because PatientHasGivenPermissionToQueryRf is computed
                    // from this field and has no setter of its own to notify.
                    patientConsentToQueryRf = value;
                    NotifyPropertyChanged(nameof(PatientConsentToQueryRf));
                    NotifyPropertyChanged(nameof(PatientHasGivenPermissionToQueryRf));
                }
            }

            /// <summary>
            /// Null when no consent info has been set, so callers see three states: given, refused,
            /// or unknown.
            /// </summary>
            public bool? PatientHasGivenPermissionToQueryRf => PatientConsentToQueryRf?.IsConsentGiven;

            /// <summary>
            /// Takes every flag as a plain value already resolved by ContextBuilder, so the context
            /// never reads configuration itself. Building a context can also clear the clipboard as
            /// a side effect.
            /// </summary>
            protected ContextBase(User user, bool isHospital, bool draftPrescriptionsRequireApproval, bool warnReimbursementCodeMismatch, DateTime created, 
                IClearTheClipboard clearTheClipboard, bool clipboardCleaningEnabled, bool showPreliminaryAdmissionScreen, int admissionDischargeAlertTimeoutInDays, bool canTreatmentsBePaused, bool admissionHospitalAndCurrentInstBelongToSameBranch,
                ICheckUserPrivilege checkUserPrivilege, bool isPlo, bool rememberPrescriptionType, bool isDentist, bool isFastlege, bool showStructuredDosingTabByDefault)
            {
                User = user;
                LocalOrganizationIsHospital = isHospital;
                LocalOrganizationIsPlo = isPlo;
                LocalOrganizationIsDentist = isDentist; 
                LocalOrganizationIsFastlege = isFastlege;
                DraftPrescriptionsRequireApproval = draftPrescriptionsRequireApproval;
                WarnReimbursementCodeMismatch = warnReimbursementCodeMismatch;
                ShowPreliminaryAdmissionScreen = showPreliminaryAdmissionScreen;
                AdmissionDischargeAlertTimeoutInDays = admissionDischargeAlertTimeoutInDays;
                this.checkUserPrivilege = checkUserPrivilege;
                CanTreatmentsBePaused = canTreatmentsBePaused;
                Created = created;
                AdmissionHospitalAndCurrentInstBelongToSameBranch = admissionHospitalAndCurrentInstBelongToSameBranch;

                RememberPrescriptionType = rememberPrescriptionType;
                // The clipboard is cleared only when a clearing service was supplied and the
                // configuration enables it. With a null service the flag has no effect.
                if (clearTheClipboard != null && clipboardCleaningEnabled)
                {
                    clearTheClipboard.Clear();
                }
                ShowStructuredDosingTabByDefault = showStructuredDosingTabByDefault;
            }
        }

        /// <summary>
        /// Context used for a signed-in user, with or without a patient. It adds patient data, VIB
        /// confirmations, RF session lists and institution-derived values on top of ContextBase.
        /// </summary>
        public class Context : ContextBase, IContext, INotifyPropertyChanged
        {
            /// <summary>
            /// Supplies "now" for admission stamps, RF send times, VIB print times and the
            /// multidose-doctor lookup in IsPllMaintained.
            /// </summary>
            private readonly IClock clock;

            /// <summary>
            /// Null until VibPrinted is called. ShouldPrintDueToPrescriptionsWithRefNumbers
            /// compares it with RF send times.
            /// </summary>
            private DateTime? mostRecentVibPrintTime;

            public PatientItem Patient
            {
                get => patient;
                set
                {
                    // A context is tied to one patient. Going from null to a patient, clearing to
                    // null, or replacing the object with one that has the same Id are allowed, but
                    // a different Id throws.
                    if (patient != null && value != null && patient.Id != value.Id)
                    {
                        throw new ArgumentException(
                            $"Switching patients on an existing Context is not allowed.\nPrevious patient id [{patient.Id}]\nNew patient id [{value.Id}]");
                    }
                    patient = value;
                    NotifyPropertyChanged(nameof(Patient));
                }
            }

            /// <summary>
            /// Keyed by prescription id, each entry holding the latest send time and whether that
            /// send had a reference number. It lives only as long as this context.
            /// </summary>
            private readonly Dictionary<string, PrescriptionInfo> prescriptionsSentToRfInCurrentSession =
                new Dictionary<string, PrescriptionInfo>();

            /// <summary>
            /// A plain list, so a recalled id added twice is stored twice. The lookup is a linear
            /// scan.
            /// </summary>
            private readonly List<string> prescriptionsRecalledFromRfInCurrentSession = new List<string>();

            private PatientItem patient;
            private bool canDeleteCaveAndVibItems;
            private SelectedMedication selectedMedication;
            private VibConfirmations vibConfirmations;
            private CodedString defaultPrescriptionType;
            private readonly bool eReseptV25;

            private DateTime? lastMedicationReviewDateTime;

            /// <summary>
            /// The order of steps matters: Patient, ward and institution are assigned before the
            /// admission block, because that block reads Patient and ResponsibleWard. The admission
            /// date it may derive is then used for the VIB lookup further down.
            /// </summary>
            public Context(User user, PatientItem patient, IContext previousContext, string vibItemId, string caveId, InitialViews initialView, 
                DateTime created, Institution institution, Organisation avdeling, Organisation post, DateTime? admissionDateTime,
                IPatientService patientService, bool isHospital, bool draftPrescriptionsRequireApproval, bool warnReimbursementCodeMismatch,
                IClearTheClipboard clearTheClipboard, IClock clock, bool isCaveEditingEnabled, string medicationInfoText, 
                bool clipboardCleaningEnabled, CodedString defaultPrescriptionType, bool showPreliminaryAdmissionScreen, 
                int admissionDischargeAlertTimeoutInDays, bool canTreatmentsBePaused, bool admissionHospitalAndCurrentInstBelongToSameBranch, 
                bool eReseptV25, ICheckUserPrivilege checkUserPrivilege, bool allowS15AKMode, 
                string sone, bool isPlo, bool rememberPrescriptionType, string delsone, string districtOrganization, bool isDentist, bool isFastlege, IMedicationReviewService medicationReviewService, bool canDoLocalEditsOnImport, IContext parentContext, bool showStructuredDosingTabByDefault)
                : base(user, isHospital, draftPrescriptionsRequireApproval, warnReimbursementCodeMismatch, created, clearTheClipboard, clipboardCleaningEnabled, showPreliminaryAdmissionScreen, admissionDischargeAlertTimeoutInDays, canTreatmentsBePaused, admissionHospitalAndCurrentInstBelongToSameBranch,
                    checkUserPrivilege, isPlo, rememberPrescriptionType, isDentist, isFastlege, showStructuredDosingTabByDefault)
            {
                Patient = patient;
                PreviousContext = previousContext;
                ParentContext = parentContext;
                InitialVibItemSelection = vibItemId;
                InitialView = initialView;
                InitialCaveItemSelection = caveId;
                CanDeleteCaveAndVibItems = false;
                ResponsibleInstitution = institution;
                ResponsibleWard = avdeling;
                ResponsiblePost = post;
                AdmissionDateTime = admissionDateTime;
                IsCaveEditingEnabled = isCaveEditingEnabled;
                mostRecentVibPrintTime = null;
                AllowS15AKMode = allowS15AKMode;
                this.eReseptV25 = eReseptV25;
                this.clock = clock;

                // The admission handling runs only for a stored patient (non-empty Id) whose
                // admission organisation shares a branch with the current institution, and only
                // when a patient service is available.
                if (patient != null && patient.Id != Guid.Empty && admissionHospitalAndCurrentInstBelongToSameBranch && patientService != null)
                {
                    if (admissionDateTime.HasValue)
                    {
                        // A supplied admission date is treated as freshly received. The patient is
                        // stamped with the current time and the service is told the date together
                        // with the ward name and RshId, so ResponsibleWard must be set in this
                        // case.
                        Patient.LastReceivedAdmissionDateTime = clock.Now;

                        patientService.UpdateLastReceivedAdmission(Patient.Id, admissionDateTime.Value,
                            ResponsibleWard.OrganisationName, ResponsibleWard.RshId);
                    }
                    else if (patient.LastReceivedAdmissionDateTime != null &&
                             patient.AdmissionDateTime != null &&
                             patient.LastReceivedAdmissionDateTime.Value > clock.Now.AddDays(AdmissionDischargeAlertTimeoutInDays * -1))
                    {
                        // With no supplied date, the patient's stored admission is reused if it
                        // was received within the alert timeout. For example, with a timeout of 10
                        // days, now on day 20 and last receipt on day 12, 12 is later than 10, so
                        // it is reused. Only the local parameter changes here: AdmissionDateTime
                        // was already assigned and stays as passed, and the new value feeds only
                        // the VIB lookup below.
                        admissionDateTime = patient.AdmissionDateTime;
                    }
                }


                if (patient != null && patient.Id != Guid.Empty && patientService != null)
                {
                    // The admission date narrows the VIB lookup only when the same-branch check
                    // held; otherwise null is passed. With no institution, Guid.Empty is sent as
                    // its id.
                    VibConfirmations = patientService.GetLatestVibConfirmation(patient.Id, admissionHospitalAndCurrentInstBelongToSameBranch ? admissionDateTime : null, institution?.InstitutionId ?? Guid.Empty);
                }

                MedicationInfoText = medicationInfoText;

                Sone = sone;
                Delsone = delsone;
                DistrictOrganization = districtOrganization;

                this.defaultPrescriptionType = defaultPrescriptionType;

                // A last-review date is fetched only for a stored patient and an available
                // service. Otherwise LastMedicationReviewDateTime stays null.
                if (patient != null && patient.Id != Guid.Empty && medicationReviewService != null)
                {
                    LastMedicationReviewDateTime = medicationReviewService.GetLastMedicationReview(patient.Id);
                }

                CanDoLocalEditsOnImport = canDoLocalEditsOnImport;

                // The chained assignment starts all three consent values at NotDefined.
                PatientConsentForRestrictedKjMedication = PatientConsentForLockedKjPrescriptions =
                    PatientConsentForKjLookups = ConsentValue.NotDefined;
            }

            public InitialViews InitialView { get; private set; }

            public bool WasPrescriptionSentToRfInCurrentSession(string prescriptionId)
            {
                // Null ids are answered with false before the dictionary lookup, which would throw
                // on a null key.
                return prescriptionId != null && prescriptionsSentToRfInCurrentSession.ContainsKey(prescriptionId);
            }

            public bool ShouldPrintDueToPrescriptionsWithRefNumbers
            {
                get
                {
                    // Takes the newest send time among prescriptions that got a reference number.
                    // Max over an empty sequence of nullable values yields null, so "nothing sent
                    // with a number" becomes null rather than an exception.
                    DateTime? latestSendTime =
                        prescriptionsSentToRfInCurrentSession.Values.Where(x => x.HasReferenceNr).Select(x => (DateTime?)x.Time)
                            .Max();

                    // True when something with a reference number was sent and no VIB printout has
                    // happened since. For example, a send at 10:00 with a print at 09:55 gives
                    // true, while a print at 10:05 gives false.
                    return latestSendTime.HasValue
                           && (!mostRecentVibPrintTime.HasValue
                               || mostRecentVibPrintTime.Value < latestSendTime.Value);
                }
            }

            /// <summary>
            /// A resend of the same id overwrites the earlier entry, so its time and
            /// reference-number flag always reflect the latest send. Null ids are ignored.
            /// </summary>
            public void AddPrescriptionToListOfPrescriptionsSentToRfInCurrentSession(string prescriptionId, bool hasRefNumber)
            {
                if (prescriptionId != null)
                {
                    var prescriptionInfo = new PrescriptionInfo(prescriptionId, hasRefNumber, clock.Now);
                    if (!prescriptionsSentToRfInCurrentSession.ContainsKey(prescriptionId))
                    {
                        prescriptionsSentToRfInCurrentSession.Add(prescriptionId, prescriptionInfo);
                    }
                    else
                    {
                        prescriptionsSentToRfInCurrentSession[prescriptionId] = prescriptionInfo;
                    }
                }
            }

            public bool WasPrescriptionRecalledFromRfInCurrentSession(string prescriptionId)
            {
                // There is no null guard here; unlike the sent list, a null id is simply tested
                // against the list.
                return prescriptionsRecalledFromRfInCurrentSession.Contains(prescriptionId);
            }
            public void AddPrescriptionToListOfPrescriptionsRecalledFromRfInCurrentSession(string prescriptionId)
            {
                prescriptionsRecalledFromRfInCurrentSession.Add(prescriptionId);
            }

            public bool IsInPatientContext => Patient != null;

            public bool IsInAdminContext => false;

            /// <summary>
            /// False without a patient or when the patient has no registered GP HPR id, so an empty
            /// id on both sides never counts as a match.
            /// </summary>
            public bool UserIsGpForPatient => IsInPatientContext && !string.IsNullOrEmpty(patient.FastlegeHprId) && User.HprId == patient.FastlegeHprId;

            public bool CanDeleteCaveAndVibItems
            {
                get => canDeleteCaveAndVibItems;
                set
                {
                    canDeleteCaveAndVibItems = value;
                    NotifyPropertyChanged(nameof(CanDeleteCaveAndVibItems));
                }
            }
            public SelectedMedication SelectedMedication
            {
                get => selectedMedication;
                set
                {
                    selectedMedication = value;
                    NotifyPropertyChanged(nameof(SelectedMedication));
                }
            }

            public string InitialVibItemSelection { get; set; }
            public string CurrentVibSelected { get; set; }

            public string InitialCaveItemSelection { get; private set; }
            public Institution ResponsibleInstitution { get; private set; }
            public Organisation ResponsibleWard { get; private set; }
            public Organisation ResponsiblePost { get; private set; }
            public DateTime? AdmissionDateTime { get; private set; }
            public bool IsCaveEditingEnabled { get; private set; }

            public bool SigningQueueHasBandasjistDeliveryRequest { get; set; }
            public bool SigningQueueHasPendingItems { get; set; }
            
            public VibConfirmation AdmissionVibConfirmation => VibConfirmations.Admission;
            public VibConfirmation PreliminaryAdmissionVibConfirmation => VibConfirmations.PreliminaryAdmission;
            public VibConfirmation DischargeVibConfirmation => VibConfirmations.Discharge;
            public VibConfirmation OtherVibConfirmation => VibConfirmations.Other;
            public VibConfirmation LatestVibConfirmation => VibConfirmations.Latest;
            public VibConfirmation AfterChangeConfirmation => VibConfirmations.AfterChange;

            /// <summary>
            /// The getter never returns null; when nothing was loaded it hands out a fresh empty
            /// VibConfirmations. The setter notifies every derived confirmation property because
            /// each one reads through this object.
            /// </summary>
            public VibConfirmations VibConfirmations
            {
                get => vibConfirmations ?? new VibConfirmations();
                set
                {
                    vibConfirmations = value;
                    NotifyPropertyChanged(nameof(VibConfirmations));
                    NotifyPropertyChanged(nameof(AdmissionVibConfirmation));
                    NotifyPropertyChanged(nameof(PreliminaryAdmissionVibConfirmation));
                    NotifyPropertyChanged(nameof(DischargeVibConfirmation));
                    NotifyPropertyChanged(nameof(OtherVibConfirmation));
                    NotifyPropertyChanged(nameof(AfterChangeConfirmation));
                }
            }

            public void AddVibConfirmation(VibConfirmation confirmation)
            {
                // Adds the confirmation, then raises only the per-type property that matches its
                // ConfirmationType. The collection-level notification comes last and is raised
                // whatever the type.
                VibConfirmations.Add(confirmation);
                switch (confirmation.ConfirmationType)
                {
                    case VibConfirmation.VibConfirmationType.Admission:
                        NotifyPropertyChanged(nameof(AdmissionVibConfirmation));
                        break;
                    case VibConfirmation.VibConfirmationType.PreliminaryAdmission:
                        NotifyPropertyChanged(nameof(PreliminaryAdmissionVibConfirmation));
                        break;
                    case VibConfirmation.VibConfirmationType.Discharge:
                        NotifyPropertyChanged(nameof(DischargeVibConfirmation));
                        break;
                    case VibConfirmation.VibConfirmationType.Other:
                        NotifyPropertyChanged(nameof(OtherVibConfirmation));
                        break;
                    case VibConfirmation.VibConfirmationType.AfterChange:
                        NotifyPropertyChanged(nameof(AfterChangeConfirmation));
                        break;
                }
                NotifyPropertyChanged(nameof(VibConfirmations));
            }

            /// <summary>
            /// A context with no user counts as read-only, so the privilege check is never called
            /// with a null User.
            /// </summary>
            public bool IsReadOnly => User == null || checkUserPrivilege.IsReadOnly(User);

            /// <summary>
            /// Stamps the print time compared in ShouldPrintDueToPrescriptionsWithRefNumbers.
            /// Printing after the latest reference-numbered send turns that flag off.
            /// </summary>
            public void VibPrinted()
            {
                mostRecentVibPrintTime = clock.Now;
            }

            public string MedicationInfoText { get; private set; }

            public CodedString DefaultPrescriptionType
            {
                get
                {
                    // The remembered or builder-supplied type is used only for hospital or PLO
                    // organisations with remembering enabled and a non-null value. All other cases
                    // fall back to the privilege check, choosing registration-only or
                    // electronic/printout.
                    return ((LocalOrganizationIsHospital || LocalOrganizationIsPlo) &&
                            RememberPrescriptionType && defaultPrescriptionType != null)
                        ? defaultPrescriptionType
                        : checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(User, LocalOrganizationIsPlo)
                            ? PrescriptionType.RegistrationOnly
                            : PrescriptionType.ElectronicOrPrintoutPrescription;
                }
                // The value is stored even where the getter ignores it (non-hospital, non-PLO, or
                // remembering off), so it only takes effect under the getter's conditions.
                set => defaultPrescriptionType = value;
            }
            public Guid? CurrentDefaultDepartment { get; set; }

            public bool EReseptV25 => eReseptV25;

            public bool AllowS15AKMode { get; private set; }

            public Prescriber Prescriber { get; set; }

            /// <summary>
            /// True only when the patient's current multidose doctor maps to a local user whose
            /// user name equals the signed-in user's.
            /// </summary>
            public bool UserIsMultidoseAnsvarligForPatient => Patient?.CurrentMultidoseDoctor?.LocalUser != null && Patient.CurrentMultidoseDoctor.LocalUser.UserName == User.UserName;

            public bool GroupLibByDeliveryMode { get; set; }

            /// <summary>
            /// Falls back to a new empty list when there is no institution, so callers can
            /// enumerate it without a null test.
            /// </summary>
            public IList<Hyperlink> ResponsibleInstitutionHyperlinks => 
                ResponsibleInstitution != null ? ResponsibleInstitution.Hyperlinks : new List<Hyperlink>();

            /// <summary>
            /// RF counts as available only when an institution is set and has RF enabled.
            /// </summary>
            public bool IsRfAvailable => ResponsibleInstitution != null && ResponsibleInstitution.RfEnabled;

            public string Sone { get; private set; }
            public string Delsone { get; private set; }

            public string DistrictOrganization { get; private set; }

            public ConsentValue PatientConsentForKjLookups { get; set; }
            public ConsentValue PatientConsentForRestrictedKjMedication { get; set; }
            public ConsentValue PatientConsentForLockedKjPrescriptions { get; set; }
            public int AlreadyReviewed { get; set; }

            public int CurrentActiveMedications { get; set; }

            public bool MedicationReviewButtonEnabled { get; set; }

            public bool CanDoLocalEditsOnImport { get; }

            public bool BlockMedicationReviewButton { get; set; }
            public bool WasReportViewing { get; set; }

            public DateTime? LastMedicationReviewDateTime
            {
                get => lastMedicationReviewDateTime;
                set
                {
                    lastMedicationReviewDateTime = value;
                    NotifyPropertyChanged(nameof(LastMedicationReviewDateTime));
                }
            }

            /// <summary>
            /// Reads and writes go straight to the patient object. Without a patient, reads give
            /// null and writes are discarded.
            /// </summary>
            public PatientDischarge PatientDischarge
            {
                get => Patient?.Discharge;
                set
                {
                    if (Patient != null)
                    {
                        Patient.Discharge = value;
                    }
                }
            }

            /// <summary>
            /// With no institution, PLL is treated as Unavailable.
            /// </summary>
            public PllAvailability PllAvailability => ResponsibleInstitution?.PllAvailability ?? PllAvailability.Unavailable;

            public bool IsPllAvailable =>
                PllAvailability == PllAvailability.Required || PllAvailability == PllAvailability.Optional;

            /// <summary>
            /// Required always gives true. Optional gives true when the user's PllEnabled
            /// preference is true, or when it is explicitly false but the patient has a multidose
            /// doctor with a local user. A missing preference counts as neither, so Optional with
            /// no preferences and no such doctor gives false, and Unavailable always gives false.
            /// </summary>
            public bool IsPllMaintained =>
                (Patient?.GetMultidoseDoctor(clock)?.LocalUser != null && PllAvailability == PllAvailability.Optional && User?.Preferences?.PllEnabled == false) ||
                PllAvailability == PllAvailability.Required ||
                (PllAvailability == PllAvailability.Optional && (User?.Preferences?.PllEnabled).GetValueOrDefault());


            /// <summary>
            /// A value record for one RF send: id, whether it carried a reference number, and the
            /// clock time of the send.
            /// </summary>
            private class PrescriptionInfo
            {
                public string PrescriptionId { get; private set; }
                public bool HasReferenceNr { get; private set; }
                public DateTime Time { get; private set; }

                public PrescriptionInfo(string prescriptionId, bool hasReferenceNr, DateTime time)
                {
                    PrescriptionId = prescriptionId;
                    HasReferenceNr = hasReferenceNr;
                    Time = time;
                }
            }
        }

        /// <summary>
        /// Admin variant of the context with no patient. Patient-related setters discard their
        /// values and getters return null or false, while ResponsibleDoctorId and the other flags
        /// come from ContextBase.
        /// </summary>
        private class AdminContext : ContextBase, IContext, INotifyPropertyChanged
        {
            public AdminContext(User user, DateTime created, bool isHospital, bool draftPrescriptionsRequireApproval, bool warnReimbursementCodeMismatch, IClearTheClipboard clearTheClipboard, bool clipboardCleaningEnabled, bool showPreliminaryAdmissionScreen, int admissionDischargeAlertTimeoutInDays, bool canTreatmentsBePaused, bool admissionHospitalAndCurrentInstBelongToSameBranch, ICheckUserPrivilege checkUserPrivilege, bool isPlo, bool rememberPrescriptionType, bool isDentist, bool isFastlege) : 
                base(user, isHospital, draftPrescriptionsRequireApproval, warnReimbursementCodeMismatch, created, clearTheClipboard, clipboardCleaningEnabled, showPreliminaryAdmissionScreen, admissionDischargeAlertTimeoutInDays, canTreatmentsBePaused, admissionHospitalAndCurrentInstBelongToSameBranch, checkUserPrivilege, isPlo, rememberPrescriptionType, isDentist, isFastlege, false)
            {
            }

            /// <summary>
            /// The setter ignores its value, so assigning a patient never switches an admin context
            /// into patient mode.
            /// </summary>
            public PatientItem Patient
            {
                get => null;
                set { }
            }

            public bool IsInPatientContext => false;
            public bool IsInAdminContext => true;
            public bool UserIsGpForPatient => false;

            public SelectedMedication SelectedMedication
            {
                get => null;
                set { }
            }

            public string InitialVibItemSelection
            {
                get => null;
                set { }
            }
            public string CurrentVibSelected
            {
                get => null;
                set { }
            }

            public void VibPrinted()
            { }

            public bool CanDeleteCaveAndVibItems
            {
                get => false;
                set { }
            }

            public string InitialCaveItemSelection => null;

            public InitialViews InitialView => InitialViews.DefaultView;

            public bool WasPrescriptionSentToRfInCurrentSession(string prescriptionId)
            {
                return false;
            }

            public bool ShouldPrintDueToPrescriptionsWithRefNumbers => false;

            public void AddPrescriptionToListOfPrescriptionsSentToRfInCurrentSession(string prescriptionId, bool hasRefNumber)
            {
            }

            public bool WasPrescriptionRecalledFromRfInCurrentSession(string prescriptionId)
            {
                return false;
            }

            public void AddPrescriptionToListOfPrescriptionsRecalledFromRfInCurrentSession(string prescriptionId)
            {
            }

            public Institution ResponsibleInstitution => null;

            public Organisation ResponsibleWard => null;

            public Organisation ResponsiblePost => null;

            public DateTime? AdmissionDateTime => null;
            public DateTime? LastMedicationReviewDateTime
            {
                get => null;
                set { }
            }

            public VibConfirmation AdmissionVibConfirmation
            {
                get => null;
                set { }
            }
            public VibConfirmation PreliminaryAdmissionVibConfirmation
            {
                get => null;
                set { }
            }
            public VibConfirmation DischargeVibConfirmation
            {
                get => null;
                set { }
            }
            public VibConfirmation AfterChangeConfirmation
            {
                get => null;
                set { }
            }
            public VibConfirmation LatestVibConfirmation { get { return null; } }
            /// <summary>
            /// Unlike Context, which always returns an object, this getter returns null, so callers
            /// of the interface must handle a null VibConfirmations.
            /// </summary>
            public VibConfirmations VibConfirmations
            {
                get => null;
                set { }
            }
            public void AddVibConfirmation(VibConfirmation confirmation)
            {
            }
            public VibConfirmation OtherVibConfirmation => null;

            public bool IsReadOnly => false;

            public bool IsCaveEditingEnabled => false;

            public bool SigningQueueHasBandasjistDeliveryRequest
            {
                get => false;
                set { }
            }
            /// <summary>
            /// Unlike its neighbours, this is a real auto-property, so a value assigned here is
            /// kept and read back.
            /// </summary>
            public bool SigningQueueHasPendingItems { get; set; }

            public string MedicationInfoText => null;

            public CodedString DefaultPrescriptionType
            {
                get => null;
                set { }
            }
            public Guid? CurrentDefaultDepartment { get; set; }

            public IList<Hyperlink> ResponsibleInstitutionHyperlinks => null;

            public bool IsRfAvailable => false;

            public bool EReseptV25 => false;

            public bool AllowS15AKMode => false;

            public Prescriber Prescriber { get; set; }

            public bool UserIsMultidoseAnsvarligForPatient => false;

            public bool GroupLibByDeliveryMode
            {
                get => false;
                set { }
            }

            public string Sone => null;
            public string Delsone => null;
            public string DistrictOrganization => null;
            public ConsentValue PatientConsentForKjLookups { get; set; }
            public ConsentValue PatientConsentForRestrictedKjMedication { get; set; }
            public ConsentValue PatientConsentForLockedKjPrescriptions { get; set; }
            public int AlreadyReviewed { get; set; }

            public int CurrentActiveMedications { get; set; }

            public bool MedicationReviewButtonEnabled { get; set; }

            public bool CanDoLocalEditsOnImport => false;

            public bool BlockMedicationReviewButton { get; set; }
            public bool WasReportViewing { get; set; }

            /// <summary>
            /// Kept as a stored property here, whereas Context forwards it to the patient.
            /// </summary>
            public PatientDischarge PatientDischarge { get; set; }

            /// <summary>
            /// PLL is reported as Required and available, yet IsPllMaintained is fixed at false, so
            /// admin sessions never maintain PLL despite that availability.
            /// </summary>
            public PllAvailability PllAvailability => PllAvailability.Required;

            public bool IsPllAvailable => true;

            public bool IsPllMaintained => false;
        }
    }
}
