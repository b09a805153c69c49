/*
 * Adds to the partial I18NProperties the texts for the prescription comparison, the EPJ API
 * validators and a few shared labels. A static field initialiser calls DefineComparisonTexts,
 * which passes each key with a default English text to Define. Each public member then returns the
 * text for its key through Translate; the members that take args also pass that text to
 * string.Format. A key is tied to its member only by the literal string written in both places, so
 * renaming one side alone breaks the link without any compile error.
 */
namespace FM.Common.Framework.I18N
{
    public partial class I18NProperties
    {
        #region Texts of the prescription comparison, the EPJ API validators and the lib viewer
        /// <summary>
        /// Runs with the other static initialisers, before the static constructor creates Instance.
        /// Keys the client's I18NProperties defines are left out (a key defined twice throws).
        /// </summary>
        private static readonly bool ComparisonTextsDefined = DefineComparisonTexts();

        /// <summary>
        /// Returns true only so that it can serve as the initialiser of ComparisonTextsDefined; the
        /// Define calls are its real work. Static field initialisers run once per type, so each key
        /// here is passed to Define once.
        /// </summary>
        private static bool DefineComparisonTexts()
        {
            // Each call pairs a key with its default text. The key must be spelled exactly as in
            // the member below that reads it. A Define with no member, or a member whose key has
            // no Define here, still compiles.
            Define("EpjApiInstitutionNotConfigured", @"Institution not configured");
            Define("EpjApiInstitutionNotFound", @"Institution not found");
            Define("EpjApiInstitutionSpecificationRequired", @"Institution specification required");
            Define("EpjApiLoginInvalidHerId", @"Login invalid her id");
            Define("EpjApiLoginRequiredHerId", @"Login required her id");
            Define("EpjApiPatienHasInvalidRolleDefinition", @"Patien has invalid rolle definition");
            Define("EpjApiPatientAddressIncomplete", @"Patient address incomplete");
            Define("EpjApiPatientFirstOrLastnameMissing", @"Patient first or lastname missing");
            Define("EpjApiPatientHasMultipleDnr", @"Patient has multiple dnr");
            Define("EpjApiPatientHasMultipleFnr", @"Patient has multiple fnr");
            Define("EpjApiPatientHasNoValidId", @"Patient has no valid id");
            Define("EpjApiPatientIdentificationIncomplete", @"Patient identification incomplete");
            Define("EpjApiPatientXxxInvalid", @"Patient xxx invalid");
            Define("EpjApiSkrivCaveValidationFailedEmptyAtc", @"Skriv cave validation failed empty atc");
            Define("S01GridColumnDeliveryMode", @"Rid column delivery mode");
            Define("S01To05Amount", @"O 05 amount");
            Define("S01To05Atc", @"O 05 atc");
            Define("S01To05BEHOV", @"O 05 behov");
            Define("S01To05Bruksomrade", @"O 05 bruksomrade");
            Define("S01To05DraftImportByLinkingNoUser", @"O 05 draft import by linking no user");
            Define("S01To05DraftImportRequiringRenewalNoUser", @"O 05 draft import requiring renewal no user");
            Define("S01To05DraftImportTextDraftChages", @"O 05 draft import text draft chages");
            // The defaults that end in {0} belong to the members below that are methods taking
            // args, since string.Format fills the placeholder there. A default without the
            // placeholder would still format, but string.Format ignores extra arguments, so the
            // argument text would not appear.
            Define("S01To05DraftImportToRecallNoUser", @"O 05 draft import to recall no user: {0}");
            Define("S01To05DraftImportToRenewNoUser", @"O 05 draft import to renew no user: {0}");
            Define("S01To05DraftImportToRenewWithoutChangeNoUser", @"O 05 draft import to renew without change no user: {0}");
            Define("S01To05DraftImportToStopNoUser", @"O 05 draft import to stop no user: {0}");
            Define("S01To05DraftNewProposalText", @"O 05 draft new proposal text");
            Define("S01To05DraftRecallText", @"O 05 draft recall text");
            Define("S01To05DraftRenewWithChangeText", @"O 05 draft renew with change text");
            Define("S01To05DraftRenewWithoutChangeText", @"O 05 draft renew without change text");
            Define("S01To05Dssn", @"O 05 dssn");
            Define("S01To05FAST", @"O 05 fast");
            Define("S01To05FibCode", @"O 05 fib code");
            Define("S01To05FibComment", @"O 05 fib comment");
            Define("S01To05FibIsLockedYesNo", @"O 05 fib is locked yes no");
            Define("S01To05FibName", @"O 05 fib name");
            Define("S01To05FibReimbursementBasisCode", @"O 05 fib reimbursement basis code");
            Define("S01To05FibUsageInstructions", @"O 05 fib usage instructions");
            Define("S01To05ForholdsregelVedInntak", @"O 05 forholdsregel ved inntak");
            Define("S01To05FromStruckturedDosing", @"O 05 from strucktured dosing");
            Define("S01To05GenericSubstitutionAllowed", @"O 05 generic substitution allowed");
            Define("S01To05IssuedBy", @"O 05 issued by");
            Define("S01To05KUR", @"O 05 kur");
            Define("S01To05LocalChangesOnImportTitle", @"O 05 local changes on import title");
            Define("S01To05LocalChangesTitle", @"O 05 local changes title");
            Define("S01To05LocalPrescription", @"O 05 local prescription");
            Define("S01To05LockedPrescription", @"O 05 locked prescription");
            Define("S01To05MedicationName", @"O 05 medication name");
            Define("S01To05NibCode", @"O 05 nib code");
            Define("S01To05NibComment", @"O 05 nib comment");
            Define("S01To05NibIsLockedYesNo", @"O 05 nib is locked yes no");
            Define("S01To05NibName", @"O 05 nib name");
            Define("S01To05NibReimbursementBasisCode", @"O 05 nib reimbursement basis code");
            Define("S01To05NibUsageInstructions", @"O 05 nib usage instructions");
            Define("S01To05No", @"O 05 no");
            Define("S01To05PrescriptionChangesDraftPrescription", @"O 05 prescription changes draft prescription");
            Define("S01To05PrescriptionChangesLocalPrescription", @"O 05 prescription changes local prescription");
            Define("S01To05PrescriptionChangesOldPrescription", @"O 05 prescription changes old prescription");
            Define("S01To05PrescriptionChangesRFPrescription", @"O 05 prescription changes rf prescription");
            Define("S01To05PrescriptionUse", @"O 05 prescription use");
            Define("S01To05ProposedToSeponateText", @"O 05 proposed to seponate text");
            Define("S01To05Reimbursement", @"O 05 reimbursement");
            Define("S01To05Reiterations", @"O 05 reiterations");
            Define("S01To05SeeStrukturedDosing", @"O 05 see struktured dosing");
            Define("S01To05StopDate", @"O 05 stop date");
            Define("S01To05Vergeinnsynsreservasjon", @"O 05 vergeinnsynsreservasjon");
            Define("S01To05Yes", @"O 05 yes");
            Define("S01To05originalPrescription", @"O 05 original prescription");
            // This key is separate from S01To05DraftNewProposalText and has its own default, so
            // changing one text leaves the other as it is.
            Define("S05DraftNewProposalText", @"Raft new proposal text");
            return true;
        }

