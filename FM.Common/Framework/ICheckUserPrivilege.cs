/*
 * Declares the privilege checks the program makes on a User before it acts. Every member returns a
 * bool, and all of them except ShouldInitializeJHSearch take a User. Many members end with an
 * isAuthenticated flag that defaults to true, so a call that leaves it out is answered for an
 * authenticated user. Several questions come as overload groups: one form takes a whole VibItem or
 * VibItemInfoBase, and another takes separate values such as an atc code, hasRefusjon,
 * requiresDrugAuthorization and a draft state. The kind of installation (dental, hospital, Plo,
 * Fastlege) reaches the checks that need it as bool parameters.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;

namespace FM.Common.Framework
{
    public interface ICheckUserPrivilege
    {
        /// <summary>
        /// Besides isAuthenticated, takes privilegeIsBeingSet, which defaults to false. Only
        /// CanManageLocalMedications shares this flag; it lets the caller say that the privilege is
        /// being assigned.
        /// </summary>
        bool CanManagePrescriptionTemplates(User user, bool isAuthenticated = true, bool privilegeIsBeingSet = false);
        /// <summary>
        /// These four checks take only the User and have no isAuthenticated flag, so a caller
        /// cannot ask them about an unauthenticated user.
        /// </summary>
        bool CanViewMessageLog(User user);
        bool CanManageFestUpdates(User user);
        bool CanCreateCustomKortDoses(User user);
        bool CanDeletePrescriptionsAndCave(User user);
        bool CanManageLocalMedications(User user, bool isAuthenticated = true, bool privilegeIsBeingSet = false);

        bool IsReadOnly(User user);

        /// <summary>
        /// Takes privilege names as a list of strings, whereas HasPrivilege takes a single
        /// CodedString.
        /// </summary>
        bool HasRequiredAccessPrivileges(User user, IList<string> requiredPrivileges, bool isAuthenticated = true);
        bool HasPrivilege(User user, CodedString privilege, bool isAuthenticated = true);
        /// <summary>
        /// Admin and non-admin service access are declared as two separate checks, so a caller that
        /// needs both answers must ask both.
        /// </summary>
        bool HasAccessToAdminService(User user, bool isAuthenticated = true);
        bool HasAccessToNonAdminService(User user, bool isAuthenticated = true);
        bool CanGenerateMedicationCardReport(User user, bool isAuthenticated = true);

        bool CanViewGlobalTemplates(User user, bool isAuthenticated = true);
        bool CanManagePrescriptionProtocols(User user, bool isAuthenticated = true);

        bool CanHandleInterventions(User user, bool isAuthenticated = true);
        bool CanHandleWarnings(User user, bool isAuthenticated = true);
        /// <summary>
        /// The overload below asks the same question from atcCode, hasRefusjon and
        /// requiresDrugAuthorization passed directly, for callers that have no VibItem. Both forms
        /// need the patient's PatientLimitedInfo.
        /// </summary>
        bool CanChangePrescriptions(User user, VibItem item, PatientLimitedInfo patientLimitedInfo, bool isAuthenticated = true);
        bool CanChangePrescriptions(User user, string atcCode, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo, bool isAuthenticated = true);
        /// <summary>
        /// Three overloads of one check, taking a VibItem, a VibItemInfoBase or separate values;
        /// only the separate-value form takes currentDraftState. In all three the owner's role is a
        /// string, isPreviousItemDraft defaults to false and isAuthenticated defaults to true.
        /// </summary>
        bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, VibItem item, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true);
        bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, VibItemInfoBase item, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true);
        bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, string atc, bool hasRefusjon, bool requiresDrugAuthorization, DraftStates currentDraftState, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true);

        /// <summary>
        /// Takes the same values as the separate-value CanChangePrescriptionsWithoutCreatingDrafts
        /// overload, with isDentistInstallation inserted after the user.
        /// </summary>
        bool CanStopWithoutCreatingDrafts(User user, bool isDentistInstallation, string prescriptionOwnerRole, string atc, bool hasRefusjon, bool requiresDrugAuthorization, DraftStates currentDraftState, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true);

        bool CanSetInboxMessageAsRead(User user, bool isAuthenticated = true);
        bool CanAcceptOrRejectPrescriptions(User user, bool isAuthenticated = true);
        /// <summary>
        /// Both overloads take lastEditedBy as a second User beside the acting one, and an
        /// isCheckingRejectOnly flag that defaults to false. The long form below gives the draft's
        /// facts as separate flags, and its isErpTypeDraft also defaults to false.
        /// </summary>
        bool CanApproveRejectDraft(User user, User lastEditedBy, bool isDentalInstallation, VibItem item, bool isAuthenticated = true, bool isCheckingRejectOnly = false);
        bool CanApproveRejectDraft(User user, User lastEditedBy, string owner, bool isDentalInstallation, DraftStates currentDraftState, bool isRegType, CodedString prescriptionType, bool isM1PendingDraft, bool previousItemIsPendingM5, bool hasRefusjon, bool isSingleTreatment, bool isAuthenticated = true, bool isCheckingRejectOnly = false, bool isErpTypeDraft = false);
        /// <summary>
        /// Unlike most members here, isAuthenticated has no default and comes second. lastEditedBy
        /// is required, and doingStop defaults to false.
        /// </summary>
        bool CanApproveRejectSeponeringProposal(User user, bool isAuthenticated, bool localOrganizationIsDental, VibItem item, PatientLimitedInfo patientLimitedInfo, User lastEditedBy, bool doingStop = false);
        bool CanReceiveNotifications(User user, bool isAuthenticated = true);
        bool CanHaveSpecialities(User user, bool isAuthenticated = true);
        bool CanViewRecallRequestedBy(User user, bool isDraft, bool isAuthenticated = true);
        bool CanCreatePersonalTemplates(User user);
        bool CanViewOrganizationUserNode(User user);
        bool CanViewOrganizationNode(User user);
        bool CanBeResponsibleForMedications(User user);
        bool CanEditPrivileges(User user);
        bool CanViewPrescriptionPrivileges(User user);
        bool CanOverridePrescriptionSendPriveleges(User user);
        bool CanAnswerMultidoseQuestions(User user);
        bool CanQueryRf(User user);
        bool CanChangePermissionToQueryRf(User user);
        /// <summary>
        /// Overload pair: the first form takes the item's facts as separate values plus a required
        /// isDraftImport flag, and the second takes a VibItem. In both forms isAuthenticated is
        /// required.
        /// </summary>
        bool CanRecallPrescriptionsByHealthCareProfessional(DataModel.User user, bool isAuthenticated, string healthcareProfessional, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo, bool isDraftImport);
        bool CanRecallPrescriptionsByHealthCareProfessional(DataModel.User user, bool isAuthenticated, VibItem item, PatientLimitedInfo patientLimitedInfo);
        bool CanSendHelfoApplications(User user);
        /// <summary>
        /// Creating Helfo drafts and creating Helfo applications both take isDentistInstallation,
        /// whereas CanSendHelfoApplications takes only the user.
        /// </summary>
        bool CanCreateHelfoDrafts(User user, bool isDentistInstallation);
        bool CanCreateHelfoApplications(User user, bool isDentistInstallation);
        bool ShouldSendNotificationsToDoctors(User user);
        bool CanConfirmVib(User user);
        bool CanPrintLib(User user);
        /// <summary>
        /// Receives an IValidateForHPrescriptions instance as a parameter, plus bool facts about
        /// the queue and the site that the caller works out. canProceedFromOwner defaults to false.
        /// The assistant and nurse flags are also passed to ShouldPickUserWhenPrintingResepter.
        /// </summary>
        bool CanPrintResepter(IValidateForHPrescriptions validateForHPrescriptions, User user, bool assistantCanPrintResepter, bool nurseCanPrintResepter, bool queueHasSpecialAtcGroupPrescriptions, bool queueContainsNonHPrescriptions, bool libWithNoRefusjon, bool isHospital, bool canProceedFromOwner = false);
        bool ShouldPickUserWhenPrintingResepter(User user, bool assistantCanPrintResepter, bool nurseCanPrintResepter);
        bool ShouldPrintUsernameWhenPrintingAk(User user);
        /// <summary>
        /// isDentistInstallation is a nullable bool here, so a caller may pass null; in the other
        /// members that take it, the same flag is a plain bool.
        /// </summary>
        bool CanRegisterAsMultidoseAnsvarlig(User user, bool? isDentistInstallation);

        bool HasInbox(User user);

        bool CanAddPrescriber(User user);

        /// <summary>
        /// Takes the owner as a full User, unlike the checks that take only the owner's role
        /// string.
        /// </summary>
        bool ShouldInitializePrescriber(DataModel.User user, DataModel.User owner, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo);

        /// <summary>
        /// Import overloads: one takes a VibItem, the other takes separate atc, hasRefusjon and
        /// requiresDrugAthorization values. In both, the authentication flag is named
        /// isUserAuthenticated and defaults to true.
        /// </summary>
        bool CanImportPrescriptions(User user, bool isDentistInstallation, string owner, VibItem vibItem, PatientLimitedInfo patientLimitedInfo, bool isUserAuthenticated = true);

        bool CanImportPrescriptions(
            User user,
            bool isDentistInstallation,
            string owner,
            string atc,
            bool hasRefusjon,
            bool requiresDrugAthorization,
            PatientLimitedInfo patientLimitedInfo,
            bool isUserAuthenticated = true);

        bool CanEditM8ApprovalStatus(User user);
        bool CanLinkPrescriptions(User user);
        bool CanLinkPrescriptionsWithLocalAsHead(User user, bool isAuthenticated = true);
        bool CanSuggestLinkAsHead(User currentUser);
        bool CanPrescribeWithReimbursement(User user, bool isDentalInstallation);
        bool CanSkrivPasient(User user);
        bool HasLimitedLibSignSend(User user);
        bool HasLimitedAtcSignSend(User user);
        /// <summary>
        /// queueHasOnlyDrafts is the only optional parameter, defaulting to false; every queue and
        /// lookup fact must be supplied by the caller.
        /// </summary>
        bool CanSignAndSend(IValidateForHPrescriptions validateForHPrescriptions, User user, bool queueHasSpecialAtcGroupPrescriptions, bool queueHasPrescriptionsWithoutRefusjon, bool hasPendingNonHPrescriptionMessages, bool queueHasM251, bool isHospital, bool lastRfLookupWasLimited, bool queueHasOnlyDrafts = false);
        bool HasFullRfAccess(User user);
        bool CanPrescribeHPrescriptions(IValidateForHPrescriptions validateForHPrescriptions, User user, bool isHospital);
        /// <summary>
        /// Every parameter is required, including hprId, isImported and willNotBeUpdatedByRfLookup.
        /// </summary>
        bool CanSendM97ForItem(DataModel.User user, PatientLimitedInfo patientLimitedInfo, CodedString source, CodedString itemState, string atcCode, bool hasRefusjon, bool requiresDrugAuthorization, string hprId, bool isImported, bool willNotBeUpdatedByRfLookup);
        bool CanSendM251(User user, bool libAnsvarligIsLocalUser);
        /// <summary>
        /// Shares the User and PllAvailability parameters with CanMaintainPll, and adds the
        /// patient, multidose doctor and lookup flags.
        /// </summary>
        bool ShouldMaintainPll(User user, PllAvailability pllAvailability, bool patientIsPll, bool multidoseDoctorIsLocalUser, bool lastLookupWasLimited);
        bool CanMaintainPll(User user, PllAvailability pllAvailability);
        /// <summary>
        /// The only member here that takes a list of role strings instead of a User.
        /// </summary>
        bool ShouldInitializeJHSearch(List<string> roles);
        bool ShouldSeeCaveSamstemming(PatientItem patient, User user);
        /// <summary>
        /// The long CanUndo overload adds the installation, irp, draft and owner facts to the short
        /// form's user, editor ids and discarded flag. Both editor ids are nullable Guids.
        /// </summary>
        bool CanUndo(User user, bool localInstallationIdDentist, bool isIrp, Guid? lastEditedByUserId, Guid? versionCreatedByUserId, bool isDraft, string owner, bool isDiscarded, bool isAuthenticated = true);
        bool CanUndo(User user, Guid? lastEditedByUserId, Guid? versionCreatedByUserId, bool isDiscarded, bool isAuthenticated = true);
        bool CanApproveRejectRecallProposal(User user, string owner, bool isDentalInstallation, bool isAuthenticated = true);
        /// <summary>
        /// The registration-only defaults for new and for renewed medications both take
        /// localOrganizationIsPlo; the double-signing check takes the owner's role instead.
        /// </summary>
        bool ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(User user, bool localOrganizationIsPlo);
        bool ShouldPrescribeRegistrationOnlyByDefaultWhenRenewingMedications(User user, bool localOrganizationIsPlo);
        bool ShouldKeepRegistrationOnlyWhenDoubleSigningMedication(User user, string ownerUserRole);
        bool CanAcceptRejectImportToRegWithRecall(User user, bool isAuthenticated = true);
        bool CanSkipAutomaticSamstemming(User user, bool isDentalInstallation);
        /// <summary>
        /// Here the authentication flag is named userIsAuthenticated, as it is in CanStop; it still
        /// defaults to true.
        /// </summary>
        bool UserCanProceedFromOwner(User user, string prescriptionOwnerRole, bool userIsAuthenticated = true);
        bool CanStop(User user, string prescriptionOwnerRole, bool localOrganizationIsDental, bool userIsAuthenticated = true);
        /// <summary>
        /// Takes no authentication flag. It takes the owner as a full User, together with the
        /// H-prescription validator and hasHrefHjemmel.
        /// </summary>
        bool CanPrescribePrescription(User user, User owner, IValidateForHPrescriptions validateForHPrescriptions, bool localOrganizationIsHospital, string atcCode, bool hasRefusjon, bool hasHrefHjemmel, bool requiresDrugAuthorization, PatientLimitedInfo patient);
        bool ActionWillAlwaysResultInDraft(User user, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patient, bool isAuthenticated = true);

        /// <summary>
        /// These three Kjernejournal checks take the installation kind as separate Plo, hospital
        /// and Fastlege flags. Among them, only this one also takes a configuration flag, and only
        /// CanPerformKjLookupsWithoutConsent takes allowKJLookupWithoutAskingForConsent.
        /// </summary>
        bool CanUseKjernejournalLookup(User user, bool localOrganizationIsPlo, bool localOrganizationIsHospital, bool localOrganizationIsFastlege, bool instituitonHasValidkjConfiguration);
        bool CanConfigureKjernejournalLookupPrivilege(User user, bool localOrganizationIsPlo, bool localOrganizationIsHospital, bool localOrganizationIsFastlege);
        bool CanPerformKjLookupsWithoutConsent(
            User user,
            bool allowKJLookupWithoutAskingForConsent,
            bool localInstallationIsPlo,
            bool localInstallationIsHospital,
            bool localOrganizationIsFastlege);
        bool CanCreateDraft(User user);
        /// <summary>
        /// The two overloads differ only in whether a PatientLimitedInfo is passed.
        /// </summary>
        bool CanSearchMedicin(User user, PatientLimitedInfo patient);
        bool CanSearchMedicin(User user);
        bool CanPrescribeJHPrescriptionsOnly(User user, PatientLimitedInfo patient);
        bool CanViewDynamicReportsModule(User user);
        bool CanRegisterMedicationReview(User user);
        bool CanHavePredefinedReportPrivileges(User user);
        bool CanRemoveOrReplaceLIB(User user, bool isDentalInstallation);
        bool CanSubstituteOnImport(User user);
        bool CanAlwaysOpenSamstemming(User user, bool isInPlo, bool isInHospital, bool isInFastlege, bool isDentalInstallation, bool hasKjConfiguration);
        /// <summary>
        /// Both discharge checks take a PatientDischarge alongside the User.
        /// </summary>
        bool ShouldStartDischarge(User user, PatientDischarge patientDischarge);
        bool CanOpenPatientDuringDischarge(User user, PatientDischarge patientDischarge);
        bool CanConfigPllChanges(User user);
        /// <summary>
        /// CanProposeRecall and CanRenew take the owner as a string and isDentalInstallation; only
        /// CanProposeRecall adds isPloInstallation.
        /// </summary>
        bool CanProposeRecall(User user, string owner, bool isDentalInstallation, bool isPloInstallation);
        bool CanRenew(User user, string owner, bool isDentalInstallation);
        bool CanHandleCave(User user);
    }
}
