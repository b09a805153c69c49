using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;
using Roles = FM.Common.DataModel.User.Roles;

namespace FM.Common.Framework
{
    /// <summary>
    /// Answers what a user may do, from the user's roles, the privileges an administrator granted
    /// (User.Privileges, CodingSystems.UserPrivileges), the role privileges the server set from its
    /// configuration (User.RolePrivileges) and the prescription being acted on. A check made for a
    /// caller that is not authenticated, or for no user, answers false.
    /// The roles fall in three groups: full prescribers (Doctor, Dentist); prescribers limited to the
    /// special ATC group of ICheckPrescriptionApproveConditions (Midwife, Helsesoster: "JH"); and
    /// users who do not prescribe (Nurse, Assistant), who work through drafts and registrations.
    /// ReadOnly users may do nothing, Admin users manage the installation.
    /// </summary>
    public class CheckUserPrivilege : ICheckUserPrivilege
    {
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;

        public CheckUserPrivilege(ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions)
        {
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
        }

        #region Roles

        private static bool HasRole(User user, string role) => user?.Role != null && user.Role.Contains(role);

        private static bool IsAdmin(User user) => HasRole(user, Roles.Admin);

        private static bool IsDoctor(User user) => HasRole(user, Roles.Doctor);

        private static bool IsDentist(User user) => HasRole(user, Roles.Dentist);

        private static bool IsNurse(User user) => HasRole(user, Roles.Nurse);

        private static bool IsAssistant(User user) => HasRole(user, Roles.Assistant);

        /// <summary>Doctors and dentists prescribe without limits on the medication.</summary>
        private static bool IsFullPrescriber(User user) => IsDoctor(user) || IsDentist(user);

        /// <summary>Midwives and public health nurses (JH) prescribe the special ATC group only.</summary>
        private static bool IsJh(User user) => HasRole(user, Roles.Midwife) || HasRole(user, Roles.Helsesoster);

        private static bool IsPrescriber(User user) => IsFullPrescriber(user) || IsJh(user);

        /// <summary>A role that prescribes (owner roles are stored as role names).</summary>
        private static bool IsPrescriberRole(string role) =>
            role == Roles.Doctor || role == Roles.Dentist || role == Roles.Midwife || role == Roles.Helsesoster;

        #endregion

        #region Granted privileges

        public bool HasPrivilege(User user, CodedString privilege, bool isAuthenticated = true)
        {
            return isAuthenticated && privilege != null && user?.Privileges != null && user.Privileges.Any(p => p != null && p.V == privilege.V);
        }

        /// <summary>
        /// The required privileges are code values (CodedString.V); the user must hold every one.
        /// </summary>
        public bool HasRequiredAccessPrivileges(User user, IList<string> requiredPrivileges, bool isAuthenticated = true)
        {
            return isAuthenticated && user != null &&
                   (requiredPrivileges == null || requiredPrivileges.All(required => user.Privileges != null && user.Privileges.Any(p => p != null && p.V == required)));
        }

        /// <summary>
        /// While the privilege is being set (privilegeIsBeingSet), only whether the user may hold it
        /// is asked: any user who is not read-only.
        /// </summary>
        public bool CanManagePrescriptionTemplates(User user, bool isAuthenticated = true, bool privilegeIsBeingSet = false)
        {
            return isAuthenticated && !IsReadOnly(user) &&
                   (privilegeIsBeingSet || HasPrivilege(user, CodingSystems.UserPrivileges.ManagePrescriptionTemplates));
        }

        /// <summary>As CanManagePrescriptionTemplates, for the organization's local medications.</summary>
        public bool CanManageLocalMedications(User user, bool isAuthenticated = true, bool privilegeIsBeingSet = false)
        {
            return isAuthenticated && !IsReadOnly(user) &&
                   (privilegeIsBeingSet || HasPrivilege(user, CodingSystems.UserPrivileges.ManageLocalMedications));
        }

        public bool CanViewMessageLog(User user) => HasPrivilege(user, CodingSystems.UserPrivileges.ViewMessageLog);

        public bool CanManageFestUpdates(User user) => HasPrivilege(user, CodingSystems.UserPrivileges.ManageFestUpdates);

        public bool CanCreateCustomKortDoses(User user) => HasPrivilege(user, CodingSystems.UserPrivileges.CreateCustomKortDoses);

        public bool CanDeletePrescriptionsAndCave(User user) => HasPrivilege(user, CodingSystems.UserPrivileges.DeletePrescriptionsAndCave);