        /// <summary>
        /// Each getter calls Translate on every read and keeps no copy, so the value it returns is
        /// whatever Translate gives for the key at that moment.
        /// </summary>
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
        /// <summary>
        /// Looks up the text and then fills its placeholders from args with string.Format.
        /// DefineComparisonTexts has no Define for this key. If the text uses a placeholder index
        /// that args does not reach, string.Format throws FormatException.
        /// </summary>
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
        /// <summary>
        /// Plain text with no arguments, unlike EpjApiSkrivCaveValidationFailedMerkevareId below,
        /// which is formatted with args.
        /// </summary>
        public string EpjApiSkrivCaveValidationFailedEmptyAtc
        {
            get { return Translate("EpjApiSkrivCaveValidationFailedEmptyAtc"); }
        }
        /// <summary>
        /// Formatted in the same way as EpjApiInvalidFastlegeHprId. This key also has no Define in
        /// DefineComparisonTexts.
        /// </summary>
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
        /// <summary>
        /// This key and S01To05DraftImportRequiringRenewalNoUser are plain properties, unlike the
        /// NoUser texts further down that take args. Their default texts have no placeholder.
        /// </summary>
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
        /// <summary>
        /// Example: with the default "O 05 draft import to recall no user: {0}", calling this with
        /// "abc" gives "O 05 draft import to recall no user: abc". Calling it with no arguments
        /// passes an empty array, and string.Format then throws FormatException for the {0}.
        /// </summary>
        public string S01To05DraftImportToRecallNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRecallNoUser"), args);
        }
        /// <summary>
        /// Built the same way as the recall text. The default has only {0}, so only the first
        /// argument appears in the result.
        /// </summary>
        public string S01To05DraftImportToRenewNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRenewNoUser"), args);
        }
        /// <summary>
        /// This key differs from S01To05DraftImportToRenewNoUser only by its WithoutChange suffix.
        /// Each has its own Define and its own default text.
        /// </summary>
        public string S01To05DraftImportToRenewWithoutChangeNoUser(params object[] args)
        {
            return string.Format(Translate("S01To05DraftImportToRenewWithoutChangeNoUser"), args);
        }
        /// <summary>
        /// The last of the four formatted NoUser texts. Each one passes args straight to
        /// string.Format, so it formats the same way as the others.
        /// </summary>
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
        /// <summary>
        /// S01To05FAST, S01To05BEHOV and S01To05KUR are written in upper case. The getter must pass
        /// that exact spelling, which is also the spelling used in their Define calls.
        /// </summary>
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
        /// <summary>
        /// The Nib members match the Fib members above key for key: Code, Comment, IsLockedYesNo,
        /// Name, ReimbursementBasisCode and UsageInstructions. Adding a key to one set does not add
        /// it to the other.
        /// </summary>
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
        /// <summary>
        /// S01To05No and S01To05Yes are keys of their own, separate from UiNo and UiYes at the end
        /// of this region, so each pair can be given a different text.
        /// </summary>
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
        /// <summary>
        /// After the S01To05 prefix this key starts with a lower-case letter, unlike its
        /// neighbours. Both the getter and the Define call use that spelling, and the two must
        /// match.
        /// </summary>
        public string S01To05originalPrescription
        {
            get { return Translate("S01To05originalPrescription"); }
        }
        public string S05DraftNewProposalText
        {
            get { return Translate("S05DraftNewProposalText"); }
        }
        /// <summary>
        /// S15PrecautionWhenConsuming, UiNo and UiYes have no Define in DefineComparisonTexts. As
        /// the note on ComparisonTextsDefined says, a key that is already defined must not be added
        /// there too, because defining a key twice throws.
        /// </summary>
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
