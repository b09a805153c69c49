namespace FM.Common.Framework.I18N
{
    public partial class I18NProperties
    {
        #region Texts of the prescription comparison, the EPJ API validators and the lib viewer
        public string EpjApiInstitutionNotConfigured
        {
            get { return Translate("EpjApiInstitutionNotConfigured"); }
        }
        public string EpjApiInstitutionNotFound
        {
            get { return Translate("EpjApiInstitutionNotFound"); }
        }
        public string EpjApiInstitutionSpecificationRequired
        {
            get { return Translate("EpjApiInstitutionSpecificationRequired"); }
        }
        public string EpjApiInvalidFastlegeHprId(params object[] args)
        {
            return string.Format(Translate("EpjApiInvalidFastlegeHprId"), args);
        }
        public string EpjApiLoginInvalidHerId
        {
            get { return Translate("EpjApiLoginInvalidHerId"); }
        }
        public string EpjApiLoginRequiredHerId
        {
            get { return Translate("EpjApiLoginRequiredHerId"); }
        }
        public string EpjApiPatienHasInvalidRolleDefinition
        {
            get { return Translate("EpjApiPatienHasInvalidRolleDefinition"); }
        }
        public string EpjApiPatientAddressIncomplete
        {
            get { return Translate("EpjApiPatientAddressIncomplete"); }
        }
        public string EpjApiPatientFirstOrLastnameMissing
        {
            get { return Translate("EpjApiPatientFirstOrLastnameMissing"); }
        }
        public string EpjApiPatientHasMultipleDnr
        {
            get { return Translate("EpjApiPatientHasMultipleDnr"); }
        }
        public string EpjApiPatientHasMultipleFnr
        {
            get { return Translate("EpjApiPatientHasMultipleFnr"); }
        }
        public string EpjApiPatientHasNoValidId
        {
            get { return Translate("EpjApiPatientHasNoValidId"); }
        }
        public string EpjApiPatientIdentificationIncomplete
        {
            get { return Translate("EpjApiPatientIdentificationIncomplete"); }
        }
        public string EpjApiPatientXxxInvalid
        {
            get { return Translate("EpjApiPatientXxxInvalid"); }
        }
        public string EpjApiSkrivCaveValidationFailedEmptyAtc
        {
            get { return Translate("EpjApiSkrivCaveValidationFailedEmptyAtc"); }
        }
        public string EpjApiSkrivCaveValidationFailedMerkevareId(params object[] args)
        {
            return string.Format(Translate("EpjApiSkrivCaveValidationFailedMerkevareId"), args);
        }
        public string S01GridColumnDeliveryMode
        {
            get { return Translate("S01GridColumnDeliveryMode"); }
        }
        public string S01To05Amount
        {
            get { return Translate("S01To05Amount"); }
        }
        public string S01To05Atc
        {
            get { return Translate("S01To05Atc"); }
        }
        public string S01To05BEHOV
        {
            get { return Translate("S01To05BEHOV"); }
        }
        public string S01To05Bruksomrade
        {
            get { return Translate("S01To05Bruksomrade"); }
        }
        public string S01To05DraftImportByLinkingNoUser
        {
            get { return Translate("S01To05DraftImportByLinkingNoUser"); }
        }
        public string S01To05DraftImportRequiringRenewalNoUser
        {
            get { return Translate("S01To05DraftImportRequiringRenewalNoUser"); }
        }
        public string S01To05DraftImportTextDraftChages
        {
            get { return Translate("S01To05DraftImportTextDraftChages"); }
        }
        public string S01To05DraftImportToRecallNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRecallNoUser"), args);
        }
        public string S01To05DraftImportToRenewNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRenewNoUser"), args);
        }
        public string S01To05DraftImportToRenewWithoutChangeNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRenewWithoutChangeNoUser"), args);
        }
        public string S01To05DraftImportToStopNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToStopNoUser"), args);
        }
        public string S01To05DraftNewProposalText
        {
            get { return Translate("S01To05DraftNewProposalText"); }
        }
        public string S01To05DraftRecallText
        {
            get { return Translate("S01To05DraftRecallText"); }
        }
        public string S01To05DraftRenewWithChangeText
        {
            get { return Translate("S01To05DraftRenewWithChangeText"); }
        }
        public string S01To05DraftRenewWithoutChangeText
        {
            get { return Translate("S01To05DraftRenewWithoutChangeText"); }
        }
        public string S01To05Dssn
        {
            get { return Translate("S01To05Dssn"); }
        }
        public string S01To05FAST
        {
            get { return Translate("S01To05FAST"); }
        }
        public string S01To05FibCode
        {
            get { return Translate("S01To05FibCode"); }
        }
        public string S01To05FibComment
        {
            get { return Translate("S01To05FibComment"); }
        }
        public string S01To05FibIsLockedYesNo
        {
            get { return Translate("S01To05FibIsLockedYesNo"); }
        }
        public string S01To05FibName
        {
            get { return Translate("S01To05FibName"); }
        }
        public string S01To05FibReimbursementBasisCode
        {
            get { return Translate("S01To05FibReimbursementBasisCode"); }
        }
        public string S01To05FibUsageInstructions
        {
            get { return Translate("S01To05FibUsageInstructions"); }
        }
        public string S01To05ForholdsregelVedInntak
        {
            get { return Translate("S01To05ForholdsregelVedInntak"); }
        }
        public string S01To05FromStruckturedDosing
        {
            get { return Translate("S01To05FromStruckturedDosing"); }
        }
        public string S01To05GenericSubstitutionAllowed
        {
            get { return Translate("S01To05GenericSubstitutionAllowed"); }
        }
        public string S01To05IssuedBy
        {
            get { return Translate("S01To05IssuedBy"); }
        }
        public string S01To05KUR
        {
            get { return Translate("S01To05KUR"); }
        }
        public string S01To05LocalChangesOnImportTitle
        {
            get { return Translate("S01To05LocalChangesOnImportTitle"); }
        }
        public string S01To05LocalChangesTitle
        {
            get { return Translate("S01To05LocalChangesTitle"); }
        }
        public string S01To05LocalPrescription
        {
            get { return Translate("S01To05LocalPrescription"); }
        }
        public string S01To05LockedPrescription
        {
            get { return Translate("S01To05LockedPrescription"); }
        }
        public string S01To05MedicationName
        {
            get { return Translate("S01To05MedicationName"); }
        }
        public string S01To05NibCode
        {
            get { return Translate("S01To05NibCode"); }
        }
        public string S01To05NibComment
        {
            get { return Translate("S01To05NibComment"); }
        }
        public string S01To05NibIsLockedYesNo
        {
            get { return Translate("S01To05NibIsLockedYesNo"); }
        }
        public string S01To05NibName
        {
            get { return Translate("S01To05NibName"); }
        }
        public string S01To05NibReimbursementBasisCode
        {
            get { return Translate("S01To05NibReimbursementBasisCode"); }
        }
        public string S01To05NibUsageInstructions
        {
            get { return Translate("S01To05NibUsageInstructions"); }
        }
        public string S01To05No
        {
            get { return Translate("S01To05No"); }
        }
        public string S01To05PrescriptionChangesDraftPrescription
        {
            get { return Translate("S01To05PrescriptionChangesDraftPrescription"); }
        }
        public string S01To05PrescriptionChangesLocalPrescription
        {
            get { return Translate("S01To05PrescriptionChangesLocalPrescription"); }
        }
        public string S01To05PrescriptionChangesOldPrescription
        {
            get { return Translate("S01To05PrescriptionChangesOldPrescription"); }
        }
        public string S01To05PrescriptionChangesRFPrescription
        {
            get { return Translate("S01To05PrescriptionChangesRFPrescription"); }
        }
        public string S01To05PrescriptionUse
        {
            get { return Translate("S01To05PrescriptionUse"); }
        }
        public string S01To05ProposedToSeponateText
        {
            get { return Translate("S01To05ProposedToSeponateText"); }
        }
        public string S01To05Reimbursement
        {
            get { return Translate("S01To05Reimbursement"); }
        }
        public string S01To05Reiterations
        {
            get { return Translate("S01To05Reiterations"); }
        }
        public string S01To05SeeStrukturedDosing
        {
            get { return Translate("S01To05SeeStrukturedDosing"); }
        }
        public string S01To05StopDate
        {
            get { return Translate("S01To05StopDate"); }
        }
        public string S01To05Vergeinnsynsreservasjon
        {
            get { return Translate("S01To05Vergeinnsynsreservasjon"); }
        }
        public string S01To05Yes
        {
            get { return Translate("S01To05Yes"); }
        }
        public string S01To05originalPrescription
        {
            get { return Translate("S01To05originalPrescription"); }
        }
        public string S05DraftNewProposalText
        {
            get { return Translate("S05DraftNewProposalText"); }
        }
        public string S15PrecautionWhenConsuming
        {
            get { return Translate("S15PrecautionWhenConsuming"); }
        }
        public string UiNo
        {
            get { return Translate("UiNo"); }
        }
        public string UiYes
        {
            get { return Translate("UiYes"); }
        }
        #endregion
    }
}