        public bool CanManagePrescriptionProtocols(User user, bool isAuthenticated = true) => CanManagePrescriptionTemplates(user, isAuthenticated);

        #endregion

        #region Access and administration

        /// <summary>A user without roles, or with the ReadOnly role, may only look.</summary>
        public bool IsReadOnly(User user)
        {
            return user?.Role == null || user.Role.Count == 0 || user.Role.Contains(Roles.ReadOnly);
        }

        public bool HasAccessToAdminService(User user, bool isAuthenticated = true) => isAuthenticated && IsAdmin(user) && user.Enabled;

        public bool HasAccessToNonAdminService(User user, bool isAuthenticated = true) => isAuthenticated && user?.Role != null && user.Role.Count > 0 && user.Enabled;

        public bool CanEditPrivileges(User user) => IsAdmin(user);

        public bool CanViewOrganizationUserNode(User user) => IsAdmin(user);

        public bool CanViewOrganizationNode(User user) => IsAdmin(user);

        /// <summary>Prescription group rights (A/B) apply to the ones who prescribe without limits.</summary>
        public bool CanViewPrescriptionPrivileges(User user) => IsFullPrescriber(user);

        /// <summary>Users whose sending is limited by role may be given the full right instead.</summary>
        public bool CanOverridePrescriptionSendPriveleges(User user) => !IsFullPrescriber(user) && (IsJh(user) || IsNurse(user));

        public bool CanHaveSpecialities(User user, bool isAuthenticated = true) => isAuthenticated && IsFullPrescriber(user);

        /// <summary>Admins and full prescribers see every report; others only those granted to them.</summary>
        public bool CanHavePredefinedReportPrivileges(User user) => user != null && !IsAdmin(user) && !IsFullPrescriber(user);

        public bool CanViewDynamicReportsModule(User user)
        {
            return IsAdmin(user) || IsFullPrescriber(user) ||
                   (CanHavePredefinedReportPrivileges(user) && user.PredefinedReportPrivileges != null && user.PredefinedReportPrivileges.Any());
        }

        public bool CanCreatePersonalTemplates(User user) => !IsReadOnly(user);

        public bool CanViewGlobalTemplates(User user, bool isAuthenticated = true) => isAuthenticated && !IsReadOnly(user);

        public bool CanHandleCave(User user) => !IsReadOnly(user);

        public bool ShouldSeeCaveSamstemming(PatientItem patient, User user) => patient != null && CanHandleCave(user);

        #endregion

        #region Roles in the prescription work

        public bool CanBeResponsibleForMedications(User user) => IsPrescriber(user);

        public bool CanReceiveNotifications(User user, bool isAuthenticated = true) => isAuthenticated && IsFullPrescriber(user);

        public bool HasInbox(User user) => IsPrescriber(user);

        public bool CanSetInboxMessageAsRead(User user, bool isAuthenticated = true) => isAuthenticated && HasInbox(user);

        /// <summary>What users who do not prescribe make (drafts, proposals) is announced to the doctors.</summary>
        public bool ShouldSendNotificationsToDoctors(User user) => !IsReadOnly(user) && !IsFullPrescriber(user);

        public bool CanAcceptOrRejectPrescriptions(User user, bool isAuthenticated = true) => isAuthenticated && !IsReadOnly(user) && IsPrescriber(user);

        public bool CanHandleInterventions(User user, bool isAuthenticated = true) => isAuthenticated && IsPrescriber(user);

        public bool CanHandleWarnings(User user, bool isAuthenticated = true) => isAuthenticated && IsPrescriber(user);

        public bool CanGenerateMedicationCardReport(User user, bool isAuthenticated = true) => isAuthenticated && IsFullPrescriber(user);

        public bool CanAnswerMultidoseQuestions(User user) => IsDoctor(user);

        public bool CanRegisterAsMultidoseAnsvarlig(User user, bool? isDentistInstallation) => isDentistInstallation != true && IsDoctor(user);

        public bool CanConfirmVib(User user) => IsFullPrescriber(user);

        public bool CanPrintLib(User user) => IsFullPrescriber(user);

        /// <summary>The AK journal printout names who printed it when that is no doctor or dentist.</summary>
        public bool ShouldPrintUsernameWhenPrintingAk(User user) => !IsFullPrescriber(user);

        public bool CanRegisterMedicationReview(User user) => IsDoctor(user);

        public bool CanConfigPllChanges(User user) => IsFullPrescriber(user);

        public bool CanSendHelfoApplications(User user) => IsFullPrescriber(user);

