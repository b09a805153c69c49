/*
 * Renews a patient's prescriptions in one of two ways: directly through the vib service, or by
 * opening the prescription edit window on a server-side clone of the old item. The public Renew
 * overloads load the item and run DoRenew, inside a progress dialog unless one is already visible.
 * DoRenew gathers type-change answers, unlock choices, refund checks, FEST screening, warnings, a
 * structured-dosing rewrite and a usage-area check into one flag,
 * showChangePrescriptionTypeDialog. That flag then sends control either to
 * RenewWithChangeContinue, the edit path, or to ProcessMedicationWarnings, the direct path. The
 * RenewWithChange overloads go straight to the edit path, and CreatePrescription uses a template
 * as the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.S38;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Common.Utilities.DoseConverter;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.DataModel.Viewer;
using static FM.Common.DataModel.CodingSystems;
using VALMEBEX.Client.Framework;
using Alvitia.DoseConverter;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Client.ViewModel.HelperClasses
{
    public class VibItemRenewer : VibItemEditorBase, IRenewVibItems, ICreatePrescriptionFromTemplate
    {
        private readonly IVibService vibService;
        private readonly IAkJournalService journalService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IWarningService warningService;
        private readonly IS50MedicationWarningsPresenter s50Presenter;
        private readonly IS60ProgressPresenter is60ProgressPresenter;
        private readonly IMedicationFetcher medicationFetcher;
        private readonly IProductTreeService productTreeService;
        private readonly IPatientService patientService;
        private readonly IMedicationSearchService medicationSearchService;
        private readonly IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings;
        /// <summary>
        /// This field is filled from I18NProperties.Instance in the constructor and is not
        /// injected. ReportProgress reads the same singleton directly, because it is static.
        /// </summary>
        private readonly I18NProperties i18N;
        private readonly IRewriteStructuredDosering rewriteStructuredDosering;
        private readonly IStructuredDosageConverter structuredDosageConverter;
        private readonly IDoseConverter doseConverter;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;
        private readonly IConfigurationService configurationService;
        private readonly IDevTestRegistryProvider devTestRegistryProvider;
        private readonly IValidateBruksomrade validateBruksomrade;
        private readonly ILibCommentService libCommentService;
        private readonly IUserService userService;
        private readonly ILibCommentPresenter libCommentPresenter;
        /// <summary>
        /// The clock supplies Now as the start of every structured-dosing rewrite and Today as the
        /// start of the default validity in the lifetime check. It also resolves the patient's
        /// current multidose doctor.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Only the services that the shared editor base uses are passed to the base constructor.
        /// Every other dependency is stored in this class's own readonly fields and is not checked
        /// for null.
        /// </summary>
        public VibItemRenewer(IMedicationService medicationService, IFreeTextMedicationService freeTextMedicationService,
            IS15MedicationPrescriptionPresenter s15Presenter, IVibService vibService, IMessageBoxPresenter messageBoxPresenter,
            IWarningService warningService, IS50MedicationWarningsPresenter s50Presenter, IPreparationService preparationService,
            IS13RegisterFreeTextMedicationPresenter registerFreeTextMedicationPresenter, IS19NewFoodstuffPresenter s19NewFoodstuffPresenter,
            IS20NewMedicalDisposablePresenter s20NewMedicalDisposablePresenter, IS60ProgressPresenter is60ProgressPresenter, IInteractionMedicationBuilder interactionMedicationBuilder,
            IMedicationFetcher medicationFetcher, IProductTreeService productTreeService, IPatientService patientService, 
            IMedicationSearchService medicationSearchService, IFilterInteractionPopUpWarnings filterInteractionPopUpWarnings, 
            IRewriteStructuredDosering rewriteStructuredDosering, IClock clock, IStructuredDosageConverter structuredDosageConverter,
            IDoseConverter doseConverter, IAkJournalService journalService, ICheckUserPrivilege checkUserPrivilege, IValidateForHPrescriptions validateForHPrescriptions,
            IConfigurationService configurationService, IDevTestRegistryProvider devTestRegistryProvider, IValidateBruksomrade validateBruksomrade, ILibCommentService libCommentService, 
            ILibCommentPresenter libCommentPresenter, IUserService userService) :
            base(medicationService, freeTextMedicationService, s15Presenter, preparationService, registerFreeTextMedicationPresenter,
                s19NewFoodstuffPresenter, s20NewMedicalDisposablePresenter, interactionMedicationBuilder)
        {
            this.vibService = vibService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.warningService = warningService;
            this.s50Presenter = s50Presenter;
            this.is60ProgressPresenter = is60ProgressPresenter;
            this.medicationFetcher = medicationFetcher;
            this.productTreeService = productTreeService;
            this.patientService = patientService;
            this.medicationSearchService = medicationSearchService;
            this.filterInteractionPopUpWarnings = filterInteractionPopUpWarnings;
            this.rewriteStructuredDosering = rewriteStructuredDosering;
            this.clock = clock;
            this.structuredDosageConverter = structuredDosageConverter;
            this.doseConverter = doseConverter;
            this.journalService = journalService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.configurationService = configurationService;
            this.devTestRegistryProvider = devTestRegistryProvider;
            this.validateBruksomrade = validateBruksomrade;
            i18N = I18NProperties.Instance;
            this.libCommentService = libCommentService;
            this.libCommentPresenter = libCommentPresenter;
            this.userService = userService;           
        }

        /// <summary>
        /// Loads the prescription summary by id for the patient and delegates to the overload that
        /// takes a VibItemInfoBase. The result is that overload's success flag.
        /// </summary>
        public bool Renew(PatientItem patient,
            Organisation organisationResponsible,
            Guid prescriptionId,
            string reason,
            Guid? responsibleDoctorId,
            DateTime? admissionDateTime,
            IList<LibItemInfo> currentMedications, 
            User user,
            bool isPllMaintained)
        {
            var prescription = vibService.GetVibItemInfo(prescriptionId, patient.Id, false);
            var renewed = Renew(patient, organisationResponsible, prescription, reason, responsibleDoctorId, 
               admissionDateTime, currentMedications, user, isPllMaintained);
            return renewed;
        }

        /// <summary>
        /// Batch entry point. A null or empty sequence returns at once and shows no dialog.
        /// Otherwise RenewPrescriptions runs inside a single progress dialog, and the individual
        /// results are discarded.
        /// </summary>
        public void Renew(PatientItem patient, Organisation organisationResponsible, IEnumerable<VibItemInfoBase> prescriptions, string reason, Guid? responsibleDoctorId, 
                    DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, 
                    bool isPllMaintained)
        {
            if (prescriptions == null || !prescriptions.Any())
            {
                return;
            }

            is60ProgressPresenter.ShowProgressDialogAndRunSync(i18N.S01To05ProgressDialogRenewText, true, () => RenewPrescriptions(patient,
                organisationResponsible, prescriptions, reason,
                responsibleDoctorId, admissionDateTime,
                currentMedications, user, isPllMaintained));
        }

        public bool Renew(PatientItem patient,
           Organisation organisationResponsible,
           VibItemInfoBase oldPrescription,
           string reason,
           Guid? responsibleDoctorId,
           DateTime? admissionDateTime,
           IList<LibItemInfo> currentMedications,
           User user,
           bool isPllMaintained, bool askShouldDeleteComment = false)
        {
            // If a progress dialog is already visible, for example when this is called from the
            // RenewPrescriptions loop, DoRenew runs directly in the current dialog. Otherwise it
            // runs inside a new one. The flag comes from the static S60ProgressViewModel, so it
            // reflects any open progress dialog, not just one opened here.
            if (is60ProgressPresenter != null && !S60ProgressViewModel.IsVisible)
            {
                return is60ProgressPresenter.ShowProgressDialogAndRunSync(i18N.S01To05ProgressDialogRenewText, false, () => DoRenew(patient,
                    organisationResponsible, oldPrescription, reason,
                    responsibleDoctorId, admissionDateTime,
                    currentMedications, user, isPllMaintained, askShouldDeleteComment));
            }
            return DoRenew(patient, organisationResponsible, oldPrescription, reason,
                responsibleDoctorId, admissionDateTime, currentMedications, user, isPllMaintained, askShouldDeleteComment);
        }

        public void RenewPrescriptions(PatientItem patient,
            Organisation organisationResponsible,
            IEnumerable<VibItemInfoBase> prescriptions,
            string reason,
            Guid? responsibleDoctorId,
            DateTime? admissionDateTime,
            IList<LibItemInfo> currentMedications,
            User user,
            bool isPllMaintained)
        {
            // The sequence is copied to a list so that it is enumerated once and its count is
            // known before the first progress report.
            var prescriptionsToRenew = prescriptions.ToList();
            for (var count = 0; count < prescriptionsToRenew.Count; count++)
            {
                var prescription = prescriptionsToRenew[count];
                // Progress is reported before each renewal with a one-based position. For three
                // prescriptions, the first call passes 1 and 3, and the last passes 3 and 3.
                ReportProgress(prescription, count, prescriptionsToRenew.Count);
                // Each item in the batch passes true for askShouldDeleteComment, so the user may
                // be asked about deleting each lib comment. A failed or cancelled renewal does not
                // stop the loop.
                Renew(patient, organisationResponsible, prescription, reason, responsibleDoctorId,
                    admissionDateTime, currentMedications, user, isPllMaintained, true);
            }
        }

        private static void ReportProgress(VibItemInfoBase prescription, int currentPrescriptionNo, int prescriptionCount)
        {          
            S60ProgressViewModel.ReportProgress(I18NProperties.Instance.S01To05ProgressDialogRenewSubText(currentPrescriptionNo + 1, prescriptionCount, GetPrescribedItemName(prescription)));
        }

        /// <summary>
        /// The display name used in progress text comes from the subtype: name-form-strength for a
        /// lib, the disposable name for a fib, and the nutrition name for a nib. Any other subtype
        /// gives an empty string.
        /// </summary>
        private static string GetPrescribedItemName(VibItemInfoBase prescription)
        {
            var t = "";
            if (prescription is LibItemInfo)
            {
                t = ((LibItemInfo)prescription).NavnFormStyrke;
            }
            else if (prescription is FibItemInfo)
            {
                t = ((FibItemInfo)prescription).MedDisposableName;

            }
            else if (prescription is NibItemInfo)
            {
                t = ((NibItemInfo)prescription).NutritionName;
            }
            return t;
        }

        /// <summary>
        /// Decides between a direct renewal and one that goes through the edit window. Dialogs, the
        /// refund basis, FEST screening, structured dosing, usage-area validity and the preparation
        /// name length can each set showChangePrescriptionTypeDialog. The method returns false when
        /// the item cannot be loaded, when CanRenew refuses, or when the user cancels a dosing or
        /// usage-area question. In every other case it returns whether the chosen path produced a
        /// new prescription.
        /// </summary>
        private bool DoRenew(PatientItem patient,
            Organisation organisationResponsible,
            VibItemInfoBase oldPrescription,
            string reason,
            Guid? responsibleDoctorId,
            DateTime? admissionDateTime,
            IList<LibItemInfo> currentMedications,
            User user,
            bool isPllMaintained, bool askShouldDeleteComment = false)
        {
            // The full VibItem is loaded here, because the summary passed in lacks the
            // prescription document. The removed-locally flag from the summary tells the service
            // where to look.
            var theVibItem = vibService.GetVibItem(oldPrescription.VibItemId, oldPrescription.IsRemovedLocally);
            if (theVibItem == null)
            {
                return false;
            }

            var showChangePrescriptionTypeDialog = false;
            var unlockPrescription = false;

            // Each viewer is created only when the item is of its type. Later branches test the
            // viewers for null instead of testing the type again.
            var libViewer = theVibItem.IsLib ? new LibViewer(theVibItem) : null;
            var nibViewer = theVibItem.IsNib ? new NibViewer(theVibItem) : null;
            var fibViewer = theVibItem.IsFib ? new FibViewer(theVibItem) : null;

            // Group K is checked on the structured medication document. It is checked again
            // further down from the Legemiddel reference group string.
            var isGroupK = IsOfPrescriptionGroupK(theVibItem);

            if (theVibItem.IsLib)
            {
                // This refreshes the lib comment from the comment service and may delete it after
                // asking. The result is put on the loaded item before any renewal path uses it.
                theVibItem.LibComment = UpdateLibComment(oldPrescription as LibItemInfo, askShouldDeleteComment);
            }
            
            // For imported prescriptions, canBeChanged depends only on the prescription status
            // being known. The group K clause cannot be true, because it compares the type to two
            // different values.
            var canBeChanged = theVibItem.PrescriptionType == PrescriptionType.ElectronicPrescription || 
                theVibItem.PrescriptionType == PrescriptionType.PrintoutPrescription ||
                (theVibItem.PrescriptionType == PrescriptionType.ImportedPrescription && !isGroupK && theVibItem.PrescriptionType == PrescriptionType.ImportedRegistration) ||
                (theVibItem.PrescriptionType == PrescriptionType.ImportedPrescription && !ReseptStatus.IsUnknown(theVibItem.ReseptStatus));

            // True when the multidose doctor in effect at the clock's current time is linked to a
            // local user. It affects only which buttons the type-change question shows.
            var usersOwnMultidoser =
                (patient.GetMultidoseDoctor(clock)?.LocalUser != null);
          
            // Fax, phone and registration-only items are not electronic, printout or imported. For
            // them, the canBeChanged expression above is therefore false, and only the answer to
            // the dialog below can make it true.
            if ((libViewer != null || nibViewer != null || fibViewer != null) && 
                (theVibItem.PrescriptionType == PrescriptionType.FaxPrescription ||
                 theVibItem.PrescriptionType == PrescriptionType.PhonePrescription || 
                 theVibItem.PrescriptionType == PrescriptionType.RegistrationOnly) && !isGroupK)
            {
                // The group check reads Legemiddel.ReseptGruppe. When there is no Legemiddel, it
                // becomes an empty string, which never equals the group K code, so the change
                // button is offered.
                var referenceCode = theVibItem.Prescription.Legemiddel?.ReseptGruppe ?? string.Empty;
                var isOfPrescriptionGroupK = referenceCode == PrescriptionGroup.ReseptGruppeK.V;
                var prescribedName = GetMedicationName(theVibItem);
                var buttonTexts = new List<string>();
                var changeButtonIsMeaningfull = false;

                // The "do not change" choice is left out only when the patient has a multidose
                // doctor, that doctor is a local user, and the item is not registration-only.
                if (patient.CurrentMultidoseDoctor == null || !usersOwnMultidoser || theVibItem.PrescriptionType == PrescriptionType.RegistrationOnly)
                {
                    buttonTexts.Add(i18N.S01To05DoNotChangeToEReseptButtonText);
                }

                if (!isOfPrescriptionGroupK)
                {
                    buttonTexts.Add(i18N.S01To05ChangeToEReseptButtonText(
                        PrescriptionType.ElectronicOrPrintoutPrescription.DN));
                    changeButtonIsMeaningfull = true;
                }

                // The question is asked only when the type can actually change. For group K, no
                // dialog appears, and canBeChanged keeps its earlier value.
                if (changeButtonIsMeaningfull) 
                {
                    buttonTexts.Add(i18N.S01To05RenewWithChangeButton);
                    // Default index 1 picks a different choice depending on the button count. With
                    // three buttons [do not change, change, renew with change] it preselects
                    // "change". With two buttons [change, renew with change] it preselects "renew
                    // with change".
                    var result = messageBoxPresenter.ShowQuestion(i18N.S01To05ChangeToEReseptHeader, 
                        i18N.S01To05ChangeToEReseptQuestion(prescribedName, 
                            theVibItem.PrescriptionType.DN, 
                            PrescriptionType.ElectronicOrPrintoutPrescription.DN),
                          MessageBoxButtons.Create(buttonTexts.ToArray()).DefaultButtonIndexIs(1));

                    // Which button means "change to e-prescription" depends on how many buttons
                    // were shown. With three buttons the first is "do not change", so the change
                    // is index 1 and "renew with change" is index 2. With two buttons the change
                    // is index 0 and "renew with change" is index 1.
                    canBeChanged = 
                        (buttonTexts.Count == 3 && result == 1) ||
                        (buttonTexts.Count == 2 && result == 0);
                    // Choosing "renew with change" leaves canBeChanged false and only plans the
                    // edit window. With three buttons, result 2 sets the flag, while result 0 ("do
                    // not change") sets neither flag.
                    if ((buttonTexts.Count == 3 && result == 2) ||
                        (buttonTexts.Count == 2 && result == 1))
                    {
                        showChangePrescriptionTypeDialog = true;
                    }

                    // Changing a registration-only lib to an e-prescription still needs the edit
                    // window in three cases: the amount is missing or zero, or a required
                    // authorisation is missing.
                    if (canBeChanged && libViewer != null &&
                        theVibItem.PrescriptionType == PrescriptionType.RegistrationOnly &&
                        (!libViewer.Amount.HasValue || libViewer.Amount == 0 || IsRequiredSlvMissing(theVibItem)))
                    {
                        showChangePrescriptionTypeDialog = true;
                    }
                }
            }
            else if (isGroupK && theVibItem.PrescriptionType == PrescriptionType.ImportedPrescription)
            {
                showChangePrescriptionTypeDialog = true;
            }

            // Unlocking is offered only when no edit window is planned, the prescription is marked
            // as the last one, the list is PLL-maintained, and the user may change it without
            // drafts. The user must also answer Yes, which is index 0.
            if (!showChangePrescriptionTypeDialog &&
                theVibItem.Prescription.LastResept.HasValue && theVibItem.Prescription.LastResept.Value &&
                isPllMaintained && 
                checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(user, theVibItem.PrescriptionOwnerUserRole, theVibItem, patient.LimitedInfo, false, true) &&
                messageBoxPresenter.ShowQuestion(i18N.S15PrescriptionLockedAlertTitle, i18N.S15PrescriptionLockedAlert, MessageBoxButtons.Create(i18N.UiYes, i18N.UiNo).DefaultButtonIndexIs(1)) == 0)
            {
                // Unlocking changes the loaded item, and unlockPrescription is passed on to the
                // direct renewal call. On the edit-window path, the flag is not used.
                theVibItem.PrescriptionProperties.IsLocked = false;
                unlockPrescription = true;
            }
            else if (!showChangePrescriptionTypeDialog && patient.Patient != null && string.IsNullOrEmpty(patient.Patient.Fnr))
            {
                // Forskrivninger til fiktive personer blir aldri signerte
                theVibItem.PrescriptionProperties.IsLocked = false;
                unlockPrescription = true;
            }

            // A null value means the existing refund basis is kept. Any value set here is passed
            // to the warning lookup and to both renewal paths as the basis to apply.
            CV newRefundReason = null;

            // A 3A or 3B refund basis is always replaced by basis 3 on renewal, and the user is
            // told about it. A non-null newRefundReason then skips the refund checks below.
            if (libViewer != null && (libViewer.IsMerkevare || libViewer.IsPakning || libViewer.IsVirkestoff || libViewer.IsFreeText))
            {
                var refHjemmel = theVibItem.Prescription.ReseptDokLegemiddel.RefHjemmel;
                if (refHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis3A || refHjemmel == ReimbursementBasisOfMedicalReasons.ReimbursementBasis3B)
                {
                    messageBoxPresenter.ShowNotification(i18N.S01To05Renewing3Aor3BRefusjonMessage);
                    newRefundReason = (CV)ReimbursementBasisOfMedicalReasons.ReimbursementBasis3;
                }
            }
            
            var hReseptAndUserIsNotAllowedToRenew = false;            
            if (newRefundReason == null)
            {
                // The refund basis and its code are taken from the viewer that matches the item
                // type. When there is no viewer, both are null, and the checks below are skipped.
                var refundReason = libViewer != null ? libViewer.Refusjonshjemmel :
                                    nibViewer != null ? nibViewer.HandelsvareViewer.ReimbursementBasis :
                                    fibViewer?.HandelsvareViewer.ReimbursementBasis;

                var refundReasonCode = libViewer != null ? libViewer.RefusjonKode :
                                    nibViewer != null ? nibViewer.ReimbursementBasisCode :
                                    fibViewer?.HandelsvareViewer.ReimbursementBasisCode;

                if (refundReason != null)
                {
                    // A blank refund code means different things by type. For a lib it forces the
                    // edit window. For nutrition or supplies, the basis is looked up again from
                    // the product tree. This assumes the product tree returns an item for the
                    // code.
                    if (string.IsNullOrWhiteSpace(refundReason.V))
                    {
                        if (libViewer != null)
                        {
                            showChangePrescriptionTypeDialog = true;
                            messageBoxPresenter.ShowNotification(i18N.S01To05RefHjemmelIsIncompleteHeader, i18N.S01To05RefHjemmelIsIncompleteText, true);
                        }
                        else // fibDrug or nibDrug
                        {
                            // Nutrition items use NutritionCode, and disposables use
                            // MedDisposableCode. The product tree's current basis becomes
                            // newRefundReason, which is then written onto the clone or sent with
                            // the direct renewal.
                            var productCode = nibViewer != null ? nibViewer.NutritionCode : fibViewer.MedDisposableCode;
                            var handelsvareInfo = productTreeService.GetHandelsvareInfoForProduct(productCode);
                            newRefundReason = (CV)handelsvareInfo.Refusionshjemmel;
                        }
                    }
                    else if (refundReason == ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
                    {
                        // If an H-prescription cannot be issued, the flag goes into
                        // RenewWithChangeContinue, which clears the refund basis there. An allowed
                        // H-prescription with no refund code still goes to the edit window.
                        if (!IsHReseptAllowed(theVibItem, patient.LimitedInfo, user))
                        {
                            // Both flags are set together. The renewal therefore opens the edit
                            // window, and RenewWithChangeContinue shows the permission notice and
                            // removes the basis from the clone.
                            hReseptAndUserIsNotAllowedToRenew = showChangePrescriptionTypeDialog = true;
                        }
                        else if (string.IsNullOrEmpty(refundReasonCode))
                        {
                            showChangePrescriptionTypeDialog = true;
                        }
                    }
                }
            }

            // The prescription's own history group is left out of current medications, so that it
            // does not raise warnings against itself.
            var currentMedicationsExceptConcurrentEvents = GetCurrentMedicationsExcludingHistoryGroup(currentMedications, theVibItem.HistoryGroupId);

            // The warnings are fetched for the stored item id. The lookup receives the filtered
            // medication list, any pending refund basis, and whether the type may be converted, so
            // the warnings are evaluated for the renewal as planned.
            var medicationWarnings = warningService.GetMedicationWarningsForVibItemId(theVibItem.Id, theVibItem.IsRemovedLocally,
                admissionDateTime, currentMedicationsExceptConcurrentEvents, 
                newRefundReason,
                canBeChanged, null);

            var suggestAlternative = false;
            ImportItemInactiveOrInexistentInFest importInfo = null;

            if (libViewer != null)
            {
                // The FEST status flags come from the LibItemInfo summary, not from the loaded
                // item. When either flag is set, they are packed into importInfo, which reaches
                // only the edit window.
                var lib = oldPrescription as LibItemInfo;

                if (lib?.CannotRenewReasonNotActiveInFest == true || lib?.CannotRenewReasonNotFoundInFest == true)
                {
                    importInfo = new ImportItemInactiveOrInexistentInFest
                    {
                        Dssn = lib.Dssn,
                        InactiveInFest = lib.CannotRenewReasonNotActiveInFest,
                        NotInFest = lib.CannotRenewReasonNotFoundInFest
                    };
                }

                // The true argument means that when renewal is refused, the warnings dialog is
                // shown before the notice.
                var canRenew = CanRenew(libViewer, medicationWarnings, true);
                if (!canRenew.Item1)
                {
                    return false;
                }

                // Item2 asks for the edit window, and Item3 says whether alternatives should be
                // suggested there. When Item2 is false, both flags keep their earlier values.
                if (canRenew.Item2)
                {
                    showChangePrescriptionTypeDialog |= canRenew.Item2;
                    suggestAlternative = canRenew.Item3;
                }
            }

            // The name is taken before the dosing rewrite, and it is reused as the title of the
            // structured-dosing warning dialog and the main warnings dialog.
            var medicationName = GetMedicationName(theVibItem);
            if (theVibItem.IsLib)
            {
                // This adds the lifetime warning to medicationWarnings in place. It therefore has
                // to run after the warnings are fetched and before they are processed.
                CheckForMedicationLifetimeWarning(theVibItem, patient?.Patient?.Gender ?? CsGenderEnum.NotReported, medicationWarnings);
            }

            // newStopDate is filled only on the direct path, from the rewrite.
            // changeStructuredDosing tells the edit path whether it should run its own conversion
            // checks and dialogs on the rewritten dosing.
            DateTime? newStopDate = null;
            var changeStructuredDosing = true;
            // The structured dosing is rewritten from the current time. Its end is the treatment
            // stop date, if one is set.
            if (theVibItem.Prescription?.ReseptDokLegemiddel?.Forskrivning != null && theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Any())
            {
                var dateForStructuredDosingRewrire = theVibItem.TreatmentStop?.StopDate;
                // The rewrite starts at the current time and ends at the treatment stop date, or
                // runs open-ended when there is no stop. The result is a new prescription object,
                // and the loaded item changes only if it is applied below.
                var rewrite = rewriteStructuredDosering.RewriteStructuredDosingForForskrivning(theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning, clock.Now, dateForStructuredDosingRewrire);
                // A null rewritten prescription means there is nothing to apply. In that case the
                // item keeps its old dosing and no dosing dialogs appear.
                if (rewrite.Prescription != null)
                {
                    // The rewritten dosing is converted into the advanced dosing form to test
                    // whether it can be shown. When IngenKombinasjon is not set, it counts as
                    // false.
                    var newAdvancedStructuredDosingInfo = structuredDosageConverter.Convert(rewrite.Dosering, theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning.IngenKombinasjon.GetValueOrDefault(false));
                    // If the rewritten dosing cannot be converted, the user may drop structured
                    // dosing by choosing index 0, or cancel. Anticoagulants skip this check.
                    if (newAdvancedStructuredDosingInfo == null && !theVibItem.IsAnticoagulant)
                    {
                        var message = $"{theVibItem.PrescriptionName}{Environment.NewLine}{Environment.NewLine}{i18N.S01To05InvalidStructuredDosingMessage}";
                        var dialogResult = messageBoxPresenter.ShowQuestion(i18N.S01To05InvalidStructuredDosing, message,
                        MessageBoxButtons.Create(i18N.S01To05InvalidStructuredDosingContinueRenew,
                        i18N.S01To05InvalidStructuredDosingCancelRenew).DefaultButtonIndexIs(1));

                        // After the dosing is cleared, changeStructuredDosing is set to false so
                        // that the edit window will not rewrite it again.
                        if (dialogResult == 0)
                        {
                            theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering?.Clear();
                            changeStructuredDosing = false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (rewrite.StructuredDosingHasChanged)
                    {

                        // Both the rewritten and the original dosing are converted to the dose
                        // converter's form, so that they can be compared in terms of dose rather
                        // than object by object.
                        var newDosage = rewrite.Dosering.Select(x => x.ToDoseConverterDosering()).ToList();
                        var orighinalDosage = theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Select(x => x.ToDoseConverterDosering()).ToList();

                        if (!doseConverter.MatchStructuredDosing(newDosage, orighinalDosage))
                        {
                            // The short-dose text of the new dosing is shown next to the item's
                            // stored Dssn. The user can then compare the old and new dose text in
                            // the warning.
                            var doseDssn = doseConverter.GetDssnKortdose(newDosage);
                            var structuredDosingWarning = new StructuredDosingWarning
                            {
                                StructuredDosingDescription = i18N.S01To05StructuredDosingWarningDescription,
                                StructuredDosingDssnNew = i18N.S01To05StructuredDosingWarningNewDssn(doseDssn.Dssn),
                                StructuredDosingDssnOld = i18N.S01To05StructuredDosingWarningOldDssn(theVibItem.PrescriptionProperties.Dssn)
                            };

                            // When the rewrite cannot be used unchanged, the warning dialog does
                            // not offer "renew without change".
                            if (!rewrite.CanRenewWithoutChange)
                            {
                                structuredDosingWarning.AllowedActions.Remove(Warning.Actions.RenewWithoutChange);
                            }

                            // The structured-dosing warning is shown in its own warning set. This
                            // keeps it out of medicationWarnings, which the later dialogs and
                            // renewal calls use unchanged.
                            var medicationWarningsWithStructuredDosingWarning = new MedicationWarnings { DataWarnings = new DataWarnings() };
                            medicationWarningsWithStructuredDosingWarning.DataWarnings.Warnings.Add(structuredDosingWarning);

                            var atc = theVibItem.VirkestoffList.Select(x => x.Name).ToList();
                            // Cancel stops the renewal, and RenewWithChange moves it to the edit
                            // window. Any other result keeps the direct path, and the rewrite is
                            // then applied below.
                            var result = s50Presenter.ConfirmMedicationWarningsForRenewing(medicationWarningsWithStructuredDosingWarning,
                                     medicationName,
                                     theVibItem.HistoryGroupId != Guid.Empty ? theVibItem.HistoryGroupId : (Guid?)null,
                                     atc);

                            if (result == MedicationWarningActionResultEnum.Cancel)
                            {
                                return false;
                            }
                            if (result == MedicationWarningActionResultEnum.RenewWithChange)
                            {
                                showChangePrescriptionTypeDialog = true;
                                changeStructuredDosing = false;
                            }
                        }
                        else if (!rewrite.CanRenewWithoutChange)
                        {

                            showChangePrescriptionTypeDialog = true;
                            changeStructuredDosing = false;
                        }
                        // The rewritten prescription and the new stop date are applied only for a
                        // direct renewal. On the edit-window path, RenewWithChangeContinue
                        // rewrites again on the clone.
                        if (!showChangePrescriptionTypeDialog)
                        {
                            // The new stop date is used only when the item already has a treatment
                            // stop and the rewrite produced a date. Otherwise newStopDate stays
                            // null for the service call.
                            if (theVibItem.TreatmentStop != null && rewrite.TreatmentStopDate.HasValue)
                            {
                                newStopDate = rewrite.TreatmentStopDate.Value;
                            }

                            theVibItem.Prescription.ReseptDokLegemiddel.Forskrivning = rewrite.Prescription;
                        }
                    }
                }
            }

            // The usage-area check runs only when no edit window is already planned. The dialog's
            // first button means "renew with change", and the default is Cancel, at index 1.
            if (!showChangePrescriptionTypeDialog && theVibItem.Prescription?.ReseptDokLegemiddel?.Forskrivning != null &&
                !validateBruksomrade.IsValid(theVibItem.Prescription?.ReseptDokLegemiddel.Forskrivning.Bruksomrade))
            {
                var result = messageBoxPresenter.ShowQuestion(i18N.S01To05InvalidBruksomradeCaption, i18N.S01To05InvalidBruksomradeMessage, MessageBoxButtons.Create(i18N.S01To05RenewWithChangeButton, i18N.UiCancelButton).DefaultButtonIndexIs(1));
                if (result == 0)
                {
                    showChangePrescriptionTypeDialog = true;
                }
                else
                {
                    return false;
                }
            }

            // A preparation name longer than 255 characters sends the renewal to the edit window
            // instead of a direct renewal.
            if (!showChangePrescriptionTypeDialog && theVibItem.IsPreparationPrescription &&
                !string.IsNullOrWhiteSpace(theVibItem.PrescriptionName) && theVibItem.PrescriptionName.Length > 255)
            {
                showChangePrescriptionTypeDialog = true;
            }

            // Some users renew as registration-only by default. For them, the edit window always
            // opens.
            if (showChangePrescriptionTypeDialog ||
               checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenRenewingMedications(user, configurationService.LocalOrganizationIsPlo()))
            {
                // The privilege warning is computed here, because this path skips
                // ProcessMedicationWarnings, which would otherwise add it.
                var privilegeWarning = CheckPrivilege(user, theVibItem, patient);
                // canBeChanged becomes the conversion flag. askShouldDeleteComment is false, so
                // the clone only reloads the lib comment. deliveryRequestAlreadyChecked is false,
                // so the delivery request check runs on this path. The treatment stop and
                // importInfo from DoRenew are passed along with the FEST and refund results.
                var dialogResult = RenewWithChangeContinue(patient, oldPrescription, canBeChanged, currentMedications,
                    user.Preferences.InteractionPopups, user.Preferences.ShowDoubleMedicationPopups, false, medicationWarnings,
                    true, newRefundReason, false, suggestAlternative, changeStructuredDosing, theVibItem.TreatmentStop, null,
                    hReseptAndUserIsNotAllowedToRenew, privilegeWarning, false, importInfo, false);
                // Success means the edit window returned a result. A null result means the user
                // cancelled or nothing was cloned.
                return dialogResult != null;
            }
            else
            {
                // On the direct path, a non-null prescription means the renewal succeeded. That
                // includes the case where the service fell back to the edit window and the user
                // saved there.
                return ProcessMedicationWarnings(medicationWarnings, theVibItem, patient, organisationResponsible,
                    oldPrescription, reason, medicationName, responsibleDoctorId, newRefundReason, canBeChanged,
                    currentMedications, user.Preferences.InteractionPopups, user.Preferences.ShowDoubleMedicationPopups, newStopDate,
                    unlockPrescription, user) != null;
            }
        }

        /// <summary>
        /// Group K applies if any one of the branded-product, package or active-substance forms on
        /// the prescription is in prescription group K. When the item has no medication document,
        /// the result is false.
        /// </summary>
        private static bool IsOfPrescriptionGroupK(VibItem vibItem)
        {
            return
                vibItem.Prescription.ReseptDokLegemiddel != null &&
                (
                    (
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null &&
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Reseptgruppe == PrescriptionGroup.ReseptGruppeK
                    ) ||
                    (
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null &&
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Reseptgruppe == PrescriptionGroup.ReseptGruppeK
                    ) ||
                    (
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null &&
                        vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Reseptgruppe == PrescriptionGroup.ReseptGruppeK
                    )
                );
        }

        private bool IsRequiredSlvMissing(VibItem vibItem)
        {
            // Whether an authorisation request is required is decided by the medication fetcher
            // for this item. The rest of the check looks only at the LegemiddelUtenMt reason on
            // the document.
            var isSlvRequired = medicationFetcher.DoesDrugRequireAuthorisationRequest(vibItem);
            // This is true only when authorisation is required, the medication document exists,
            // and either there is no LegemiddelUtenMt or it has a blank reason.
            return isSlvRequired && vibItem.Prescription.ReseptDokLegemiddel != null
                          && (vibItem.Prescription.ReseptDokLegemiddel.LegemiddelUtenMt == null ||
                              string.IsNullOrWhiteSpace(vibItem.Prescription.ReseptDokLegemiddel.LegemiddelUtenMt.Begrunnelse));

        }

        /// <summary>
        /// This is the direct path. Data warnings are kept as they are, while clinical warnings are
        /// filtered by the user's interaction-popup and double-medication preferences. The
        /// privilege warning is added, and the combined list is confirmed once. The method returns
        /// null when there is no result, and otherwise the renewed or edited prescription.
        /// </summary>
        private VibItemInfoBase ProcessMedicationWarnings(MedicationWarnings medicationWarnings,
            VibItem vibItem,
            PatientItem patient,
            Organisation organisationResponsible,
            VibItemInfoBase oldPrescription,
            string reason,
            string medicationName,
            Guid? responsibleDoctorId,
            CV newRefHjemmel,
            bool convertToElectronicOrPrintoutPrescription,
            IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, 
            DateTime? newStopDate, bool unlockPrescription, User user)
        {
            var warnings = new List<Warning>();
            var commonWarnings = new MedicationWarnings();
            MedicationWarningActionResultEnum result;
            if (medicationWarnings != null)
            { 
                // Data warnings are copied without filtering. Only the clinical warnings pass
                // through the filter that removes interactions the user has chosen not to see.
                commonWarnings.AddDataWarnings(medicationWarnings.DataWarnings.Warnings);
                commonWarnings.AddClinicalWarnings(filterInteractionPopUpWarnings.FilterOutHandledInteractions(
                    medicationWarnings.ClinicalWarnings, interactionPopupsToShow, showDoubleMedicationWarnings));
            }
     
            // Without any warnings, no dialog is shown, and this default sends the renewal to
            // RenewPrescriptionWithoutChange.
            result = MedicationWarningActionResultEnum.RenewAsIs;
            // A product code missing from the registry stops a direct renewal. The user is
            // notified and null is returned.
            if (commonWarnings.Any(x => x is ProductCodeNotFoundInFest))
            {
                commonWarnings.RemoveAllDataWarnings(x => x is ProductCodeNotFoundInFest);
                messageBoxPresenter.ShowNotification(i18N.S03ProductCodeNotFoundInFest);
                return null;
            }

            // The combined set is turned into a list, so that the privilege warning can be added
            // to it without changing commonWarnings.
            warnings = commonWarnings.ToList();

            var privilegeWarning = CheckPrivilege(user, vibItem, patient);
            if (privilegeWarning != null)
            {
                warnings.Add(privilegeWarning);
            }

            if (warnings.Any())
            {
                var atc = vibItem.VirkestoffList.Select(x => x.Name).ToList();
                // This dialog variant also carries the recall-permission warning. A null history
                // group id is passed when the item's group id is Guid.Empty.
                result = s50Presenter.ConfirmMedicationWarningsForRenewingWithRecallPermissionWarning(warnings.ToList(),
                             medicationName,
                             vibItem.HistoryGroupId != Guid.Empty ? vibItem.HistoryGroupId : (Guid?)null,
                             atc);

                if (result == MedicationWarningActionResultEnum.Cancel)
                {
                    return null;
                }

                //The user changed the prescription-type after renewing a vib that is missing last prescription status.
                //Continue with renew with change-logic.                
            }

            // When the user picks "renew with change", the unfiltered warnings are passed to the
            // edit window. If there are none, an empty set is passed.
            return result == MedicationWarningActionResultEnum.RenewWithChange 
                ? RenewWithChange(patient, oldPrescription, convertToElectronicOrPrintoutPrescription, currentMedications, interactionPopupsToShow, 
                    showDoubleMedicationWarnings, user, false, false, medicationWarnings ?? new MedicationWarnings(), false, newRefHjemmel)
                : RenewPrescriptionWithoutChange(patient, organisationResponsible,
                    oldPrescription, reason, medicationWarnings ?? new MedicationWarnings(), responsibleDoctorId,
                    newRefHjemmel, convertToElectronicOrPrintoutPrescription, currentMedications, 
                    interactionPopupsToShow, showDoubleMedicationWarnings, vibItem.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Dosering, newStopDate, unlockPrescription);
        }

        /// <summary>
        /// Sends the direct renewal to the vib service. The service returns a success flag in Item2
        /// and the new prescription info in Item3. When it reports failure, the method falls back
        /// to the edit window and returns that window's result instead.
        /// </summary>
        private VibItemInfoBase RenewPrescriptionWithoutChange(PatientItem patient,
            Organisation organisationResponsible,
            VibItemInfoBase oldPrescription,
            string reason,
            MedicationWarnings medicationWarnings,
            Guid? responsibleDoctorId,
            CV newRefHjemmel,
            bool convertToElectronicOrPrintoutPrescription, 
            IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, 
            IList<Dosering> doserings, DateTime? stopDate, 
            bool unlockPrescription)
        {

            List<Guid> discontinuationIds = null;

            if (medicationWarnings != null && medicationWarnings.Any())
            {
                // Only non-empty discontinuation ids are sent, with no duplicates, so that the
                // service can link the renewal to those earlier stops.
                discontinuationIds = medicationWarnings.Where(x => x is PreviouslyDiscontinuedWarning && 
                                                              !((PreviouslyDiscontinuedWarning)x).DiscontinuationId.Equals(Guid.Empty))
                                             .Select(x => ((PreviouslyDiscontinuedWarning)x).DiscontinuationId)
                                             .Distinct().ToList();
            }

            // The delivery request is checked before the service call. Any "removed" notice
            // therefore appears first, and the result tells the service whether to keep a queued
            // request.
            var prescriptionHasDeliveryRequest = CheckForDeliveryRequestInPrescription(oldPrescription, patient.Id);
            var renewResult = vibService.RenewPrescriptionWithoutChange(oldPrescription, convertToElectronicOrPrintoutPrescription,
                newRefHjemmel, reason, responsibleDoctorId, discontinuationIds, organisationResponsible, patient.Id,
                prescriptionHasDeliveryRequest, doserings, stopDate, unlockPrescription);

            // If the service could not renew directly, the edit window opens instead. The delivery
            // request has already been checked, so it is not reported twice.
            if (!renewResult.Item2)
            {
                // The fallback passes false for showWarnings and true for
                // deliveryRequestAlreadyChecked. The edit window therefore opens without showing
                // warnings again and without a second delivery notice. The dosing list passed to
                // the service is not used here, because the clone is rewritten again.
                var newPrescription = RenewWithChangeContinue(patient, oldPrescription, convertToElectronicOrPrintoutPrescription,
                    currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, medicationWarnings,
                    false, newRefHjemmel, true, changeStructuredDosing: true);
                return newPrescription?.Result;
            }
            return renewResult.Item3;
        }

        private bool CheckForDeliveryRequestInPrescription(VibItemInfoBase prescription, Guid patientId)
        {
            // A delivery request waiting in the signing queue is kept. Otherwise, one that was on
            // the old prescription is dropped, and the user is told.
            var prescriptionHasDeliveryRequest = false;
            // The return value is true only when the patient's signing queue holds a delivery
            // request. When only the old prescription had one, the method returns false after
            // telling the user.
            if (patientService.SigningQueueHasDeliveryRequest(patientId))
            {
                prescriptionHasDeliveryRequest = true;
            }
            else if (prescription.HasDeliveryRequest)
            {
                messageBoxPresenter.ShowNotification(i18N.S01To05DeliveryRequestRemovedWhenRenewingCaption,
                    i18N.S01To05DeliveryRequestRemovedWhenRenewingMessage, true);
            }
            return prescriptionHasDeliveryRequest;
        }

        /// <summary>
        /// Loads the summary with the third argument set to true. It then fetches warnings and runs
        /// the edit path inside a progress dialog. No refund override is passed and type conversion
        /// is off, so the bool only reports whether the edit window returned a result.
        /// </summary>
        public bool RenewWithChange(PatientItem patient, Guid prescriptionId, DateTime? admissionDateTime, 
                    IList<LibItemInfo> currentMedications, User user, bool askShouldDeleteLibComment = false)
        {
            var oldPrescription = vibService.GetVibItemInfo(prescriptionId, patient.Id, true);
            return is60ProgressPresenter.ShowProgressDialogAndRunSync(i18N.S01To05ProgressDialogRenewText, true, () =>
            {
                // The prescription's own history group is removed from current medications here as
                // well, for the same reason as in DoRenew.
                var currentMedicationsExceptConcurrentEvents = GetCurrentMedicationsExcludingHistoryGroup(currentMedications, oldPrescription.HistoryGroupId);

                var medicationWarnings = warningService.GetMedicationWarningsForVibItemId(oldPrescription.VibItemId, oldPrescription.IsRemovedLocally, admissionDateTime, 
                                                                                          currentMedicationsExceptConcurrentEvents, null, false, null);

                return RenewWithChange(patient, oldPrescription, false, currentMedications, user.Preferences.InteractionPopups, user.Preferences.ShowDoubleMedicationPopups,
                user, askShouldDeleteLibComment, false, medicationWarnings) != null;
            }); 
        }
        
        /// <summary>
        /// Edit-path entry point for a summary already loaded. Warnings are fetched with no refund
        /// override, and then the private overload runs with showWarnings true. The caller's
        /// conversion, recall and template flags are passed through, and the new prescription info
        /// is returned.
        /// </summary>
        public VibItemInfoBase RenewWithChange(PatientItem patient, VibItemInfoBase oldPrescription, DateTime? admissionDateTime,
                    IList<LibItemInfo> currentMedications, User user, bool askShouldDeleteLibComment, 
                    bool convertToElectronicOrPrintoutPrescription, bool preventRecall, bool treatPrescriptionAsTemplate = false)
        {
            return is60ProgressPresenter.ShowProgressDialogAndRunSync(i18N.S01To05ProgressDialogRenewText, true, () =>
            {
                var currentMedicationsExceptConcurrentEvents = GetCurrentMedicationsExcludingHistoryGroup(currentMedications, oldPrescription.HistoryGroupId);

                var medicationWarnings = warningService.GetMedicationWarningsForVibItemId(oldPrescription.VibItemId, false, admissionDateTime,
                                                                                         currentMedicationsExceptConcurrentEvents, null, false, null);

                return RenewWithChange(patient, oldPrescription, convertToElectronicOrPrintoutPrescription, currentMedications, user.Preferences.InteractionPopups,
                user.Preferences.ShowDoubleMedicationPopups, user, askShouldDeleteLibComment, preventRecall, medicationWarnings, true, null, treatPrescriptionAsTemplate);
            }); 
        }

        /// <summary>
        /// Loads the item with its anticoagulant history and screens it through CanRenew without
        /// showing the warnings dialog. It then prepares the privilege, H-prescription and FEST
        /// inputs and opens the edit window on a clone. The result is null when the item is
        /// missing, CanRenew refuses, or nothing is saved.
        /// </summary>
        private VibItemInfoBase RenewWithChange(PatientItem patient, VibItemInfoBase oldPrescription, bool convertToElectronicOrPrintoutPrescription,
            IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings, User user, bool askShouldDeleteComment, bool preventRecall, MedicationWarnings medicationWarnings = null, bool showWarnings = true, 
            CV newRefHjemmel = null, bool treatPrescriptionAsTemplate = false)
        {
            VibItemInfoBase createResult = null;
            var theVibItem = journalService.GetVibItemWithAkHistory(oldPrescription.VibItemId, patient.Id, oldPrescription.IsRemovedLocally);
            if (theVibItem != null)
            {
                // Every item type is wrapped as a LibViewer here. Warnings are never shown, and
                // the third value only decides whether alternatives are suggested.
                var canRenew = CanRenew(new LibViewer(theVibItem), medicationWarnings);                
                if (canRenew.Item1)
                {
                    // When warnings are turned off, no privilege warning is built, so the edit
                    // window shows none.
                    var privilegeWarning = showWarnings ? CheckPrivilege(user, theVibItem, patient) : null;                    
                    var hReseptAndUserIsNotAllowedToRenew = false;
                    // The refund basis is read from the medication document when there is one.
                    // Otherwise it comes from the merchandise document, and is null when neither
                    // exists.
                    var refundReason = theVibItem.Prescription.ReseptDokLegemiddel != null ? theVibItem.Prescription.ReseptDokLegemiddel.RefHjemmel : theVibItem.Prescription.ReseptDokHandelsvare?.RefHjemmel;
                    // This H-prescription check uses two privilege checks, for reimbursement and
                    // for H-prescriptions. It differs from DoRenew, which checks the medicine
                    // itself through IsHReseptAllowed.
                    if (refundReason == ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept &&
                       (!checkUserPrivilege.CanPrescribeWithReimbursement(user, configurationService.LocalOrganizationIsDentist()) ||
                        !checkUserPrivilege.CanPrescribeHPrescriptions(validateForHPrescriptions, user, configurationService.LocalOrganizationIsHospital())))
                    {
                        hReseptAndUserIsNotAllowedToRenew = true;
                    }
                    ImportItemInactiveOrInexistentInFest importInfo = null;

                    if (theVibItem.IsLib)
                    {
                        var old = oldPrescription as LibItemInfo;

                        if (old?.CannotRenewReasonNotActiveInFest == true || old?.CannotRenewReasonNotFoundInFest == true)
                        {
                            importInfo = new ImportItemInactiveOrInexistentInFest
                            {
                                Dssn = old.Dssn,
                                InactiveInFest = old.CannotRenewReasonNotActiveInFest,
                                NotInFest = old.CannotRenewReasonNotFoundInFest
                            };
                        }

                        if (showWarnings)
                        {
                            CheckForMedicationLifetimeWarning(theVibItem, patient?.Patient?.Gender ?? CsGenderEnum.NotReported, medicationWarnings);
                        }
                    }
                            
                    // The anticoagulant journal loaded with the item is passed here, so the
                    // clone's AK journal is filled on this path. The refund basis from the caller
                    // is applied, and delivery requests are checked in the continuation.
                    var result = RenewWithChangeContinue(patient, oldPrescription, convertToElectronicOrPrintoutPrescription, currentMedications,
                        interactionPopupsToShow, showDoubleMedicationWarnings, askShouldDeleteComment, medicationWarnings, showWarnings,
                        newRefHjemmel, false, canRenew.Item3, true, theVibItem.TreatmentStop, theVibItem.AntiCoagulantJournal,
                        hReseptAndUserIsNotAllowedToRenew, privilegeWarning, preventRecall, importInfo, treatPrescriptionAsTemplate);
                    createResult = result?.Result;
                }
            }
            return createResult;
        }
        
        /// <summary>
        /// The owner role is translated for display in the warning. The result is null when the
        /// user can change the prescription without drafts, and also when the user cannot change it
        /// at all.
        /// </summary>
        private PrivilegeWarning CheckPrivilege(User user, VibItem vibItem, PatientItem patient)
        {
            PrivilegeWarning privilegeWarning = null;
            // A warning is returned only when the user may change the prescription but only as a
            // draft. If the user cannot change it at all, no warning is returned.
            if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(user, vibItem.PrescriptionOwnerUserRole,
                    vibItem, patient.LimitedInfo, false, true) && 
                checkUserPrivilege.CanChangePrescriptions(user, vibItem, patient.LimitedInfo, true))
            {
                var userRole = CheckUserRoles.TranslateUserRole(User.Roles.FromValue(vibItem.PrescriptionOwnerUserRole));
                privilegeWarning = new PrivilegeWarning(userRole);
            }
            return privilegeWarning;
        }

        /// <summary>
        /// This is the edit path. It clones the old prescription on the server and applies the
        /// refund basis and H-prescription rules. It checks the delivery request, clears the
        /// dispensing note and delivery agent, and unlocks the clone for patients without a
        /// national id. It then rewrites the structured dosing, copies status, AK journal and lib
        /// comment, and opens the edit window. The result is null when the clone or a dosing dialog
        /// stops the flow.
        /// </summary>
        private CreateOrEditItemResults RenewWithChangeContinue(PatientItem patient,
            VibItemInfoBase oldPrescription, bool convertToElectronicOrPrintoutPrescription,
            IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, 
            bool showDoubleMedicationWarnings, bool askShouldDeleteComment, 
            MedicationWarnings medicationWarnings = null, bool showWarnings = true, 
            CV newRefHjemmel = null, bool deliveryRequestAlreadyChecked = false,
            bool suggestAlternatives = false, 
            bool changeStructuredDosing = true, TreatmentStop treatmentStop = null,
            List<AntiCoagulantJournalEntryBase> akJournal = null, 
            bool hReseptAndUserIsNotAllowedToRenew = false,
            PrivilegeWarning privilegeWarning = null, bool preventRecall = false, 
            ImportItemInactiveOrInexistentInFest importInfo = null, 
            bool treatPrescriptionAsTemplate = false)
        {
            // All edits below work on a server-side clone, so the old prescription is never
            // changed.
            var prescriptionToRenew = vibService.ClonePrescriptionForRenewal(oldPrescription.VibItemId, 
                                                                             treatPrescriptionAsTemplate);
            if (prescriptionToRenew == null)
            {
                return null;
            }

            // The new basis goes on the medication document for a lib, and otherwise on the
            // merchandise document. When newRefHjemmel is null, the clone keeps the basis it was
            // cloned with.
            if (newRefHjemmel != null)
            {
                if (prescriptionToRenew.IsLib)
                {
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.RefHjemmel = newRefHjemmel;
                }
                else
                {
                    prescriptionToRenew.Prescription.ReseptDokHandelsvare.RefHjemmel = newRefHjemmel;
                }
            }

            // This runs after newRefHjemmel is set, so an H-prescription the user may not issue
            // always ends up with no refund basis.
            if (hReseptAndUserIsNotAllowedToRenew)
            {
                var title = i18N.S01To05RenewErrorDueToHReseptPermissionsTitle;
                var message = i18N.S01To05RenewErrorDueToHReseptPermissionsMessage;
                messageBoxPresenter.ShowNotification(title, message, true);
                if (prescriptionToRenew.IsLib)
                {
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.RefHjemmel = null;
                }
                else
                {
                    prescriptionToRenew.Prescription.ReseptDokHandelsvare.RefHjemmel = null;
                }
            }

            // The result is ignored here. The check is made only for its notice, which tells the
            // user that the old delivery request will not be carried over.
            if (!deliveryRequestAlreadyChecked)
            {
                CheckForDeliveryRequestInPrescription(oldPrescription, patient.Id);  
            }
            
            // The dispensing note and the delivery agent are not carried over to the renewal.
            prescriptionToRenew.Prescription.EkspAnm = null;
            prescriptionToRenew.DeliveryAgentId = null;

            if (patient.Patient != null && string.IsNullOrEmpty(patient.Patient.Fnr))
            {
                // Forskrivninger til fiktive personer blir aldri signerte
                prescriptionToRenew.PrescriptionProperties.IsLocked = false;
            }

            if (prescriptionToRenew.Prescription?.ReseptDokLegemiddel?.Forskrivning != null && prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Any())
            {
                // For anticoagulants, the rewrite ends at the last dosing period's end time. For
                // other items it ends at the treatment stop date.
                var dateForStructuredDosingRewrire = prescriptionToRenew.IsAnticoagulant ? prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Last().Sluttidspunkt.ToDateTime() : prescriptionToRenew.TreatmentStop?.StopDate;
                var rewrite = rewriteStructuredDosering.RewriteStructuredDosingForForskrivning(prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning, clock.Now, dateForStructuredDosingRewrire);
                if (rewrite.Prescription != null)
                {
                    // When changeStructuredDosing is false, the conversion test and both dosing
                    // dialogs are skipped. This is the case after DoRenew has already asked the
                    // user about the dosing.
                    if (changeStructuredDosing)
                    { 
                        var newAdvancedStructuredDosingInfo = structuredDosageConverter.Convert(rewrite.Dosering, prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.IngenKombinasjon.GetValueOrDefault());
                        if (newAdvancedStructuredDosingInfo == null && !prescriptionToRenew.IsAnticoagulant)
                        {
                            var message = $"{prescriptionToRenew.PrescriptionName}{Environment.NewLine}{Environment.NewLine}{i18N.S01To05InvalidStructuredDosingMessage}";
                            var dialogResult = messageBoxPresenter.ShowQuestion(i18N.S01To05InvalidStructuredDosing, message,
                            MessageBoxButtons.Create(i18N.S01To05InvalidStructuredDosingContinueRenew,
                            i18N.S01To05InvalidStructuredDosingCancelRenew).DefaultButtonIndexIs(1));

                            // Index 0 is "continue renewal", which clears the clone's dosing
                            // lines. Any other answer, including the default at index 1, ends the
                            // edit path with null.
                            if (dialogResult == 0)
                            {
                                prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering?.Clear();
                            }
                            else
                            {
                                return null;
                            }
                        }
                        else if(rewrite.StructuredDosingHasChanged)
                        {
                            var newDosage = rewrite.Dosering.Select(x => x.ToDoseConverterDosering()).ToList();
                            var orighinalDosage = prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Select(x => x.ToDoseConverterDosering()).ToList();

                            if (!doseConverter.MatchStructuredDosing(newDosage, orighinalDosage))
                            {
                                var doseDssn = doseConverter.GetDssnKortdose(newDosage);
                                var structuredDosingWarning = new StructuredDosingWarning
                                {
                                    StructuredDosingDescription = i18N.S01To05StructuredDosingWarningDescription,
                                    StructuredDosingDssnNew = i18N.S01To05StructuredDosingWarningNewDssn(doseDssn.Dssn),
                                    StructuredDosingDssnOld = i18N.S01To05StructuredDosingWarningOldDssn(prescriptionToRenew.PrescriptionProperties.Dssn)
                                };

                                // Here "renew without change" is always removed, because the user
                                // is already on the edit path.
                                structuredDosingWarning.AllowedActions.Remove(Warning.Actions.RenewWithoutChange);
                                var medicationWarningsWithStructuredDosingWarning = new MedicationWarnings { DataWarnings = new DataWarnings() };
                                medicationWarningsWithStructuredDosingWarning.DataWarnings.Warnings.Add(structuredDosingWarning);

                                var atc = prescriptionToRenew.VirkestoffList.Select(x => x.Name).ToList();
                                var result = s50Presenter.ConfirmMedicationWarningsForRenewing(medicationWarningsWithStructuredDosingWarning,
                                         GetMedicationName(prescriptionToRenew),
                                         prescriptionToRenew.HistoryGroupId != Guid.Empty ? prescriptionToRenew.HistoryGroupId : (Guid?)null,
                                         atc);

                                // Only Cancel stops the flow here. Any other answer goes on, and
                                // the rewritten dosing is applied to the clone.
                                if (result == MedicationWarningActionResultEnum.Cancel)
                                {
                                    return null;
                                }
                            }
                        }
                    }  
                    
                    // The passed treatment stop replaces the clone's own and takes the rewrite's
                    // end date when there is one. When the argument is null, the clone's stop is
                    // left as cloned.
                    if (treatmentStop != null)
                    {
                        prescriptionToRenew.TreatmentStop = treatmentStop;
                        if (rewrite.TreatmentStopDate.HasValue)
                        {
                            prescriptionToRenew.TreatmentStop.StopDate = rewrite.TreatmentStopDate.Value;
                        }
                    }
                    
                    // The rewritten dosing is applied even when changeStructuredDosing is false.
                    // The flag only skips the conversion check and the warning dialogs.
                    prescriptionToRenew.Prescription.ReseptDokLegemiddel.Forskrivning = rewrite.Prescription;
                }
            }

            // The registry status and the AK journal are copied from the old item, so the edit
            // window shows the same state.
            prescriptionToRenew.ReseptStatus = oldPrescription.RfReseptStatus;
            prescriptionToRenew.AntiCoagulantJournal = akJournal;
            // The lib comment is reloaded for the old summary and, if askShouldDeleteComment is
            // set, may be deleted after asking. A non-lib summary gives null.
            prescriptionToRenew.LibComment = UpdateLibComment((oldPrescription as LibItemInfo), askShouldDeleteComment);

            // The clone is opened in the edit window with the warnings, the suggest-alternatives
            // flag, importInfo, the privilege warning, the recall flags and the old prescription's
            // CanRecall value. Whatever the window returns becomes the result of this method.
            return LoadPrescribableItemAndDisplayEditWindow(prescriptionToRenew, convertToElectronicOrPrintoutPrescription,
                currentMedications, interactionPopupsToShow, showDoubleMedicationWarnings, false, medicationWarnings, showWarnings, false,
                true, suggestAlternatives, false, importInfo, privilegeWarning, preventRecall, oldPrescription.CanRecall);
        }

        /// <summary>
        /// No refund override, H-prescription flag or privilege warning is passed, and
        /// deliveryRequestAlreadyChecked keeps its default of false. The template's delivery
        /// request is therefore checked, and the warnings supplied by the caller are used as they
        /// are.
        /// </summary>
        public CreateOrEditItemResults CreatePrescription(PatientItem patient, Guid templateId, MedicationWarnings medicationWarnings,
            bool showWarnings, IList<LibItemInfo> currentMedications, InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings)
        {
            // Here a template is used as the renewal source, and it is always converted to an
            // electronic or printout prescription.
            return RenewWithChangeContinue(patient, vibService.GetVibItemInfo(templateId, patient.Id, false), true, currentMedications,
                interactionPopupsToShow, showDoubleMedicationWarnings, false, medicationWarnings, showWarnings);
        }
        
        /// <summary>
        /// Returns (may renew, must open the edit window, suggest alternatives). A result of
        /// (false, false, false) stops the renewal. The warnings argument must not be null, because
        /// Any is called on it directly.
        /// </summary>
        private Tuple<bool, bool, bool> CanRenew(LibViewer viewer, MedicationWarnings warnings, bool showWarnings = false)
        {
            // Checks run in order, and the first match decides. For example, a warning set holding
            // only an OutdatedFestRecordWarning with the ProductCodeNotFoundInFest reason fails
            // the second test and passes the third, so it returns (true, true, false).
            if (warnings.Any(x => x is ProductCodeNotFoundInFest))
            {
                messageBoxPresenter.ShowNotification(i18N.S03ProductCodeNotFoundInFest);
                return new Tuple<bool, bool, bool>(false, false, false);
            }
            else if (!warnings.OfType<OutdatedFestRecordWarning>().Any(x => x.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.NotFoundInFest) ||
                                                                            x.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.ProductCodeNotFoundInFest) ||
                                                                            x.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.ErstattningsKodeError)))
            {
                return new Tuple<bool, bool, bool>(true, false, false);
            }
            else if (!warnings.OfType<OutdatedFestRecordWarning>()
                     .Any(x => x.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.NotFoundInFest) ||
                               x.Reasons.Contains(OutdatedFestRecordWarning.ReasonType.ErstattningsKodeError)))
            {
                return new Tuple<bool, bool, bool>(true, true, false);
            }
            // This is reached only when a warning has a not-found or replacement-code reason. The
            // medication kind chosen here decides how the alternative search is run.
            var medicationType = viewer.IsVirkestoff ? MedicationType.SubstanceWithSubstitutionAllowed :
                                     viewer.IsMerkevare ? MedicationType.ProprietaryMedicinalProduct :
                                     viewer.IsPakning ? MedicationType.Package :
                                     viewer.IsFreeText ? MedicationType.FreetextDrug :
                                     viewer.IsPreparation ? MedicationType.Preparation : MedicationType.Undefined;
            //if it is a new preparation, we
            //can not search for this by Id in FEST
            var searchForAlternatives = !((medicationType == MedicationType.Preparation) && (String.IsNullOrEmpty(viewer.Id)));
            // A free-text drug without an id is let through as a plain renewal. Stopping it here
            // would block every later renewal of the same item, because the missing id never
            // changes.
            if ((medicationType == MedicationType.FreetextDrug) && (String.IsNullOrEmpty(viewer.Id)))
            {
                //fastlege reported intermittent issue with renewal.
                //If we show an error here, all future renewal attempts
                //will return with an error, rendering the vib item non-renewable
                return new Tuple<bool, bool, bool>(true, false, false);
            }
            // Alternatives are never looked up for a preparation that has no id. For such an item
            // the search is skipped, and the flag stays false.
            var alternativesAreAvailable = searchForAlternatives &&
                medicationSearchService.OutdatedFestMedicationHasAlternatives(viewer.Id, medicationType, viewer.IsVaccination);
            if (alternativesAreAvailable)
            {
                // Alternatives exist, so the user is told the item is not active in FEST. The edit
                // window then opens with alternatives suggested.
                messageBoxPresenter.ShowNotification(i18N.S01To05CannotRenewReasonNotActiveInFestTitle, i18N.S01To05CannotRenewReasonNotActiveInFest, true);
                return new Tuple<bool, bool, bool>(true, true, true);
            }
            else if(warnings.Any(x=>x is OutdatedFestRecordWarning))
            {
                // Without alternatives, the notice names the prescription and says it was not
                // found in FEST. The edit window still opens, and the third flag is still true.
                messageBoxPresenter.ShowNotificationWithSubTitle(i18N.S01To05CannotRenewReasonNotFoundInFestTitle, viewer.VibItem.PrescriptionName, i18N.S01To05CannotRenewReasonNotFoundInFest);
                return new Tuple<bool, bool, bool>(true, true, true);
            }

            InformUserThatPrescriptionCannotBeRenewed(viewer, warnings, showWarnings);
            return new Tuple<bool, bool, bool>(false, false, false);
        }

        /// <summary>
        /// When showWarnings is set, the full warnings dialog is shown first and its answer is
        /// ignored. The outdated-FEST notice follows in every case.
        /// </summary>
        private void InformUserThatPrescriptionCannotBeRenewed(LibViewer viewer, MedicationWarnings warnings, bool showWarnings)
        {
            if (showWarnings)
            {
                var atc = viewer.VibItem.VirkestoffList.Select(x => x.Name).ToList();
                s50Presenter.ConfirmMedicationWarningsForRenewing(warnings,
                                                              viewer.NavnFormStyrke,
                                                              viewer.VibItem.HistoryGroupId != Guid.Empty ? viewer.VibItem.HistoryGroupId : (Guid?)null,
                                                              atc);
            }
            InformUser();
        }

        private void InformUser()
        {
            var title = i18N.S01To05RenewErrorDueToOutdatedFestDataTitle;
            var message = i18N.S01To05RenewErrorDueToOutdatedFestDataMessage;
            messageBoxPresenter.ShowNotification(title, message, true);
        }

        /// <summary>
        /// Clones the old prescription without treating it as a template and opens the new-AK edit
        /// flow on the clone. The result is null when the clone cannot be made or that flow returns
        /// nothing.
        /// </summary>
        public VibItemInfoBase CreateNewAKFromRenewal(VibItemInfoBase oldPrescription, IList<LibItemInfo> currentMedications)
        {
            var newPrescriptionDraft = vibService.ClonePrescriptionForRenewal(oldPrescription.VibItemId, false);
            VibItemInfoBase newPrescriptionInfo = null;
            if (newPrescriptionDraft != null)
            {
                newPrescriptionInfo = Opens15ForNewAKFromRenewal(newPrescriptionDraft, currentMedications);
            }

            return newPrescriptionInfo;
        }

        public bool IsHReseptAllowed(VibItem vibItem, PatientLimitedInfo patient, User user)
        {
            var allowed = false;
            // A registry flag chooses between a logger that writes the condition-validation
            // details to the configured file and one that does nothing. The validation itself is
            // the same in both cases.
            var logger = devTestRegistryProvider.LogConditionValidationDetailInS15
                ? new DevTestConditionValidationLogger(clock, devTestRegistryProvider.LogConditionValidationDetailPathAndFileName)
                : (IConditionValidationLogger)new DoNothingConditionValidationLogger();
            
            // H-prescription is allowed only for medicines that the fetcher resolves to
            // ILegemiddel. Any other item returns false.
            var ld = medicationFetcher.Fetch(vibItem) as ILegemiddel;
            if (ld != null)
            {
                // The validator gets the hospital setting, who instituted the prescription, the
                // patient, the user and the logger. Only its IsValid result is kept.
                allowed = validateForHPrescriptions.CanIssueHPrescription(ld,
                      new ConditionValidatorInputs
                      {
                          IsHospital = configurationService.LocalOrganizationIsHospital(),
                          InstitutedBy = vibItem.PrescriptionProperties.InstitutedBy,
                          Patient = patient,
                          User = user,
                          Logger = logger
                      }).IsValid;
            }
            return allowed;
        }

        /// <summary>
        /// Changes the summary's LibComment as a side effect and returns the same value. For a lib
        /// item, that is the latest stored comment, or null when the user agreed to delete it. The
        /// result is null when the item is not a lib.
        /// </summary>
        private LibCommentItem UpdateLibComment(LibItemInfo libItem, bool askShouldDeleteComment)
        {
            if (libItem != null)
            {
                // The latest comment is always fetched again by prescription id, replacing
                // whatever the summary held, before any question is asked.
                libItem.LibComment = libCommentService.GetLatestForPrescription(libItem.VibItemId);
                // The comment is deleted only if it has been saved, meaning its id is not empty.
                // In every case it is removed from the item.
                if (libItem.LibComment != null && askShouldDeleteComment && libCommentPresenter.ConfirmLibCommentDelete(libItem.LibComment, libItem.NavnFormStyrke) )
                {
                    if (libItem.LibComment.Id != Guid.Empty)
                    {
                        libCommentService.Delete(libItem.LibComment.Id);
                    }
                    libItem.LibComment = null;
                }
                return libItem.LibComment;
            }
            return null;
        }
        /// <summary>
        /// Adds a lifetime warning when the prescription's validity span differs from the default
        /// for this medicine and the patient's gender. Items that the fetcher does not resolve to
        /// ILegemiddel get no check.
        /// </summary>
        private void CheckForMedicationLifetimeWarning(VibItem vibItem, CsGenderEnum gender, MedicationWarnings warnings)
        {
            var ild = medicationFetcher.Fetch(vibItem) as ILegemiddel;
            if (ild != null)
            {
                // The default span is measured from today, while the actual span runs from the
                // prescription date to the expiry date.
                var DefaultDuration = new Duration(clock.Today, MedicationService.GetDefaultValidDurationForPrescription(((IPrescribableObject)ild).UnTyped, gender));
                var ActualDuration = new Duration(vibItem.Prescription.Forskrivningsdato, vibItem.Prescription.Utloper);

                // A warning is added when the prescription's validity differs from the default for
                // this medicine and gender. The default is counted from today.
                if (!DefaultDuration.Equals(ActualDuration))
                {
                    var patientDurationWarning = new MedicationLifetimeWarning();
                    // The first text is built from the prescription's actual span and the second
                    // from the default span. In that order they go to
                    // S50MedicationLifetimeWarningText. Each span is given in months, weeks or
                    // days, depending on which unit its Duration reports.
                    var defaultLengthText = ActualDuration.IsMonths ? i18N.S50MedicationLifetimeWarningMonths(ActualDuration.Length)
                                                : ActualDuration.IsWeeks ? i18N.S50MedicationLifetimeWarningWeeks(ActualDuration.Length)
                                                                         : i18N.S50MedicationLifetimeWarningDays(ActualDuration.Length);
                    var actualLengthText = DefaultDuration.IsMonths ? i18N.S50MedicationLifetimeWarningMonths(DefaultDuration.Length)
                                               : DefaultDuration.IsWeeks ? i18N.S50MedicationLifetimeWarningWeeks(DefaultDuration.Length)
                                                                         : i18N.S50MedicationLifetimeWarningDays(DefaultDuration.Length);
                    patientDurationWarning.WarningText = i18N.S50MedicationLifetimeWarningText(defaultLengthText, actualLengthText);
                    // If warnings is null, the new set stays inside this method, so the caller
                    // never sees the warning.
                    if (warnings == null)
                    {
                        warnings = new MedicationWarnings();
                    }
                    warnings.AddDataWarning(patientDurationWarning);
                }
            }
        }
    }
}
