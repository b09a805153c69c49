using System;
using System.Collections.Generic;
using System.ComponentModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Framework
{
    /// <summary>
    /// Holds everything the current session works with: user, patient, organisation, prescriptions
    /// sent to RF, confirmations and settings. Raises PropertyChanged so views can follow changes.
    /// </summary>
    public interface IContext : INotifyPropertyChanged
    {
        /// <summary>
        /// Required
        /// </summary>
        User User { get; set; }
        /// <summary>
        /// Required
        /// </summary>
        Guid? ResponsibleDoctorId { get; set; }
        /// <summary>
        /// May differ from ResponsibleDoctorId; this is the doctor used on printouts.
        /// </summary>
        Guid? ResponsibleDoctorForPrintoutId { get; set; }
        /// <summary>
        /// The date and time when the eReseptModul user context previously was 'clear'/empty
        /// but when he/she selected something.
        /// </summary>
        DateTime Created { get; }
        /// <summary>
        /// If no patient exists, there is no patient context
        /// </summary>
        PatientItem Patient { get; set; }
        /// <summary>
        /// Indicates whether the context is currently in patient context
        /// </summary>
        bool IsInPatientContext { get; }
        /// <summary>
        /// Indicates whether the context is currently in admin context. The admin context is entered when 
        /// either adding and editing Kjørereglement, or when the admin swithes directly from the main view
        /// to admin context. 
        /// </summary>
        bool IsInAdminContext { get; }
        /// <summary>
        /// Indicates whether the current user is a general practitioner for the current patient.
        /// 
        /// Depends on information about the responsible doctor for the current patient within the current institution.
        /// </summary>
        bool UserIsGpForPatient { get; }
        /// <summary>
        /// Used in the virtual journal when a user performs operation on a medication (such ass Edit/Sign).
        /// Signals to the virtual journal which merkevare/generisk medication was operated on.
        /// </summary>
        SelectedMedication SelectedMedication { get; set; }
        /// <summary>
        /// Clicking [Back to patient] will restore this context (and switch the main content accordingly)
        /// </summary>
        IContext PreviousContext { get; }
        /// <summary>
        /// The parent context of the current context.
        /// </summary>
        IContext ParentContext { get; set; }
        /// <summary>
        /// The resepId of the prescription/item that will be show whenever the virtual 
        /// journal is shown. 
        /// NB! Cannot be used to check for current resepId of currently open virtual journal, 
        /// as the Context does not respond to changes of the value.
        /// </summary>
        string InitialVibItemSelection { get; set; }

        /// <summary>
        /// If lib is selected - the initalVibItemSelection is the selected vibItem.
        /// If cave is selected - the initalVibItemSelection is the last selected vibItem before cave was selected.
        /// currentVibSelected allow you to know what lib or cave have selected.
        /// </summary>
        string CurrentVibSelected { get; set; }
        /// <summary>
        /// As above, but for CAVE (reaction reports) items.
        /// </summary>
        string InitialCaveItemSelection { get; }
        /// <summary>
        /// The initial view (LIB or CAVE) that will be shown whenever a virtual
        /// journal is shown. 
        /// </summary>
        InitialViews InitialView { get; }
        /// <summary>
        /// Used to check if a prescription has already been to Reseptformidleren wihtin 
        /// the same context (i.e. within a user session for a patient.)
        /// </summary>
        /// <param name="prescriptionId"></param>
        /// <returns></returns>
        bool WasPrescriptionSentToRfInCurrentSession(string prescriptionId);
        /// <summary>
        /// True if any prescriptions have been sent to RF that has a RF ref number.
        /// In such a context, the application needs to print.
        /// </summary>
        bool ShouldPrintDueToPrescriptionsWithRefNumbers { get; }
        /// <summary>
        /// See also WasPrescriptionSentToRfInCurrentSession(.)
        /// hasRefNumber = has RF ref. no). 
        /// </summary>
        /// <param name="prescriptionId"></param>
        void AddPrescriptionToListOfPrescriptionsSentToRfInCurrentSession(string prescriptionId, bool hasRefNumber);
        /// <summary>
        /// Used to check if a prescription has been recalled from to Reseptformidleren within 
        /// the same context (i.e. within a user session for a patient.)
        /// </summary>
        /// <param name="prescriptionId"></param>
        /// <returns></returns>
        bool WasPrescriptionRecalledFromRfInCurrentSession(string prescriptionId);
        /// <summary>
        /// See also WasPrescriptionRecalledFromRfInCurrentSession(.)
        /// </summary>
        /// <param name="prescriptionId"></param>
        void AddPrescriptionToListOfPrescriptionsRecalledFromRfInCurrentSession(string prescriptionId);

        /// <summary>
        /// Tells whether Reseptformidleren can be reached for this context.
        /// </summary>
        bool IsRfAvailable { get; }

        /// <summary>
        /// Marks that the virtual journal has been printed in this context.
        /// </summary>
        void VibPrinted();
        /// <summary>
        /// Set by the owner of the context to allow or forbid deletion of CAVE and VIB items.
        /// </summary>
        bool CanDeleteCaveAndVibItems { get; set; }
        /// <summary>
        /// The currently selected institution
        /// </summary>
        Institution ResponsibleInstitution { get; }
        /// <summary>
        /// The currently selected institution. Can differ from the ResponsibleInstitution
        /// if the institution context has been replaced with a ward within an institution
        /// </summary>
        IList<Hyperlink> ResponsibleInstitutionHyperlinks { get; }
        /// <summary>
        /// Ward selected within the responsible institution; its type is Organisation, like
        /// ResponsiblePost.
        /// </summary>
        Organisation ResponsibleWard { get; }
        Organisation ResponsiblePost { get; }
        /// <summary>
        /// The most recently selected date and time of admission
        /// </summary>
        DateTime? AdmissionDateTime { get; }
        /// <summary>
        /// Might not be equal to the time of the last medication review
        /// if the doctor opens the medication review window, but navigates away
        /// without committing anything.
        /// </summary>
        DateTime?  LastMedicationReviewDateTime { get; set; }
        /// <summary>
        /// The VibConfirmation properties give the latest confirmation recorded for each event
        /// type; they change when AddVibConfirmation is called.
        /// </summary>
        VibConfirmation AdmissionVibConfirmation { get; }
        VibConfirmation PreliminaryAdmissionVibConfirmation { get; }
        VibConfirmation OtherVibConfirmation { get; }
        VibConfirmation AfterChangeConfirmation { get; }
        VibConfirmation DischargeVibConfirmation { get; }
        /// <summary>
        /// The most recent confirmation of any type.
        /// </summary>
        VibConfirmation LatestVibConfirmation { get; }

        /// <summary>
        /// The whole set of confirmations for the context.
        /// </summary>
        VibConfirmations VibConfirmations { get; set; }
        /// <summary>
        /// Records a confirmation so the per-type properties above reflect it.
        /// </summary>
        void AddVibConfirmation(VibConfirmation confirmation);
        /// <summary>
        /// "Disregard popup setting" (DEF 75 / GUI-6) setting from the configuration.
        /// </summary>
        int AdmissionDischargeAlertTimeoutInDays { get; }
        /// <summary>
        /// Determines if the event "Forhåndsvarsel utskrevet pasient" (forelopig=true) should show
        /// up as an option in the event selection during admission.
        /// </summary>
        /// <returns></returns>
        bool ShowPreliminaryAdmissionScreen { get; }
        /// <summary>
        /// Determines whether the local organization is a hospital (i.e. an organization that can provide a resepttype = 'utskrivning av pasient')
        /// </summary>
        /// <returns></returns>
        bool LocalOrganizationIsHospital { get; }
        /// <summary>
        /// Determines whether the last used prescription print type should be used to default.
        /// </summary>
        /// <returns></returns>
        bool RememberPrescriptionType { get; }
        /// <summary>
        /// The LocalOrganizationIs flags describe the kind of local organisation and are read-only
        /// for callers.
        /// </summary>
        bool LocalOrganizationIsPlo { get; }
        bool LocalOrganizationIsDentist { get; }
        bool LocalOrganizationIsFastlege { get; }
        /// <summary>
        /// When true, drafts must be approved before they can be sent.
        /// </summary>
        bool DraftPrescriptionsRequireApproval { get; }
        /// <summary>
        /// Usually false. Set to true when either a patient context has not been specified
        /// (i.e. only the current avdeling/post has been selected) as well as responsible doctor
        /// not being a legal prescriber.
        /// </summary>
        bool IsReadOnly { get; }
        /// <summary>
        /// Depends on IsReadyOnly and the application setting*) for the "cave" window. Tells the UI
        /// whether edits can be done in the cave window.
        /// *) PowerUser can override specific settings
        /// </summary>
        bool IsCaveEditingEnabled { get; }
        /// <summary>
        /// Set by the signing queue so the context can tell whether signing work is still
        /// outstanding.
        /// </summary>
        bool SigningQueueHasBandasjistDeliveryRequest { get; set; }
        bool SigningQueueHasPendingItems { get; set; }
        /// <summary>
        /// The informational text for the authenticated employee, shown with every prescription confirmed.
        /// </summary>
        string MedicationInfoText { get; }

        /// <summary>
        /// The SONE of the authenticated employee's acting organization
        /// </summary>
        string Sone { get; }

        /// <summary>
        /// The Delsone of the authenticated employee's acting organization
        /// </summary>
        string Delsone { get; }

        /// <summary>
        /// The District Organization of the authenticated employee's acting organization
        /// </summary>
        string DistrictOrganization { get; }
        /// <summary>
        /// Prescription type to preselect; see RememberPrescriptionType.
        /// </summary>
        CodedString DefaultPrescriptionType { get; set; }

        /// <summary>
        /// Removes PropertyChanged subscribers so a discarded context does not keep views alive or
        /// notify them.
        /// </summary>
        void ClearEventListeners();
        /// <summary>
        /// Department to use by default when none is chosen.
        /// </summary>
        Guid? CurrentDefaultDepartment { get; set; }
        bool AdmissionHospitalAndCurrentInstBelongToSameBranch { get; }
        /// <summary>
        /// Feature switch for the eResept V2.5 message version.
        /// </summary>
        bool EReseptV25 { get; }
        /// <summary>
        /// Feature switch for the S15 AK mode.
        /// </summary>
        bool AllowS15AKMode { get; }
        /// <summary>
        /// Required
        /// </summary>
        Prescriber Prescriber { get; set; }
        /// <summary>
        /// True when the user is responsible for multidose for the current patient.
        /// </summary>
        bool UserIsMultidoseAnsvarligForPatient { get; }

        /// <summary>
        /// true = group legemidler by delivery mode in preparation lib and delivery lib
        /// false = present a flat list
        /// </summary>
        bool GroupLibByDeliveryMode { get; set; }
        /// <summary>
        /// if patient has consented to use of Kjørereglementet for Kontroll <> Konsultasjon lookups
        /// </summary>
        ConsentValue PatientConsentForKjLookups { get; set; }
        /// <summary>
        /// if patient has consented to access D-E kj restricted legemidler
        /// new in R2.12.b - as param to multi-user INT integration
        /// </summary>
        ConsentValue PatientConsentForRestrictedKjMedication { get; set; }
        /// <summary>
        /// Consent for locked prescriptions under the Kjørereglement, as for the two consents
        /// above.
        /// </summary>
        ConsentValue PatientConsentForLockedKjPrescriptions { get; set; }

        /// <summary>
        /// Antall ganger (returnerer husket verdi for) medisingjennomgang har vaert ekspandert
        /// </summary>
        int AlreadyReviewed { get; set; }
        /// <summary>
        /// Tillat ekspansjon etter at SMF er endret pa en enkelt forskrivning
        /// </summary>
        bool MedicationReviewButtonEnabled { get; set; }
        /// <summary>
        /// true if user (extended role setting) is authorised to perform local edits on
        /// imported prescriptions (e.g to change anslått mottaker to an actual receiver or correct some other typo).
        /// </summary>
        bool CanDoLocalEditsOnImport { get; }

        /// <summary>
        /// Set to block the medication review button regardless of MedicationReviewButtonEnabled.
        /// </summary>
        bool BlockMedicationReviewButton { get; set; }

        /// <summary>
        /// Records whether a report has been viewed in this context.
        /// </summary>
        bool WasReportViewing { get; set; }

        /// <summary>
        /// Discharge information for the patient, if any.
        /// </summary>
        PatientDischarge PatientDischarge { get; set; }

        /// <summary>
        /// IsPllAvailable is derived from this detailed availability.
        /// </summary>
        PllAvailability PllAvailability { get; }
        bool IsPllAvailable { get; }

        /// <summary>
        /// Indikerer om brukeren har journalansvar for dagens pasientkontroll.
        /// Årsaken til pllAvailable ligger på context i stedet for pasientkontroll, er at vi må ha 
        /// med den permisjonen til å godkjenne brukeren i admin context.
        /// </summary>
        bool IsPllMaintained { get; }
        /// <summary>
        /// When true, the structured dosing tab is selected when the dosing view opens.
        /// </summary>
        bool ShowStructuredDosingTabByDefault { get; }
        /// <summary>
        /// System setting: medication warnings must be handled before the PLL is sent (the S50
        /// warnings then ask for handling on every action, not only on change and accept).
        /// </summary>
        bool HandlingWarningsIsRequiredBeforeSendingPll { get; }
        /// <summary>
        /// The patient's consent to RF lookups as last registered in this context (C08 sets it
        /// after a save); null when none was registered here.
        /// </summary>
        PatientConsentInfo PatientConsentToQueryRf { get; set; }
        /// <summary>
        /// Whether that consent was given; null when no consent is known in this context.
        /// </summary>
        bool? PatientHasGivenPermissionToQueryRf { get; }
    }
}