        /// <summary>Users who may not send an application store it as a draft for a doctor to sign.</summary>
        public bool CanCreateHelfoDrafts(User user, bool isDentistInstallation) => !IsReadOnly(user) && !IsAdminOnly(user);

        public bool CanCreateHelfoApplications(User user, bool isDentistInstallation) => CanSendHelfoApplications(user) || CanCreateHelfoDrafts(user, isDentistInstallation);

        public bool CanSkrivPasient(User user) => IsFullPrescriber(user);

        public bool CanSubstituteOnImport(User user) => IsFullPrescriber(user);

        public bool CanEditM8ApprovalStatus(User user) => IsPrescriber(user);

        public bool CanCreateDraft(User user) => !IsReadOnly(user) && user.RolePrivileges != null && user.RolePrivileges.CanCreateDraft;

        public bool CanAddPrescriber(User user) => !IsReadOnly(user) && !IsAdminOnly(user);

        /// <summary>A role search that starts with the JH medications only is for users who prescribe nothing else.</summary>
        public bool ShouldInitializeJHSearch(List<string> roles)
        {
            return roles != null && (roles.Contains(Roles.Midwife) || roles.Contains(Roles.Helsesoster)) &&
                   !roles.Contains(Roles.Doctor) && !roles.Contains(Roles.Dentist);
        }

        public bool CanPrescribeJHPrescriptionsOnly(User user, PatientLimitedInfo patient) => IsJh(user) && !IsFullPrescriber(user) && !user.HasRightToPrescribeMedications;

        public bool CanSearchMedicin(User user) => !IsReadOnly(user) && !IsAdminOnly(user);

        /// <summary>
        /// A user limited to the JH medications finds nothing to prescribe for a patient outside the
        /// group's conditions, unless the user may make drafts for someone else.
        /// </summary>
        public bool CanSearchMedicin(User user, PatientLimitedInfo patient)
        {
            return CanSearchMedicin(user) &&
                   (!CanPrescribeJHPrescriptionsOnly(user, patient) || checkPrescriptionApproveConditions.AgeAndGenderForAtcGroupConditions(patient) || CanCreateDraft(user));
        }

        public bool CanRemoveOrReplaceLIB(User user, bool isDentalInstallation)
        {
            return !isDentalInstallation && (IsDoctor(user) || (!IsReadOnly(user) && user.RolePrivileges != null && user.RolePrivileges.CanRemoveLib));
        }

        public bool CanSkipAutomaticSamstemming(User user, bool isDentalInstallation) => isDentalInstallation && IsDentist(user);

        private static bool IsAdminOnly(User user) => user?.Role != null && user.Role.All(r => r == Roles.Admin || r == Roles.ReadOnly);

        #endregion

        #region Prescribing

        /// <summary>
        /// Whether the user may act on a prescription whose owner has the given role (the role of
        /// whoever made it): doctors on every one; dentists and JH users on their own role's and on
        /// those of users who do not prescribe; nurses on nurses' and assistants'; assistants on
        /// assistants'. A prescription without an owner role may be taken over by any prescriber.
        /// </summary>
        public bool UserCanProceedFromOwner(User user, string prescriptionOwnerRole, bool userIsAuthenticated = true)
        {
            if (!userIsAuthenticated || IsReadOnly(user))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(prescriptionOwnerRole))
            {
                return IsPrescriber(user);
            }

            if (IsDoctor(user) || HasRole(user, prescriptionOwnerRole))
            {
                return true;
            }

            if (prescriptionOwnerRole == Roles.Nurse || prescriptionOwnerRole == Roles.Assistant)
            {
                return IsPrescriber(user) || (prescriptionOwnerRole == Roles.Assistant && IsNurse(user));
            }

            return false;
        }

        /// <summary>
        /// Doctors and dentists may change any prescription; JH users those of the special ATC group
        /// (no reimbursement, no drug authorization, a patient who meets the group's conditions).
        /// </summary>
        public bool CanChangePrescriptions(User user, string atcCode, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo, bool isAuthenticated = true)
        {
            if (!isAuthenticated || IsReadOnly(user))
            {
                return false;
            }

            return IsFullPrescriber(user) ||
                   (IsJh(user) && checkPrescriptionApproveConditions.CheckAtcGroupForPatient(atcCode, hasRefusjon, requiresDrugAuthorization, patientLimitedInfo));
        }

        public bool CanChangePrescriptions(User user, VibItem item, PatientLimitedInfo patientLimitedInfo, bool isAuthenticated = true)
        {
            return item != null && CanChangePrescriptions(user, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, patientLimitedInfo, isAuthenticated);
        }

