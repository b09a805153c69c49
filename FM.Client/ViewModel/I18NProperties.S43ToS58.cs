/*
 * Supplies the localized texts for the S43 to S58 groups as read-only members of a partial
 * I18NProperties class built on the common I18NProperties base. Each property getter passes a
 * string literal equal to its own name to the inherited Translate method and returns the result
 * unchanged. The four methods that take params arguments use the translated text as a composite
 * format string for string.Format instead. Nothing is cached here, so every read calls Translate
 * again and returns whatever it gives at that moment.
 */
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
    {
		/// <summary>
		/// S43 group. The lookup uses the literal passed to Translate, not the property name.
		/// Renaming the property alone keeps the same key, while editing only the literal makes the
		/// property read a different entry.
		/// </summary>
		public string S43FontNotFoundTitle { get { return Translate("S43FontNotFoundTitle"); } }
		/// <summary>
		/// The translated text is used as a format string and its numbered placeholders are filled
		/// from args in order. For example, a text of "{0} was not found" called with ("Arial")
		/// gives "Arial was not found". string.Format throws FormatException if the text refers to
		/// an index at or beyond args.Length, and ignores surplus arguments. Passing a bare null as
		/// the only argument makes args itself null, and string.Format then throws
		/// ArgumentNullException.
		/// </summary>
		public string S43FontNotFoundMessage(params object[] args) { return string.Format(Translate("S43FontNotFoundMessage"), args); }

		/// <summary>
		/// S44 titles: one default plus four variants with different suffixes. Each getter looks up
		/// only its own key, so the caller decides which title applies and nothing here falls back
		/// from a variant to the default.
		/// </summary>
		public string S44TitleDefault { get { return Translate("S44TitleDefault"); } }
		public string S44TitleForM95 { get { return Translate("S44TitleForM95"); } }
		public string S44TitleForM5 { get { return Translate("S44TitleForM5"); } }
		public string S44TitleForM2 { get { return Translate("S44TitleForM2"); } }
		public string S44TitleForM24 { get { return Translate("S44TitleForM24"); } }

		/// <summary>
		/// S45 group: a window title, a start-date prompt, captions for the date and time pickers,
		/// and separate validation texts for date and time. These are plain properties, so any
		/// values in a validation message must already be in the translated text.
		/// </summary>
		public string S45Title { get { return Translate("S45Title"); } }
		public string S45SelectStartDateTitle { get { return Translate("S45SelectStartDateTitle"); } }
		public string S45SelectStartDateMsg { get { return Translate("S45SelectStartDateMsg"); } }
		public string S45DatePickerCaption { get { return Translate("S45DatePickerCaption"); } }
		public string S45TimePickerCaption { get { return Translate("S45TimePickerCaption"); } }
		public string S45DateValidation { get { return Translate("S45DateValidation"); } }
		public string S45TimeValidation { get { return Translate("S45TimeValidation"); } }

		/// <summary>
		/// S46 group: one search label, three alternative titles, two grid column headers and a
		/// selection validation text. As with the other plain properties, reading a title does not
		/// alter any other member.
		/// </summary>
		public string S46TextSearch { get { return Translate("S46TextSearch"); } }
		public string S46TitleDiagnosis { get { return Translate("S46TitleDiagnosis"); } }
		public string S46TitleAtc { get { return Translate("S46TitleAtc"); } }
		public string S46TitleSpeciality { get { return Translate("S46TitleSpeciality"); } }
		public string S46ColHeaderCode { get { return Translate("S46ColHeaderCode"); } }
		public string S46ColHeaderDescription { get { return Translate("S46ColHeaderDescription"); } }
		public string S46ValidationRuleSelectedItem { get { return Translate("S46ValidationRuleSelectedItem"); } }

		/// <summary>
		/// S49 group: titles, a label, checkbox captions, save and close buttons and two validation
		/// error texts. None of these takes arguments, so each text is returned exactly as
		/// Translate produces it.
		/// </summary>
		public string S49Title { get { return Translate("S49Title"); } }
		public string S49EditTitle { get { return Translate("S49EditTitle"); } }
		public string S49BasisLabel { get { return Translate("S49BasisLabel"); } }
		public string S49InactiveCheckBox { get { return Translate("S49InactiveCheckBox"); } }
		public string S49SaveButton { get { return Translate("S49SaveButton"); } }
		public string S49CloseButton { get { return Translate("S49CloseButton"); } }
		public string S49InactiveSubstanceReactionCheckbox { get { return Translate("S49InactiveSubstanceReactionCheckbox"); } }
		public string S49ValidationErrorDescription { get { return Translate("S49ValidationErrorDescription"); } }
		public string S49ValidationErrorInactive { get { return Translate("S49ValidationErrorInactive"); } }

		/// <summary>
		/// S50 is the largest group. It holds captions, texts and button labels for several warning
		/// kinds. Every member is a plain property, so callers combine these texts with their own
		/// data rather than through formatting here.
		/// </summary>
		public string S50TitleDefault { get { return Translate("S50TitleDefault"); } }
		/// <summary>
		/// Caption keys such as this one are separate from the detail texts that follow them. A
		/// caller needs both a caption read and a detail read to build one warning.
		/// </summary>
		public string S50CaveWarningCaption { get { return Translate("S50CaveWarningCaption"); } }
		public string S50InteractionWarningCaption { get { return Translate("S50InteractionWarningCaption"); } }
		public string S50InteractionWarningHandled { get { return Translate("S50InteractionWarningHandled"); } }
		public string S50InteractionWarningSubstancesSentence { get { return Translate("S50InteractionWarningSubstancesSentence"); } }
		public string S50InteractionWarningHandlingBtn { get { return Translate("S50InteractionWarningHandlingBtn"); } }
		public string S50InteractionWarningSourcesBtn { get { return Translate("S50InteractionWarningSourcesBtn"); } }
		public string S50InteractionWarningSourceType { get { return Translate("S50InteractionWarningSourceType"); } }
		/// <summary>
		/// The OutdatedFest entries run through S50OutdatedFestUnknownReason. Each reason has its
		/// own key, and the unknown-reason key is simply one more property. This class does not
		/// choose between them.
		/// </summary>
		public string S50OutdatedFestWarningCaption { get { return Translate("S50OutdatedFestWarningCaption"); } }
		public string S50OutdatedFestConditionAdded { get { return Translate("S50OutdatedFestConditionAdded"); } }
		public string S50OutdatedFestConditionRemoved { get { return Translate("S50OutdatedFestConditionRemoved"); } }
		public string S50OutdatedFestConditionNotMet { get { return Translate("S50OutdatedFestConditionNotMet"); } }
		public string S50OutdatedFestMedicationUnregistered { get { return Translate("S50OutdatedFestMedicationUnregistered"); } }
		public string S50OutdatedFestMedicationOutdated { get { return Translate("S50OutdatedFestMedicationOutdated"); } }
		public string S50OutdatedFestHandelsvareOutdated { get { return Translate("S50OutdatedFestHandelsvareOutdated"); } }
		public string S50OutdatedFestMedicationTemporarilyNotAvailable { get { return Translate("S50OutdatedFestMedicationTemporarilyNotAvailable"); } }
		public string S50OutdatedFestSlvVarslingAdded { get { return Translate("S50OutdatedFestSlvVarslingAdded"); } }
		public string S50OutdatedFestAtcCodeHasChanged { get { return Translate("S50OutdatedFestAtcCodeHasChanged"); } }
		public string S50OutdatedFestNavnFormStyrkeHasChanged { get { return Translate("S50OutdatedFestNavnFormStyrkeHasChanged"); } }
		public string S50OutdatedFestReseptGruppeHasChanged { get { return Translate("S50OutdatedFestReseptGruppeHasChanged"); } }
		public string S50OutdatedFestLegemiddelFormKortHasChanged { get { return Translate("S50OutdatedFestLegemiddelFormKortHasChanged"); } }
		public string S50OutdatedFestPreparatTypeHasChanged { get { return Translate("S50OutdatedFestPreparatTypeHasChanged"); } }
		public string S50OutdatedFestForhandsregelInntakNoLongerValid { get { return Translate("S50OutdatedFestForhandsregelInntakNoLongerValid"); } }
		public string S50OutdatedFestKortDoseNoLongerValid { get { return Translate("S50OutdatedFestKortDoseNoLongerValid"); } }
		public string S50OutdatedFestMerkevareVarenavnHasChanged { get { return Translate("S50OutdatedFestMerkevareVarenavnHasChanged"); } }
		public string S50OutdatedFestMerkevareSortertVirkestoffMedStyrkeHasChanged { get { return Translate("S50OutdatedFestMerkevareSortertVirkestoffMedStyrkeHasChanged"); } }
		public string S50OutdatedFestMerkevareRefVirkestoffHasChanged { get { return Translate("S50OutdatedFestMerkevareRefVirkestoffHasChanged"); } }
		public string S50OutdatedFestMerkevareReseptGyltighetHasChanged { get { return Translate("S50OutdatedFestMerkevareReseptGyltighetHasChanged"); } }
		public string S50OutdatedFestVirkestoffSortertVirkestoffMedStyrkeHasChanged { get { return Translate("S50OutdatedFestVirkestoffSortertVirkestoffMedStyrkeHasChanged"); } }
		public string S50OutdatedFestPakningPakningsInfoHasChanged { get { return Translate("S50OutdatedFestPakningPakningsInfoHasChanged"); } }
		public string S50OutdatedFestPakningIsNotRegisteredInDatabase { get { return Translate("S50OutdatedFestPakningIsNotRegisteredInDatabase"); } }
		public string S50OutdatedFestUnknownReason { get { return Translate("S50OutdatedFestUnknownReason"); } }
		/// <summary>
		/// The InconsistentMedData entries provide a caption, a body text, two column headers and
		/// two RefKode texts. The valid and invalid texts are separate keys rather than one
		/// formatted message.
		/// </summary>
		public string S50InconsistentMedDataWarningCaption { get { return Translate("S50InconsistentMedDataWarningCaption"); } }
		public string S50InconsistentMedDataWarningText { get { return Translate("S50InconsistentMedDataWarningText"); } }
		public string S50InconsistentMedDataOldPrescriptionHeader { get { return Translate("S50InconsistentMedDataOldPrescriptionHeader"); } }
		public string S50InconsistentMedDataFestMedicationHeader { get { return Translate("S50InconsistentMedDataFestMedicationHeader"); } }
		public string S50InconsistentMedDataRefKodeInvalid { get { return Translate("S50InconsistentMedDataRefKodeInvalid"); } }
		public string S50InconsistentMedDataRefKodeValid { get { return Translate("S50InconsistentMedDataRefKodeValid"); } }
		/// <summary>
		/// The OnImport variants use keys distinct from the non-import reasons above. Changing one
		/// of them does not affect its counterpart.
		/// </summary>
		public string S50OutdatedFestOnImportWarningCaption { get { return Translate("S50OutdatedFestOnImportWarningCaption"); } }
		public string S50OutdatedFestOnImportHasCondition { get { return Translate("S50OutdatedFestOnImportHasCondition"); } }
		public string S50OutdatedFestOnImportHasSlvVarsling { get { return Translate("S50OutdatedFestOnImportHasSlvVarsling"); } }
		public string S50OutdatedFestOnImportHasConditionNotMet { get { return Translate("S50OutdatedFestOnImportHasConditionNotMet"); } }
		/// <summary>
		/// The OutdatedRefusjon entries follow the same pattern as the OutdatedFest entries: one
		/// caption, several reasons and an unknown-reason text, each read on its own.
		/// </summary>
		public string S50OutdatedRefusjonWarningCaption { get { return Translate("S50OutdatedRefusjonWarningCaption"); } }
		public string S50OutdatedRefusjonConditionNotMet { get { return Translate("S50OutdatedRefusjonConditionNotMet"); } }
		public string S50OutdatedRefusjonM12Expired { get { return Translate("S50OutdatedRefusjonM12Expired"); } }
		public string S50OutdatedRefusjonNewConditionAdded { get { return Translate("S50OutdatedRefusjonNewConditionAdded"); } }
		public string S50OutdatedRefusjonRefCodeInvalid { get { return Translate("S50OutdatedRefusjonRefCodeInvalid"); } }
		public string S50OutdatedRefusjonConditionRemoved { get { return Translate("S50OutdatedRefusjonConditionRemoved"); } }
		public string S50OutdatedRefusjonDifferentCodingSystem { get { return Translate("S50OutdatedRefusjonDifferentCodingSystem"); } }
		public string S50OutdatedRefusjonUnknownReason { get { return Translate("S50OutdatedRefusjonUnknownReason"); } }
		/// <summary>
		/// These OnImportToVib texts are separate keys from both the plain OutdatedRefusjon entries
		/// and the OnImport entries. Callers must read the member that matches the situation.
		/// </summary>
		public string S50OutdatedRefusjonOnImportToVibWarningCaption { get { return Translate("S50OutdatedRefusjonOnImportToVibWarningCaption"); } }
		public string S50OutdatedRefusjonOnImportToVibConditionNotMet { get { return Translate("S50OutdatedRefusjonOnImportToVibConditionNotMet"); } }
		public string S50OutdatedRefusjonOnImportToVibHasCondition { get { return Translate("S50OutdatedRefusjonOnImportToVibHasCondition"); } }
		/// <summary>
		/// The PreviouslyDiscontinued entries provide a caption and three field labels, for
		/// ingredient, date and comments. S50PreviouslyDiscontinuedMedication further down is
		/// another key with no link to these.
		/// </summary>
		public string S50PreviouslyDiscontinuedWarningCaption { get { return Translate("S50PreviouslyDiscontinuedWarningCaption"); } }
		public string S50PreviouslyDiscontinuedWarningIngredient { get { return Translate("S50PreviouslyDiscontinuedWarningIngredient"); } }
		public string S50PreviouslyDiscontinuedWarningDate { get { return Translate("S50PreviouslyDiscontinuedWarningDate"); } }
		public string S50PreviouslyDiscontinuedWarningComments { get { return Translate("S50PreviouslyDiscontinuedWarningComments"); } }
		/// <summary>
		/// Button texts come in continue/cancel or do/do-not sets. They are independent properties,
		/// so pairing them on a dialog is the caller's job.
		/// </summary>
		public string S50RenewWithChangeButtonText { get { return Translate("S50RenewWithChangeButtonText"); } }
		public string S50ImportContinueButtonText { get { return Translate("S50ImportContinueButtonText"); } }
		public string S50ImportCancelButtonText { get { return Translate("S50ImportCancelButtonText"); } }
		public string S50RenewStoppedContinueButtonText { get { return Translate("S50RenewStoppedContinueButtonText"); } }
		public string S50RenewStoppedCancelButtonText { get { return Translate("S50RenewStoppedCancelButtonText"); } }
		public string S50UpdateLibButtonText { get { return Translate("S50UpdateLibButtonText"); } }
		public string S50DoNotUpdateLibButtonText { get { return Translate("S50DoNotUpdateLibButtonText"); } }
		public string S50UpdateCancelButtonText { get { return Translate("S50UpdateCancelButtonText"); } }
		public string S50UpdateButtonText { get { return Translate("S50UpdateButtonText"); } }
		public string S50UpdateWithChangeButtonText { get { return Translate("S50UpdateWithChangeButtonText"); } }
		public string S50RemoveFromVibText { get { return Translate("S50RemoveFromVibText"); } }
		public string S50DoNotRemoveFromVibText { get { return Translate("S50DoNotRemoveFromVibText"); } }
		/// <summary>
		/// Labels and diff headers for a comparison view. S50DiffOldHeader and S50DiffNewHeader are
		/// separate keys, so the old and new columns can be translated independently.
		/// </summary>
		public string S50ActiveIngredientsLabel { get { return Translate("S50ActiveIngredientsLabel"); } }
		public string S50WarningsLabel { get { return Translate("S50WarningsLabel"); } }
		public string S50PrescriptinDiffLabel { get { return Translate("S50PrescriptinDiffLabel"); } }
		public string S50IgnorePrescriptionLabel { get { return Translate("S50IgnorePrescriptionLabel"); } }
		public string S50DiffOldHeader { get { return Translate("S50DiffOldHeader"); } }
		public string S50DiffNewHeader { get { return Translate("S50DiffNewHeader"); } }
		public string S50Reit { get { return Translate("S50Reit"); } }
		public string S50SeePrescriptionDiffBelow { get { return Translate("S50SeePrescriptionDiffBelow"); } }
		public string S50PreviouslyDiscontinuedMedication { get { return Translate("S50PreviouslyDiscontinuedMedication"); } }
		/// <summary>
		/// Caption-and-text pairs for further warning kinds. Each caption and each text is its own
		/// key, so a missing translation affects only the member that reads it.
		/// </summary>
		public string S50InterventionWarningCaption { get { return Translate("S50InterventionWarningCaption"); } }
		public string S50InterventionReason { get { return Translate("S50InterventionReason"); } }
		public string S50InterventionChange { get { return Translate("S50InterventionChange"); } }
		public string S50PrescriptionUpdatedWarningCaption { get { return Translate("S50PrescriptionUpdatedWarningCaption"); } }
		public string S50NegativeSlvResponseWarningCaption { get { return Translate("S50NegativeSlvResponseWarningCaption"); } }
		public string S50NegativeSlvResponseWarningReasonLabel { get { return Translate("S50NegativeSlvResponseWarningReasonLabel"); } }
		public string S50HeadOfHistoryChainInM1PendingWarningCaption { get { return Translate("S50HeadOfHistoryChainInM1PendingWarningCaption"); } }
		public string S50HeadOfHistoryChainInM1PendingWarningText { get { return Translate("S50HeadOfHistoryChainInM1PendingWarningText"); } }
		public string S50MissingDischargeDateWarningCaption { get { return Translate("S50MissingDischargeDateWarningCaption"); } }
		public string S50MissingDischargeDateWarningText { get { return Translate("S50MissingDischargeDateWarningText"); } }
		public string S50UnknownInteractionWarningCaption { get { return Translate("S50UnknownInteractionWarningCaption"); } }
		public string S50UnknownInteractionWarningText { get { return Translate("S50UnknownInteractionWarningText"); } }
		public string S50DoubleMedicationWarningCaption { get { return Translate("S50DoubleMedicationWarningCaption"); } }
		public string S50DoubleMedicationWarningText { get { return Translate("S50DoubleMedicationWarningText"); } }
		public string S50InteractionCheckNotDoneWarningText { get { return Translate("S50InteractionCheckNotDoneWarningText"); } }
		/// <summary>
		/// Previous/New pairs for four compared attributes. These properties contain no
		/// placeholders, so the actual old and new values must be shown by the caller next to these
		/// labels.
		/// </summary>
		public string S50ConditionAddedOtherConditions { get { return Translate("S50ConditionAddedOtherConditions"); } }
		public string S50PreviousReseptGruppe { get { return Translate("S50PreviousReseptGruppe"); } }
		public string S50NewReseptGruppe { get { return Translate("S50NewReseptGruppe"); } }
		public string S50PreviousPreparatType { get { return Translate("S50PreviousPreparatType"); } }
		public string S50NewPreparatType { get { return Translate("S50NewPreparatType"); } }
		public string S50PreviousVarenavn { get { return Translate("S50PreviousVarenavn"); } }
		public string S50NewVarenavn { get { return Translate("S50NewVarenavn"); } }
		public string S50PreviousGyldighet { get { return Translate("S50PreviousGyldighet"); } }
		public string S50NewGyldighet { get { return Translate("S50NewGyldighet"); } }
		/// <summary>
		/// S50And is a bare connective word. If it is used to join items, the joining happens
		/// outside this class.
		/// </summary>
		public string S50And { get { return Translate("S50And"); } }
		public string S50NoKnownVirkestoff { get { return Translate("S50NoKnownVirkestoff"); } }

		/// <summary>
		/// S51 group: a title and labels for an original message and a reply.
		/// </summary>
		public string S51Title { get { return Translate("S51Title"); } }
		public string S51OriginalMessage { get { return Translate("S51OriginalMessage"); } }
		public string S51ReplyMessage { get { return Translate("S51ReplyMessage"); } }

		/// <summary>
		/// S52, S53 and S54 start with a single title each. S52 and S53 have nothing else.
		/// </summary>
		public string S52Title { get { return Translate("S52Title"); } }

		public string S53Title { get { return Translate("S53Title"); } }

		public string S54Title { get { return Translate("S54Title"); } }
		/// <summary>
		/// S54 texts cover two grid column headers and buttons for adding and removing rows. Each
		/// button has its own key rather than one formatted text.
		/// </summary>
		public string S54GridColumnRate { get { return Translate("S54GridColumnRate"); } }
		public string S54GridColumnTime { get { return Translate("S54GridColumnTime"); } }
		public string S54Add1FButtonText { get { return Translate("S54Add1FButtonText"); } }
		public string S54Add1IButtonText { get { return Translate("S54Add1IButtonText"); } }
		public string S54AddH1ButtonText { get { return Translate("S54AddH1ButtonText"); } }
		public string S54RemoveButtonText { get { return Translate("S54RemoveButtonText"); } }

		/// <summary>
		/// S55 group: page names for a six-step wizard numbered Page0 to Page5, followed by the
		/// texts each page shows. The digits are part of the keys only; nothing here enforces page
		/// order.
		/// </summary>
		public string S55Title { get { return Translate("S55Title"); } }
		public string S55Page0Welcome { get { return Translate("S55Page0Welcome"); } }
		public string S55Page1InstallDb { get { return Translate("S55Page1InstallDb"); } }
		public string S55Page2ConfigDb { get { return Translate("S55Page2ConfigDb"); } }
		public string S55Page3InstallSchema { get { return Translate("S55Page3InstallSchema"); } }
		public string S55Page4SuperUser { get { return Translate("S55Page4SuperUser"); } }
		public string S55Page5Finished { get { return Translate("S55Page5Finished"); } }
		public string S55WelcomeMessage { get { return Translate("S55WelcomeMessage"); } }
		public string S55WizardInformationAndPupose { get { return Translate("S55WizardInformationAndPupose"); } }
		public string S55ApplicationRequirements { get { return Translate("S55ApplicationRequirements"); } }
		/// <summary>
		/// Eight service-state texts, one per state name. This class only supplies the texts;
		/// mapping an actual state value to the right property is left to the caller.
		/// </summary>
		public string S55ServiceStateNotInstalled { get { return Translate("S55ServiceStateNotInstalled"); } }
		public string S55ServiceStateRunning { get { return Translate("S55ServiceStateRunning"); } }
		public string S55ServiceStateStopped { get { return Translate("S55ServiceStateStopped"); } }
		public string S55ServiceStatePaused { get { return Translate("S55ServiceStatePaused"); } }
		public string S55ServiceStateStartPending { get { return Translate("S55ServiceStateStartPending"); } }
		public string S55ServiceStateStopPending { get { return Translate("S55ServiceStateStopPending"); } }
		public string S55ServiceStateContinuePending { get { return Translate("S55ServiceStateContinuePending"); } }
		public string S55ServiceStatePausePending { get { return Translate("S55ServiceStatePausePending"); } }
		public string S55StartService { get { return Translate("S55StartService"); } }
		public string S55WelcomeStatusConnectedMessage { get { return Translate("S55WelcomeStatusConnectedMessage"); } }
		public string S55WelcomeStatusNotConnectedMessage { get { return Translate("S55WelcomeStatusNotConnectedMessage"); } }
		/// <summary>
		/// Texts for the database page: title, messages, a download link caption and confirmation
		/// button texts.
		/// </summary>
		public string S55DbTitle { get { return Translate("S55DbTitle"); } }
		public string S55DbMessage { get { return Translate("S55DbMessage"); } }
		public string S55DbUserRightsMessage { get { return Translate("S55DbUserRightsMessage"); } }
		public string S55DbDownloadInfo { get { return Translate("S55DbDownloadInfo"); } }
		public string S55DbDownloadFromMicrosoftButton { get { return Translate("S55DbDownloadFromMicrosoftButton"); } }
		public string S55DbConfirm { get { return Translate("S55DbConfirm"); } }
		public string S55DbConfirmThatSqlServerHasBeenInstalledButton { get { return Translate("S55DbConfirmThatSqlServerHasBeenInstalledButton"); } }
		public string S55SqlServerInstallationConfirmed { get { return Translate("S55SqlServerInstallationConfirmed"); } }
		/// <summary>
		/// Texts for the database configuration page: three connection-mode radio buttons, field
		/// labels for server, database, user, password and connection string, and a verify button.
		/// </summary>
		public string S55DbConfigTitle { get { return Translate("S55DbConfigTitle"); } }
		public string S55DbConfigRadioButtonWindows { get { return Translate("S55DbConfigRadioButtonWindows"); } }
		public string S55DbConfigRadioButtonSqlServer { get { return Translate("S55DbConfigRadioButtonSqlServer"); } }
		public string S55DbConfigRadioButtonAdvanced { get { return Translate("S55DbConfigRadioButtonAdvanced"); } }
		public string S55DbConfigServerName { get { return Translate("S55DbConfigServerName"); } }
		public string S55DbConfigDatabaseName { get { return Translate("S55DbConfigDatabaseName"); } }
		public string S55DbConfigUserName { get { return Translate("S55DbConfigUserName"); } }
		public string S55DbConfigPassword { get { return Translate("S55DbConfigPassword"); } }
		public string S55DbConfigConnectionstring { get { return Translate("S55DbConfigConnectionstring"); } }
		public string S55DbConfigVerifyButton { get { return Translate("S55DbConfigVerifyButton"); } }
		/// <summary>
		/// Results of validating a configuration, from success through each failure kind. Each
		/// outcome has its own property and none takes arguments, so details such as server names
		/// cannot be inserted into these texts here.
		/// </summary>
		public string S55DbConfigMessageConfigHasBeenValidated { get { return Translate("S55DbConfigMessageConfigHasBeenValidated"); } }
		public string S55DbConfigMessageConfigHasNotBeenValidated { get { return Translate("S55DbConfigMessageConfigHasNotBeenValidated"); } }
		public string S55DbConfigMessageCannotWriteToRegisty { get { return Translate("S55DbConfigMessageCannotWriteToRegisty"); } }
		public string S55DbConfigMessageOkConnectionToANewDatabase { get { return Translate("S55DbConfigMessageOkConnectionToANewDatabase"); } }
		public string S55DbConfigMessageOkConnectingToAnExistingDatabase { get { return Translate("S55DbConfigMessageOkConnectingToAnExistingDatabase"); } }
		public string S55DbConfigMessageOkConnectingToAnExistingDatabaseInProductionMode { get { return Translate("S55DbConfigMessageOkConnectingToAnExistingDatabaseInProductionMode"); } }
		public string S55DbConfigMessageNoConnectionStringToValidate { get { return Translate("S55DbConfigMessageNoConnectionStringToValidate"); } }
		public string S55DbConfigMessageInvalidFormat { get { return Translate("S55DbConfigMessageInvalidFormat"); } }
		public string S55DbConfigMessageCannotConnectToDatabaseServer { get { return Translate("S55DbConfigMessageCannotConnectToDatabaseServer"); } }
		public string S55DbConfigMessageInitialCatalogNotDefined { get { return Translate("S55DbConfigMessageInitialCatalogNotDefined"); } }
		public string S55DbConfigMessageInsufficientRightsOnDbServerToCreateDatabase { get { return Translate("S55DbConfigMessageInsufficientRightsOnDbServerToCreateDatabase"); } }
		public string S55DbConfigMessageInsufficientRightsOnDbServerToQuerySystemTables { get { return Translate("S55DbConfigMessageInsufficientRightsOnDbServerToQuerySystemTables"); } }
		public string S55DbConfigMessageDatabaseIsForSomeOtherSystem { get { return Translate("S55DbConfigMessageDatabaseIsForSomeOtherSystem"); } }
		public string S55DbConfigMessageDatabaseServerIsTooOld { get { return Translate("S55DbConfigMessageDatabaseServerIsTooOld"); } }
		/// <summary>
		/// Texts for the schema installation page, with separate keys for success, general error, a
		/// specific error case, warning and retry.
		/// </summary>
		public string S55SchemaTitle { get { return Translate("S55SchemaTitle"); } }
		public string S55SchemaInstallMessage { get { return Translate("S55SchemaInstallMessage"); } }
		public string S55SchemaInstallButton { get { return Translate("S55SchemaInstallButton"); } }
		public string S55SchemaInstallSuccessful { get { return Translate("S55SchemaInstallSuccessful"); } }
		public string S55SchemaInstallError { get { return Translate("S55SchemaInstallError"); } }
		public string S55SchemaInstallErrorNotInStagingMode { get { return Translate("S55SchemaInstallErrorNotInStagingMode"); } }
		public string S55SchemaInstallWarning { get { return Translate("S55SchemaInstallWarning"); } }
		public string S55SchemaInstallTryAgain { get { return Translate("S55SchemaInstallTryAgain"); } }
		/// <summary>
		/// Certificate installation results. The success-but-partial case is a distinct key from
		/// both plain success and failure.
		/// </summary>
		public string S55InstallRfCertificateText { get { return Translate("S55InstallRfCertificateText"); } }
		public string S55InstallRfCertificateSuccess { get { return Translate("S55InstallRfCertificateSuccess"); } }
		public string S55InstallRfCertificateSuccessButFailedToInstallCaCertificate { get { return Translate("S55InstallRfCertificateSuccessButFailedToInstallCaCertificate"); } }
		public string S55InstallRfCertificateFailure { get { return Translate("S55InstallRfCertificateFailure"); } }
		/// <summary>
		/// Like S43FontNotFoundMessage, this formats the translated text with the caller's args.
		/// The caller must pass at least as many values as the highest placeholder index plus one,
		/// or string.Format throws FormatException.
		/// </summary>
		public string S55CertificateSchemaUnauthorizedDirectoryAccess(params object[] args) { return string.Format(Translate("S55CertificateSchemaUnauthorizedDirectoryAccess"), args); }
		/// <summary>
		/// The same formatting rule applies as above. This one and its neighbour read different
		/// keys, so their texts may expect different numbers of arguments.
		/// </summary>
		public string S55CertificateDirectoryNotFound(params object[] args) { return string.Format(Translate("S55CertificateDirectoryNotFound"), args); }
		public string S55InstallVerisignCertificateSuccess { get { return Translate("S55InstallVerisignCertificateSuccess"); } }
		public string S55InstallVerisignCertificateFailure { get { return Translate("S55InstallVerisignCertificateFailure"); } }
		/// <summary>
		/// Texts for the super-user page: title, two information texts, a create button and three
		/// outcome messages.
		/// </summary>
		public string S55SuperUserTitle { get { return Translate("S55SuperUserTitle"); } }
		public string S55SuperUserCertificateInformation { get { return Translate("S55SuperUserCertificateInformation"); } }
		public string S55SuperUserInformation { get { return Translate("S55SuperUserInformation"); } }
		public string S55SuperUserCreateButton { get { return Translate("S55SuperUserCreateButton"); } }
		public string S55SuperUserSuccessfullyCreated { get { return Translate("S55SuperUserSuccessfullyCreated"); } }
		public string S55SuperUserSuccessfullyCreatedWithoutSmartCard { get { return Translate("S55SuperUserSuccessfullyCreatedWithoutSmartCard"); } }
		public string S55SuperUserErrorNotInStagingMode { get { return Translate("S55SuperUserErrorNotInStagingMode"); } }
		/// <summary>
		/// Field labels and validation texts for the admin account form. The required and
		/// must-match checks are not made here; these members only return the texts.
		/// </summary>
		public string S55AdminUsernameLabel { get { return Translate("S55AdminUsernameLabel"); } }
		public string S55AdminPasswordLabel { get { return Translate("S55AdminPasswordLabel"); } }
		public string S55RepeatAdminPasswordLabel { get { return Translate("S55RepeatAdminPasswordLabel"); } }
		public string S55PasswordsMustMatch { get { return Translate("S55PasswordsMustMatch"); } }
		public string S55AssociateSmartcardWithAdmin { get { return Translate("S55AssociateSmartcardWithAdmin"); } }
		public string S55AdminUsernameRequired { get { return Translate("S55AdminUsernameRequired"); } }
		public string S55AdminPasswordRequired { get { return Translate("S55AdminPasswordRequired"); } }
		/// <summary>
		/// Texts for the final wizard page and the wizard's navigation buttons.
		/// </summary>
		public string S55FinishedPageTitle { get { return Translate("S55FinishedPageTitle"); } }
		public string S55FinishedPageMessage { get { return Translate("S55FinishedPageMessage"); } }
		public string S55FinishedRunAdminClientButton { get { return Translate("S55FinishedRunAdminClientButton"); } }
		public string S55NextButton { get { return Translate("S55NextButton"); } }
		public string S55CloseButton { get { return Translate("S55CloseButton"); } }

        /// <summary>
        /// S56 group: a title, headings for two card lists, an expiry label, a select button and a
        /// text for when no card is found.
        /// </summary>
        public string S56Title { get { return Translate("S56Title"); } }
        public string S56MySmartCards { get { return Translate("S56MySmartCards"); } }
        public string S56OtherSmartCards { get { return Translate("S56OtherSmartCards"); } }
        public string S56Expires { get { return Translate("S56Expires"); } }
        public string S56SelectButton { get { return Translate("S56SelectButton"); } }
        public string S56NoSmartCardFound { get { return Translate("S56NoSmartCardFound"); } }

		/// <summary>
		/// S57 group: a title, save and close captions, a filter label, a save-changes prompt,
		/// field labels and four saving status texts.
		/// </summary>
		public string S57Title { get { return Translate("S57Title"); } }
		public string S57Save { get { return Translate("S57Save"); } }
		public string S57Close { get { return Translate("S57Close"); } }
		public string S57ShowOnlyActiveUsers { get { return Translate("S57ShowOnlyActiveUsers"); } }
		public string S57SaveChangesTitle { get { return Translate("S57SaveChangesTitle"); } }
		/// <summary>
		/// The only formatted member in S57. Its translated text is passed to string.Format with
		/// args, so if Translate returns null, string.Format throws ArgumentNullException instead
		/// of returning an empty message.
		/// </summary>
		public string S57SaveChangesMessage(params object[] args) { return string.Format(Translate("S57SaveChangesMessage"), args); }
		public string S57SaveChangesButton { get { return Translate("S57SaveChangesButton"); } }
		public string S57DiscardChanges { get { return Translate("S57DiscardChanges"); } }
		public string S57UserIsActive { get { return Translate("S57UserIsActive"); } }
		public string S57Username { get { return Translate("S57Username"); } }
		/// <summary>
		/// The four saving status texts are separate keys. A caller reports the started, complete,
		/// nothing-to-save or error state by reading the matching property.
		/// </summary>
		public string S57SavingStarted { get { return Translate("S57SavingStarted"); } }
		public string S57SavingComplete { get { return Translate("S57SavingComplete"); } }
		public string S57SavingNothing { get { return Translate("S57SavingNothing"); } }
		public string S57SavingError { get { return Translate("S57SavingError"); } }

		/// <summary>
		/// S58 group: a title, a path label and a tooltip for the path field.
		/// </summary>
		public string S58ImportTitle { get { return Translate("S58ImportTitle"); } }
		public string S58ImportPathLabel { get { return Translate("S58ImportPathLabel"); } }
		public string S58ImportPathTooltip { get { return Translate("S58ImportPathTooltip"); } }
	}
}