        /// <summary>
        /// A change is made directly (not as a draft for someone else to approve) when the user may
        /// change the medication, may proceed from the owner's role and, for a draft (the item's or
        /// its previous item's), may approve drafts.
        /// </summary>
        public bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, string atc, bool hasRefusjon, bool requiresDrugAuthorization, DraftStates currentDraftState, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true)
        {
            return CanChangePrescriptions(user, atc, hasRefusjon, requiresDrugAuthorization, patientLimitedInfo, isAuthenticated) &&
                   UserCanProceedFromOwner(user, prescriptionOwnerRole, isAuthenticated) &&
                   ((!isPreviousItemDraft && currentDraftState == DraftStates.Other) || CanAcceptOrRejectPrescriptions(user, isAuthenticated));
        }

        public bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, VibItem item, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true)
        {
            return item != null && CanChangePrescriptionsWithoutCreatingDrafts(user, prescriptionOwnerRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, item.CurrentDraftState, patientLimitedInfo, isPreviousItemDraft, isAuthenticated);
        }

        public bool CanChangePrescriptionsWithoutCreatingDrafts(User user, string prescriptionOwnerRole, VibItemInfoBase item, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true)
        {
            return item != null && CanChangePrescriptionsWithoutCreatingDrafts(user, prescriptionOwnerRole, item.AtcCode ?? item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, item.CurrentDraftState, patientLimitedInfo, isPreviousItemDraft, isAuthenticated);
        }

        public bool ActionWillAlwaysResultInDraft(User user, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patient, bool isAuthenticated = true)
        {
            return !CanChangePrescriptions(user, atc, hasRefusjon, requiresDrugAuthorization, patient, isAuthenticated) && CanCreateDraft(user);
        }

        /// <summary>
        /// Whether the prescription can be made in the name of the prescriber (owner; the user when
        /// none is chosen): the prescriber may prescribe the medication, with reimbursement when it
        /// has one, and an H-prescription when its reimbursement basis is H.
        /// </summary>
        public bool CanPrescribePrescription(User user, User owner, IValidateForHPrescriptions validateForHPrescriptions, bool localOrganizationIsHospital, string atcCode, bool hasRefusjon, bool hasHrefHjemmel, bool requiresDrugAuthorization, PatientLimitedInfo patient)
        {
            var prescriber = owner ?? user;
            return CanChangePrescriptions(prescriber, atcCode, hasRefusjon, requiresDrugAuthorization, patient) &&
                   (!hasRefusjon || CanPrescribeWithReimbursement(prescriber, false)) &&
                   (!hasHrefHjemmel || CanPrescribeHPrescriptions(validateForHPrescriptions, prescriber, localOrganizationIsHospital));
        }

        /// <summary>The user becomes the prescriber when the user may prescribe the medication and no one else was chosen.</summary>
        public bool ShouldInitializePrescriber(User user, User owner, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo)
        {
            return user != null && (owner == null || owner.Id == user.Id) &&
                   CanChangePrescriptions(user, atc, hasRefusjon, requiresDrugAuthorization, patientLimitedInfo);
        }

        /// <summary>The JH medications are prescribed without reimbursement.</summary>
        public bool CanPrescribeWithReimbursement(User user, bool isDentalInstallation) => IsFullPrescriber(user);

        public bool CanPrescribeHPrescriptions(IValidateForHPrescriptions validateForHPrescriptions, User user, bool isHospital)
        {
            return user != null && validateForHPrescriptions.CanIssueHPrescription(user, isHospital);
        }

        public bool CanRenew(User user, string owner, bool isDentalInstallation) => IsPrescriber(user) && UserCanProceedFromOwner(user, owner);

        public bool CanStop(User user, string prescriptionOwnerRole, bool localOrganizationIsDental, bool userIsAuthenticated = true)
        {
            return userIsAuthenticated && IsPrescriber(user) && UserCanProceedFromOwner(user, prescriptionOwnerRole, userIsAuthenticated);
        }

        public bool CanStopWithoutCreatingDrafts(User user, bool isDentistInstallation, string prescriptionOwnerRole, string atc, bool hasRefusjon, bool requiresDrugAuthorization, DraftStates currentDraftState, PatientLimitedInfo patientLimitedInfo, bool isPreviousItemDraft = false, bool isAuthenticated = true)
        {
            return CanStop(user, prescriptionOwnerRole, isDentistInstallation, isAuthenticated) &&
                   CanChangePrescriptionsWithoutCreatingDrafts(user, prescriptionOwnerRole, atc, hasRefusjon, requiresDrugAuthorization, currentDraftState, patientLimitedInfo, isPreviousItemDraft, isAuthenticated);
        }

        /// <summary>A draft import is recalled only by a user who may approve drafts.</summary>
        public bool CanRecallPrescriptionsByHealthCareProfessional(User user, bool isAuthenticated, string healthcareProfessional, string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo, bool isDraftImport)
        {
            return CanChangePrescriptions(user, atc, hasRefusjon, requiresDrugAuthorization, patientLimitedInfo, isAuthenticated) &&
                   UserCanProceedFromOwner(user, healthcareProfessional, isAuthenticated) &&
                   (!isDraftImport || CanAcceptOrRejectPrescriptions(user, isAuthenticated));
        }

        public bool CanRecallPrescriptionsByHealthCareProfessional(User user, bool isAuthenticated, VibItem item, PatientLimitedInfo patientLimitedInfo)
        {
            return item != null && CanRecallPrescriptionsByHealthCareProfessional(user, isAuthenticated, item.PrescriptionOwnerUserRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, patientLimitedInfo,
                       VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType));
        }

        /// <summary>
        /// A user who may make drafts proposes a recall for a prescriber to approve; in a dental
        /// installation there is no doctor to approve the recall of a doctor's prescription.
        /// </summary>
        public bool CanProposeRecall(User user, string owner, bool isDentalInstallation, bool isPloInstallation)
        {
            return CanCreateDraft(user) && !(isDentalInstallation && owner == Roles.Doctor);
        }

        public bool CanApproveRejectRecallProposal(User user, string owner, bool isDentalInstallation, bool isAuthenticated = true)
        {
            return CanAcceptOrRejectPrescriptions(user, isAuthenticated) && UserCanProceedFromOwner(user, owner, isAuthenticated);
        }

        public bool CanAcceptRejectImportToRegWithRecall(User user, bool isAuthenticated = true) => CanAcceptOrRejectPrescriptions(user, isAuthenticated);

        /// <summary>Those who may see who proposed a recall are those who may approve it; a draft's proposer is shown to all.</summary>
        public bool CanViewRecallRequestedBy(User user, bool isDraft, bool isAuthenticated = true)
        {
            return isAuthenticated && user != null && (isDraft || CanAcceptOrRejectPrescriptions(user, isAuthenticated));
        }

        /// <summary>Approving a proposal to stop is stopping the prescription.</summary>
        public bool CanApproveRejectSeponeringProposal(User user, bool isAuthenticated, bool localOrganizationIsDental, VibItem item, PatientLimitedInfo patientLimitedInfo, User lastEditedBy, bool doingStop = false)
        {
            return item != null &&
                   CanStop(user, item.PrescriptionOwnerUserRole, localOrganizationIsDental, isAuthenticated) &&
                   CanChangePrescriptions(user, item, patientLimitedInfo, isAuthenticated);
        }

        public bool CanApproveRejectDraft(User user, User lastEditedBy, bool isDentalInstallation, VibItem item, bool isAuthenticated = true, bool isCheckingRejectOnly = false)
        {
            return item != null && CanApproveRejectDraft(user, lastEditedBy, item.PrescriptionOwnerUserRole, isDentalInstallation, item.CurrentDraftState,
                       item.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly, item.PrescriptionType, false, false, item.HasRefusjon, true,
                       isAuthenticated, isCheckingRejectOnly, item.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription);
        }

        /// <summary>
        /// A prescriber approves (and rejects) drafts of owners the prescriber may proceed from; a JH
        /// user not those with reimbursement. A registration-only draft, which prescribes nothing, may
        /// also be double-signed by a user whose role may double-sign (assistants' drafts only when
        /// that role may double-sign those too), but not by the one who made it; rejecting needs no
        /// more than that, whatever the draft's type.
        /// </summary>
        public bool CanApproveRejectDraft(User user, User lastEditedBy, string owner, bool isDentalInstallation, DraftStates currentDraftState, bool isRegType, CodedString prescriptionType, bool isM1PendingDraft, bool previousItemIsPendingM5, bool hasRefusjon, bool isSingleTreatment, bool isAuthenticated = true, bool isCheckingRejectOnly = false, bool isErpTypeDraft = false)
        {
            if (!isAuthenticated || IsReadOnly(user))
            {
                return false;
            }

            if (CanAcceptOrRejectPrescriptions(user, isAuthenticated) && UserCanProceedFromOwner(user, owner, isAuthenticated) && (IsFullPrescriber(user) || !hasRefusjon))
            {
                return true;
            }

            var canDoubleSign = user.RolePrivileges != null && user.RolePrivileges.CanDoubleSign &&
                                (owner != Roles.Assistant || user.RolePrivileges.CanDoubleSignFromAssistants) &&
                                (lastEditedBy == null || lastEditedBy.Id != user.Id);
            return canDoubleSign && (isCheckingRejectOnly || (isRegType && !isErpTypeDraft));
        }

        /// <summary>
        /// Registration-only is the default for users who do not prescribe, and in nursing homes
        /// (PLO) for everyone but doctors and dentists.
        /// </summary>
        public bool ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(User user, bool localOrganizationIsPlo)
        {
            return user != null && (!IsPrescriber(user) || (localOrganizationIsPlo && !IsFullPrescriber(user)));
        }

        public bool ShouldPrescribeRegistrationOnlyByDefaultWhenRenewingMedications(User user, bool localOrganizationIsPlo)
        {
            return ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(user, localOrganizationIsPlo);
        }

        /// <summary>A registration made by a user who does not prescribe stays a registration when it is double-signed.</summary>
        public bool ShouldKeepRegistrationOnlyWhenDoubleSigningMedication(User user, string ownerUserRole)
        {
            return user != null && !string.IsNullOrWhiteSpace(ownerUserRole) && !IsPrescriberRole(ownerUserRole);
        }

        public bool CanImportPrescriptions(User user, bool isDentistInstallation, string owner, VibItem vibItem, PatientLimitedInfo patientLimitedInfo, bool isUserAuthenticated = true)
        {
            return vibItem != null && CanImportPrescriptions(user, isDentistInstallation, owner, vibItem.Atc, vibItem.HasRefusjon, vibItem.RequiresDrugAuthorization, patientLimitedInfo, isUserAuthenticated);
        }

        /// <summary>Importing a prescription makes it the user's own: the user must be able to change it and to proceed from its owner.</summary>
        public bool CanImportPrescriptions(User user, bool isDentistInstallation, string owner, string atc, bool hasRefusjon, bool requiresDrugAthorization, PatientLimitedInfo patientLimitedInfo, bool isUserAuthenticated = true)
        {
            return CanChangePrescriptions(user, atc, hasRefusjon, requiresDrugAthorization, patientLimitedInfo, isUserAuthenticated) &&
                   UserCanProceedFromOwner(user, owner, isUserAuthenticated);
        }

        public bool CanLinkPrescriptions(User user) => IsPrescriber(user) || CanCreateDraft(user);

        public bool CanLinkPrescriptionsWithLocalAsHead(User user, bool isAuthenticated = true) => isAuthenticated && IsFullPrescriber(user);

        /// <summary>A user who links but may not choose the local prescription as head can suggest it.</summary>
        public bool CanSuggestLinkAsHead(User currentUser) => CanLinkPrescriptions(currentUser) && !CanLinkPrescriptionsWithLocalAsHead(currentUser);

        /// <summary>
        /// Undoing is for the one who made the change (the last editor or the creator of the version),
        /// and, for a draft, for a prescriber who may approve it. A discarded item is not undone.
        /// </summary>
        public bool CanUndo(User user, bool localInstallationIdDentist, bool isIrp, Guid? lastEditedByUserId, Guid? versionCreatedByUserId, bool isDraft, string owner, bool isDiscarded, bool isAuthenticated = true)
        {
            return CanUndo(user, lastEditedByUserId, versionCreatedByUserId, isDiscarded, isAuthenticated) ||
                   (isAuthenticated && !isDiscarded && isDraft && CanAcceptOrRejectPrescriptions(user, isAuthenticated) && UserCanProceedFromOwner(user, owner, isAuthenticated));
        }

        public bool CanUndo(User user, Guid? lastEditedByUserId, Guid? versionCreatedByUserId, bool isDiscarded, bool isAuthenticated = true)
        {
            return isAuthenticated && user != null && !isDiscarded &&
                   ((lastEditedByUserId.HasValue && lastEditedByUserId.Value == user.Id) || (versionCreatedByUserId.HasValue && versionCreatedByUserId.Value == user.Id));
        }

        #endregion

        #region Signing, sending and printing

        /// <summary>Doctors, dentists and users given the full right look up and send everything in the prescription register (RF).</summary>
        public bool HasFullRfAccess(User user) => IsFullPrescriber(user) || (user != null && user.HasRightToPrescribeMedications);

        public bool CanQueryRf(User user) => !IsReadOnly(user) && (IsPrescriber(user) || IsNurse(user));

        public bool CanChangePermissionToQueryRf(User user) => IsAdmin(user);

        /// <summary>JH users send only the special ATC group's prescriptions, unless given the full right.</summary>
        public bool HasLimitedAtcSignSend(User user) => IsJh(user) && !HasFullRfAccess(user);

        /// <summary>Nurses send only LIB entries without reimbursement (and no vaccines), unless given the full right.</summary>
        public bool HasLimitedLibSignSend(User user) => IsNurse(user) && !IsJh(user) && !HasFullRfAccess(user);

        /// <summary>
        /// Full users may sign and send when something other than H-prescriptions is pending, or when
        /// they may issue H-prescriptions. Limited users only when something they may send is
        /// pending and no PLL (M25.1) is. A PLL is never sent on a limited register lookup, and a
        /// queue holding only drafts is signed by those who may approve drafts.
        /// </summary>
        public bool CanSignAndSend(IValidateForHPrescriptions validateForHPrescriptions, User user, bool queueHasSpecialAtcGroupPrescriptions, bool queueHasPrescriptionsWithoutRefusjon, bool hasPendingNonHPrescriptionMessages, bool queueHasM251, bool isHospital, bool lastRfLookupWasLimited, bool queueHasOnlyDrafts = false)
        {
            if (IsReadOnly(user) || (queueHasM251 && lastRfLookupWasLimited) || (queueHasOnlyDrafts && !CanAcceptOrRejectPrescriptions(user)))
            {
                return false;
            }

            if (HasFullRfAccess(user))
            {
                return hasPendingNonHPrescriptionMessages || CanPrescribeHPrescriptions(validateForHPrescriptions, user, isHospital);
            }

            return !queueHasM251 &&
                   ((HasLimitedAtcSignSend(user) && queueHasSpecialAtcGroupPrescriptions) ||
                    (HasLimitedLibSignSend(user) && queueHasPrescriptionsWithoutRefusjon));
        }

        /// <summary>
        /// Full users print what they may sign. Limited users print what they may send, and nurses and
        /// assistants print when the installation lets them (for an owner they may proceed from, when
        /// the caller says so).
        /// </summary>
        public bool CanPrintResepter(IValidateForHPrescriptions validateForHPrescriptions, User user, bool assistantCanPrintResepter, bool nurseCanPrintResepter, bool queueHasSpecialAtcGroupPrescriptions, bool queueContainsNonHPrescriptions, bool libWithNoRefusjon, bool isHospital, bool canProceedFromOwner = false)
        {
            if (IsReadOnly(user))
            {
                return false;
            }

            if (HasFullRfAccess(user))
            {
                return queueContainsNonHPrescriptions || CanPrescribeHPrescriptions(validateForHPrescriptions, user, isHospital);
            }

            if ((HasLimitedAtcSignSend(user) && queueHasSpecialAtcGroupPrescriptions) || (HasLimitedLibSignSend(user) && libWithNoRefusjon))
            {
                return true;
            }

            return ((IsNurse(user) || IsJh(user)) && nurseCanPrintResepter) ||
                   (IsAssistant(user) && assistantCanPrintResepter) ||
                   (canProceedFromOwner && (nurseCanPrintResepter || assistantCanPrintResepter) && !IsAdminOnly(user));
        }

        /// <summary>Users who do not prescribe print in the name of a doctor they pick.</summary>
        public bool ShouldPickUserWhenPrintingResepter(User user, bool assistantCanPrintResepter, bool nurseCanPrintResepter)
        {
            return !IsPrescriber(user) && !HasFullRfAccess(user) &&
                   ((IsNurse(user) && nurseCanPrintResepter) || (IsAssistant(user) && assistantCanPrintResepter));
        }

        /// <summary>
        /// A request for the last dispensing (M97) is an RF lookup of one prescription in RF: for a
        /// user with full RF access, for the user's own prescription, or, for a JH user, one of the
        /// special ATC group.
        /// </summary>
        public bool CanSendM97ForItem(User user, PatientLimitedInfo patientLimitedInfo, CodedString source, CodedString itemState, string atcCode, bool hasRefusjon, bool requiresDrugAuthorization, string hprId, bool isImported, bool willNotBeUpdatedByRfLookup)
        {
            if (!CanQueryRf(user) || willNotBeUpdatedByRfLookup || itemState == VibItemStates.NotInRf)
            {
                return false;
            }

            return HasFullRfAccess(user) ||
                   (!string.IsNullOrEmpty(hprId) && hprId == user.HprId) ||
                   (HasLimitedAtcSignSend(user) && checkPrescriptionApproveConditions.CheckAtcGroupForPatient(atcCode, hasRefusjon, requiresDrugAuthorization, patientLimitedInfo));
        }

        /// <summary>The PLL (M25.1) is sent by a doctor or dentist.</summary>
        public bool CanSendM251(User user, bool libAnsvarligIsLocalUser) => !IsReadOnly(user) && IsFullPrescriber(user);

        /// <summary>
        /// The PLL is kept by doctors and dentists, where the institution has PLL: for all of them
        /// (All, PllAlwaysUse, and Eresept, which asks about the user alone), or for those who turned
        /// it on in their preferences (User, UserConfigurable).
        /// </summary>
        public bool CanMaintainPll(User user, PllAvailability pllAvailability)
        {
            switch (pllAvailability)
            {
                case PllAvailability.All:
                case PllAvailability.PllAlwaysUse:
                case PllAvailability.Eresept:
                    return IsFullPrescriber(user);
                case PllAvailability.User:
                case PllAvailability.UserConfigurable:
                    return IsFullPrescriber(user) && user.Preferences != null && user.Preferences.PllEnabled;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The user keeps the patient's PLL when the user may maintain PLL, the patient has a PLL (or
        /// the user is the patient's multidose doctor here), and the last register lookup was a full one.
        /// </summary>
        public bool ShouldMaintainPll(User user, PllAvailability pllAvailability, bool patientIsPll, bool multidoseDoctorIsLocalUser, bool lastLookupWasLimited)
        {
            return CanMaintainPll(user, pllAvailability) && (patientIsPll || multidoseDoctorIsLocalUser) && !lastLookupWasLimited;
        }

        #endregion

        #region Core record (kjernejournal), samstemming and discharge

        /// <summary>
        /// The core record is looked up in nursing homes, hospitals and GP offices with a valid
        /// configuration: by doctors and dentists, and by others given the lookup privilege.
        /// </summary>
        public bool CanUseKjernejournalLookup(User user, bool localOrganizationIsPlo, bool localOrganizationIsHospital, bool localOrganizationIsFastlege, bool instituitonHasValidkjConfiguration)
        {
            return instituitonHasValidkjConfiguration && !IsReadOnly(user) &&
                   (localOrganizationIsPlo || localOrganizationIsHospital || localOrganizationIsFastlege) &&
                   (IsFullPrescriber(user) || HasPrivilege(user, CodingSystems.UserPrivileges.PerformKJLookups));
        }

        /// <summary>The lookup privilege is given to users who are no doctors or dentists.</summary>
        public bool CanConfigureKjernejournalLookupPrivilege(User user, bool localOrganizationIsPlo, bool localOrganizationIsHospital, bool localOrganizationIsFastlege)
        {
            return user != null && (localOrganizationIsPlo || localOrganizationIsHospital || localOrganizationIsFastlege) && !IsFullPrescriber(user);
        }

        /// <summary>
        /// Where the installation allows lookups without asking for consent: in hospitals, and in
        /// nursing homes for doctors and dentists and for users given that privilege.
        /// </summary>
        public bool CanPerformKjLookupsWithoutConsent(User user, bool allowKJLookupWithoutAskingForConsent, bool localInstallationIsPlo, bool localInstallationIsHospital, bool localOrganizationIsFastlege)
        {
            return allowKJLookupWithoutAskingForConsent && user != null &&
                   (localInstallationIsHospital ||
                    (localInstallationIsPlo && (IsFullPrescriber(user) || HasPrivilege(user, CodingSystems.UserPrivileges.PerformKjLookupsWithoutConsent))));
        }

        /// <summary>
        /// Samstemming waits for fresh register data only for users who can fetch it; in a dental
        /// installation, and for users who can look up neither RF nor the core record, it opens.
        /// </summary>
        public bool CanAlwaysOpenSamstemming(User user, bool isInPlo, bool isInHospital, bool isInFastlege, bool isDentalInstallation, bool hasKjConfiguration)
        {
            return user != null &&
                   (isDentalInstallation || !(CanQueryRf(user) || CanUseKjernejournalLookup(user, isInPlo, isInHospital, isInFastlege, hasKjConfiguration)));
        }

        /// <summary>A doctor who opens a patient under an active discharge starts the discharge.</summary>
        public bool ShouldStartDischarge(User user, PatientDischarge patientDischarge) => patientDischarge != null && patientDischarge.IsActive && IsDoctor(user);

        /// <summary>While a discharge is active, only doctors open the patient.</summary>
        public bool CanOpenPatientDuringDischarge(User user, PatientDischarge patientDischarge) => patientDischarge == null || !patientDischarge.IsActive || IsDoctor(user);

        #endregion
    }
}
