/*
 * Registers a default text for every screen key listed here and gives each key a member that the
 * screens read. Registration runs once, during static initialisation: DefineScreenTexts calls
 * Define for the whole list, and its true result fills ScreenTextsDefined. After that, keys whose
 * default has no placeholder are read through get-only properties that call Translate on each
 * read. Keys whose default carries {0}-style placeholders are read through methods that pass the
 * translated text and their params arguments to string.Format. Only the repeated key literal links
 * a Define call to its accessor, so the two spellings must match exactly.
 */
namespace FM.Client.ViewModel
{
    /// <summary>
    /// Texts the client's screens, models and views name that no piece of this class (nor FM.Common's
    /// I18NProperties) defines. No part holds their texts: the default (English) text of each is made
    /// from its key (the screen prefix dropped, the words split), with one placeholder per argument its
    /// callers pass; the Norwegian texts come from the translations file like all others.
    /// </summary>
    public partial class I18NProperties
    {
        /// <summary>
        /// Runs with the other static initialisers, before the static constructor creates Instance.
        /// </summary>
        private static readonly bool ScreenTextsDefined = DefineScreenTexts();

        /// <summary>
        /// Runs as the initializer of ScreenTextsDefined, so it runs once per application domain,
        /// before any instance member can read a text. The C# language leaves the order of static
        /// field initializers across separate partial declarations of a class unspecified. Within
        /// this declaration this is the only one, so no Define call here may assume that texts
        /// registered elsewhere are already present. The constant true result exists only so the
        /// call can sit in a field initializer.
        /// </summary>
        private static bool DefineScreenTexts()
        {
            // The calls are in ordinal key order: digits sort before letters and upper case before
            // lower case. That is why the S100 to S109 keys sit between the S09 and S10 keys, why
            // S15AKWeekNumber precedes S15AkDosingWithStopDate, and why S01To05GridColumn keys
            // precede S01To05Gridcolumn keys. The accessors further down follow the same order, so
            // a key is found at the same relative place in both lists. Both C02 checkbox texts
            // carry no placeholder and are read as properties.
            Define("C02PllEnabledCheckboxAll", @"Pll enabled checkbox all");
            Define("C02PllEnabledCheckboxUser", @"Pll enabled checkbox user");
            // The default ends in {0}, so the matching accessor is a method. With the default text
            // in effect, C04DeleteProtocolMessage("Weekly") yields "Delete protocol message:
            // Weekly". Called with no argument, the params array is empty, {0} has nothing to fill
            // it, and string.Format throws FormatException. The title key below also carries {0}
            // and is a method as well, so the caller must give the same value to both.
            Define("C04DeleteProtocolMessage", @"Delete protocol message: {0}");
            Define("C04DeleteProtocolTitle", @"Delete protocol title: {0}");
            // The C06 and C07 keys register word-for-word identical defaults under separate keys:
            // copy, deactivate and move texts, each with a message and a title. Each key is looked
            // up on its own. A translation or changed default for a C06 key therefore never
            // reaches the C07 key of the same name, and both must be edited when the two screens
            // are meant to stay alike.
            Define("C06CopyFromMessage", @"Copy from message: {0}");
            Define("C06CopyFromTitle", @"Copy from title: {0}");
            // This key has no placeholder, so it is read through a property rather than a method,
            // and a binding path in a view can name it directly. Its C07 twin further down behaves
            // the same way. Neither takes the scope or preparation name that the neighbouring
            // formatted texts take.
            Define("C06DeactivateFromScopeMessage", @"Deactivate from scope message");
            Define("C06DeactivateFromScopeTitle", @"Deactivate from scope title");
            // In this message and title pair only the message carries {0}, so only the message is
            // a method. A caller passes the preparation name, or whatever value it chooses, to
            // C06DeactivatePreparationMessage alone and reads C06DeactivatePreparationTitle as a
            // property. Adding {0} to the title default later would not give it a parameter: its
            // accessor would have to become a method too.
            Define("C06DeactivatePreparationMessage", @"Deactivate preparation message: {0}");
            Define("C06DeactivatePreparationTitle", @"Deactivate preparation title");
            Define("C06MoveFromMessage", @"Move from message: {0}");
            Define("C06MoveFromTitle", @"Move from title: {0}");
            Define("C07CopyFromMessage", @"Copy from message: {0}");
            Define("C07CopyFromTitle", @"Copy from title: {0}");
            Define("C07DeactivateFromScopeMessage", @"Deactivate from scope message");
            Define("C07DeactivateFromScopeTitle", @"Deactivate from scope title");
            Define("C07DeactivatePreparationMessage", @"Deactivate preparation message: {0}");
            Define("C07DeactivatePreparationTitle", @"Deactivate preparation title");
            Define("C07MoveFromMessage", @"Move from message: {0}");
            Define("C07MoveFromTitle", @"Move from title: {0}");
            // The C08 keys cover consent texts, expire interval checks and RF headers. Of them,
            // ExpireIntervalTooLarge, LastM8ConsentText, LastRejectedByText, LastRejectedText,
            // LastRfConsentTextNoExpireTime, LastRfConsentTextWithTime and PermissionRejected take
            // arguments. ConsentGivenInconclusive, the two expire-date checks,
            // LastRfConsentTextNoDates, RfErrorMessage and both headers are plain properties.
            Define("C08ConsentGivenInconclusive", @"Consent given inconclusive");
            Define("C08ExpireIntervalMustNotBeNegative", @"Expire interval must not be negative");
            // This key has one placeholder: with the default, C08ExpireIntervalTooLarge(400) gives
            // "Expire interval too large: 400". string.Format renders numbers with the current
            // culture. A decimal such as 1.5 therefore shows as "1,5" under a culture whose
            // decimal separator is a comma. An int shows without group separators, because the
            // placeholder has no format string.
            Define("C08ExpireIntervalTooLarge", @"Expire interval too large: {0}");
            Define("C08LastM8ConsentText", @"Last m 8 consent text: {0}");
            Define("C08LastRejectedByText", @"Last rejected by text: {0}");
            Define("C08LastRejectedText", @"Last rejected text: {0}");
            // Three consent variants take zero, one and two arguments. NoDates has none and is a
            // property, NoExpireTime takes one, and WithTime takes two. A caller picks the variant
            // that matches the values it holds. Passing two values to NoExpireTime does no harm,
            // since string.Format ignores surplus arguments. Passing one value to WithTime throws
            // FormatException when {1} is reached.
            Define("C08LastRfConsentTextNoDates", @"Last rf consent text no dates");
            Define("C08LastRfConsentTextNoExpireTime", @"Last rf consent text no expire time: {0}");
            // Arguments fill {0} and {1} by position: C08LastRfConsentTextWithTime("a", "b") gives
            // "Last rf consent text with time: a b". A translation may place {1} before {0} to
            // suit its grammar. Callers must therefore keep a fixed argument order and pass
            // separate values, rather than joining the values into one string themselves.
            Define("C08LastRfConsentTextWithTime", @"Last rf consent text with time: {0} {1}");
            Define("C08MustSpecifyExpireDate", @"Must specify expire date");
            Define("C08PermissionRejected", @"Permission rejected: {0}");
            Define("C08RfErrorMessage", @"Rf error message");
            Define("C08RfFastlegeHeader", @"Rf fastlege header");
            Define("C08RfHospitalHeader", @"Rf hospital header");
            Define("C09FirstDiscoveredUnknown", @"First discovered unknown");
            Define("C09NotSpecified", @"Not specified");
            // Takes a single value through C10LastReceivedM8(args). A DateTime passed here is
            // shown by string.Format in the current culture's general date-and-time form, unless a
            // translation adds a format such as {0:d}. The Subscribe and Unsubscribe keys just
            // below are plain labels read as properties.
            Define("C10LastReceivedM8", @"Last received m 8: {0}");
            Define("C10Subscribe", @"Subscribe");
            Define("C10Unsubscribe", @"Unsubscribe");
            // The C12 block holds labels, "must have value" validation texts and RF
            // connection-test results. The labels and validation texts take no arguments and are
            // properties. Most test results take one to three values, listed at the first of them
            // below, so a caller reporting a test outcome has to check the argument count of the
            // exact key it uses.
            Define("C12Institution", @"Institution");
            Define("C12InstitutionEnhId", @"Institution enh id");
            Define("C12InstitutionHerId", @"Institution her id");
            Define("C12LocalOrgCertificate", @"Local org certificate");
            Define("C12Rf", @"Rf");
            Define("C12RfCertificate", @"Rf certificate");
            Define("C12RfCertificateMustHaveValue", @"Rf certificate must have value");
            Define("C12RfDnsIdentity", @"Rf dns identity");
            Define("C12RfDnsIdentityMustHaveValue", @"Rf dns identity must have value");
            // Several RfTest results from here on take arguments. CertPrivateKeyNotFound,
            // CertificateChainInvalid, CertificateExpired, CertificateInvalid, CertificateNotFound
            // and TimeOut take one. MessageRejected, SecurityFault and ServiceNotReachable take
            // two. DnsIdNotMatching takes three. RfNotEnabledForInstallation, SeeErrorMessage,
            // Successful, SuccessfulWaitingForAsyncMessage, Trying and UnknownFault take none.
            Define("C12RfTestCertPrivateKeyNotFound", @"Rf test cert private key not found: {0}");
            Define("C12RfTestCertificateChainInvalid", @"Rf test certificate chain invalid: {0}");
            Define("C12RfTestCertificateExpired", @"Rf test certificate expired: {0}");
            Define("C12RfTestCertificateInvalid", @"Rf test certificate invalid: {0}");
            Define("C12RfTestCertificateNotFound", @"Rf test certificate not found: {0}");
            // This key has three placeholders: C12RfTestDnsIdNotMatching("x", "y", "z") yields "Rf
            // test dns id not matching: x y z" with the default. A call with two values throws
            // FormatException when {2} is reached. Nothing in the accessor catches that exception,
            // so it reaches whatever code built the message.
            Define("C12RfTestDnsIdNotMatching", @"Rf test dns id not matching: {0} {1} {2}");
            Define("C12RfTestMessageRejected", @"Rf test message rejected: {0} {1}");
            // Plain results such as this one are properties. They sit among the formatted RfTest
            // results only because of the ordinal key order, not because they belong to one step
            // of the test.
            Define("C12RfTestRfNotEnabledForInstallation", @"Rf test rf not enabled for installation");
            Define("C12RfTestSecurityFault", @"Rf test security fault: {0} {1}");
            Define("C12RfTestSeeErrorMessage", @"Rf test see error message");
            Define("C12RfTestServiceNotReachable", @"Rf test service not reachable: {0} {1}");
            Define("C12RfTestSuccessful", @"Rf test successful");
            Define("C12RfTestSuccessfulWaitingForAsyncMessage", @"Rf test successful waiting for async message");
            Define("C12RfTestTimeOut", @"Rf test time out: {0}");
            Define("C12RfTestTrying", @"Rf test trying");
            Define("C12RfTestUnknownFault", @"Rf test unknown fault");
            Define("C12RfWebServiceUrl", @"Rf web service url");
            Define("C12RfWebServiceUrlMustHaveValue", @"Rf web service url must have value");
            // The casing of the words follows the key: TestRFAsync keeps "RF" upper case, while
            // TestRfAsyncUserCancelled below gives "rf". The two families also sort apart: every
            // TestRFAsync key and TestRFSignMessageSelectedUser come before
            // TestRfAsyncUserCancelled, because upper-case F precedes lower-case f in ordinal
            // order. Of this group, only TestRFAsyncSuccess and TestRFSignMessageSelectedUser take
            // a value.
            Define("C12TestRFAsync", @"Test RF async");
            Define("C12TestRFAsyncSuccess", @"Test RF async success: {0}");
            Define("C12TestRFAsyncWaiting", @"Test RF async waiting");
            Define("C12TestRFSignMessageSelectedUser", @"Test RF sign message selected user: {0}");
            Define("C12TestRfAsyncUserCancelled", @"Test rf async user cancelled");
            // Keys without a screen prefix keep all their words in the default text. That covers
            // this one and the Clipboard, EpjApi, LongTime, ReportsNoKurve and ReportsTwoKurve
            // keys. Such keys sort before the R and S screen keys because "Ca", "Cl", "E" and "L"
            // precede "R" and "S".
            Define("CannotRenewReasonForSomeReason", @"Cannot renew reason for some reason");
            // ClipboardAdmission, ClipboardDischarge and ClipboardPreliminaryAdmission each take
            // two arguments. ClipboardAdmissionSources, ClipboardFollowUp, ClipboardIndication and
            // ClipboardSteppedMedicationsFenbenor are plain headings. With the default,
            // ClipboardDischarge("a", "b") yields "Clipboard discharge: a b". The result is a new
            // string on each call, and nothing is stored here.
            Define("ClipboardAdmission", @"Clipboard admission: {0} {1}");
            Define("ClipboardAdmissionSources", @"Clipboard admission sources");
            Define("ClipboardDischarge", @"Clipboard discharge: {0} {1}");
            Define("ClipboardFollowUp", @"Clipboard follow up");
            Define("ClipboardIndication", @"Clipboard indication");
            Define("ClipboardPreliminaryAdmission", @"Clipboard preliminary admission: {0} {1}");
            Define("ClipboardSteppedMedicationsFenbenor", @"Clipboard stepped medications fenbenor");
            // These EpjApi keys are validation texts. EpjApiSkrivPasientCAVEIdIsNotAGuid and
            // EpjApiSkrivPasientPrescriptionIdIsNotAGuid take one value each. The user-info,
            // password and user-name texts are properties. The key spellings,
            // EpjApiSkrivPaseitnNoPassword among them, are repeated exactly in their accessors,
            // which is what keeps each pair working.
            Define("EpjApiSkrivBrukerInfoValidationFailedDoctorAndNurseOrAssistant", @"Epj api skriv bruker info validation failed doctor and nurse or assistant");
            Define("EpjApiSkrivPaseitnNoPassword", @"Epj api skriv paseitn no password");
            Define("EpjApiSkrivPasientCAVEIdIsNotAGuid", @"Epj api skriv pasient CAVE id is not a guid: {0}");
            Define("EpjApiSkrivPasientNoUserName", @"Epj api skriv pasient no user name");
            Define("EpjApiSkrivPasientPrescriptionIdIsNotAGuid", @"Epj api skriv pasient prescription id is not a guid: {0}");
            // LongTime has one placeholder and no other words in its key: LongTime(x) yields "Long
            // time: " followed by x as the current culture renders it. A DateTime therefore shows
            // in that culture's general form, unless a translation adds a format such as {0:t}.
            Define("LongTime", @"Long time: {0}");
            // The R32 keys are report labels. The R32 prefix is dropped from their defaults, so
            // R32AtcCodeLabel starts as "Atc code label". Only R32FooterDates, R32GeneratedByAt
            // and R32NumberOfPatients take arguments, two, two and one. Every other R32 label is a
            // property.
            Define("R32AtcCodeLabel", @"Atc code label");
            Define("R32BrukLabel", @"Bruk label");
            Define("R32BruksomradeLabel", @"Bruksomrade label");
            Define("R32ByttereservasjonBegrunnelseLabel", @"Byttereservasjon begrunnelse label");
            Define("R32ByttereservasjonLabel", @"Byttereservasjon label");
            Define("R32DeleteDateLabel", @"Delete date label");
            Define("R32DeletedLabel", @"Deleted label");
            Define("R32DeliveryLabel", @"Delivery label");
            Define("R32DraftLabel", @"Draft label");
            Define("R32DssnLabel", @"Dssn label");
            // Two placeholders, filled in argument order: R32FooterDates(a, b) yields "Footer
            // dates: a b". R32GeneratedByAt, two lines down, also takes two values. A single value
            // throws FormatException at {1}.
            Define("R32FooterDates", @"Footer dates: {0} {1}");
            Define("R32ForskrivningsdatoLabel", @"Forskrivningsdato label");
            Define("R32GeneratedByAt", @"Generated by at: {0} {1}");
            Define("R32IndikasjonLabel", @"Indikasjon label");
            Define("R32InstitueringsdatoLabel", @"Institueringsdato label");
            Define("R32InstituertAvLabel", @"Instituert av label");
            Define("R32LockedPrescriptionLabel", @"Locked prescription label");
            Define("R32MengdeLabel", @"Mengde label");
            Define("R32NavnFromStyrkeLabel", @"Navn from styrke label");
            // With the default, R32NumberOfPatients(1234) yields "Number of patients: 1234".
            // string.Format renders an int with the current culture, and with no format string it
            // adds no group separator. A translation wanting "1 234" would have to use a format
            // such as {0:N0}.
            Define("R32NumberOfPatients", @"Number of patients: {0}");
            Define("R32PatientIdLabel", @"Patient id label");
            Define("R32PatientNameLabel", @"Patient name label");
            Define("R32PrescriberLabel", @"Prescriber label");
            Define("R32RecalleDateLabel", @"Recalle date label");
            Define("R32RecalledLabel", @"Recalled label");
            Define("R32RefusjonLabel", @"Refusjon label");
            Define("R32ReitLabel", @"Reit label");
            Define("R32SlvApplicationLabel", @"Slv application label");
            Define("R32SlvReplaayDateLabel", @"Slv replaay date label");
            Define("R32SlvReplyLabel", @"Slv reply label");
            Define("R32TreatmentStopDateLabel", @"Treatment stop date label");
            Define("R32VirkestoffLabel", @"Virkestoff label");
            // The first two Kurve printout keys are properties, while
            // ReportsTwoKurvePrintoutsMessage takes one value. The message and its caption are
            // therefore read differently: the caption by property, the message by method with the
            // value passed in.
            Define("ReportsNoKurvePrintoutMessage", @"Reports no kurve printout message");
            Define("ReportsTwoKurvePrintoutsCaption", @"Reports two kurve printouts caption");
            Define("ReportsTwoKurvePrintoutsMessage", @"Reports two kurve printouts message: {0}");
            // Where an upper-case run follows the screen number, the default keeps the prefix
            // split into words: S00AFAlertContinueButton starts as "S 00 AF alert continue
            // button". The S00JH, S00KJ, S00M251, S00RF and S00VIB keys below do the same.
            // S00AndreForskrivningerM1Warning drops its prefix and starts with "Andre".
            Define("S00AFAlertContinueButton", @"S 00 AF alert continue button");
            Define("S00AFAlertPrescriptionsMessage", @"S 00 AF alert prescriptions message");
            Define("S00AFAlertPrescriptionsTitle", @"S 00 AF alert prescriptions title");
            // Digits in the key become separate words, so M1M251 reads "m 1 m 251" in the default.
            // The M1, M251 and combined M1M251 warnings are three distinct keys, so a caller picks
            // one of them rather than joining two texts. The UnansweredQuestions warnings further
            // on form the same kind of triple.
            Define("S00AndreForskrivningerM1M251Warning", @"Andre forskrivninger m 1 m 251 warning");
            Define("S00AndreForskrivningerM1Warning", @"Andre forskrivninger m 1 warning");
            Define("S00AndreForskrivningerM251Warning", @"Andre forskrivninger m 251 warning");
            Define("S00CantPrintDraftInVib", @"Cant print draft in vib");
            Define("S00ConfirmAfterChange", @"Confirm after change");
            Define("S00ConfirmPreliminaryAdmissionVib", @"Confirm preliminary admission vib");
            Define("S00ConfirmVibForPreliminaryAdmissionCaption", @"Confirm vib for preliminary admission caption");
            Define("S00ConfirmVibForPreliminaryAdmissionMessage", @"Confirm vib for preliminary admission message");
            Define("S00ConfirmVibForPreliminaryPreviousAdmissionMessage", @"Confirm vib for preliminary previous admission message");
            Define("S00CreatePllForPatientFooterText", @"Create pll for patient footer text");
            Define("S00CreatePllForPatientLinkText", @"Create pll for patient link text");
            Define("S00CreatePllForPatientMessage", @"Create pll for patient message");
            Define("S00CreatePllForPatientTitle", @"Create pll for patient title");
            Define("S00CreatePllForPatientTooltip", @"Create pll for patient tooltip");
            Define("S00CreatePllForPatientYesButtonText", @"Create pll for patient yes button text");
            Define("S00JHCannotSendPendingMessages", @"S 00 JH cannot send pending messages");
            Define("S00KJLookupMessage", @"S 00 KJ lookup message");
            Define("S00KJLookupTitle", @"S 00 KJ lookup title");
            Define("S00KurveNotAvailable", @"Kurve not available");
            Define("S00KurveNotAvailableVIBChanges", @"Kurve not available VIB changes");
            Define("S00LastLookupWasLimitedTooltip", @"Last lookup was limited tooltip");
            Define("S00LibNeedsUpdate", @"Lib needs update");
            Define("S00LockedPrescriptionListHeading", @"Locked prescription list heading");
            Define("S00M251IsBeenSentAfterRefToParentError", @"S 00 m 251 is been sent after ref to parent error");
            Define("S00MissingOperationSupplierWarningFillInButton", @"Missing operation supplier warning fill in button");
            Define("S00MissingOperationSupplierWarningMessage", @"Missing operation supplier warning message");
            Define("S00MissingOperationSupplierWarningPostponeButton", @"Missing operation supplier warning postpone button");
            Define("S00MissingOperationSupplierWarningTitle", @"Missing operation supplier warning title");
            Define("S00NeedsKjKnowledgeLinkText", @"Needs kj knowledge link text");
            Define("S00NeedsKjKnowledgeText", @"Needs kj knowledge text");
            Define("S00NeedsKjKnowledgeTitle", @"Needs kj knowledge title");
            // S00NoButton and S00YesButton share their defaults with S26NoButton and S26YesButton.
            // Each pair is looked up under its own key, so a translation given for one screen's
            // button does not reach the other's. Both S00 buttons are properties.
            Define("S00NoButton", @"No button");
            Define("S00NoLibResepterPendingToPrint", @"No lib resepter pending to print");
            Define("S00NoLibResepterPendingWithoutRefusjon", @"No lib resepter pending without refusjon");
            Define("S00NoSuitableDoctorFound", @"No suitable doctor found");
            Define("S00NotShowVIBNotification", @"Not show VIB notification");
            Define("S00OpenSamstemmingOnVibConfirmation", @"Open samstemming on vib confirmation");
            Define("S00OtherNonMdDoctorChangedLastM251Message", @"Other non md doctor changed last m 251 message");
            Define("S00OtherNonMdDoctorChangedLastM251Title", @"Other non md doctor changed last m 251 title");
            Define("S00PatientHasBlockRfAccessTitle", @"Patient has block rf access title");
            Define("S00PatientHasPllAlready", @"Patient has pll already");
            Define("S00PllCreationNeedsRfLookup", @"Pll creation needs rf lookup");
            Define("S00PopupPatientHasDraftHelfo", @"Popup patient has draft helfo");
            Define("S00PopupPatientHasUnsentM25Items", @"Popup patient has unsent m 25 items");
            Define("S00PopupRegisterMultidoseDoctor", @"Popup register multidose doctor");
            Define("S00PopupRegisterMultidoseDoctorTitle", @"Popup register multidose doctor title");
            Define("S00PopupUnhandledMultidoseItems", @"Popup unhandled multidose items");
            // The only S00 key defined here with a placeholder; it is read through
            // S00PrescriptionsForAnotherPatientLocally(args). With the default, a value of 3 gives
            // "Prescriptions for another patient locally: 3". Its Title key just below has no
            // placeholder and is a property.
            Define("S00PrescriptionsForAnotherPatientLocally", @"Prescriptions for another patient locally: {0}");
            Define("S00PrescriptionsForAnotherPatientLocallyTitle", @"Prescriptions for another patient locally title");
            Define("S00PreventVibConfirmationUnhandledAFItemsMessage", @"Prevent vib confirmation unhandled AF items message");
            Define("S00PreventVibConfirmationUnhandledAFItemsTitle", @"Prevent vib confirmation unhandled AF items title");
            Define("S00PrintButtonTooltipNoKurve", @"Print button tooltip no kurve");
            Define("S00PrintLibOnKurveFormButton", @"Print lib on kurve form button");
            Define("S00PrintVibLibNotAvailable", @"Print vib lib not available");
            Define("S00PrintVibLibNotAvailableTitle", @"Print vib lib not available title");
            Define("S00PrintVibLibNotAvailableVibChanged", @"Print vib lib not available vib changed");
            Define("S00PrintVibLibNotAvailableVibChangedTitle", @"Print vib lib not available vib changed title");
            Define("S00RFLookupMessage", @"S 00 RF lookup message");
            Define("S00RFLookupTitle", @"S 00 RF lookup title");
            Define("S00RemoveDeliveryRequestError", @"Remove delivery request error");
            Define("S00RemoveDeliveryRequestErrorCaption", @"Remove delivery request error caption");
            Define("S00RfKjLookupWithNoNewPrescriptions", @"Rf kj lookup with no new prescriptions");
            Define("S00RfKjLookupWithNoNewPrescriptionsTitle", @"Rf kj lookup with no new prescriptions title");
            Define("S00RfLookUpOldCaption", @"Rf look up old caption");
            Define("S00RfLookUpOldMessage", @"Rf look up old message");
            Define("S00RfLookupErrorTitle", @"Rf lookup error title");
            Define("S00RfLookupOldPllMessage", @"Rf lookup old pll message");
            Define("S00SendUnchangedM25Tooltip", @"Send unchanged m 25 tooltip");
            Define("S00ShowSamstemmingButtonTooltip", @"Show samstemming button tooltip");
            Define("S00ShowSamstemmingButtonTooltipInvalidCache", @"Show samstemming button tooltip invalid cache");
            Define("S00SignAndSendCancel", @"Sign and send cancel");
            Define("S00SignAndSendContinue", @"Sign and send continue");
            Define("S00SignAndSendRfLookup", @"Sign and send rf lookup");
            // This key spells M1M25, while the AndreForskrivninger key above spells M1M251. Each
            // key is matched exactly by its accessor, so the defaults differ too: "m 1 m 25" here
            // and "m 1 m 251" there. Neither spelling may change on one side alone.
            Define("S00UnansweredQuestionsM1M25Warning", @"Unanswered questions m 1 m 25 warning");
            Define("S00UnansweredQuestionsM1Warning", @"Unanswered questions m 1 warning");
            Define("S00UnansweredQuestionsM251Warning", @"Unanswered questions m 251 warning");
            Define("S00UnhandledAfItemsBeforePrintingDosettMessage", @"Unhandled af items before printing dosett message");
            Define("S00UnhandledAfItemsBeforePrintingDosettTitle", @"Unhandled af items before printing dosett title");
            Define("S00UpdateAfterChange", @"Update after change");
            Define("S00UpdatePreliminaryAdmissionVib", @"Update preliminary admission vib");
            Define("S00VIBHasChangedNotification", @"S 00 VIB has changed notification");
            Define("S00YesButton", @"Yes button");
            // The S01 keys cover pharmacy questions, comments and protocol progress.
            // AnswerDetails, CreatingPrescriptionsForProtocolProgress,
            // ManyPrescriptionsFromOtherHeader, ManyPrescriptionsFromOtherText,
            // QuestionAnsweredOnAStoppedItemExtraLine and StartNewAkJournalMessage take arguments.
            // Every other S01 key is a property.
            Define("S01AcceptButtonTooltip", @"Accept button tooltip");
            Define("S01AddedByPll", @"Added by pll");
            Define("S01AfPrescriptionsHeaderText", @"Af prescriptions header text");
            Define("S01AfPrescriptionsWithPLLHeaderText", @"Af prescriptions with PLL header text");
            Define("S01AnswerDetails", @"Answer details: {0}");
            Define("S01AnswerNo", @"Answer no");
            Define("S01AnswerOtherMandatory", @"Answer other mandatory");
            Define("S01AnswerYes", @"Answer yes");
            Define("S01CannotAcceptDueToCannotRenew", @"Cannot accept due to cannot renew");
            Define("S01CannotAnswerQuestionsRfLookupNeeded", @"Cannot answer questions rf lookup needed");
            Define("S01CommentToPharmacy", @"Comment to pharmacy");
            Define("S01CreatingPrescriptionsForProtocol", @"Creating prescriptions for protocol");
            // Three placeholders: CreatingPrescriptionsForProtocolProgress("P", 3, 10) gives
            // "Creating prescriptions for protocol progress: P 3 10" with the default. What each
            // value means is settled between the caller and the translated text, which may reorder
            // the placeholders.
            Define("S01CreatingPrescriptionsForProtocolProgress", @"Creating prescriptions for protocol progress: {0} {1} {2}");
            Define("S01HasExternalHeadTreatmentTooltip", @"Has external head treatment tooltip");
            Define("S01LibCommentDeleteMessage", @"Lib comment delete message");
            Define("S01LibCommentDeleteTitle", @"Lib comment delete title");
            Define("S01LibDetailCommentCaption", @"Lib detail comment caption");
            Define("S01ManyPrescriptionsFromOtherHeader", @"Many prescriptions from other header: {0}");
            Define("S01ManyPrescriptionsFromOtherHelpLinkText", @"Many prescriptions from other help link text");
            Define("S01ManyPrescriptionsFromOtherText", @"Many prescriptions from other text: {0} {1}");
            Define("S01MedicationReviewButton", @"Medication review button");
            Define("S01MedicationReviewTooltip", @"Medication review tooltip");
            Define("S01NegativeRenewAnswer", @"Negative renew answer");
            Define("S01PharmacyQuestions", @"Pharmacy questions");
            Define("S01QuestionAnsweredOnAStoppedItemExtraLine", @"Question answered on a stopped item extra line: {0}");
            Define("S01QuestionNote", @"Question note");
            Define("S01QuestionNoteOther", @"Question note other");
            Define("S01ReseptAlreadyExists", @"Resept already exists");
            Define("S01ReseptAlreadyExistsTitle", @"Resept already exists title");
            Define("S01SavePharmacyCommentsTooltip", @"Save pharmacy comments tooltip");
            Define("S01SeeStrukturedDosing", @"See struktured dosing");
            Define("S01ShouldDeleteComment", @"Should delete comment");
            Define("S01StartNewAkJournalMessage", @"Start new ak journal message: {0}");
            Define("S01StartNewAkJournalTitle", @"Start new ak journal title");
            Define("S01StoppedByPll", @"Stopped by pll");
            // The S01To05 keys lose only the S01 part of the prefix, so their defaults start with
            // "To 05". They sort after S01StoppedByPll because "S01T" follows "S01S" in ordinal
            // order, and they run until the S02 key.
            Define("S01To05AcceptDraftAndRecallMessage", @"To 05 accept draft and recall message");
            Define("S01To05AcceptDraftAndRecallTitle", @"To 05 accept draft and recall title");
            Define("S01To05CannotImportToAnInstallationThatDoesntHandleDrafts", @"To 05 cannot import to an installation that doesnt handle drafts");
            Define("S01To05CannotRenewReasonNotActiveInFest", @"To 05 cannot renew reason not active in fest");
            Define("S01To05CannotRenewReasonNotActiveInFestTitle", @"To 05 cannot renew reason not active in fest title");
            Define("S01To05CannotRenewReasonNotFoundInFest", @"To 05 cannot renew reason not found in fest");
            Define("S01To05CannotRenewReasonNotFoundInFestTitle", @"To 05 cannot renew reason not found in fest title");
            Define("S01To05DeliveryRequestRemovedWhenRenewingCaption", @"To 05 delivery request removed when renewing caption");
            Define("S01To05DeliveryRequestRemovedWhenRenewingMessage", @"To 05 delivery request removed when renewing message");
            // The draft import texts come in pairs: the plain form takes three arguments and the
            // SingleUser form takes two. With the default, S01To05DraftImportToRecall(a, b, c)
            // yields "To 05 draft import to recall: a b c". Given only two values it throws
            // FormatException. A caller holding two values must therefore use the SingleUser key
            // of the same operation.
            Define("S01To05DraftImportToRecall", @"To 05 draft import to recall: {0} {1} {2}");
            Define("S01To05DraftImportToRecallSingleUser", @"To 05 draft import to recall single user: {0} {1}");
            Define("S01To05DraftImportToRenew", @"To 05 draft import to renew: {0} {1} {2}");
            Define("S01To05DraftImportToRenewSingleUser", @"To 05 draft import to renew single user: {0} {1}");
            Define("S01To05DraftImportToRenewWithChange", @"To 05 draft import to renew with change: {0} {1} {2}");
            Define("S01To05DraftImportToRenewWithChangeSingleUser", @"To 05 draft import to renew with change single user: {0} {1}");
            Define("S01To05DraftImportToStop", @"To 05 draft import to stop: {0} {1} {2}");
            Define("S01To05DraftImportToStopSingleUser", @"To 05 draft import to stop single user: {0} {1}");
            Define("S01To05DraftImportToStopWithRecall", @"To 05 draft import to stop with recall: {0} {1} {2}");
            Define("S01To05DraftImportToStopWithRecallSingleUser", @"To 05 draft import to stop with recall single user: {0} {1}");
            // Three RF column tooltips start here. RfUnknown has no placeholder, while
            // RfUnknownWithDate and UnknownWithDate take one value each. The two keys after them
            // spell "Gridcolumn" with a lower-case c, which places them after every "GridColumn"
            // key in ordinal order.
            Define("S01To05GridColumnRfToolTipRfUnknown", @"To 05 grid column rf tool tip rf unknown");
            Define("S01To05GridColumnRfToolTipRfUnknownWithDate", @"To 05 grid column rf tool tip rf unknown with date: {0}");
            Define("S01To05GridColumnRfToolTipUnknownWithDate", @"To 05 grid column rf tool tip unknown with date: {0}");
            Define("S01To05GridcolumnRfTooltipUnderDispatch", @"To 05 gridcolumn rf tooltip under dispatch");
            // Takes one value, read through S01To05GridcolumnRfTooltipUnderDispatchPharmacy(args).
            // The lower-case c appears in both the key and the accessor name. The UnderDispatch
            // key just above has no placeholder and is a property.
            Define("S01To05GridcolumnRfTooltipUnderDispatchPharmacy", @"To 05 gridcolumn rf tooltip under dispatch pharmacy: {0}");
            Define("S01To05HelfoStatusDraft", @"To 05 helfo status draft");
            Define("S01To05InvalidBruksomradeCaption", @"To 05 invalid bruksomrade caption");
            Define("S01To05InvalidBruksomradeMessage", @"To 05 invalid bruksomrade message");
            Define("S01To05InvalidStructuredDosing", @"To 05 invalid structured dosing");
            Define("S01To05InvalidStructuredDosingCancelRenew", @"To 05 invalid structured dosing cancel renew");
            Define("S01To05InvalidStructuredDosingContinueRenew", @"To 05 invalid structured dosing continue renew");
            Define("S01To05InvalidStructuredDosingMessage", @"To 05 invalid structured dosing message");
            Define("S01To05IsReadOnly", @"To 05 is read only");
            Define("S01To05ItemNotActiveInFest", @"To 05 item not active in fest");
            Define("S01To05ItemNotFoundInFest", @"To 05 item not found in fest");
            Define("S01To05ItemsNotRewnewed", @"To 05 items not rewnewed");
            Define("S01To05KnowPrescriptionForAnotherPatient", @"To 05 know prescription for another patient");
            Define("S01To05LinkToLibButton", @"To 05 link to lib button");
            Define("S01To05LinkToLibButtonAsDelivery", @"To 05 link to lib button as delivery");
            Define("S01To05LinkToLibButtonTooltip", @"To 05 link to lib button tooltip");
            Define("S01To05LinkToLibButtonTooltipM8", @"To 05 link to lib button tooltip m 8");
            Define("S01To05NotAllItemsWillBeRenewedTitle", @"To 05 not all items will be renewed title");
            Define("S01To05OnlyOneItemCanBeImported", @"To 05 only one item can be imported");
            Define("S01To05PatientDischargeMessage", @"To 05 patient discharge message");
            Define("S01To05PatientDischargeTitle", @"To 05 patient discharge title");
            Define("S01To05PatientHasBlockedUserRF", @"To 05 patient has blocked user RF");
            Define("S01To05ProgressProcessingCombinedQuery", @"To 05 progress processing combined query");
            Define("S01To05ProgressProcessingCombinedQueryTitle", @"To 05 progress processing combined query title");
            Define("S01To05ProgressProcessingKjQuery", @"To 05 progress processing kj query");
            Define("S01To05ProgressProcessingKjQueryTitle", @"To 05 progress processing kj query title");
            Define("S01To05ProgressProcessingM911", @"To 05 progress processing m 911");
            Define("S01To05ProgressProcessingM95", @"To 05 progress processing m 95");
            Define("S01To05ReasonForIgnoringCaveWarningTitle", @"To 05 reason for ignoring cave warning title");
            Define("S01To05RecallMessageRecallButton", @"To 05 recall message recall button");
            Define("S01To05RecallMessageSeponerButton", @"To 05 recall message seponer button");
            Define("S01To05RecallMessageText", @"To 05 recall message text");
            Define("S01To05RecallMessageTitle", @"To 05 recall message title");
            Define("S01To05RefHjemmelIsIncompleteHeader", @"To 05 ref hjemmel is incomplete header");
            Define("S01To05RefHjemmelIsIncompleteText", @"To 05 ref hjemmel is incomplete text");
            Define("S01To05RejecSamstemmingDrafttHeader", @"To 05 rejec samstemming draftt header");
            Define("S01To05RejectDraftChainEverything", @"To 05 reject draft chain everything");
            Define("S01To05RejectDraftChainLastOperation", @"To 05 reject draft chain last operation");
            Define("S01To05RejectDraftChainTitle", @"To 05 reject draft chain title");
            Define("S01To05RejectSamstemmingDraftCancelButtonText", @"To 05 reject samstemming draft cancel button text");
            Define("S01To05RejectSamstemmingDraftContinueButtonText", @"To 05 reject samstemming draft continue button text");
            Define("S01To05RejectSamstemmingDraftQuestion", @"To 05 reject samstemming draft question");
            // The renew and refusjon texts in this run are all properties. Where a caller needs to
            // mention a specific item, it has to do so outside these texts, since none of them has
            // a slot for a value.
            Define("S01To05RenewButtonToolTipInvalidHelfo", @"To 05 renew button tool tip invalid helfo");
            Define("S01To05RenewErrorDueToHReseptPermissionsMessage", @"To 05 renew error due to h resept permissions message");
            Define("S01To05RenewErrorDueToHReseptPermissionsTitle", @"To 05 renew error due to h resept permissions title");
            Define("S01To05Renewing3Aor3BRefusjonMessage", @"To 05 renewing 3 aor 3 b refusjon message");
            Define("S01To05SearchDisabledTooltip", @"To 05 search disabled tooltip");
            Define("S01To05SelectedItemsValidation", @"To 05 selected items validation");
            Define("S01To05SourceIsDelviered", @"To 05 source is delviered");
            Define("S01To05SourceIsEpj", @"To 05 source is epj");
            Define("S01To05SourceIsKj", @"To 05 source is kj");
            Define("S01To05SourceIsPll", @"To 05 source is pll");
            Define("S01To05SourceIsRf", @"To 05 source is rf");
            Define("S01To05SourceIsUnknown", @"To 05 source is unknown");
            Define("S01To05SourceIsVib", @"To 05 source is vib");
            Define("S01To05SpcNotAvailableMessage", @"To 05 spc not available message");
            Define("S01To05SpcNotAvailableTitle", @"To 05 spc not available title");
            Define("S01To05StructuredDosingWarningDescription", @"To 05 structured dosing warning description");
            // The New and Old DSSN warnings take one value each and share the layout "...: {0}". A
            // screen can show both lines from two calls, each given its own value. The description
            // key above is a plain property.
            Define("S01To05StructuredDosingWarningNewDssn", @"To 05 structured dosing warning new dssn: {0}");
            Define("S01To05StructuredDosingWarningOldDssn", @"To 05 structured dosing warning old dssn: {0}");
            Define("S01To05UndoDisabledToolTipForDraft", @"To 05 undo disabled tool tip for draft");
            Define("S01To05UpdatesBlocked", @"To 05 updates blocked");
            Define("S01To05ViewSpcInformationMenu", @"To 05 view spc information menu");
            // S02DiscardTopText and S05DiscardTopText start with the same default, "Discard top
            // text", under separate keys, as does S03DraftDiscardTopText with "Draft" in front.
            // Each is translated on its own.
            Define("S02DiscardTopText", @"Discard top text");
            Define("S03DraftDiscardTopText", @"Draft discard top text");
            Define("S03ProductCodeNotFoundInFest", @"Product code not found in fest");
            Define("S04ItemIsPartOfActiveTreatment", @"Item is part of active treatment");
            Define("S04LoadingHistoric", @"Loading historic");
            Define("S04RenewButtonTooltip", @"Renew button tooltip");
            Define("S04RenewWithChangeButtonTooltip", @"Renew with change button tooltip");
            Define("S04UnknownGroup", @"Unknown group");
            Define("S05DiscardTopText", @"Discard top text");
            // The S06 keys serve indicator, header and tooltip texts. AdmissionDate takes two
            // arguments, so S06AdmissionDate(a, b) yields "Admission date: a b". The indicator
            // texts below are plain properties, while LibInfoHasBeenDelivered and
            // LibInfoIndication take one value each.
            Define("S06AdmissionDate", @"Admission date: {0} {1}");
            Define("S06AdmissionIndicatorText", @"Admission indicator text");
            Define("S06AfterChangeIndicatorText", @"After change indicator text");
            Define("S06CaveWarningRowHeader", @"Cave warning row header");
            Define("S06DischargeIndicatorText", @"Discharge indicator text");
            Define("S06DssnNewTitle", @"Dssn new title");
            Define("S06DssnRowHeader", @"Dssn row header");
            Define("S06LibInfoHasBeenDelivered", @"Lib info has been delivered: {0}");
            Define("S06LibInfoIndication", @"Lib info indication: {0}");
            Define("S06MedicineRowHeader", @"Medicine row header");
            Define("S06OtherIndicatorText", @"Other indicator text");
            Define("S06PreliminaryAdmissionIndicatorText", @"Preliminary admission indicator text");
            Define("S06PrescriptionProposedToSeponate", @"Prescription proposed to seponate");
            Define("S06PrintoutLogIndicatorText", @"Printout log indicator text");
            // Three placeholders for the printout log tooltip. The PrintoutLogIndicatorText key
            // above is a property, so the indicator and its tooltip are read in different ways.
            Define("S06PrintoutLogTooltip", @"Printout log tooltip: {0} {1} {2}");
            Define("S06RemovalCommentHeader", @"Removal comment header");
            Define("S06RemovalTitle", @"Removal title");
            Define("S06RemovalUserHeader", @"Removal user header");
            Define("S06StopApprovedByTitle", @"Stop approved by title");
            Define("S06StopSuggestedByTitle", @"Stop suggested by title");
            Define("S06StopTreatmentHeader", @"Stop treatment header");
            // Unlike the other formatted defaults, this one has no colon: S06StoppedAt(a, b)
            // yields "Stopped at a b". The difference lies only in the default text; the accessor
            // is the same kind of params method as the rest.
            Define("S06StoppedAt", @"Stopped at {0} {1}");
            Define("S06StoppedByTitle", @"Stopped by title");
            // The confirmation tooltips take different argument counts: three for Other, five for
            // the full tooltip and three for NoAdmission. S06VibConfirmationTooltip needs values
            // for {0} to {4}, so calling it with the three values meant for NoAdmission throws
            // FormatException at {3}.
            Define("S06VibConfirmationOtherTooltip", @"Vib confirmation other tooltip: {0} {1} {2}");
            Define("S06VibConfirmationTooltip", @"Vib confirmation tooltip: {0} {1} {2} {3} {4}");
            Define("S06VibConfirmationTooltipNoAdmission", @"Vib confirmation tooltip no admission: {0} {1} {2}");
            // The S07 M25x keys keep the split prefix in their defaults, as in "S 07 m 251
            // description", and so do S09M251DetailsTooltip and S09M252DetailsTooltip.
            // S07TransformingM251 drops it and starts "Transforming m 251". All four S07 keys are
            // properties.
            Define("S07M251Description", @"S 07 m 251 description");
            Define("S07M252Description", @"S 07 m 252 description");
            Define("S07M253Description", @"S 07 m 253 description");
            Define("S07TransformingM251", @"Transforming m 251");
            Define("S08DeleteComment", @"Delete comment");
            Define("S08Keep", @"Keep");
            Define("S08MustEnterComment", @"Must enter comment");
            // The S09 keys run from here until the S100 block. They cover cancelling, CAVE
            // records, discharge states, draft texts, local list operations and many tooltips. As
            // elsewhere, the ones with placeholders are read through methods and the rest through
            // properties.
            Define("S09CancelCaption", @"Cancel caption");
            Define("S09CancelFailureMessage", @"Cancel failure message");
            Define("S09CancelMessage", @"Cancel message");
            Define("S09CaveItemWasAdded", @"Cave item was added");
            Define("S09CaveItemWasDiscarded", @"Cave item was discarded");
            Define("S09CaveItemsAreEqual", @"Cave items are equal");
            Define("S09CaveNextBtn", @"Cave next btn");
            Define("S09CaveRecordDetailNotDefined", @"Cave record detail not defined");
            Define("S09CaveWasNotSeen", @"Cave was not seen");
            Define("S09CloseAndRecall", @"Close and recall");
            Define("S09CloseBtn", @"Close btn");
            Define("S09CollapseToolTip", @"Collapse tool tip");
            Define("S09ConfirmReplaceLocalLibHeader", @"Confirm replace local lib header");
            Define("S09ConfirmReplaceLocalLibProgressText", @"Confirm replace local lib progress text");
            Define("S09DiscardedTopText", @"Discarded top text");
            Define("S09DischargeCloseButton", @"Discharge close button");
            Define("S09DischargeRemoveLocalLibNotIncluded", @"Discharge remove local lib not included");
            Define("S09DischargeReseptRecallResept", @"Discharge resept recall resept");
            Define("S09DischargeReseptWillBeRecalled", @"Discharge resept will be recalled");
            Define("S09DischargeStateChanged", @"Discharge state changed");
            Define("S09DischargeStateNew", @"Discharge state new");
            Define("S09DischargeStateStopped", @"Discharge state stopped");
            Define("S09DischargeStateUnchanged", @"Discharge state unchanged");
            // The draft texts each take one argument. S09DraftTextNew("X") yields "Draft text new:
            // X" with the default. NewImported, ProposedToRecall, ProposedToStop and the
            // PreviousItem text just above follow the same one-value pattern.
            Define("S09DraftPreviousItemDraftText", @"Draft previous item draft text: {0}");
            Define("S09DraftTextNew", @"Draft text new: {0}");
            Define("S09DraftTextNewImported", @"Draft text new imported: {0}");
            Define("S09DraftTextProposedToRecall", @"Draft text proposed to recall: {0}");
            Define("S09DraftTextProposedToStop", @"Draft text proposed to stop: {0}");
            Define("S09EmptyRfPrescriptionHeader", @"Empty rf prescription header");
            Define("S09ExpandToolTip", @"Expand tool tip");
            Define("S09ExternalCaveDisclaimer", @"External cave disclaimer");
            Define("S09ExternalLibItemRecalledTooltip", @"External lib item recalled tooltip");
            Define("S09HasMismatchedDosingText", @"Has mismatched dosing text");
            // S09HiddenCount has no placeholder, while S09HiddenCountPlural has one. Only the
            // plural form can therefore show a number: S09HiddenCountPlural(3) yields "Hidden
            // count plural: 3". The singular form is a property and cannot carry a value.
            Define("S09HiddenCount", @"Hidden count");
            Define("S09HiddenCountPlural", @"Hidden count plural: {0}");
            Define("S09HideFullyDelivered", @"Hide fully delivered");
            Define("S09HideHistoryToolTip", @"Hide history tool tip");
            Define("S09HideRecalledPrescriptions", @"Hide recalled prescriptions");
            Define("S09HistoryToolTip", @"History tool tip");
            // S09KJReseptInfoDate keeps the split prefix, "S 09 KJ resept info date: {0}", whereas
            // S09ReseptInfoDate and S09ReseptInfoDateLimitedLookup further down drop it. All three
            // take one value. A DateTime is rendered in the current culture unless a translation
            // adds a format.
            Define("S09KJReseptInfoDate", @"S 09 KJ resept info date: {0}");
            Define("S09LastDeliveredDate", @"Last delivered date: {0}");
            Define("S09LibDetailPrescribedBy", @"Lib detail prescribed by");
            Define("S09LibDetailSignedBy", @"Lib detail signed by");
            Define("S09LibDetailStopDate", @"Lib detail stop date: {0}");
            // Four placeholders: S09LibFromDoctor(a, b, c, d) yields "Lib from doctor: a b c d".
            // S09LibFromMDDoctor takes the same four values and S09LibFromPharmacy takes two. The
            // three keys therefore cannot be swapped without changing the argument list at the
            // call.
            Define("S09LibFromDoctor", @"Lib from doctor: {0} {1} {2} {3}");
            Define("S09LibFromDoctorTooltip", @"Lib from doctor tooltip");
            Define("S09LibFromMDDoctor", @"Lib from MD doctor: {0} {1} {2} {3}");
            Define("S09LibFromPharmacy", @"Lib from pharmacy: {0} {1}");
            Define("S09LibItemsAreEqualTooltip", @"Lib items are equal tooltip");
            Define("S09LibItemsAreLinkedTooltip", @"Lib items are linked tooltip");
            Define("S09LibJustRemoved", @"Lib just removed: {0}");
            Define("S09LibOperationReasonLibIsEmpty", @"Lib operation reason lib is empty");
            Define("S09LibOperationReasonNoM25Messages", @"Lib operation reason no m 25 messages");
            Define("S09LibOperationReasonPendingQueueItems", @"Lib operation reason pending queue items");
            Define("S09LibOperationReasonSessionChanged", @"Lib operation reason session changed");
            Define("S09LibOperationReasonWholeLibChange", @"Lib operation reason whole lib change");
            Define("S09LibWasNotSeen", @"Lib was not seen");
            Define("S09LinkM8ToolTip", @"Link m 8 tool tip");
            Define("S09LinkToolTip", @"Link tool tip");
            Define("S09LocalLIBReplacedByPLL", @"Local LIB replaced by PLL");
            // S09LocalLib, LocalLibWithConfirmation and LocalLibWithPreliminaryConfirmation take
            // one argument each, while S09LocalLibNoDate takes none. S09LocalLib("x") yields
            // "Local lib: x".
            Define("S09LocalLib", @"Local lib: {0}");
            Define("S09LocalLibItemAddedTooltip", @"Local lib item added tooltip");
            Define("S09LocalLibItemUpdatedByExternalTooltip", @"Local lib item updated by external tooltip");
            Define("S09LocalLibNoDate", @"Local lib no date");
            Define("S09LocalLibWithConfirmation", @"Local lib with confirmation: {0}");
            Define("S09LocalLibWithPreliminaryConfirmation", @"Local lib with preliminary confirmation: {0}");
            Define("S09M251DetailsTooltip", @"S 09 m 251 details tooltip");
            Define("S09M252DetailsTooltip", @"S 09 m 252 details tooltip");
            Define("S09NewUnsentToRfText", @"New unsent to rf text: {0}");
            Define("S09NoCaveInLIBinRF", @"No cave in LI bin RF");
            Define("S09NoLastDeliveredDate", @"No last delivered date");
            Define("S09PublicVsLocalGuidanceText", @"Public vs local guidance text");
            Define("S09Pushpin", @"Pushpin");
            Define("S09Pushpinned", @"Pushpinned");
            // S09RFOrKjLookupDataIsNoLongerValid comes before S09RecallReason because upper-case F
            // precedes lower-case e in ordinal order. Its default keeps the split prefix, "S 09 RF
            // or kj ...".
            Define("S09RFOrKjLookupDataIsNoLongerValid", @"S 09 RF or kj lookup data is no longer valid");
            Define("S09RecallReason", @"Recall reason");
            Define("S09RemoveLocalLib", @"Remove local lib");
            Define("S09RemoveLocalLibCommentHeading", @"Remove local lib comment heading");
            Define("S09RemoveLocalLibErrorMessage", @"Remove local lib error message: {0}");
            Define("S09RemoveLocalLibErrorTitle", @"Remove local lib error title");
            Define("S09RemoveLocalLibListMessage", @"Remove local lib list message");
            Define("S09RemoveLocalLibListTitle", @"Remove local lib list title");
            Define("S09RenewalUnsentToRfText", @"Renewal unsent to rf text: {0}");
            Define("S09ReplaceLocalLibMessage", @"Replace local lib message");
            Define("S09ReseptInfoDate", @"Resept info date: {0}");
            Define("S09ReseptInfoDateLimitedLookup", @"Resept info date limited lookup: {0}");
            Define("S09RfPrescriptionHeader", @"Rf prescription header");
            Define("S09RfPrescriptionHeaderLibRF", @"Rf prescription header lib RF");
            // Two placeholders: S09SeponertOnByUserToolTip(a, b) yields "Seponert on by user tool
            // tip: a b". The stop tooltips that follow are properties.
            Define("S09SeponertOnByUserToolTip", @"Seponert on by user tool tip: {0} {1}");
            Define("S09StopAddedTooltipOrRecall", @"Stop added tooltip or recall");
            Define("S09StopRecallOrOnlyRecallQuestion", @"Stop recall or only recall question");
            Define("S09StopRecallOrOnlyRecallTitle", @"Stop recall or only recall title");
            Define("S09StopToolTip", @"Stop tool tip");
            Define("S09StopToolTipAndRecall", @"Stop tool tip and recall");
            Define("S09UnansweredQuestionToolTip", @"Unanswered question tool tip");
            Define("S09UnhandledCaveRecords", @"Unhandled cave records");
            Define("S09UnhandledCaveRecordsInCaveTab", @"Unhandled cave records in cave tab");
            Define("S09UnhandledLibRecords", @"Unhandled lib records");
            // Takes one value, read through S09WholeLIBOperationsDisabledTooltip(args). The
            // LibOperationReason texts above are plain properties, so none of them carries the
            // value this tooltip takes.
            Define("S09WholeLIBOperationsDisabledTooltip", @"Whole LIB operations disabled tooltip: {0}");
            Define("S09YesCancelDischarge", @"Yes cancel discharge");
            // The S100 to S109 keys land between the S09 and S10 keys because "S100" and "S10A"
            // share "S10", and the digit 0 sorts before any letter. S110Title follows all the S10
            // keys, because "S11" comes after every key starting with "S10".
            Define("S100DateNotValid", @"Date not valid");
            Define("S100InvalidEmptyDate", @"Invalid empty date");
            Define("S100LastMedicationReviewLabel", @"Last medication review label");
            Define("S100MedicineReveiwButtonLabel", @"Medicine reveiw button label");
            Define("S100PlanMedicationReviewTitle", @"Plan medication review title");
            Define("S100PlannedMedicationReview", @"Planned medication review");
            Define("S101AddEventUser", @"Add event user");
            Define("S101EventPeriod", @"Event period");
            Define("S101EventTypeFilterHeading", @"Event type filter heading");
            Define("S101EventTypeReject", @"Event type reject");
            Define("S101EventTypeUndo", @"Event type undo");
            Define("S101EventUser", @"Event user");
            // Many screens register a key ending in Title whose default is just "Title":
            // S102Title, S103Title, S104Title and so on down to S98Title. Each is a separate key.
            // The translations can therefore give every screen its own title while the defaults
            // stay identical.
            Define("S102Title", @"Title");
            Define("S103HelseIdLoginErrorTitle", @"Helse id login error title");
            Define("S103Title", @"Title");
            // S104Behov keeps its single word. S104NotSpecified, two lines down, has the same
            // default as C09NotSpecified but is looked up under its own key.
            Define("S104Behov", @"Behov");
            Define("S104MandatoryKurStopDate", @"Mandatory kur stop date");
            Define("S104MandatoryMessageApplication", @"Mandatory message application");
            Define("S104MandatoryMessageBruk", @"Mandatory message bruk");
            Define("S104NotSpecified", @"Not specified");
            Define("S104Title", @"Title");
            Define("S104ValidStopDate", @"Valid stop date");
            // Both S105 discharge texts with placeholders take three values:
            // S105DischargeLastOpen(a, b, c) yields "Discharge last open: a b c". The
            // LastClosedDetail and LastOpenDetail keys take none.
            Define("S105DischargeDetails", @"Discharge details: {0} {1} {2}");
            Define("S105DischargeLastClosedDetail", @"Discharge last closed detail");
            Define("S105DischargeLastOpen", @"Discharge last open: {0} {1} {2}");
            Define("S105DischargeLastOpenDetail", @"Discharge last open detail");
            Define("S105Title", @"Title");
            Define("S106LockedMedicationsHeading", @"Locked medications heading");
            Define("S106LockedMedicationsPatientText", @"Locked medications patient text");
            Define("S106LockedMedicationsText", @"Locked medications text");
            Define("S106LookupConsentHeading", @"Lookup consent heading");
            Define("S106LookupConsentPatientText", @"Lookup consent patient text");
            Define("S106LookupConsentText", @"Lookup consent text");
            Define("S106RestrictedMedicationsHeading", @"Restricted medications heading");
            Define("S106RestrictedMedicationsPatientText", @"Restricted medications patient text");
            Define("S106RestrictedMedicationsText", @"Restricted medications text");
            Define("S106Title", @"Title");
            Define("S107MandatoryOperationSupplierContact", @"Mandatory operation supplier contact");
            Define("S107MandatoryOperationSupplierEmail", @"Mandatory operation supplier email");
            Define("S107MandatoryOperationSupplierName", @"Mandatory operation supplier name");
            Define("S107MandatoryOperationSupplierPhone", @"Mandatory operation supplier phone");
            Define("S107Title", @"Title");
            Define("S108MustSelectInstitution", @"Must select institution");
            Define("S108Title", @"Title");
            // The S109 combined lookup keys name the outcome of two lookups in the key itself,
            // with words such as Block, Locked, Restricted, Error and Success. Each combination is
            // built from some of Header, MainText and expander Header and Text keys numbered 1 or
            // 2. Not every combination has all of them. Argument needs differ from key to key, as
            // noted below.
            Define("S109CombinedLookupBlockKjAndLockedRfExpander1Header", @"Combined lookup block kj and locked rf expander 1 header");
            Define("S109CombinedLookupBlockKjAndLockedRfExpander1Text", @"Combined lookup block kj and locked rf expander 1 text");
            Define("S109CombinedLookupBlockKjAndLockedRfExpander2Header", @"Combined lookup block kj and locked rf expander 2 header");
            Define("S109CombinedLookupBlockKjAndLockedRfExpander2Text", @"Combined lookup block kj and locked rf expander 2 text");
            Define("S109CombinedLookupBlockKjAndLockedRfHeader", @"Combined lookup block kj and locked rf header");
            Define("S109CombinedLookupBlockKjAndLockedRfMainText", @"Combined lookup block kj and locked rf main text");
            Define("S109CombinedLookupBlockKjAndRfErrorExpander1Header", @"Combined lookup block kj and rf error expander 1 header");
            Define("S109CombinedLookupBlockKjAndRfErrorExpander1Text", @"Combined lookup block kj and rf error expander 1 text");
            Define("S109CombinedLookupBlockKjAndRfErrorExpander2Header", @"Combined lookup block kj and rf error expander 2 header");
            Define("S109CombinedLookupBlockKjAndRfErrorExpander2Text", @"Combined lookup block kj and rf error expander 2 text");
            Define("S109CombinedLookupBlockKjAndRfErrorHeader", @"Combined lookup block kj and rf error header");
            // Among the combined MainText keys, only this one has a placeholder, so it alone is
            // read through a method; its sibling MainText keys are properties. With the default, a
            // value "E" gives "Combined lookup block kj and rf error main text: E".
            Define("S109CombinedLookupBlockKjAndRfErrorMainText", @"Combined lookup block kj and rf error main text: {0}");
            Define("S109CombinedLookupBlockKjAndRfExpanderHeader", @"Combined lookup block kj and rf expander header");
            Define("S109CombinedLookupBlockKjAndRfExpanderText", @"Combined lookup block kj and rf expander text");
            Define("S109CombinedLookupBlockKjAndRfHeader", @"Combined lookup block kj and rf header");
            Define("S109CombinedLookupBlockKjAndRfMainText", @"Combined lookup block kj and rf main text");
            Define("S109CombinedLookupBlockKjAndRfSuccessfulExpander1Header", @"Combined lookup block kj and rf successful expander 1 header");
            Define("S109CombinedLookupBlockKjAndRfSuccessfulExpander1Text", @"Combined lookup block kj and rf successful expander 1 text");
            Define("S109CombinedLookupBlockKjAndRfSuccessfulHeader", @"Combined lookup block kj and rf successful header");
            Define("S109CombinedLookupBlockRfAndKjSuccessExpander1Header", @"Combined lookup block rf and kj success expander 1 header");
            Define("S109CombinedLookupBlockRfAndKjSuccessExpander1Text", @"Combined lookup block rf and kj success expander 1 text");
            Define("S109CombinedLookupBlockRfAndKjSuccessHeader", @"Combined lookup block rf and kj success header");
            Define("S109CombinedLookupBlockRfAndRestrictedKjExpander1Header", @"Combined lookup block rf and restricted kj expander 1 header");
            Define("S109CombinedLookupBlockRfAndRestrictedKjExpander1Text", @"Combined lookup block rf and restricted kj expander 1 text");
            Define("S109CombinedLookupBlockRfAndRestrictedKjHeader", @"Combined lookup block rf and restricted kj header");
            Define("S109CombinedLookupBlockRfAndRestrictedKjMainText", @"Combined lookup block rf and restricted kj main text");
            Define("S109CombinedLookupErrorKjAndBlockedRfExpander1Header", @"Combined lookup error kj and blocked rf expander 1 header");
            Define("S109CombinedLookupErrorKjAndBlockedRfExpander1Text", @"Combined lookup error kj and blocked rf expander 1 text");
            Define("S109CombinedLookupErrorKjAndBlockedRfExpander2Header", @"Combined lookup error kj and blocked rf expander 2 header");
            // Some expander texts on error combinations take one value, this one among them. The
            // others are the ErrorKjAndLockedRf and LockedKjAndRfError expander 2 texts, the two
            // Expand1 texts and the RestrictedKjAndRfError expander 1 text.
            // BlockKjAndRfErrorExpander2Text takes none, so the argument count has to be checked
            // on each accessor.
            Define("S109CombinedLookupErrorKjAndBlockedRfExpander2Text", @"Combined lookup error kj and blocked rf expander 2 text: {0}");
            Define("S109CombinedLookupErrorKjAndBlockedRfHeader", @"Combined lookup error kj and blocked rf header");
            Define("S109CombinedLookupErrorKjAndBlockedRfMainText", @"Combined lookup error kj and blocked rf main text");
            Define("S109CombinedLookupErrorKjAndLockedRfExpander1Header", @"Combined lookup error kj and locked rf expander 1 header");
            Define("S109CombinedLookupErrorKjAndLockedRfExpander1Text", @"Combined lookup error kj and locked rf expander 1 text");
            Define("S109CombinedLookupErrorKjAndLockedRfExpander2Header", @"Combined lookup error kj and locked rf expander 2 header");
            Define("S109CombinedLookupErrorKjAndLockedRfExpander2Text", @"Combined lookup error kj and locked rf expander 2 text: {0}");
            Define("S109CombinedLookupErrorKjAndLockedRfHeader", @"Combined lookup error kj and locked rf header");
            // These two keys, and the ErrorRfAndSuccessfulKj pair a few lines down, say Expand1
            // rather than Expander1. The accessors repeat that spelling, so each pair still
            // matches. The Expand1 texts take one value.
            Define("S109CombinedLookupErrorKjAndSuccessfulRfExpand1Header", @"Combined lookup error kj and successful rf expand 1 header");
            Define("S109CombinedLookupErrorKjAndSuccessfulRfExpand1Text", @"Combined lookup error kj and successful rf expand 1 text: {0}");
            Define("S109CombinedLookupErrorKjAndSuccessfulRfHeader", @"Combined lookup error kj and successful rf header");
            Define("S109CombinedLookupErrorRfAndSuccessfulKjExpand1Header", @"Combined lookup error rf and successful kj expand 1 header");
            Define("S109CombinedLookupErrorRfAndSuccessfulKjExpand1Text", @"Combined lookup error rf and successful kj expand 1 text: {0}");
            Define("S109CombinedLookupErrorRfAndSuccessfulKjHeader", @"Combined lookup error rf and successful kj header");
            Define("S109CombinedLookupLockedKjAndBlockRfExpander1Header", @"Combined lookup locked kj and block rf expander 1 header");
            Define("S109CombinedLookupLockedKjAndBlockRfExpander1Text", @"Combined lookup locked kj and block rf expander 1 text");
            Define("S109CombinedLookupLockedKjAndBlockRfExpander2Header", @"Combined lookup locked kj and block rf expander 2 header");
            Define("S109CombinedLookupLockedKjAndBlockRfExpander2Text", @"Combined lookup locked kj and block rf expander 2 text");
            Define("S109CombinedLookupLockedKjAndBlockRfHeader", @"Combined lookup locked kj and block rf header");
            Define("S109CombinedLookupLockedKjAndBlockRfMainText", @"Combined lookup locked kj and block rf main text");
            Define("S109CombinedLookupLockedKjAndRfErrorExpander1Header", @"Combined lookup locked kj and rf error expander 1 header");
            Define("S109CombinedLookupLockedKjAndRfErrorExpander1Text", @"Combined lookup locked kj and rf error expander 1 text");
            Define("S109CombinedLookupLockedKjAndRfErrorExpander2Header", @"Combined lookup locked kj and rf error expander 2 header");
            Define("S109CombinedLookupLockedKjAndRfErrorExpander2Text", @"Combined lookup locked kj and rf error expander 2 text: {0}");
            Define("S109CombinedLookupLockedKjAndRfErrorHeader", @"Combined lookup locked kj and rf error header");
            Define("S109CombinedLookupLockedKjAndRfErrorMainText", @"Combined lookup locked kj and rf error main text");
            Define("S109CombinedLookupLockedKjAndRfExpander1Header", @"Combined lookup locked kj and rf expander 1 header");
            Define("S109CombinedLookupLockedKjAndRfExpander1Text", @"Combined lookup locked kj and rf expander 1 text");
            Define("S109CombinedLookupLockedKjAndRfExpander2Header", @"Combined lookup locked kj and rf expander 2 header");
            Define("S109CombinedLookupLockedKjAndRfExpander2Text", @"Combined lookup locked kj and rf expander 2 text");
            Define("S109CombinedLookupLockedKjAndRfHeader", @"Combined lookup locked kj and rf header");
            Define("S109CombinedLookupLockedKjAndRfMainText", @"Combined lookup locked kj and rf main text");
            Define("S109CombinedLookupRestrictedKjAndLockedRfExpander1Header", @"Combined lookup restricted kj and locked rf expander 1 header");
            Define("S109CombinedLookupRestrictedKjAndLockedRfExpander1Text", @"Combined lookup restricted kj and locked rf expander 1 text");
            Define("S109CombinedLookupRestrictedKjAndLockedRfExpander2Header", @"Combined lookup restricted kj and locked rf expander 2 header");
            Define("S109CombinedLookupRestrictedKjAndLockedRfExpander2Text", @"Combined lookup restricted kj and locked rf expander 2 text");
            Define("S109CombinedLookupRestrictedKjAndLockedRfHeader", @"Combined lookup restricted kj and locked rf header");
            Define("S109CombinedLookupRestrictedKjAndLockedRfMainText", @"Combined lookup restricted kj and locked rf main text");
            Define("S109CombinedLookupRestrictedKjAndRfErrorExpander1Header", @"Combined lookup restricted kj and rf error expander 1 header");
            Define("S109CombinedLookupRestrictedKjAndRfErrorExpander1Text", @"Combined lookup restricted kj and rf error expander 1 text: {0}");
            Define("S109CombinedLookupRestrictedKjAndRfErrorHeader", @"Combined lookup restricted kj and rf error header");
            Define("S109CombinedLookupRestrictedKjAndRfErrorMainText", @"Combined lookup restricted kj and rf error main text");
            Define("S109CombinedLookupRestrictedKjAndRfSuccessExpander1Header", @"Combined lookup restricted kj and rf success expander 1 header");
            Define("S109CombinedLookupRestrictedKjAndRfSuccessExpander1Text", @"Combined lookup restricted kj and rf success expander 1 text");
            Define("S109CombinedLookupRestrictedKjAndRfSuccessHeader", @"Combined lookup restricted kj and rf success header");
            // The single-lookup texts follow. KjLookupFaultMainText takes one value. The KJ
            // patient block, prescription lock and restricted access texts, and all the RfLookup
            // texts, take none and are properties.
            Define("S109KjLookupFaultHeader", @"Kj lookup fault header");
            Define("S109KjLookupFaultMainText", @"Kj lookup fault main text: {0}");
            Define("S109KjLookupPatientBlockExpanderHeader", @"Kj lookup patient block expander header");
            Define("S109KjLookupPatientBlockExpanderText", @"Kj lookup patient block expander text");
            Define("S109KjLookupPatientBlockHeader", @"Kj lookup patient block header");
            Define("S109KjLookupPatientBlockMainText", @"Kj lookup patient block main text");
            Define("S109KjLookupPrescriptionLockHeader", @"Kj lookup prescription lock header");
            Define("S109KjLookupPrescriptionLockMainText", @"Kj lookup prescription lock main text");
            Define("S109KjLookupRestrictedAccessHeader", @"Kj lookup restricted access header");
            Define("S109KjLookupRestrictedAccessMainText", @"Kj lookup restricted access main text");
            Define("S109RfLookupBlockExpanderHeader", @"Rf lookup block expander header");
            Define("S109RfLookupBlockExpanderText", @"Rf lookup block expander text");
            // This key ends in Head, not Header; the accessor uses the same spelling, which is all
            // the pairing needs.
            Define("S109RfLookupBlockHead", @"Rf lookup block head");
            Define("S109RfLookupBlockMainText", @"Rf lookup block main text");
            Define("S109RfLookupLockedPrescriptionsExpanderHeader", @"Rf lookup locked prescriptions expander header");
            Define("S109RfLookupLockedPrescriptionsExpanderText", @"Rf lookup locked prescriptions expander text");
            Define("S109RfLookupLockedPrescriptionsHeader", @"Rf lookup locked prescriptions header");
            Define("S109RfLookupLockedPrescriptionsMainText", @"Rf lookup locked prescriptions main text");
            Define("S109RfLookupMandatoryRefNumbers", @"Rf lookup mandatory ref numbers");
            Define("S109RfLookupWithSuppliedReferenceNumbers", @"Rf lookup with supplied reference numbers");
            Define("S109Title", @"Title");
            // The S10 keys follow every S100 to S109 key in ordinal order. All of them are plain
            // properties.
            Define("S10AssistantEditSave", @"Assistant edit save");
            Define("S10AssistantEditSend", @"Assistant edit send");
            Define("S10HelfoDraftHeader", @"Helfo draft header");
            Define("S10RejectMultipleHelfoDraftMessage", @"Reject multiple helfo draft message");
            Define("S10RejectMultipleHelfoDraftTitle", @"Reject multiple helfo draft title");
            Define("S10StatusDraft", @"Status draft");
            Define("S10TitleSingleApplication", @"Title single application");
            Define("S110Title", @"Title");
            // S15AKWeekNumber keeps the split prefix, "S 15 AK week number: {0}". It sorts before
            // S15AkDosingWithStopDate because upper-case K precedes lower-case k. It takes one
            // value.
            Define("S15AKWeekNumber", @"S 15 AK week number: {0}");
            // Four placeholders: S15AkDosingWithStopDate(a, b, c, d) yields "Ak dosing with stop
            // date: a b c d" with the default. A translation may reorder the four values without
            // any change in callers.
            Define("S15AkDosingWithStopDate", @"Ak dosing with stop date: {0} {1} {2} {3}");
            Define("S15AlreadyHasActiveAkMessage", @"Already has active ak message");
            Define("S15AlreadyHasMultipleAkMessage", @"Already has multiple ak message");
            Define("S15AlreadyHasMultipleAkTitle", @"Already has multiple ak title");
            Define("S15ApplicationDraft", @"Application draft");
            // One placeholder. A decimal passed here is rendered by the current culture, so 2.5
            // shows as "2,5" under a culture that uses a comma as its decimal separator.
            Define("S15ApplicationListMaxDailyDose", @"Application list max daily dose: {0}");
            Define("S15ConvertToAKPrescriptionMessage", @"Convert to AK prescription message");
            Define("S15ConvertToAKPrescriptionTitle", @"Convert to AK prescription title");
            Define("S15ConvertToAkSeponationMessage", @"Convert to ak seponation message");
            Define("S15CreateStructuredDosing", @"Create structured dosing");
            Define("S15DosingDatoMandatoryWithDatesBiggerThanNow", @"Dosing dato mandatory with dates bigger than now");
            Define("S15DosingNotAValidMultiple", @"Dosing not a valid multiple: {0}");
            Define("S15EditStructuredDosing", @"Edit structured dosing");
            Define("S15FinalAnbInrNibaMandatory", @"Final anb inr niba mandatory");
            Define("S15FreValueMandatory", @"Fre value mandatory");
            // The full day names, Monday to Sunday, are spread through the list by key order
            // rather than by weekday. The short Man, Tir, Ons, Tor, Fre, Lor and Son mandatory
            // keys are spread the same way. All of them are properties.
            Define("S15FridayFull", @"Friday full");
            Define("S15IndicationIsMandatory", @"Indication is mandatory");
            Define("S15InitialAnbInrNibaMandatory", @"Initial anb inr niba mandatory");
            Define("S15InrMandatory", @"Inr mandatory");
            Define("S15InrUnspecifiedWhenRenewing", @"Inr unspecified when renewing");
            Define("S15InvalidDosingAfterUnspecifiedDay", @"Invalid dosing after unspecified day");
            Define("S15InvalidInrControlDate", @"Invalid inr control date");
            Define("S15InvalidNumberFormat", @"Invalid number format");
            Define("S15InvalidPreparationName", @"Invalid preparation name");
            Define("S15InvalidPreparationNameText", @"Invalid preparation name text");
            Define("S15InvalidPreparationText", @"Invalid preparation text");
            Define("S15InvalidPreparationTitle", @"Invalid preparation title");
            Define("S15InvalidPreparationType", @"Invalid preparation type");
            Define("S15InvalidPreparationTypeText", @"Invalid preparation type text");
            Define("S15KortdoseFromFest", @"Kortdose from fest");
            Define("S15KortdoseLocal", @"Kortdose local");
            Define("S15LorValueMandatory", @"Lor value mandatory");
            Define("S15ManValueMandatory", @"Man value mandatory");
            Define("S15MatchKortdoseAndStructuredDoseTooltip", @"Match kortdose and structured dose tooltip: {0}");
            Define("S15MedicationDescriptionTooltip", @"Medication description tooltip: {0}");
            Define("S15MedicationLifetimeValidityWarning", @"Medication lifetime validity warning");
            Define("S15MedicationLifetimeValidityfertileWomenWarning", @"Medication lifetime validityfertile women warning");
            // Three placeholders: S15MengdeStr(a, b, c) yields "Mengde str: a b c". Missing values
            // throw FormatException at the first unfilled index.
            Define("S15MengdeStr", @"Mengde str: {0} {1} {2}");
            Define("S15MondayFull", @"Monday full");
            Define("S15NesteInrKontrollMandatory", @"Neste inr kontroll mandatory");
            Define("S15NesteKontrollMandatoryWithDatesBiggerThanNow", @"Neste kontroll mandatory with dates bigger than now");
            // Two placeholders: S15NoDefinedDosing(a, b) yields "No defined dosing: a b". The
            // S15OneDayMustHaveDosing key just below is a property.
            Define("S15NoDefinedDosing", @"No defined dosing: {0} {1}");
            Define("S15OneDayMustHaveDosing", @"One day must have dosing");
            Define("S15OnsValueMandatory", @"Ons value mandatory");
            Define("S15PrescriberMustBeLocal", @"Prescriber must be local");
            Define("S15PrescriptionLockedAlert", @"Prescription locked alert");
            Define("S15PrescriptionLockedAlertTitle", @"Prescription locked alert title");
            Define("S15PrintAkJournalQuestion", @"Print ak journal question");
            Define("S15PrintAkJournalTitle", @"Print ak journal title");
            Define("S15RefusjonNeedsToBeAdded", @"Refusjon needs to be added");
            Define("S15ReitText", @"Reit text");
            Define("S15SaturdayFull", @"Saturday full");
            Define("S15SimpleDosingUnavailable", @"Simple dosing unavailable");
            Define("S15SonValueMandatory", @"Son value mandatory");
            Define("S15SundayFull", @"Sunday full");
            Define("S15ThursdayFull", @"Thursday full");
            Define("S15TirValueMandatory", @"Tir value mandatory");
            Define("S15TorValueMandatory", @"Tor value mandatory");
            Define("S15TotalText", @"Total text");
            Define("S15TuesdayFull", @"Tuesday full");
            Define("S15UkeDoseMandatory", @"Uke dose mandatory");
            Define("S15UnspecifiedDosingNotAllowed", @"Unspecified dosing not allowed");
            Define("S15ValidationErrorBruksomrade", @"Validation error bruksomrade");
            Define("S15ValidationErrorCommentLength", @"Validation error comment length");
            Define("S15ValidationErrorDeliveryMode", @"Validation error delivery mode");
            Define("S15ValidationErrorDosing", @"Validation error dosing");
            Define("S15ValidationErrorDssnShouldBeConfirmed", @"Validation error dssn should be confirmed");
            Define("S15ValidationErrorEndDate", @"Validation error end date");
            Define("S15ValidationErrorOrganization", @"Validation error organization");
            Define("S15ValidationEstimatedEndDateOverflow", @"Validation estimated end date overflow");
            Define("S15ValidationMissingStopDateWhenLastDosageHasStopDate", @"Validation missing stop date when last dosage has stop date");
            Define("S15ValidationRuleFirstDeliveryDate", @"Validation rule first delivery date");
            Define("S15ValidationRuleIsMissingStructuredDosing", @"Validation rule is missing structured dosing");
            Define("S15WednesdayFull", @"Wednesday full");
            // The S16 and S17 keys are all plain properties. S17GropuHeaderLocalUser keeps its key
            // spelling in both the Define call and the accessor, so the pair matches.
            Define("S16AttachmentsTooBigMessage", @"Attachments too big message");
            Define("S16AttachmentsTooBigTitle", @"Attachments too big title");
            Define("S16Save", @"Save");
            Define("S16ValidationErrorMissingWorkInjury", @"Validation error missing work injury");
            Define("S16ValidationErrorMissingWorkInjuryTreatmentReason", @"Validation error missing work injury treatment reason");
            Define("S16ValidationErrorNoPreviousTreatmentCodeSelected", @"Validation error no previous treatment code selected");
            Define("S16ValidationErrorNoSelectedSeriousIllness", @"Validation error no selected serious illness");
            Define("S17ArSearchWaterMarkText", @"Ar search water mark text");
            Define("S17GropuHeaderLocalUser", @"Gropu header local user");
            Define("S17GroupHeaderArUser", @"Group header ar user");
            Define("S17GroupHeaderHprUser", @"Group header hpr user");
            Define("S17GroupHeaderUnknown", @"Group header unknown");
            Define("S17HprSearchWaterMarkText", @"Hpr search water mark text");
            // S22And and S83And both start as "And" and are looked up separately. A screen joining
            // items with one of them gets only that key's translation.
            Define("S22And", @"And");
            Define("S22CaveIncompleteAlert", @"Cave incomplete alert");
            Define("S22CaveIncompleteAlertTitle", @"Cave incomplete alert title");
            Define("S22CaveNoButton", @"Cave no button");
            Define("S22CaveYesButton", @"Cave yes button");
            Define("S22ErrorRegisteringRates", @"Error registering rates");
            Define("S22ErrorSendingM251", @"Error sending m 251");
            // Takes the count as its one argument: S22MessagesReadyToBeSent(4) yields "Messages
            // ready to be sent: 4". S22NoMessageReadyToBeSent is a separate plain property with no
            // count.
            Define("S22MessagesReadyToBeSent", @"Messages ready to be sent: {0}");
            Define("S22MultidoseButtonText", @"Multidose button text");
            Define("S22MultidoseMessage", @"Multidose message");
            Define("S22NoMessageReadyToBeSent", @"No message ready to be sent");
            // One and Several are two keys. One is a property, while Several is a method taking
            // one value, so S22PrescriptionDraftApprovalSeveral(3) yields "Prescription draft
            // approval several: 3".
            Define("S22PrescriptionDraftApprovalOne", @"Prescription draft approval one");
            Define("S22PrescriptionDraftApprovalSeveral", @"Prescription draft approval several: {0}");
            Define("S22RefToParentErrorMessage", @"Ref to parent error message");
            Define("S22TransformingM251", @"Transforming m 251");
            Define("S22UserLacksPrivilegesToSendAllMessages", @"User lacks privileges to send all messages");
            Define("S22WillPrintMedicationListCaption", @"Will print medication list caption");
            Define("S22WillPrintMedicationListMessageFnrDnr", @"Will print medication list message fnr dnr");
            Define("S22WillPrintMedicationListMessageHnr", @"Will print medication list message hnr");
            Define("S23ValidationErrorDispensingAgentConditions", @"Validation error dispensing agent conditions");
            // The S25 CAVE box labels are plain properties. In this block only FirstDiscoveredAge
            // and FirstDiscoveredDate take a value.
            Define("S25CaveBoxAtc", @"Cave box atc");
            Define("S25CaveBoxDisproved", @"Cave box disproved");
            Define("S25CaveBoxExcipientAdditive", @"Cave box excipient additive");
            Define("S25CaveBoxInactive", @"Cave box inactive");
            Define("S25CaveBoxMerkevare", @"Cave box merkevare");
            Define("S25CaveBoxVirkestoff", @"Cave box virkestoff");
            Define("S25CollapseHistoryTooltip", @"Collapse history tooltip");
            Define("S25DeleteCaveCancelButton", @"Delete cave cancel button");
            Define("S25DeleteCaveCodingSystemCaption", @"Delete cave coding system caption");
            Define("S25DeleteCaveDeleteButton", @"Delete cave delete button");
            Define("S25DeleteCaveMessage", @"Delete cave message");
            Define("S25DeleteCaveSuccess", @"Delete cave success");
            Define("S25DeleteCaveTitle", @"Delete cave title");
            Define("S25ExpandHistoryTooltip", @"Expand history tooltip");
            Define("S25FirstDiscovered", @"First discovered");
            // Age and Date are separate keys with one placeholder each. S25FirstDiscovered above
            // is the plain label, so a screen showing a discovered age or date calls one of these
            // two methods.
            Define("S25FirstDiscoveredAge", @"First discovered age: {0}");
            Define("S25FirstDiscoveredDate", @"First discovered date: {0}");
            Define("S25Kilde", @"Kilde");
            Define("S25LastUpdated", @"Last updated");
            Define("S25Likelihood", @"Likelihood");
            Define("S25Reaksjon", @"Reaksjon");
            Define("S25Seriousness", @"Seriousness");
            Define("S25Signature", @"Signature");
            Define("S26AlertPloAvdelingShouldBeSelected", @"Alert plo avdeling should be selected");
            Define("S26ExcludeFormMedicationReviewInfo", @"Exclude form medication review info");
            Define("S26MultidoseNoLongerSupportedInFM", @"Multidose no longer supported in FM");
            // One placeholder. A DateTime passed here is rendered in the current culture's general
            // date-and-time form, unless a translation adds a format such as {0:d}.
            Define("S26MultidosePharmacyActiveUntil", @"Multidose pharmacy active until: {0}");
            Define("S26MultidoseRegistrationAlert", @"Multidose registration alert");
            Define("S26MultidoseUnRegistrationAlert", @"Multidose un registration alert");
            Define("S26NoButton", @"No button");
            Define("S26NotRegistered", @"Not registered");
            Define("S26RegisterMultidoseDoctor", @"Register multidose doctor");
            Define("S26RemovePloUnitQuestion", @"Remove plo unit question");
            Define("S26RemovePloUnitTitle", @"Remove plo unit title");
            Define("S26UnregisterMultidoseDoctor", @"Unregister multidose doctor");
            Define("S26YesButton", @"Yes button");
            Define("S27DiscontinuationReasonMandatory", @"Discontinuation reason mandatory");
            Define("S27PrivilegeCaption", @"Privilege caption");
            // S27 and S28 each register a PrivilegeCaption and a PrivilegeWarningText with the
            // same defaults. The warning text takes one value in both, and each screen's pair is
            // looked up under its own keys.
            Define("S27PrivilegeWarningText", @"Privilege warning text: {0}");
            Define("S27RecallTitle", @"Recall title");
            // One placeholder: S27ValidationErrorDateToday(x) yields "Validation error date today:
            // x".
            Define("S27ValidationErrorDateToday", @"Validation error date today: {0}");
            Define("S28PrivilegeCaption", @"Privilege caption");
            Define("S28PrivilegeWarningText", @"Privilege warning text: {0}");
            // There are four admission info variants, with or without a ward and with or without
            // "InsideTimeout". The two without InsideTimeout take two values and the two with it
            // take one. Switching to an InsideTimeout key therefore means passing one argument
            // fewer.
            Define("S29AdmissionInfo", @"Admission info: {0} {1}");
            Define("S29AdmissionInfoInsideTimeout", @"Admission info inside timeout: {0}");
            Define("S29AdmissionInfoNoWard", @"Admission info no ward: {0} {1}");
            Define("S29AdmissionInfoNoWardInsideTimeout", @"Admission info no ward inside timeout: {0}");
            Define("S29AfterChangeConfirm", @"After change confirm: {0}");
            Define("S29EditM25GeneralComment", @"Edit m 25 general comment");
            Define("S29HasRegisteredToM8", @"Has registered to m 8");
            Define("S29InsertM25GeneralComment", @"Insert m 25 general comment");
            Define("S29LastMedicationReviewDate", @"Last medication review date: {0}");
            Define("S29MultidosePharmacy", @"Multidose pharmacy");
            // The text and its tooltip take the same three values, so one argument list can serve
            // both: S29MultidoseText(a, b, c) yields "Multidose text: a b c".
            Define("S29MultidoseText", @"Multidose text: {0} {1} {2}");
            Define("S29MultidoseTextTooltip", @"Multidose text tooltip: {0} {1} {2}");
            Define("S29NotRegisteredToM8", @"Not registered to m 8");
            // S29OtherVibConfirmed and S29PreliminaryAdmissionVibConfirmed take one value each, as
            // does S29AfterChangeConfirm above.
            Define("S29OtherVibConfirmed", @"Other vib confirmed: {0}");
            Define("S29Plo", @"Plo");
            Define("S29PreliminaryAdmissionVibConfirmed", @"Preliminary admission vib confirmed: {0}");
            Define("S29Ward", @"Ward");
            Define("S34CreateDraftLabel", @"Create draft label");
            Define("S34DoubleSignFromAssistants", @"Double sign from assistants");
            Define("S34DoubleSignLabel", @"Double sign label");
            // The five installation type labels are plain properties, one per key.
            Define("S34InstallationTypeIsDentist", @"Installation type is dentist");
            Define("S34InstallationTypeIsFastlege", @"Installation type is fastlege");
            Define("S34InstallationTypeIsHospital", @"Installation type is hospital");
            Define("S34InstallationTypeIsOther", @"Installation type is other");
            Define("S34InstallationTypeIsPlo", @"Installation type is plo");
            // Three storage mode labels. ComputerAndUser sorts between Computer and User, because
            // a shorter key that is a prefix of a longer one sorts first.
            Define("S34PrinterConfigStorageModeComputer", @"Printer config storage mode computer");
            Define("S34PrinterConfigStorageModeComputerAndUser", @"Printer config storage mode computer and user");
            Define("S34PrinterConfigStorageModeUser", @"Printer config storage mode user");
            Define("S34RemoveLibLabel", @"Remove lib label");
            Define("S35Title", @"Title");
            Define("S40HeaderTabGenerateReport", @"Header tab generate report");
            Define("S40HeaderTabInbox", @"Header tab inbox");
            Define("S40HeaderTabReportList", @"Header tab report list");
            Define("S40SlvWarningDateTitle", @"Slv warning date title");
            Define("S40SlvWarningLinkTitle", @"Slv warning link title");
            // The S41 keys are report filter and column labels. Only S41ColumnNameSortDescending
            // takes an argument; all the others are properties.
            Define("S41AtcFilterAdd", @"Atc filter add");
            Define("S41AtcFilterHeading", @"Atc filter heading");
            Define("S41BrukBehov", @"Bruk behov");
            Define("S41BrukFast", @"Bruk fast");
            Define("S41BrukFilterHeading", @"Bruk filter heading");
            Define("S41BrukKur", @"Bruk kur");
            Define("S41ColumnAtcCode", @"Column atc code");
            Define("S41ColumnBegrunnelseForByttereservasjon", @"Column begrunnelse for byttereservasjon");
            Define("S41ColumnBruk", @"Column bruk");
            Define("S41ColumnBruksomrade", @"Column bruksomrade");
            Define("S41ColumnByttereservasjon", @"Column byttereservasjon");
            Define("S41ColumnDeleteDate", @"Column delete date");
            Define("S41ColumnDeleted", @"Column deleted");
            Define("S41ColumnDelivery", @"Column delivery");
            Define("S41ColumnDraft", @"Column draft");
            Define("S41ColumnDssn", @"Column dssn");
            Define("S41ColumnForskrivningsDato", @"Column forskrivnings dato");
            Define("S41ColumnIndikasjon", @"Column indikasjon");
            Define("S41ColumnInstitueringsDato", @"Column instituerings dato");
            Define("S41ColumnInstituertAv", @"Column instituert av");
            Define("S41ColumnLegemiddelNavn", @"Column legemiddel navn");
            Define("S41ColumnLockedPrescription", @"Column locked prescription");
            Define("S41ColumnMedicationReview", @"Column medication review");
            Define("S41ColumnMengde", @"Column mengde");
            // One placeholder: S41ColumnNameSortDescending("Name") yields "Column name sort
            // descending: Name".
            Define("S41ColumnNameSortDescending", @"Column name sort descending: {0}");
            Define("S41ColumnPatientId", @"Column patient id");
            Define("S41ColumnPatientName", @"Column patient name");
            Define("S41ColumnPrescriber", @"Column prescriber");
            Define("S41ColumnRecalled", @"Column recalled");
            Define("S41ColumnRecalledDate", @"Column recalled date");
            Define("S41ColumnRefusjon", @"Column refusjon");
            Define("S41ColumnReit", @"Column reit");
            Define("S41ColumnReseptGruppe", @"Column resept gruppe");
            Define("S41ColumnSLVApplication", @"Column SLV application");
            Define("S41ColumnSLVReply", @"Column SLV reply");
            Define("S41ColumnSLVReplyDate", @"Column SLV reply date");
            Define("S41ColumnTreatmentStopDate", @"Column treatment stop date");
            Define("S41ColumnVirkestoff", @"Column virkestoff");
            Define("S41FastlegeFilterAdd", @"Fastlege filter add");
            Define("S41FastlegeFilterHeading", @"Fastlege filter heading");
            Define("S41LibAnsvarligLegeFilterAdd", @"Lib ansvarlig lege filter add");
            Define("S41LibansvarligLegeFilterHeading", @"Libansvarlig lege filter heading");
            Define("S41PatientFilterAdd", @"Patient filter add");
            Define("S41PatientFilterHeading", @"Patient filter heading");
            Define("S41PatientWithoutFastlege", @"Patient without fastlege");
            Define("S41PatientWithoutLibAnsvarlig", @"Patient without lib ansvarlig");
            Define("S41PrescriptionStatusFilterAll", @"Prescription status filter all");
            Define("S41PrescriptionStatusFilterHeading", @"Prescription status filter heading");
            // S42NextReviewDate takes one value. S42TransformingM251 shares its default with
            // S22TransformingM251 but is a separate key.
            Define("S42NextReviewDate", @"Next review date: {0}");
            Define("S42TransformingM251", @"Transforming m 251");
            // The S44 titles keep the message names in their keys, and digits become separate
            // words, so S44TitleForM271Register starts as "Title for m 271 register". All five are
            // properties.
            Define("S44TitleForM241", @"Title for m 241");
            Define("S44TitleForM271Register", @"Title for m 271 register");
            Define("S44TitleForM271Unregister", @"Title for m 271 unregister");
            Define("S44TitleForM911", @"Title for m 911");
            Define("S44TitleForM97", @"Title for m 97");
            Define("S47CloseReportQuestion", @"Close report question");
            Define("S47CloseReportTitle", @"Close report title");
            // Among the S50 warning texts, CaveWarningAdditionalInfoCaption,
            // DoubleMedicationWarningComment and the four MedicationLifetimeWarning formats take
            // values. The others are properties.
            Define("S50CaveWarningAdditionalInfoCaption", @"Cave warning additional info caption: {0}");
            Define("S50CaveWarningAdditionalInfoRequired", @"Cave warning additional info required");
            Define("S50CaveWarningHandlingRequired", @"Cave warning handling required");
            Define("S50ChangeButtonText", @"Change button text");
            Define("S50ChangeCancelButtonText", @"Change cancel button text");
            Define("S50CloseButtonText", @"Close button text");
            Define("S50DoNotStopPrescriptionText", @"Do not stop prescription text");
            Define("S50DoubleMedicationWarningAdditionalInfoError", @"Double medication warning additional info error");
            Define("S50DoubleMedicationWarningComment", @"Double medication warning comment: {0}");
            Define("S50DoubleMedicationWarningHandledRequired", @"Double medication warning handled required");
            Define("S50ImportWithChangeCancelButtonText", @"Import with change cancel button text");
            Define("S50ImportWithChangeContinueButtonText", @"Import with change continue button text");
            Define("S50InteractionConfirmComment", @"Interaction confirm comment");
            Define("S50InteractionEditComment", @"Interaction edit comment");
            Define("S50InteractionHandlingHistoryCaption", @"Interaction handling history caption");
            // Days, Months and Weeks each take one number and Text takes two values. With the
            // default, S50MedicationLifetimeWarningWeeks(3) yields "Medication lifetime warning
            // weeks: 3". S50MedicationLifetimeWarningText given a single value throws
            // FormatException at {1}.
            Define("S50MedicationLifetimeWarningDays", @"Medication lifetime warning days: {0}");
            Define("S50MedicationLifetimeWarningMonths", @"Medication lifetime warning months: {0}");
            Define("S50MedicationLifetimeWarningText", @"Medication lifetime warning text: {0} {1}");
            Define("S50MedicationLifetimeWarningWeeks", @"Medication lifetime warning weeks: {0}");
            Define("S50MedicationWarningAdditionalInfoApproval", @"Medication warning additional info approval");
            Define("S50StopPrescriptionText", @"Stop prescription text");
            Define("S50TitleCave", @"Title cave");
            Define("S50TitleNib", @"Title nib");
            Define("S50WarningCommentPll", @"Warning comment pll");
            Define("S53PreviousPrescriptionTitle", @"Previous prescription title");
            Define("S55SuperUserUnableToAssociateSmartCard", @"Super user unable to associate smart card");
            Define("S55SuperUserUnableToCreate", @"Super user unable to create");
            // S57SearchConstraint and the three S61 link texts below take one value each.
            // S61LinksOnNode(2) yields "Links on node: 2".
            Define("S57SearchConstraint", @"Search constraint: {0}");
            Define("S61LinksOnDescendantsToolTip", @"Links on descendants tool tip: {0}");
            Define("S61LinksOnNode", @"Links on node: {0}");
            Define("S61LinksOnNodeAndDescendantsToolTip", @"Links on node and descendants tool tip: {0}");
            Define("S70EditTitle", @"Edit title");
            Define("S70ReportSorgingLimit", @"Report sorging limit");
            Define("S70Title", @"Title");
            Define("S72EditTitle", @"Edit title");
            Define("S72NewTitle", @"New title");
            Define("S73ReportDateLaterThenFraDateValidation", @"Report date later then fra date validation");
            Define("S73ReportToDateValidation", @"Report to date validation");
            Define("S74OtherInformationMandatory", @"Other information mandatory");
            Define("S74Title", @"Title");
            Define("S74TitleAdmission", @"Title admission");
            Define("S74TitleAdmissionOther", @"Title admission other");
            Define("S75TemplateScopeOrganization", @"Template scope organization");
            Define("S75TemplateScopeUndefinded", @"Template scope undefinded");
            Define("S75TemplateScopeUser", @"Template scope user");
            Define("S77Title", @"Title");
            Define("S78AdvancedDosingDialogTitle", @"Advanced dosing dialog title");
            Define("S78AdvancedDosingNotSupported", @"Advanced dosing not supported");
            // S81MainHeading and S88MainHeading share the default "Main heading: {0}". Both take
            // one value and are looked up separately.
            Define("S81MainHeading", @"Main heading: {0}");
            Define("S81Title", @"Title");
            // These keys keep their underscores in the accessor names. The default drops the
            // underscore and joins the words with spaces, giving "Cert dialog private".
            Define("S82CertDialog_Private", @"Cert dialog private");
            Define("S82CertDialog_Public", @"Cert dialog public");
            Define("S82CertDialog_Title", @"Cert dialog title");
            Define("S82ConfigurationHasChangesQuestion", @"Configuration has changes question");
            Define("S82ConfigurationHasChangesTitle", @"Configuration has changes title");
            Define("S82ConfirmDeleteLogoHeader", @"Confirm delete logo header");
            Define("S82ConfirmDeleteLogoMessage", @"Confirm delete logo message");
            Define("S82DeleteLogoFailedHeader", @"Delete logo failed header");
            Define("S82DeleteLogoFailedMessage", @"Delete logo failed message");
            Define("S82HelseIdCannotCreateConfiguration", @"Helse id cannot create configuration");
            Define("S82HelseIdClientIdRequiredMessage", @"Helse id client id required message");
            Define("S82HelseIdClientRegistrationError", @"Helse id client registration error");
            Define("S82HelseIdConfigurationText", @"Helse id configuration text");
            Define("S82HelseIdManualClientIdRequiredMessage", @"Helse id manual client id required message");
            Define("S82HelseIdManualConfigurationCreated", @"Helse id manual configuration created");
            Define("S82HelseIdManualSecretRequiredMessage", @"Helse id manual secret required message");
            Define("S82HelseIdRedirectUrlRequiredMessage", @"Helse id redirect url required message");
            Define("S82InstallCertificateOnLocalMachineNotificationCaption", @"Install certificate on local machine notification caption");
            Define("S82InstallCertificateOnLocalMachineNotificationMessage", @"Install certificate on local machine notification message");
            Define("S82InstallRfCertificateSuccessButFailedToInstallCaCertificate", @"Install rf certificate success but failed to install ca certificate");
            Define("S82InstitutionConfigurationTitle", @"Institution configuration title");
            Define("S82InstitutionPllAll", @"Institution pll all");
            Define("S82InstitutionPllAllInbox", @"Institution pll all inbox");
            Define("S82InstitutionsNotReadFromServiceMessage", @"Institutions not read from service message");
            Define("S82InvalidCertificateFile", @"Invalid certificate file");
            Define("S82KurveBergen", @"Kurve bergen");
            Define("S82KurveDraleTia", @"Kurve drale tia");
            Define("S82KurveGalvivan", @"Kurve galvivan");
            Define("S82KurveMoreRomsdal", @"Kurve more romsdal");
            Define("S82KurveNordTrondelag", @"Kurve nord trondelag");
            Define("S82KurveQuarinix", @"Kurve quarinix");
            Define("S82KurveSolvivan", @"Kurve solvivan");
            // One placeholder: S82LastUpdatedLabel(x) yields "Last updated label: x".
            // S82NoUpdateDateFound is a separate plain key.
            Define("S82LastUpdatedLabel", @"Last updated label: {0}");
            Define("S82LinkHasChangesQuestion", @"Link has changes question");
            Define("S82LinkHasChangesTitle", @"Link has changes title");
            Define("S82LocalOrgCertificate", @"Local org certificate");
            Define("S82MustHaveHierarchyNode", @"Must have hierarchy node");
            Define("S82MustHaveName", @"Must have name");
            Define("S82MustHaveRsh", @"Must have rsh");
            Define("S82NewInstitution", @"New institution");
            Define("S82NoAccessToInstallCertificate", @"No access to install certificate");
            Define("S82NoUpdateDateFound", @"No update date found");
            Define("S82ProgressDialogSavingInstitution", @"Progress dialog saving institution");
            // S82ReloadingInstitution takes one value; the other S82 progress and message texts
            // take none.
            Define("S82ReloadingInstitution", @"Reloading institution: {0}");
            Define("S82SavingStructureMessage", @"Saving structure message");
            Define("S82StructureHasChangesQuestion", @"Structure has changes question");
            Define("S82StructureHasChangesTitle", @"Structure has changes title");
            Define("S82SupportedImageFormats", @"Supported image formats");
            Define("S82Title", @"Title");
            Define("S82UnableToGiveReadAccessToPrivateKey", @"Unable to give read access to private key");
            Define("S82UpdateInProgress", @"Update in progress");
            Define("S82UpdateInstitutionMessageBoxMessage", @"Update institution message box message");
            Define("S82UpdateInstitutionMessageBoxTitle", @"Update institution message box title");
            Define("S83And", @"And");
            // S83 and S90 register parallel sets with the same defaults: information logs 1 and 2,
            // messages 1 to 7, the merge question and title, and the patient-file and
            // secondary-database checks. They stay separate keys, so each screen is translated on
            // its own.
            Define("S83InformationLog1", @"Information log 1");
            Define("S83InformationLog2", @"Information log 2");
            Define("S83InformationMessage1", @"Information message 1");
            Define("S83InformationMessage2", @"Information message 2");
            Define("S83InformationMessage3", @"Information message 3");
            Define("S83InformationMessage4", @"Information message 4");
            Define("S83InformationMessage5", @"Information message 5");
            Define("S83InformationMessage6", @"Information message 6");
            Define("S83InformationMessage7", @"Information message 7");
            Define("S83MergeHasStartingExitFormQuestion", @"Merge has starting exit form question");
            Define("S83MergeHasStartingExitFormTitle", @"Merge has starting exit form title");
            Define("S83MustHavePatientFile", @"Must have patient file");
            Define("S83MustHaveSecondaryDatabase", @"Must have secondary database");
            Define("S83NoOperationForExternalCaveSpecified", @"No operation for external cave specified");
            Define("S83PerformingCaveHarmonization", @"Performing cave harmonization");
            Define("S83PerformingHarmonization", @"Performing harmonization");
            Define("S83PloSaveFail", @"Plo save fail");
            Define("S83PloSaveFailNotFound", @"Plo save fail not found");
            Define("S83PloSaveSuccess", @"Plo save success");
            Define("S83PloSaveTitle", @"Plo save title");
            Define("S83RemotePrescriptionActionRequired", @"Remote prescription action required");
            // S83SourceM251, S83SourceM252 and S83SourceM253 take two values each, while
            // S83SourceStart takes none. S83SourceM252(a, b) yields "Source m 252: a b".
            Define("S83SourceM251", @"Source m 251: {0} {1}");
            Define("S83SourceM252", @"Source m 252: {0} {1}");
            Define("S83SourceM253", @"Source m 253: {0} {1}");
            Define("S83SourceStart", @"Source start");
            Define("S83Title", @"Title");
            Define("S83UpdatePloUnit", @"Update plo unit");
            Define("S84EditPreparationIngredient", @"Edit preparation ingredient");
            // S84 and S94 both define ErrorLoadingFile with one value, plus an
            // ErrorLoadingFileCaption and a NotValidFileNameOrFileNotFound text with identical
            // defaults.
            Define("S84ErrorLoadingFile", @"Error loading file: {0}");
            Define("S84ErrorLoadingFileCaption", @"Error loading file caption");
            // Two placeholders: S84IngredientIsAd(a, b) yields "Ingredient is ad: a b".
            Define("S84IngredientIsAd", @"Ingredient is ad: {0} {1}");
            Define("S84IngredientTypeActive", @"Ingredient type active");
            Define("S84IngredientTypeInactive", @"Ingredient type inactive");
            Define("S84MustSelectIngredientType", @"Must select ingredient type");
            Define("S84MustSelectMedicine", @"Must select medicine");
            Define("S84MustSelectReseptGruppe", @"Must select resept gruppe");
            Define("S84MustSelectUnit", @"Must select unit");
            Define("S84MustSpecifyAmount", @"Must specify amount");
            Define("S84MustSpecifyStrength", @"Must specify strength");
            Define("S84NotValidFileNameOrFileNotFound", @"Not valid file name or file not found");
            Define("S84Title", @"Title");
            Define("S84ValidNumbersOnly", @"Valid numbers only");
            Define("S85Title", @"Title");
            Define("S86Title", @"Title");
            Define("S88MainHeading", @"Main heading: {0}");
            Define("S88Title", @"Title");
            Define("S90ErrorLogs", @"Error logs");
            Define("S90InformationLog1", @"Information log 1");
            Define("S90InformationLog2", @"Information log 2");
            Define("S90InformationLogs", @"Information logs");
            Define("S90InformationMessage1", @"Information message 1");
            Define("S90InformationMessage2", @"Information message 2");
            Define("S90InformationMessage3", @"Information message 3");
            Define("S90InformationMessage4", @"Information message 4");
            Define("S90InformationMessage5", @"Information message 5");
            Define("S90InformationMessage6", @"Information message 6");
            Define("S90InformationMessage7", @"Information message 7");
            Define("S90MergeHasStartingExitFormQuestion", @"Merge has starting exit form question");
            Define("S90MergeHasStartingExitFormTitle", @"Merge has starting exit form title");
            Define("S90MustHavePatientFile", @"Must have patient file");
            Define("S90MustHaveSecondaryDatabase", @"Must have secondary database");
            Define("S90PossibleTriggerLinkConflictQuestion", @"Possible trigger link conflict question");
            Define("S90PossibleTriggerLinkConflictTitle", @"Possible trigger link conflict title");
            Define("S90Title", @"Title");
            Define("S90WarningLogs", @"Warning logs");
            Define("S91EnterWeekOrSelectDate", @"Enter week or select date");
            Define("S91SelectDateOrEnterWeek", @"Select date or enter week");
            Define("S91Title", @"Title");
            Define("S92JournalTitle", @"Journal title");
            Define("S93Title", @"Title");
            Define("S94ErrorLoadingFile", @"Error loading file: {0}");
            Define("S94ErrorLoadingFileCaption", @"Error loading file caption");
            Define("S94NotValidFileNameOrFileNotFound", @"Not valid file name or file not found");
            Define("S94Title", @"Title");
            Define("S95LoadingCave", @"Loading cave");
            Define("S95LoadingPatients", @"Loading patients");
            Define("S95Title", @"Title");
            // S96 is the only bare screen Title key here that takes an argument. S96Title(x)
            // yields "Title: x", so it is read through a method, while the other bare Title keys
            // are properties.
            Define("S96MainText", @"Main text: {0}");
            Define("S96Title", @"Title: {0}");
            Define("S97Title", @"Title");
            Define("S98NextReviewDateNotValid", @"Next review date not valid");
            Define("S98NextReviewDateRequired", @"Next review date required");
            Define("S98Title", @"Title");
            // The last key has no screen prefix and one placeholder: UiReportsGeneratingPage(3)
            // yields "Ui reports generating page: 3".
            Define("UiReportsGeneratingPage", @"Ui reports generating page: {0}");
            // The constant true becomes the value of ScreenTextsDefined. If a Define call throws,
            // the exception surfaces as a TypeInitializationException on first use of the class,
            // and the class stays unusable for the rest of that application domain.
            return true;
        }

        /// <summary>
        /// Property accessors call Translate on every read and keep no copy, so each read returns
        /// whatever Translate gives at that moment. A binding path can name a property like this
        /// one. WPF cannot bind a path to the method accessors, so texts with placeholders are
        /// built in code.
        /// </summary>
        public string C02PllEnabledCheckboxAll { get { return Translate("C02PllEnabledCheckboxAll"); } }
        public string C02PllEnabledCheckboxUser { get { return Translate("C02PllEnabledCheckboxUser"); } }
        /// <summary>
        /// Method accessors pass the translated text and the params array to string.Format. Passing
        /// a bare null gives a null array, and string.Format throws ArgumentNullException. A null
        /// string or (object)null becomes a one-element array, and its placeholder renders empty.
        /// Fewer values than placeholders throw FormatException; surplus values are ignored.
        /// </summary>
        public string C04DeleteProtocolMessage(params object[] args) { return string.Format(Translate("C04DeleteProtocolMessage"), args); }
        /// <summary>
        /// A translated text must double any literal brace, as in "{{". A single stray brace makes
        /// string.Format throw FormatException at the call, not when the text is loaded.
        /// </summary>
        public string C04DeleteProtocolTitle(params object[] args) { return string.Format(Translate("C04DeleteProtocolTitle"), args); }
        public string C06CopyFromMessage(params object[] args) { return string.Format(Translate("C06CopyFromMessage"), args); }
        public string C06CopyFromTitle(params object[] args) { return string.Format(Translate("C06CopyFromTitle"), args); }
        public string C06DeactivateFromScopeMessage { get { return Translate("C06DeactivateFromScopeMessage"); } }
        public string C06DeactivateFromScopeTitle { get { return Translate("C06DeactivateFromScopeTitle"); } }
        public string C06DeactivatePreparationMessage(params object[] args) { return string.Format(Translate("C06DeactivatePreparationMessage"), args); }
        public string C06DeactivatePreparationTitle { get { return Translate("C06DeactivatePreparationTitle"); } }
        public string C06MoveFromMessage(params object[] args) { return string.Format(Translate("C06MoveFromMessage"), args); }
        public string C06MoveFromTitle(params object[] args) { return string.Format(Translate("C06MoveFromTitle"), args); }
        public string C07CopyFromMessage(params object[] args) { return string.Format(Translate("C07CopyFromMessage"), args); }
        public string C07CopyFromTitle(params object[] args) { return string.Format(Translate("C07CopyFromTitle"), args); }
        public string C07DeactivateFromScopeMessage { get { return Translate("C07DeactivateFromScopeMessage"); } }
        public string C07DeactivateFromScopeTitle { get { return Translate("C07DeactivateFromScopeTitle"); } }
        public string C07DeactivatePreparationMessage(params object[] args) { return string.Format(Translate("C07DeactivatePreparationMessage"), args); }
        public string C07DeactivatePreparationTitle { get { return Translate("C07DeactivatePreparationTitle"); } }
        public string C07MoveFromMessage(params object[] args) { return string.Format(Translate("C07MoveFromMessage"), args); }
        public string C07MoveFromTitle(params object[] args) { return string.Format(Translate("C07MoveFromTitle"), args); }
        public string C08ConsentGivenInconclusive { get { return Translate("C08ConsentGivenInconclusive"); } }
        public string C08ExpireIntervalMustNotBeNegative { get { return Translate("C08ExpireIntervalMustNotBeNegative"); } }
        /// <summary>
        /// With the default, C08ExpireIntervalTooLarge(400) yields "Expire interval too large:
        /// 400"; an int is rendered without group separators.
        /// </summary>
        public string C08ExpireIntervalTooLarge(params object[] args) { return string.Format(Translate("C08ExpireIntervalTooLarge"), args); }
        public string C08LastM8ConsentText(params object[] args) { return string.Format(Translate("C08LastM8ConsentText"), args); }
        public string C08LastRejectedByText(params object[] args) { return string.Format(Translate("C08LastRejectedByText"), args); }
        public string C08LastRejectedText(params object[] args) { return string.Format(Translate("C08LastRejectedText"), args); }
        public string C08LastRfConsentTextNoDates { get { return Translate("C08LastRfConsentTextNoDates"); } }
        public string C08LastRfConsentTextNoExpireTime(params object[] args) { return string.Format(Translate("C08LastRfConsentTextNoExpireTime"), args); }
        /// <summary>
        /// Two values in placeholder order. A translation that puts {1} before {0} moves where the
        /// values appear without any change to the callers.
        /// </summary>
        public string C08LastRfConsentTextWithTime(params object[] args) { return string.Format(Translate("C08LastRfConsentTextWithTime"), args); }
        public string C08MustSpecifyExpireDate { get { return Translate("C08MustSpecifyExpireDate"); } }
        public string C08PermissionRejected(params object[] args) { return string.Format(Translate("C08PermissionRejected"), args); }
        public string C08RfErrorMessage { get { return Translate("C08RfErrorMessage"); } }
        public string C08RfFastlegeHeader { get { return Translate("C08RfFastlegeHeader"); } }
        public string C08RfHospitalHeader { get { return Translate("C08RfHospitalHeader"); } }
        public string C09FirstDiscoveredUnknown { get { return Translate("C09FirstDiscoveredUnknown"); } }
        public string C09NotSpecified { get { return Translate("C09NotSpecified"); } }
        public string C10LastReceivedM8(params object[] args) { return string.Format(Translate("C10LastReceivedM8"), args); }
        public string C10Subscribe { get { return Translate("C10Subscribe"); } }
        public string C10Unsubscribe { get { return Translate("C10Unsubscribe"); } }
        public string C12Institution { get { return Translate("C12Institution"); } }
        public string C12InstitutionEnhId { get { return Translate("C12InstitutionEnhId"); } }
        public string C12InstitutionHerId { get { return Translate("C12InstitutionHerId"); } }
        public string C12LocalOrgCertificate { get { return Translate("C12LocalOrgCertificate"); } }
        public string C12Rf { get { return Translate("C12Rf"); } }
        public string C12RfCertificate { get { return Translate("C12RfCertificate"); } }
        public string C12RfCertificateMustHaveValue { get { return Translate("C12RfCertificateMustHaveValue"); } }
        public string C12RfDnsIdentity { get { return Translate("C12RfDnsIdentity"); } }
        public string C12RfDnsIdentityMustHaveValue { get { return Translate("C12RfDnsIdentityMustHaveValue"); } }
        public string C12RfTestCertPrivateKeyNotFound(params object[] args) { return string.Format(Translate("C12RfTestCertPrivateKeyNotFound"), args); }
        public string C12RfTestCertificateChainInvalid(params object[] args) { return string.Format(Translate("C12RfTestCertificateChainInvalid"), args); }
        public string C12RfTestCertificateExpired(params object[] args) { return string.Format(Translate("C12RfTestCertificateExpired"), args); }
        public string C12RfTestCertificateInvalid(params object[] args) { return string.Format(Translate("C12RfTestCertificateInvalid"), args); }
        public string C12RfTestCertificateNotFound(params object[] args) { return string.Format(Translate("C12RfTestCertificateNotFound"), args); }
        /// <summary>
        /// Three values are required. With two, string.Format reaches {2} and throws
        /// FormatException, which escapes to the caller because nothing here catches it.
        /// </summary>
        public string C12RfTestDnsIdNotMatching(params object[] args) { return string.Format(Translate("C12RfTestDnsIdNotMatching"), args); }
        public string C12RfTestMessageRejected(params object[] args) { return string.Format(Translate("C12RfTestMessageRejected"), args); }
        public string C12RfTestRfNotEnabledForInstallation { get { return Translate("C12RfTestRfNotEnabledForInstallation"); } }
        public string C12RfTestSecurityFault(params object[] args) { return string.Format(Translate("C12RfTestSecurityFault"), args); }
        public string C12RfTestSeeErrorMessage { get { return Translate("C12RfTestSeeErrorMessage"); } }
        /// <summary>
        /// Takes two values, like the rejected-message and security-fault results above; a single
        /// value throws FormatException at {1}.
        /// </summary>
        public string C12RfTestServiceNotReachable(params object[] args) { return string.Format(Translate("C12RfTestServiceNotReachable"), args); }
        public string C12RfTestSuccessful { get { return Translate("C12RfTestSuccessful"); } }
        public string C12RfTestSuccessfulWaitingForAsyncMessage { get { return Translate("C12RfTestSuccessfulWaitingForAsyncMessage"); } }
        public string C12RfTestTimeOut(params object[] args) { return string.Format(Translate("C12RfTestTimeOut"), args); }
        public string C12RfTestTrying { get { return Translate("C12RfTestTrying"); } }
        public string C12RfTestUnknownFault { get { return Translate("C12RfTestUnknownFault"); } }
        public string C12RfWebServiceUrl { get { return Translate("C12RfWebServiceUrl"); } }
        public string C12RfWebServiceUrlMustHaveValue { get { return Translate("C12RfWebServiceUrlMustHaveValue"); } }
        public string C12TestRFAsync { get { return Translate("C12TestRFAsync"); } }
        public string C12TestRFAsyncSuccess(params object[] args) { return string.Format(Translate("C12TestRFAsyncSuccess"), args); }
        public string C12TestRFAsyncWaiting { get { return Translate("C12TestRFAsyncWaiting"); } }
        public string C12TestRFSignMessageSelectedUser(params object[] args) { return string.Format(Translate("C12TestRFSignMessageSelectedUser"), args); }
        public string C12TestRfAsyncUserCancelled { get { return Translate("C12TestRfAsyncUserCancelled"); } }
        public string CannotRenewReasonForSomeReason { get { return Translate("CannotRenewReasonForSomeReason"); } }
        /// <summary>
        /// ClipboardAdmission(a, b) yields "Clipboard admission: a b" with the default. The string
        /// is built anew on each call.
        /// </summary>
        public string ClipboardAdmission(params object[] args) { return string.Format(Translate("ClipboardAdmission"), args); }
        public string ClipboardAdmissionSources { get { return Translate("ClipboardAdmissionSources"); } }
        public string ClipboardDischarge(params object[] args) { return string.Format(Translate("ClipboardDischarge"), args); }
        public string ClipboardFollowUp { get { return Translate("ClipboardFollowUp"); } }
        public string ClipboardIndication { get { return Translate("ClipboardIndication"); } }
        public string ClipboardPreliminaryAdmission(params object[] args) { return string.Format(Translate("ClipboardPreliminaryAdmission"), args); }
        public string ClipboardSteppedMedicationsFenbenor { get { return Translate("ClipboardSteppedMedicationsFenbenor"); } }
        public string EpjApiSkrivBrukerInfoValidationFailedDoctorAndNurseOrAssistant { get { return Translate("EpjApiSkrivBrukerInfoValidationFailedDoctorAndNurseOrAssistant"); } }
        public string EpjApiSkrivPaseitnNoPassword { get { return Translate("EpjApiSkrivPaseitnNoPassword"); } }
        /// <summary>
        /// Both guid-check texts take one value. EpjApiSkrivPasientCAVEIdIsNotAGuid("abc") yields
        /// "Epj api skriv pasient CAVE id is not a guid: abc".
        /// </summary>
        public string EpjApiSkrivPasientCAVEIdIsNotAGuid(params object[] args) { return string.Format(Translate("EpjApiSkrivPasientCAVEIdIsNotAGuid"), args); }
        public string EpjApiSkrivPasientNoUserName { get { return Translate("EpjApiSkrivPasientNoUserName"); } }
        public string EpjApiSkrivPasientPrescriptionIdIsNotAGuid(params object[] args) { return string.Format(Translate("EpjApiSkrivPasientPrescriptionIdIsNotAGuid"), args); }
        /// <summary>
        /// LongTime(x) renders its single value with the current culture. For a DateTime, with no
        /// format in the text, that is the culture's general date-and-time form.
        /// </summary>
        public string LongTime(params object[] args) { return string.Format(Translate("LongTime"), args); }
        public string R32AtcCodeLabel { get { return Translate("R32AtcCodeLabel"); } }
        public string R32BrukLabel { get { return Translate("R32BrukLabel"); } }
        public string R32BruksomradeLabel { get { return Translate("R32BruksomradeLabel"); } }
        public string R32ByttereservasjonBegrunnelseLabel { get { return Translate("R32ByttereservasjonBegrunnelseLabel"); } }
        public string R32ByttereservasjonLabel { get { return Translate("R32ByttereservasjonLabel"); } }
        public string R32DeleteDateLabel { get { return Translate("R32DeleteDateLabel"); } }
        public string R32DeletedLabel { get { return Translate("R32DeletedLabel"); } }
        public string R32DeliveryLabel { get { return Translate("R32DeliveryLabel"); } }
        public string R32DraftLabel { get { return Translate("R32DraftLabel"); } }
        public string R32DssnLabel { get { return Translate("R32DssnLabel"); } }
        /// <summary>
        /// R32FooterDates(a, b) yields "Footer dates: a b"; both values are needed.
        /// </summary>
        public string R32FooterDates(params object[] args) { return string.Format(Translate("R32FooterDates"), args); }
        public string R32ForskrivningsdatoLabel { get { return Translate("R32ForskrivningsdatoLabel"); } }
        public string R32GeneratedByAt(params object[] args) { return string.Format(Translate("R32GeneratedByAt"), args); }
        public string R32IndikasjonLabel { get { return Translate("R32IndikasjonLabel"); } }
        public string R32InstitueringsdatoLabel { get { return Translate("R32InstitueringsdatoLabel"); } }
        public string R32InstituertAvLabel { get { return Translate("R32InstituertAvLabel"); } }
        public string R32LockedPrescriptionLabel { get { return Translate("R32LockedPrescriptionLabel"); } }
        public string R32MengdeLabel { get { return Translate("R32MengdeLabel"); } }
        public string R32NavnFromStyrkeLabel { get { return Translate("R32NavnFromStyrkeLabel"); } }
        /// <summary>
        /// R32NumberOfPatients(0) yields "Number of patients: 0". Zero is formatted like any other
        /// number, with no special wording.
        /// </summary>
        public string R32NumberOfPatients(params object[] args) { return string.Format(Translate("R32NumberOfPatients"), args); }
        public string R32PatientIdLabel { get { return Translate("R32PatientIdLabel"); } }
        public string R32PatientNameLabel { get { return Translate("R32PatientNameLabel"); } }
        public string R32PrescriberLabel { get { return Translate("R32PrescriberLabel"); } }
        public string R32RecalleDateLabel { get { return Translate("R32RecalleDateLabel"); } }
        public string R32RecalledLabel { get { return Translate("R32RecalledLabel"); } }
        public string R32RefusjonLabel { get { return Translate("R32RefusjonLabel"); } }
        public string R32ReitLabel { get { return Translate("R32ReitLabel"); } }
        public string R32SlvApplicationLabel { get { return Translate("R32SlvApplicationLabel"); } }
        public string R32SlvReplaayDateLabel { get { return Translate("R32SlvReplaayDateLabel"); } }
        public string R32SlvReplyLabel { get { return Translate("R32SlvReplyLabel"); } }
        public string R32TreatmentStopDateLabel { get { return Translate("R32TreatmentStopDateLabel"); } }
        public string R32VirkestoffLabel { get { return Translate("R32VirkestoffLabel"); } }
        public string ReportsNoKurvePrintoutMessage { get { return Translate("ReportsNoKurvePrintoutMessage"); } }
        public string ReportsTwoKurvePrintoutsCaption { get { return Translate("ReportsTwoKurvePrintoutsCaption"); } }
        /// <summary>
        /// Takes one value, while its caption and the no-printout message are properties.
        /// </summary>
        public string ReportsTwoKurvePrintoutsMessage(params object[] args) { return string.Format(Translate("ReportsTwoKurvePrintoutsMessage"), args); }
        public string S00AFAlertContinueButton { get { return Translate("S00AFAlertContinueButton"); } }
        public string S00AFAlertPrescriptionsMessage { get { return Translate("S00AFAlertPrescriptionsMessage"); } }
        public string S00AFAlertPrescriptionsTitle { get { return Translate("S00AFAlertPrescriptionsTitle"); } }
        public string S00AndreForskrivningerM1M251Warning { get { return Translate("S00AndreForskrivningerM1M251Warning"); } }
        public string S00AndreForskrivningerM1Warning { get { return Translate("S00AndreForskrivningerM1Warning"); } }
        public string S00AndreForskrivningerM251Warning { get { return Translate("S00AndreForskrivningerM251Warning"); } }
        public string S00CantPrintDraftInVib { get { return Translate("S00CantPrintDraftInVib"); } }
        public string S00ConfirmAfterChange { get { return Translate("S00ConfirmAfterChange"); } }
        public string S00ConfirmPreliminaryAdmissionVib { get { return Translate("S00ConfirmPreliminaryAdmissionVib"); } }
        public string S00ConfirmVibForPreliminaryAdmissionCaption { get { return Translate("S00ConfirmVibForPreliminaryAdmissionCaption"); } }
        public string S00ConfirmVibForPreliminaryAdmissionMessage { get { return Translate("S00ConfirmVibForPreliminaryAdmissionMessage"); } }
        public string S00ConfirmVibForPreliminaryPreviousAdmissionMessage { get { return Translate("S00ConfirmVibForPreliminaryPreviousAdmissionMessage"); } }
        public string S00CreatePllForPatientFooterText { get { return Translate("S00CreatePllForPatientFooterText"); } }
        public string S00CreatePllForPatientLinkText { get { return Translate("S00CreatePllForPatientLinkText"); } }
        public string S00CreatePllForPatientMessage { get { return Translate("S00CreatePllForPatientMessage"); } }
        public string S00CreatePllForPatientTitle { get { return Translate("S00CreatePllForPatientTitle"); } }
        public string S00CreatePllForPatientTooltip { get { return Translate("S00CreatePllForPatientTooltip"); } }
        public string S00CreatePllForPatientYesButtonText { get { return Translate("S00CreatePllForPatientYesButtonText"); } }
        public string S00JHCannotSendPendingMessages { get { return Translate("S00JHCannotSendPendingMessages"); } }
        public string S00KJLookupMessage { get { return Translate("S00KJLookupMessage"); } }
        public string S00KJLookupTitle { get { return Translate("S00KJLookupTitle"); } }
        public string S00KurveNotAvailable { get { return Translate("S00KurveNotAvailable"); } }
        public string S00KurveNotAvailableVIBChanges { get { return Translate("S00KurveNotAvailableVIBChanges"); } }
        public string S00LastLookupWasLimitedTooltip { get { return Translate("S00LastLookupWasLimitedTooltip"); } }
        public string S00LibNeedsUpdate { get { return Translate("S00LibNeedsUpdate"); } }
        public string S00LockedPrescriptionListHeading { get { return Translate("S00LockedPrescriptionListHeading"); } }
        public string S00M251IsBeenSentAfterRefToParentError { get { return Translate("S00M251IsBeenSentAfterRefToParentError"); } }
        public string S00MissingOperationSupplierWarningFillInButton { get { return Translate("S00MissingOperationSupplierWarningFillInButton"); } }
        public string S00MissingOperationSupplierWarningMessage { get { return Translate("S00MissingOperationSupplierWarningMessage"); } }
        public string S00MissingOperationSupplierWarningPostponeButton { get { return Translate("S00MissingOperationSupplierWarningPostponeButton"); } }
        public string S00MissingOperationSupplierWarningTitle { get { return Translate("S00MissingOperationSupplierWarningTitle"); } }
        public string S00NeedsKjKnowledgeLinkText { get { return Translate("S00NeedsKjKnowledgeLinkText"); } }
        public string S00NeedsKjKnowledgeText { get { return Translate("S00NeedsKjKnowledgeText"); } }
        public string S00NeedsKjKnowledgeTitle { get { return Translate("S00NeedsKjKnowledgeTitle"); } }
        public string S00NoButton { get { return Translate("S00NoButton"); } }
        public string S00NoLibResepterPendingToPrint { get { return Translate("S00NoLibResepterPendingToPrint"); } }
        public string S00NoLibResepterPendingWithoutRefusjon { get { return Translate("S00NoLibResepterPendingWithoutRefusjon"); } }
        public string S00NoSuitableDoctorFound { get { return Translate("S00NoSuitableDoctorFound"); } }
        public string S00NotShowVIBNotification { get { return Translate("S00NotShowVIBNotification"); } }
        public string S00OpenSamstemmingOnVibConfirmation { get { return Translate("S00OpenSamstemmingOnVibConfirmation"); } }
        public string S00OtherNonMdDoctorChangedLastM251Message { get { return Translate("S00OtherNonMdDoctorChangedLastM251Message"); } }
        public string S00OtherNonMdDoctorChangedLastM251Title { get { return Translate("S00OtherNonMdDoctorChangedLastM251Title"); } }
        public string S00PatientHasBlockRfAccessTitle { get { return Translate("S00PatientHasBlockRfAccessTitle"); } }
        public string S00PatientHasPllAlready { get { return Translate("S00PatientHasPllAlready"); } }
        public string S00PllCreationNeedsRfLookup { get { return Translate("S00PllCreationNeedsRfLookup"); } }
        public string S00PopupPatientHasDraftHelfo { get { return Translate("S00PopupPatientHasDraftHelfo"); } }
        public string S00PopupPatientHasUnsentM25Items { get { return Translate("S00PopupPatientHasUnsentM25Items"); } }
        public string S00PopupRegisterMultidoseDoctor { get { return Translate("S00PopupRegisterMultidoseDoctor"); } }
        public string S00PopupRegisterMultidoseDoctorTitle { get { return Translate("S00PopupRegisterMultidoseDoctorTitle"); } }
        public string S00PopupUnhandledMultidoseItems { get { return Translate("S00PopupUnhandledMultidoseItems"); } }
        /// <summary>
        /// S00PrescriptionsForAnotherPatientLocally(x) yields "Prescriptions for another patient
        /// locally: x". Its title just after is a property.
        /// </summary>
        public string S00PrescriptionsForAnotherPatientLocally(params object[] args) { return string.Format(Translate("S00PrescriptionsForAnotherPatientLocally"), args); }
        public string S00PrescriptionsForAnotherPatientLocallyTitle { get { return Translate("S00PrescriptionsForAnotherPatientLocallyTitle"); } }
        public string S00PreventVibConfirmationUnhandledAFItemsMessage { get { return Translate("S00PreventVibConfirmationUnhandledAFItemsMessage"); } }
        public string S00PreventVibConfirmationUnhandledAFItemsTitle { get { return Translate("S00PreventVibConfirmationUnhandledAFItemsTitle"); } }
        public string S00PrintButtonTooltipNoKurve { get { return Translate("S00PrintButtonTooltipNoKurve"); } }
        public string S00PrintLibOnKurveFormButton { get { return Translate("S00PrintLibOnKurveFormButton"); } }
        public string S00PrintVibLibNotAvailable { get { return Translate("S00PrintVibLibNotAvailable"); } }
        public string S00PrintVibLibNotAvailableTitle { get { return Translate("S00PrintVibLibNotAvailableTitle"); } }
        public string S00PrintVibLibNotAvailableVibChanged { get { return Translate("S00PrintVibLibNotAvailableVibChanged"); } }
        public string S00PrintVibLibNotAvailableVibChangedTitle { get { return Translate("S00PrintVibLibNotAvailableVibChangedTitle"); } }
        public string S00RFLookupMessage { get { return Translate("S00RFLookupMessage"); } }
        public string S00RFLookupTitle { get { return Translate("S00RFLookupTitle"); } }
        public string S00RemoveDeliveryRequestError { get { return Translate("S00RemoveDeliveryRequestError"); } }
        public string S00RemoveDeliveryRequestErrorCaption { get { return Translate("S00RemoveDeliveryRequestErrorCaption"); } }
        public string S00RfKjLookupWithNoNewPrescriptions { get { return Translate("S00RfKjLookupWithNoNewPrescriptions"); } }
        public string S00RfKjLookupWithNoNewPrescriptionsTitle { get { return Translate("S00RfKjLookupWithNoNewPrescriptionsTitle"); } }
        public string S00RfLookUpOldCaption { get { return Translate("S00RfLookUpOldCaption"); } }
        public string S00RfLookUpOldMessage { get { return Translate("S00RfLookUpOldMessage"); } }
        public string S00RfLookupErrorTitle { get { return Translate("S00RfLookupErrorTitle"); } }
        public string S00RfLookupOldPllMessage { get { return Translate("S00RfLookupOldPllMessage"); } }
        public string S00SendUnchangedM25Tooltip { get { return Translate("S00SendUnchangedM25Tooltip"); } }
        public string S00ShowSamstemmingButtonTooltip { get { return Translate("S00ShowSamstemmingButtonTooltip"); } }
        public string S00ShowSamstemmingButtonTooltipInvalidCache { get { return Translate("S00ShowSamstemmingButtonTooltipInvalidCache"); } }
        public string S00SignAndSendCancel { get { return Translate("S00SignAndSendCancel"); } }
        public string S00SignAndSendContinue { get { return Translate("S00SignAndSendContinue"); } }
        public string S00SignAndSendRfLookup { get { return Translate("S00SignAndSendRfLookup"); } }
        public string S00UnansweredQuestionsM1M25Warning { get { return Translate("S00UnansweredQuestionsM1M25Warning"); } }
        public string S00UnansweredQuestionsM1Warning { get { return Translate("S00UnansweredQuestionsM1Warning"); } }
        public string S00UnansweredQuestionsM251Warning { get { return Translate("S00UnansweredQuestionsM251Warning"); } }
        public string S00UnhandledAfItemsBeforePrintingDosettMessage { get { return Translate("S00UnhandledAfItemsBeforePrintingDosettMessage"); } }
        public string S00UnhandledAfItemsBeforePrintingDosettTitle { get { return Translate("S00UnhandledAfItemsBeforePrintingDosettTitle"); } }
        public string S00UpdateAfterChange { get { return Translate("S00UpdateAfterChange"); } }
        public string S00UpdatePreliminaryAdmissionVib { get { return Translate("S00UpdatePreliminaryAdmissionVib"); } }
        public string S00VIBHasChangedNotification { get { return Translate("S00VIBHasChangedNotification"); } }
        public string S00YesButton { get { return Translate("S00YesButton"); } }
        public string S01AcceptButtonTooltip { get { return Translate("S01AcceptButtonTooltip"); } }
        public string S01AddedByPll { get { return Translate("S01AddedByPll"); } }
        public string S01AfPrescriptionsHeaderText { get { return Translate("S01AfPrescriptionsHeaderText"); } }
        public string S01AfPrescriptionsWithPLLHeaderText { get { return Translate("S01AfPrescriptionsWithPLLHeaderText"); } }
        /// <summary>
        /// S01AnswerDetails(x) yields "Answer details: x". The AnswerYes, AnswerNo and
        /// AnswerOtherMandatory texts are properties.
        /// </summary>
        public string S01AnswerDetails(params object[] args) { return string.Format(Translate("S01AnswerDetails"), args); }
        public string S01AnswerNo { get { return Translate("S01AnswerNo"); } }
        public string S01AnswerOtherMandatory { get { return Translate("S01AnswerOtherMandatory"); } }
        public string S01AnswerYes { get { return Translate("S01AnswerYes"); } }
        public string S01CannotAcceptDueToCannotRenew { get { return Translate("S01CannotAcceptDueToCannotRenew"); } }
        public string S01CannotAnswerQuestionsRfLookupNeeded { get { return Translate("S01CannotAnswerQuestionsRfLookupNeeded"); } }
        public string S01CommentToPharmacy { get { return Translate("S01CommentToPharmacy"); } }
        public string S01CreatingPrescriptionsForProtocol { get { return Translate("S01CreatingPrescriptionsForProtocol"); } }
        /// <summary>
        /// Three values in order. With only two, FormatException is thrown at {2}.
        /// </summary>
        public string S01CreatingPrescriptionsForProtocolProgress(params object[] args) { return string.Format(Translate("S01CreatingPrescriptionsForProtocolProgress"), args); }
        public string S01HasExternalHeadTreatmentTooltip { get { return Translate("S01HasExternalHeadTreatmentTooltip"); } }
        public string S01LibCommentDeleteMessage { get { return Translate("S01LibCommentDeleteMessage"); } }
        public string S01LibCommentDeleteTitle { get { return Translate("S01LibCommentDeleteTitle"); } }
        public string S01LibDetailCommentCaption { get { return Translate("S01LibDetailCommentCaption"); } }
        /// <summary>
        /// The header takes one value and the text takes two: S01ManyPrescriptionsFromOtherText(a,
        /// b) yields "Many prescriptions from other text: a b".
        /// </summary>
        public string S01ManyPrescriptionsFromOtherHeader(params object[] args) { return string.Format(Translate("S01ManyPrescriptionsFromOtherHeader"), args); }
        public string S01ManyPrescriptionsFromOtherHelpLinkText { get { return Translate("S01ManyPrescriptionsFromOtherHelpLinkText"); } }
        public string S01ManyPrescriptionsFromOtherText(params object[] args) { return string.Format(Translate("S01ManyPrescriptionsFromOtherText"), args); }
        public string S01MedicationReviewButton { get { return Translate("S01MedicationReviewButton"); } }
        public string S01MedicationReviewTooltip { get { return Translate("S01MedicationReviewTooltip"); } }
        public string S01NegativeRenewAnswer { get { return Translate("S01NegativeRenewAnswer"); } }
        public string S01PharmacyQuestions { get { return Translate("S01PharmacyQuestions"); } }
        public string S01QuestionAnsweredOnAStoppedItemExtraLine(params object[] args) { return string.Format(Translate("S01QuestionAnsweredOnAStoppedItemExtraLine"), args); }
        public string S01QuestionNote { get { return Translate("S01QuestionNote"); } }
        public string S01QuestionNoteOther { get { return Translate("S01QuestionNoteOther"); } }
        public string S01ReseptAlreadyExists { get { return Translate("S01ReseptAlreadyExists"); } }
        public string S01ReseptAlreadyExistsTitle { get { return Translate("S01ReseptAlreadyExistsTitle"); } }
        public string S01SavePharmacyCommentsTooltip { get { return Translate("S01SavePharmacyCommentsTooltip"); } }
        public string S01SeeStrukturedDosing { get { return Translate("S01SeeStrukturedDosing"); } }
        public string S01ShouldDeleteComment { get { return Translate("S01ShouldDeleteComment"); } }
        /// <summary>
        /// Takes one value for the journal message; the title next to it is a property.
        /// </summary>
        public string S01StartNewAkJournalMessage(params object[] args) { return string.Format(Translate("S01StartNewAkJournalMessage"), args); }
        public string S01StartNewAkJournalTitle { get { return Translate("S01StartNewAkJournalTitle"); } }
        public string S01StoppedByPll { get { return Translate("S01StoppedByPll"); } }
        public string S01To05AcceptDraftAndRecallMessage { get { return Translate("S01To05AcceptDraftAndRecallMessage"); } }
        public string S01To05AcceptDraftAndRecallTitle { get { return Translate("S01To05AcceptDraftAndRecallTitle"); } }
        public string S01To05CannotImportToAnInstallationThatDoesntHandleDrafts { get { return Translate("S01To05CannotImportToAnInstallationThatDoesntHandleDrafts"); } }
        public string S01To05CannotRenewReasonNotActiveInFest { get { return Translate("S01To05CannotRenewReasonNotActiveInFest"); } }
        public string S01To05CannotRenewReasonNotActiveInFestTitle { get { return Translate("S01To05CannotRenewReasonNotActiveInFestTitle"); } }
        public string S01To05CannotRenewReasonNotFoundInFest { get { return Translate("S01To05CannotRenewReasonNotFoundInFest"); } }
        public string S01To05CannotRenewReasonNotFoundInFestTitle { get { return Translate("S01To05CannotRenewReasonNotFoundInFestTitle"); } }
        public string S01To05DeliveryRequestRemovedWhenRenewingCaption { get { return Translate("S01To05DeliveryRequestRemovedWhenRenewingCaption"); } }
        public string S01To05DeliveryRequestRemovedWhenRenewingMessage { get { return Translate("S01To05DeliveryRequestRemovedWhenRenewingMessage"); } }
        /// <summary>
        /// The three-value form. S01To05DraftImportToRecallSingleUser just below takes two, so the
        /// plain and SingleUser forms cannot replace each other at a call.
        /// </summary>
        public string S01To05DraftImportToRecall(params object[] args) { return string.Format(Translate("S01To05DraftImportToRecall"), args); }
        public string S01To05DraftImportToRecallSingleUser(params object[] args) { return string.Format(Translate("S01To05DraftImportToRecallSingleUser"), args); }
        public string S01To05DraftImportToRenew(params object[] args) { return string.Format(Translate("S01To05DraftImportToRenew"), args); }
        public string S01To05DraftImportToRenewSingleUser(params object[] args) { return string.Format(Translate("S01To05DraftImportToRenewSingleUser"), args); }
        public string S01To05DraftImportToRenewWithChange(params object[] args) { return string.Format(Translate("S01To05DraftImportToRenewWithChange"), args); }
        public string S01To05DraftImportToRenewWithChangeSingleUser(params object[] args) { return string.Format(Translate("S01To05DraftImportToRenewWithChangeSingleUser"), args); }
        public string S01To05DraftImportToStop(params object[] args) { return string.Format(Translate("S01To05DraftImportToStop"), args); }
        public string S01To05DraftImportToStopSingleUser(params object[] args) { return string.Format(Translate("S01To05DraftImportToStopSingleUser"), args); }
        public string S01To05DraftImportToStopWithRecall(params object[] args) { return string.Format(Translate("S01To05DraftImportToStopWithRecall"), args); }
        public string S01To05DraftImportToStopWithRecallSingleUser(params object[] args) { return string.Format(Translate("S01To05DraftImportToStopWithRecallSingleUser"), args); }
        public string S01To05GridColumnRfToolTipRfUnknown { get { return Translate("S01To05GridColumnRfToolTipRfUnknown"); } }
        /// <summary>
        /// RfUnknownWithDate and UnknownWithDate take one value each, while RfUnknown takes none.
        /// </summary>
        public string S01To05GridColumnRfToolTipRfUnknownWithDate(params object[] args) { return string.Format(Translate("S01To05GridColumnRfToolTipRfUnknownWithDate"), args); }
        public string S01To05GridColumnRfToolTipUnknownWithDate(params object[] args) { return string.Format(Translate("S01To05GridColumnRfToolTipUnknownWithDate"), args); }
        public string S01To05GridcolumnRfTooltipUnderDispatch { get { return Translate("S01To05GridcolumnRfTooltipUnderDispatch"); } }
        /// <summary>
        /// Takes one value and keeps the lower-case "Gridcolumn" spelling of its key.
        /// </summary>
        public string S01To05GridcolumnRfTooltipUnderDispatchPharmacy(params object[] args) { return string.Format(Translate("S01To05GridcolumnRfTooltipUnderDispatchPharmacy"), args); }
        public string S01To05HelfoStatusDraft { get { return Translate("S01To05HelfoStatusDraft"); } }
        public string S01To05InvalidBruksomradeCaption { get { return Translate("S01To05InvalidBruksomradeCaption"); } }
        public string S01To05InvalidBruksomradeMessage { get { return Translate("S01To05InvalidBruksomradeMessage"); } }
        public string S01To05InvalidStructuredDosing { get { return Translate("S01To05InvalidStructuredDosing"); } }
        public string S01To05InvalidStructuredDosingCancelRenew { get { return Translate("S01To05InvalidStructuredDosingCancelRenew"); } }
        public string S01To05InvalidStructuredDosingContinueRenew { get { return Translate("S01To05InvalidStructuredDosingContinueRenew"); } }
        public string S01To05InvalidStructuredDosingMessage { get { return Translate("S01To05InvalidStructuredDosingMessage"); } }
        public string S01To05IsReadOnly { get { return Translate("S01To05IsReadOnly"); } }
        public string S01To05ItemNotActiveInFest { get { return Translate("S01To05ItemNotActiveInFest"); } }
        public string S01To05ItemNotFoundInFest { get { return Translate("S01To05ItemNotFoundInFest"); } }
        public string S01To05ItemsNotRewnewed { get { return Translate("S01To05ItemsNotRewnewed"); } }
        public string S01To05KnowPrescriptionForAnotherPatient { get { return Translate("S01To05KnowPrescriptionForAnotherPatient"); } }
        public string S01To05LinkToLibButton { get { return Translate("S01To05LinkToLibButton"); } }
        public string S01To05LinkToLibButtonAsDelivery { get { return Translate("S01To05LinkToLibButtonAsDelivery"); } }
        public string S01To05LinkToLibButtonTooltip { get { return Translate("S01To05LinkToLibButtonTooltip"); } }
        public string S01To05LinkToLibButtonTooltipM8 { get { return Translate("S01To05LinkToLibButtonTooltipM8"); } }
        public string S01To05NotAllItemsWillBeRenewedTitle { get { return Translate("S01To05NotAllItemsWillBeRenewedTitle"); } }
        public string S01To05OnlyOneItemCanBeImported { get { return Translate("S01To05OnlyOneItemCanBeImported"); } }
        public string S01To05PatientDischargeMessage { get { return Translate("S01To05PatientDischargeMessage"); } }
        public string S01To05PatientDischargeTitle { get { return Translate("S01To05PatientDischargeTitle"); } }
        public string S01To05PatientHasBlockedUserRF { get { return Translate("S01To05PatientHasBlockedUserRF"); } }
        public string S01To05ProgressProcessingCombinedQuery { get { return Translate("S01To05ProgressProcessingCombinedQuery"); } }
        public string S01To05ProgressProcessingCombinedQueryTitle { get { return Translate("S01To05ProgressProcessingCombinedQueryTitle"); } }
        public string S01To05ProgressProcessingKjQuery { get { return Translate("S01To05ProgressProcessingKjQuery"); } }
        public string S01To05ProgressProcessingKjQueryTitle { get { return Translate("S01To05ProgressProcessingKjQueryTitle"); } }
        public string S01To05ProgressProcessingM911 { get { return Translate("S01To05ProgressProcessingM911"); } }
        public string S01To05ProgressProcessingM95 { get { return Translate("S01To05ProgressProcessingM95"); } }
        public string S01To05ReasonForIgnoringCaveWarningTitle { get { return Translate("S01To05ReasonForIgnoringCaveWarningTitle"); } }
        public string S01To05RecallMessageRecallButton { get { return Translate("S01To05RecallMessageRecallButton"); } }
        public string S01To05RecallMessageSeponerButton { get { return Translate("S01To05RecallMessageSeponerButton"); } }
        public string S01To05RecallMessageText { get { return Translate("S01To05RecallMessageText"); } }
        public string S01To05RecallMessageTitle { get { return Translate("S01To05RecallMessageTitle"); } }
        public string S01To05RefHjemmelIsIncompleteHeader { get { return Translate("S01To05RefHjemmelIsIncompleteHeader"); } }
        public string S01To05RefHjemmelIsIncompleteText { get { return Translate("S01To05RefHjemmelIsIncompleteText"); } }
        public string S01To05RejecSamstemmingDrafttHeader { get { return Translate("S01To05RejecSamstemmingDrafttHeader"); } }
        public string S01To05RejectDraftChainEverything { get { return Translate("S01To05RejectDraftChainEverything"); } }
        public string S01To05RejectDraftChainLastOperation { get { return Translate("S01To05RejectDraftChainLastOperation"); } }
        public string S01To05RejectDraftChainTitle { get { return Translate("S01To05RejectDraftChainTitle"); } }
        public string S01To05RejectSamstemmingDraftCancelButtonText { get { return Translate("S01To05RejectSamstemmingDraftCancelButtonText"); } }
        public string S01To05RejectSamstemmingDraftContinueButtonText { get { return Translate("S01To05RejectSamstemmingDraftContinueButtonText"); } }
        public string S01To05RejectSamstemmingDraftQuestion { get { return Translate("S01To05RejectSamstemmingDraftQuestion"); } }
        public string S01To05RenewButtonToolTipInvalidHelfo { get { return Translate("S01To05RenewButtonToolTipInvalidHelfo"); } }
        public string S01To05RenewErrorDueToHReseptPermissionsMessage { get { return Translate("S01To05RenewErrorDueToHReseptPermissionsMessage"); } }
        public string S01To05RenewErrorDueToHReseptPermissionsTitle { get { return Translate("S01To05RenewErrorDueToHReseptPermissionsTitle"); } }
        public string S01To05Renewing3Aor3BRefusjonMessage { get { return Translate("S01To05Renewing3Aor3BRefusjonMessage"); } }
        public string S01To05SearchDisabledTooltip { get { return Translate("S01To05SearchDisabledTooltip"); } }
        public string S01To05SelectedItemsValidation { get { return Translate("S01To05SelectedItemsValidation"); } }
        public string S01To05SourceIsDelviered { get { return Translate("S01To05SourceIsDelviered"); } }
        public string S01To05SourceIsEpj { get { return Translate("S01To05SourceIsEpj"); } }
        public string S01To05SourceIsKj { get { return Translate("S01To05SourceIsKj"); } }
        public string S01To05SourceIsPll { get { return Translate("S01To05SourceIsPll"); } }
        public string S01To05SourceIsRf { get { return Translate("S01To05SourceIsRf"); } }
        public string S01To05SourceIsUnknown { get { return Translate("S01To05SourceIsUnknown"); } }
        public string S01To05SourceIsVib { get { return Translate("S01To05SourceIsVib"); } }
        public string S01To05SpcNotAvailableMessage { get { return Translate("S01To05SpcNotAvailableMessage"); } }
        public string S01To05SpcNotAvailableTitle { get { return Translate("S01To05SpcNotAvailableTitle"); } }
        public string S01To05StructuredDosingWarningDescription { get { return Translate("S01To05StructuredDosingWarningDescription"); } }
        /// <summary>
        /// The New and Old DSSN warnings take one value each.
        /// S01To05StructuredDosingWarningNewDssn(x) yields "To 05 structured dosing warning new
        /// dssn: x".
        /// </summary>
        public string S01To05StructuredDosingWarningNewDssn(params object[] args) { return string.Format(Translate("S01To05StructuredDosingWarningNewDssn"), args); }
        public string S01To05StructuredDosingWarningOldDssn(params object[] args) { return string.Format(Translate("S01To05StructuredDosingWarningOldDssn"), args); }
        public string S01To05UndoDisabledToolTipForDraft { get { return Translate("S01To05UndoDisabledToolTipForDraft"); } }
        public string S01To05UpdatesBlocked { get { return Translate("S01To05UpdatesBlocked"); } }
        public string S01To05ViewSpcInformationMenu { get { return Translate("S01To05ViewSpcInformationMenu"); } }
        public string S02DiscardTopText { get { return Translate("S02DiscardTopText"); } }
        public string S03DraftDiscardTopText { get { return Translate("S03DraftDiscardTopText"); } }
        public string S03ProductCodeNotFoundInFest { get { return Translate("S03ProductCodeNotFoundInFest"); } }
        public string S04ItemIsPartOfActiveTreatment { get { return Translate("S04ItemIsPartOfActiveTreatment"); } }
        public string S04LoadingHistoric { get { return Translate("S04LoadingHistoric"); } }
        public string S04RenewButtonTooltip { get { return Translate("S04RenewButtonTooltip"); } }
        public string S04RenewWithChangeButtonTooltip { get { return Translate("S04RenewWithChangeButtonTooltip"); } }
        public string S04UnknownGroup { get { return Translate("S04UnknownGroup"); } }
        public string S05DiscardTopText { get { return Translate("S05DiscardTopText"); } }
        /// <summary>
        /// S06AdmissionDate(a, b) yields "Admission date: a b"; both values must be given.
        /// </summary>
        public string S06AdmissionDate(params object[] args) { return string.Format(Translate("S06AdmissionDate"), args); }
        public string S06AdmissionIndicatorText { get { return Translate("S06AdmissionIndicatorText"); } }
        public string S06AfterChangeIndicatorText { get { return Translate("S06AfterChangeIndicatorText"); } }
        public string S06CaveWarningRowHeader { get { return Translate("S06CaveWarningRowHeader"); } }
        public string S06DischargeIndicatorText { get { return Translate("S06DischargeIndicatorText"); } }
        public string S06DssnNewTitle { get { return Translate("S06DssnNewTitle"); } }
        public string S06DssnRowHeader { get { return Translate("S06DssnRowHeader"); } }
        public string S06LibInfoHasBeenDelivered(params object[] args) { return string.Format(Translate("S06LibInfoHasBeenDelivered"), args); }
        public string S06LibInfoIndication(params object[] args) { return string.Format(Translate("S06LibInfoIndication"), args); }
        public string S06MedicineRowHeader { get { return Translate("S06MedicineRowHeader"); } }
        public string S06OtherIndicatorText { get { return Translate("S06OtherIndicatorText"); } }
        public string S06PreliminaryAdmissionIndicatorText { get { return Translate("S06PreliminaryAdmissionIndicatorText"); } }
        public string S06PrescriptionProposedToSeponate { get { return Translate("S06PrescriptionProposedToSeponate"); } }
        public string S06PrintoutLogIndicatorText { get { return Translate("S06PrintoutLogIndicatorText"); } }
        /// <summary>
        /// S06PrintoutLogTooltip needs three values; with fewer it throws FormatException.
        /// </summary>
        public string S06PrintoutLogTooltip(params object[] args) { return string.Format(Translate("S06PrintoutLogTooltip"), args); }
        public string S06RemovalCommentHeader { get { return Translate("S06RemovalCommentHeader"); } }
        public string S06RemovalTitle { get { return Translate("S06RemovalTitle"); } }
        public string S06RemovalUserHeader { get { return Translate("S06RemovalUserHeader"); } }
        public string S06StopApprovedByTitle { get { return Translate("S06StopApprovedByTitle"); } }
        public string S06StopSuggestedByTitle { get { return Translate("S06StopSuggestedByTitle"); } }
        public string S06StopTreatmentHeader { get { return Translate("S06StopTreatmentHeader"); } }
        /// <summary>
        /// S06StoppedAt(a, b) yields "Stopped at a b" with the default. It is the only formatted
        /// default here with no colon before the values.
        /// </summary>
        public string S06StoppedAt(params object[] args) { return string.Format(Translate("S06StoppedAt"), args); }
        public string S06StoppedByTitle { get { return Translate("S06StoppedByTitle"); } }
        public string S06VibConfirmationOtherTooltip(params object[] args) { return string.Format(Translate("S06VibConfirmationOtherTooltip"), args); }
        /// <summary>
        /// Five values are required: S06VibConfirmationTooltip(a, b, c, d, e) yields "Vib
        /// confirmation tooltip: a b c d e". The Other and NoAdmission tooltips around it take
        /// three.
        /// </summary>
        public string S06VibConfirmationTooltip(params object[] args) { return string.Format(Translate("S06VibConfirmationTooltip"), args); }
        public string S06VibConfirmationTooltipNoAdmission(params object[] args) { return string.Format(Translate("S06VibConfirmationTooltipNoAdmission"), args); }
        public string S07M251Description { get { return Translate("S07M251Description"); } }
        public string S07M252Description { get { return Translate("S07M252Description"); } }
        public string S07M253Description { get { return Translate("S07M253Description"); } }
        public string S07TransformingM251 { get { return Translate("S07TransformingM251"); } }
        public string S08DeleteComment { get { return Translate("S08DeleteComment"); } }
        public string S08Keep { get { return Translate("S08Keep"); } }
        public string S08MustEnterComment { get { return Translate("S08MustEnterComment"); } }
        public string S09CancelCaption { get { return Translate("S09CancelCaption"); } }
        public string S09CancelFailureMessage { get { return Translate("S09CancelFailureMessage"); } }
        public string S09CancelMessage { get { return Translate("S09CancelMessage"); } }
        public string S09CaveItemWasAdded { get { return Translate("S09CaveItemWasAdded"); } }
        public string S09CaveItemWasDiscarded { get { return Translate("S09CaveItemWasDiscarded"); } }
        public string S09CaveItemsAreEqual { get { return Translate("S09CaveItemsAreEqual"); } }
        public string S09CaveNextBtn { get { return Translate("S09CaveNextBtn"); } }
        public string S09CaveRecordDetailNotDefined { get { return Translate("S09CaveRecordDetailNotDefined"); } }
        public string S09CaveWasNotSeen { get { return Translate("S09CaveWasNotSeen"); } }
        public string S09CloseAndRecall { get { return Translate("S09CloseAndRecall"); } }
        public string S09CloseBtn { get { return Translate("S09CloseBtn"); } }
        public string S09CollapseToolTip { get { return Translate("S09CollapseToolTip"); } }
        public string S09ConfirmReplaceLocalLibHeader { get { return Translate("S09ConfirmReplaceLocalLibHeader"); } }
        public string S09ConfirmReplaceLocalLibProgressText { get { return Translate("S09ConfirmReplaceLocalLibProgressText"); } }
        public string S09DiscardedTopText { get { return Translate("S09DiscardedTopText"); } }
        public string S09DischargeCloseButton { get { return Translate("S09DischargeCloseButton"); } }
        public string S09DischargeRemoveLocalLibNotIncluded { get { return Translate("S09DischargeRemoveLocalLibNotIncluded"); } }
        public string S09DischargeReseptRecallResept { get { return Translate("S09DischargeReseptRecallResept"); } }
        public string S09DischargeReseptWillBeRecalled { get { return Translate("S09DischargeReseptWillBeRecalled"); } }
        public string S09DischargeStateChanged { get { return Translate("S09DischargeStateChanged"); } }
        public string S09DischargeStateNew { get { return Translate("S09DischargeStateNew"); } }
        public string S09DischargeStateStopped { get { return Translate("S09DischargeStateStopped"); } }
        public string S09DischargeStateUnchanged { get { return Translate("S09DischargeStateUnchanged"); } }
        /// <summary>
        /// S09DraftPreviousItemDraftText and the four DraftText methods below take one value each.
        /// </summary>
        public string S09DraftPreviousItemDraftText(params object[] args) { return string.Format(Translate("S09DraftPreviousItemDraftText"), args); }
        public string S09DraftTextNew(params object[] args) { return string.Format(Translate("S09DraftTextNew"), args); }
        public string S09DraftTextNewImported(params object[] args) { return string.Format(Translate("S09DraftTextNewImported"), args); }
        public string S09DraftTextProposedToRecall(params object[] args) { return string.Format(Translate("S09DraftTextProposedToRecall"), args); }
        public string S09DraftTextProposedToStop(params object[] args) { return string.Format(Translate("S09DraftTextProposedToStop"), args); }
        public string S09EmptyRfPrescriptionHeader { get { return Translate("S09EmptyRfPrescriptionHeader"); } }
        public string S09ExpandToolTip { get { return Translate("S09ExpandToolTip"); } }
        public string S09ExternalCaveDisclaimer { get { return Translate("S09ExternalCaveDisclaimer"); } }
        public string S09ExternalLibItemRecalledTooltip { get { return Translate("S09ExternalLibItemRecalledTooltip"); } }
        public string S09HasMismatchedDosingText { get { return Translate("S09HasMismatchedDosingText"); } }
        public string S09HiddenCount { get { return Translate("S09HiddenCount"); } }
        /// <summary>
        /// S09HiddenCountPlural(5) yields "Hidden count plural: 5"; S09HiddenCount above has no
        /// slot for a value.
        /// </summary>
        public string S09HiddenCountPlural(params object[] args) { return string.Format(Translate("S09HiddenCountPlural"), args); }
        public string S09HideFullyDelivered { get { return Translate("S09HideFullyDelivered"); } }
        public string S09HideHistoryToolTip { get { return Translate("S09HideHistoryToolTip"); } }
        public string S09HideRecalledPrescriptions { get { return Translate("S09HideRecalledPrescriptions"); } }
        public string S09HistoryToolTip { get { return Translate("S09HistoryToolTip"); } }
        /// <summary>
        /// Takes one value and keeps the split "S 09 KJ" prefix in its default.
        /// </summary>
        public string S09KJReseptInfoDate(params object[] args) { return string.Format(Translate("S09KJReseptInfoDate"), args); }
        public string S09LastDeliveredDate(params object[] args) { return string.Format(Translate("S09LastDeliveredDate"), args); }
        public string S09LibDetailPrescribedBy { get { return Translate("S09LibDetailPrescribedBy"); } }
        public string S09LibDetailSignedBy { get { return Translate("S09LibDetailSignedBy"); } }
        public string S09LibDetailStopDate(params object[] args) { return string.Format(Translate("S09LibDetailStopDate"), args); }
        /// <summary>
        /// Both doctor variants need four values; S09LibFromPharmacy below takes two.
        /// </summary>
        public string S09LibFromDoctor(params object[] args) { return string.Format(Translate("S09LibFromDoctor"), args); }
        public string S09LibFromDoctorTooltip { get { return Translate("S09LibFromDoctorTooltip"); } }
        public string S09LibFromMDDoctor(params object[] args) { return string.Format(Translate("S09LibFromMDDoctor"), args); }
        public string S09LibFromPharmacy(params object[] args) { return string.Format(Translate("S09LibFromPharmacy"), args); }
        public string S09LibItemsAreEqualTooltip { get { return Translate("S09LibItemsAreEqualTooltip"); } }
        public string S09LibItemsAreLinkedTooltip { get { return Translate("S09LibItemsAreLinkedTooltip"); } }
        public string S09LibJustRemoved(params object[] args) { return string.Format(Translate("S09LibJustRemoved"), args); }
        public string S09LibOperationReasonLibIsEmpty { get { return Translate("S09LibOperationReasonLibIsEmpty"); } }
        public string S09LibOperationReasonNoM25Messages { get { return Translate("S09LibOperationReasonNoM25Messages"); } }
        public string S09LibOperationReasonPendingQueueItems { get { return Translate("S09LibOperationReasonPendingQueueItems"); } }
        public string S09LibOperationReasonSessionChanged { get { return Translate("S09LibOperationReasonSessionChanged"); } }
        public string S09LibOperationReasonWholeLibChange { get { return Translate("S09LibOperationReasonWholeLibChange"); } }
        public string S09LibWasNotSeen { get { return Translate("S09LibWasNotSeen"); } }
        public string S09LinkM8ToolTip { get { return Translate("S09LinkM8ToolTip"); } }
        public string S09LinkToolTip { get { return Translate("S09LinkToolTip"); } }
        public string S09LocalLIBReplacedByPLL { get { return Translate("S09LocalLIBReplacedByPLL"); } }
        /// <summary>
        /// S09LocalLib(x) yields "Local lib: x". The WithConfirmation and
        /// WithPreliminaryConfirmation texts also take one value.
        /// </summary>
        public string S09LocalLib(params object[] args) { return string.Format(Translate("S09LocalLib"), args); }
        public string S09LocalLibItemAddedTooltip { get { return Translate("S09LocalLibItemAddedTooltip"); } }
        public string S09LocalLibItemUpdatedByExternalTooltip { get { return Translate("S09LocalLibItemUpdatedByExternalTooltip"); } }
        public string S09LocalLibNoDate { get { return Translate("S09LocalLibNoDate"); } }
        public string S09LocalLibWithConfirmation(params object[] args) { return string.Format(Translate("S09LocalLibWithConfirmation"), args); }
        public string S09LocalLibWithPreliminaryConfirmation(params object[] args) { return string.Format(Translate("S09LocalLibWithPreliminaryConfirmation"), args); }
        public string S09M251DetailsTooltip { get { return Translate("S09M251DetailsTooltip"); } }
        public string S09M252DetailsTooltip { get { return Translate("S09M252DetailsTooltip"); } }
        public string S09NewUnsentToRfText(params object[] args) { return string.Format(Translate("S09NewUnsentToRfText"), args); }
        public string S09NoCaveInLIBinRF { get { return Translate("S09NoCaveInLIBinRF"); } }
        public string S09NoLastDeliveredDate { get { return Translate("S09NoLastDeliveredDate"); } }
        public string S09PublicVsLocalGuidanceText { get { return Translate("S09PublicVsLocalGuidanceText"); } }
        public string S09Pushpin { get { return Translate("S09Pushpin"); } }
        public string S09Pushpinned { get { return Translate("S09Pushpinned"); } }
        public string S09RFOrKjLookupDataIsNoLongerValid { get { return Translate("S09RFOrKjLookupDataIsNoLongerValid"); } }
        public string S09RecallReason { get { return Translate("S09RecallReason"); } }
        public string S09RemoveLocalLib { get { return Translate("S09RemoveLocalLib"); } }
        public string S09RemoveLocalLibCommentHeading { get { return Translate("S09RemoveLocalLibCommentHeading"); } }
        /// <summary>
        /// Takes one value for the error message; its title and the list texts around it are
        /// properties.
        /// </summary>
        public string S09RemoveLocalLibErrorMessage(params object[] args) { return string.Format(Translate("S09RemoveLocalLibErrorMessage"), args); }
        public string S09RemoveLocalLibErrorTitle { get { return Translate("S09RemoveLocalLibErrorTitle"); } }
        public string S09RemoveLocalLibListMessage { get { return Translate("S09RemoveLocalLibListMessage"); } }
        public string S09RemoveLocalLibListTitle { get { return Translate("S09RemoveLocalLibListTitle"); } }
        public string S09RenewalUnsentToRfText(params object[] args) { return string.Format(Translate("S09RenewalUnsentToRfText"), args); }
        public string S09ReplaceLocalLibMessage { get { return Translate("S09ReplaceLocalLibMessage"); } }
        public string S09ReseptInfoDate(params object[] args) { return string.Format(Translate("S09ReseptInfoDate"), args); }
        public string S09ReseptInfoDateLimitedLookup(params object[] args) { return string.Format(Translate("S09ReseptInfoDateLimitedLookup"), args); }
        public string S09RfPrescriptionHeader { get { return Translate("S09RfPrescriptionHeader"); } }
        public string S09RfPrescriptionHeaderLibRF { get { return Translate("S09RfPrescriptionHeaderLibRF"); } }
        /// <summary>
        /// Two values in order: S09SeponertOnByUserToolTip(a, b) yields "Seponert on by user tool
        /// tip: a b".
        /// </summary>
        public string S09SeponertOnByUserToolTip(params object[] args) { return string.Format(Translate("S09SeponertOnByUserToolTip"), args); }
        public string S09StopAddedTooltipOrRecall { get { return Translate("S09StopAddedTooltipOrRecall"); } }
        public string S09StopRecallOrOnlyRecallQuestion { get { return Translate("S09StopRecallOrOnlyRecallQuestion"); } }
        public string S09StopRecallOrOnlyRecallTitle { get { return Translate("S09StopRecallOrOnlyRecallTitle"); } }
        public string S09StopToolTip { get { return Translate("S09StopToolTip"); } }
        public string S09StopToolTipAndRecall { get { return Translate("S09StopToolTipAndRecall"); } }
        public string S09UnansweredQuestionToolTip { get { return Translate("S09UnansweredQuestionToolTip"); } }
        public string S09UnhandledCaveRecords { get { return Translate("S09UnhandledCaveRecords"); } }
        public string S09UnhandledCaveRecordsInCaveTab { get { return Translate("S09UnhandledCaveRecordsInCaveTab"); } }
        public string S09UnhandledLibRecords { get { return Translate("S09UnhandledLibRecords"); } }
        /// <summary>
        /// Takes one value; called without it, the method throws FormatException.
        /// </summary>
        public string S09WholeLIBOperationsDisabledTooltip(params object[] args) { return string.Format(Translate("S09WholeLIBOperationsDisabledTooltip"), args); }
        public string S09YesCancelDischarge { get { return Translate("S09YesCancelDischarge"); } }
        /// <summary>
        /// The accessors follow the same ordinal order as the Define calls, so the S100 accessors
        /// appear here between the S09 and S10 ones.
        /// </summary>
        public string S100DateNotValid { get { return Translate("S100DateNotValid"); } }
        public string S100InvalidEmptyDate { get { return Translate("S100InvalidEmptyDate"); } }
        public string S100LastMedicationReviewLabel { get { return Translate("S100LastMedicationReviewLabel"); } }
        public string S100MedicineReveiwButtonLabel { get { return Translate("S100MedicineReveiwButtonLabel"); } }
        public string S100PlanMedicationReviewTitle { get { return Translate("S100PlanMedicationReviewTitle"); } }
        public string S100PlannedMedicationReview { get { return Translate("S100PlannedMedicationReview"); } }
        public string S101AddEventUser { get { return Translate("S101AddEventUser"); } }
        public string S101EventPeriod { get { return Translate("S101EventPeriod"); } }
        public string S101EventTypeFilterHeading { get { return Translate("S101EventTypeFilterHeading"); } }
        public string S101EventTypeReject { get { return Translate("S101EventTypeReject"); } }
        public string S101EventTypeUndo { get { return Translate("S101EventTypeUndo"); } }
        public string S101EventUser { get { return Translate("S101EventUser"); } }
        public string S102Title { get { return Translate("S102Title"); } }
        public string S103HelseIdLoginErrorTitle { get { return Translate("S103HelseIdLoginErrorTitle"); } }
        public string S103Title { get { return Translate("S103Title"); } }
        public string S104Behov { get { return Translate("S104Behov"); } }
        public string S104MandatoryKurStopDate { get { return Translate("S104MandatoryKurStopDate"); } }
        public string S104MandatoryMessageApplication { get { return Translate("S104MandatoryMessageApplication"); } }
        public string S104MandatoryMessageBruk { get { return Translate("S104MandatoryMessageBruk"); } }
        public string S104NotSpecified { get { return Translate("S104NotSpecified"); } }
        public string S104Title { get { return Translate("S104Title"); } }
        public string S104ValidStopDate { get { return Translate("S104ValidStopDate"); } }
        /// <summary>
        /// S105DischargeDetails and S105DischargeLastOpen take three values each, so a caller with
        /// fewer values throws FormatException.
        /// </summary>
        public string S105DischargeDetails(params object[] args) { return string.Format(Translate("S105DischargeDetails"), args); }
        public string S105DischargeLastClosedDetail { get { return Translate("S105DischargeLastClosedDetail"); } }
        public string S105DischargeLastOpen(params object[] args) { return string.Format(Translate("S105DischargeLastOpen"), args); }
        public string S105DischargeLastOpenDetail { get { return Translate("S105DischargeLastOpenDetail"); } }
        public string S105Title { get { return Translate("S105Title"); } }
        public string S106LockedMedicationsHeading { get { return Translate("S106LockedMedicationsHeading"); } }
        public string S106LockedMedicationsPatientText { get { return Translate("S106LockedMedicationsPatientText"); } }
        public string S106LockedMedicationsText { get { return Translate("S106LockedMedicationsText"); } }
        public string S106LookupConsentHeading { get { return Translate("S106LookupConsentHeading"); } }
        public string S106LookupConsentPatientText { get { return Translate("S106LookupConsentPatientText"); } }
        public string S106LookupConsentText { get { return Translate("S106LookupConsentText"); } }
        public string S106RestrictedMedicationsHeading { get { return Translate("S106RestrictedMedicationsHeading"); } }
        public string S106RestrictedMedicationsPatientText { get { return Translate("S106RestrictedMedicationsPatientText"); } }
        public string S106RestrictedMedicationsText { get { return Translate("S106RestrictedMedicationsText"); } }
        public string S106Title { get { return Translate("S106Title"); } }
        public string S107MandatoryOperationSupplierContact { get { return Translate("S107MandatoryOperationSupplierContact"); } }
        public string S107MandatoryOperationSupplierEmail { get { return Translate("S107MandatoryOperationSupplierEmail"); } }
        public string S107MandatoryOperationSupplierName { get { return Translate("S107MandatoryOperationSupplierName"); } }
        public string S107MandatoryOperationSupplierPhone { get { return Translate("S107MandatoryOperationSupplierPhone"); } }
        public string S107Title { get { return Translate("S107Title"); } }
        public string S108MustSelectInstitution { get { return Translate("S108MustSelectInstitution"); } }
        public string S108Title { get { return Translate("S108Title"); } }
        public string S109CombinedLookupBlockKjAndLockedRfExpander1Header { get { return Translate("S109CombinedLookupBlockKjAndLockedRfExpander1Header"); } }
        public string S109CombinedLookupBlockKjAndLockedRfExpander1Text { get { return Translate("S109CombinedLookupBlockKjAndLockedRfExpander1Text"); } }
        public string S109CombinedLookupBlockKjAndLockedRfExpander2Header { get { return Translate("S109CombinedLookupBlockKjAndLockedRfExpander2Header"); } }
        public string S109CombinedLookupBlockKjAndLockedRfExpander2Text { get { return Translate("S109CombinedLookupBlockKjAndLockedRfExpander2Text"); } }
        public string S109CombinedLookupBlockKjAndLockedRfHeader { get { return Translate("S109CombinedLookupBlockKjAndLockedRfHeader"); } }
        public string S109CombinedLookupBlockKjAndLockedRfMainText { get { return Translate("S109CombinedLookupBlockKjAndLockedRfMainText"); } }
        public string S109CombinedLookupBlockKjAndRfErrorExpander1Header { get { return Translate("S109CombinedLookupBlockKjAndRfErrorExpander1Header"); } }
        public string S109CombinedLookupBlockKjAndRfErrorExpander1Text { get { return Translate("S109CombinedLookupBlockKjAndRfErrorExpander1Text"); } }
        public string S109CombinedLookupBlockKjAndRfErrorExpander2Header { get { return Translate("S109CombinedLookupBlockKjAndRfErrorExpander2Header"); } }
        public string S109CombinedLookupBlockKjAndRfErrorExpander2Text { get { return Translate("S109CombinedLookupBlockKjAndRfErrorExpander2Text"); } }
        public string S109CombinedLookupBlockKjAndRfErrorHeader { get { return Translate("S109CombinedLookupBlockKjAndRfErrorHeader"); } }
        /// <summary>
        /// The only combined MainText accessor that is a method; the others in this run are
        /// properties.
        /// </summary>
        public string S109CombinedLookupBlockKjAndRfErrorMainText(params object[] args) { return string.Format(Translate("S109CombinedLookupBlockKjAndRfErrorMainText"), args); }
        public string S109CombinedLookupBlockKjAndRfExpanderHeader { get { return Translate("S109CombinedLookupBlockKjAndRfExpanderHeader"); } }
        public string S109CombinedLookupBlockKjAndRfExpanderText { get { return Translate("S109CombinedLookupBlockKjAndRfExpanderText"); } }
        public string S109CombinedLookupBlockKjAndRfHeader { get { return Translate("S109CombinedLookupBlockKjAndRfHeader"); } }
        public string S109CombinedLookupBlockKjAndRfMainText { get { return Translate("S109CombinedLookupBlockKjAndRfMainText"); } }
        public string S109CombinedLookupBlockKjAndRfSuccessfulExpander1Header { get { return Translate("S109CombinedLookupBlockKjAndRfSuccessfulExpander1Header"); } }
        public string S109CombinedLookupBlockKjAndRfSuccessfulExpander1Text { get { return Translate("S109CombinedLookupBlockKjAndRfSuccessfulExpander1Text"); } }
        public string S109CombinedLookupBlockKjAndRfSuccessfulHeader { get { return Translate("S109CombinedLookupBlockKjAndRfSuccessfulHeader"); } }
        public string S109CombinedLookupBlockRfAndKjSuccessExpander1Header { get { return Translate("S109CombinedLookupBlockRfAndKjSuccessExpander1Header"); } }
        public string S109CombinedLookupBlockRfAndKjSuccessExpander1Text { get { return Translate("S109CombinedLookupBlockRfAndKjSuccessExpander1Text"); } }
        public string S109CombinedLookupBlockRfAndKjSuccessHeader { get { return Translate("S109CombinedLookupBlockRfAndKjSuccessHeader"); } }
        public string S109CombinedLookupBlockRfAndRestrictedKjExpander1Header { get { return Translate("S109CombinedLookupBlockRfAndRestrictedKjExpander1Header"); } }
        public string S109CombinedLookupBlockRfAndRestrictedKjExpander1Text { get { return Translate("S109CombinedLookupBlockRfAndRestrictedKjExpander1Text"); } }
        public string S109CombinedLookupBlockRfAndRestrictedKjHeader { get { return Translate("S109CombinedLookupBlockRfAndRestrictedKjHeader"); } }
        public string S109CombinedLookupBlockRfAndRestrictedKjMainText { get { return Translate("S109CombinedLookupBlockRfAndRestrictedKjMainText"); } }
        public string S109CombinedLookupErrorKjAndBlockedRfExpander1Header { get { return Translate("S109CombinedLookupErrorKjAndBlockedRfExpander1Header"); } }
        public string S109CombinedLookupErrorKjAndBlockedRfExpander1Text { get { return Translate("S109CombinedLookupErrorKjAndBlockedRfExpander1Text"); } }
        public string S109CombinedLookupErrorKjAndBlockedRfExpander2Header { get { return Translate("S109CombinedLookupErrorKjAndBlockedRfExpander2Header"); } }
        /// <summary>
        /// Takes one value, unlike the BlockKjAndLockedRf and BlockKjAndRfError expander 2 texts,
        /// which are properties.
        /// </summary>
        public string S109CombinedLookupErrorKjAndBlockedRfExpander2Text(params object[] args) { return string.Format(Translate("S109CombinedLookupErrorKjAndBlockedRfExpander2Text"), args); }
        public string S109CombinedLookupErrorKjAndBlockedRfHeader { get { return Translate("S109CombinedLookupErrorKjAndBlockedRfHeader"); } }
        public string S109CombinedLookupErrorKjAndBlockedRfMainText { get { return Translate("S109CombinedLookupErrorKjAndBlockedRfMainText"); } }
        public string S109CombinedLookupErrorKjAndLockedRfExpander1Header { get { return Translate("S109CombinedLookupErrorKjAndLockedRfExpander1Header"); } }
        public string S109CombinedLookupErrorKjAndLockedRfExpander1Text { get { return Translate("S109CombinedLookupErrorKjAndLockedRfExpander1Text"); } }
        public string S109CombinedLookupErrorKjAndLockedRfExpander2Header { get { return Translate("S109CombinedLookupErrorKjAndLockedRfExpander2Header"); } }
        public string S109CombinedLookupErrorKjAndLockedRfExpander2Text(params object[] args) { return string.Format(Translate("S109CombinedLookupErrorKjAndLockedRfExpander2Text"), args); }
        public string S109CombinedLookupErrorKjAndLockedRfHeader { get { return Translate("S109CombinedLookupErrorKjAndLockedRfHeader"); } }
        public string S109CombinedLookupErrorKjAndSuccessfulRfExpand1Header { get { return Translate("S109CombinedLookupErrorKjAndSuccessfulRfExpand1Header"); } }
        /// <summary>
        /// Uses the Expand1 spelling of its Define call and takes one value.
        /// </summary>
        public string S109CombinedLookupErrorKjAndSuccessfulRfExpand1Text(params object[] args) { return string.Format(Translate("S109CombinedLookupErrorKjAndSuccessfulRfExpand1Text"), args); }
        public string S109CombinedLookupErrorKjAndSuccessfulRfHeader { get { return Translate("S109CombinedLookupErrorKjAndSuccessfulRfHeader"); } }
        public string S109CombinedLookupErrorRfAndSuccessfulKjExpand1Header { get { return Translate("S109CombinedLookupErrorRfAndSuccessfulKjExpand1Header"); } }
        public string S109CombinedLookupErrorRfAndSuccessfulKjExpand1Text(params object[] args) { return string.Format(Translate("S109CombinedLookupErrorRfAndSuccessfulKjExpand1Text"), args); }
        public string S109CombinedLookupErrorRfAndSuccessfulKjHeader { get { return Translate("S109CombinedLookupErrorRfAndSuccessfulKjHeader"); } }
        public string S109CombinedLookupLockedKjAndBlockRfExpander1Header { get { return Translate("S109CombinedLookupLockedKjAndBlockRfExpander1Header"); } }
        public string S109CombinedLookupLockedKjAndBlockRfExpander1Text { get { return Translate("S109CombinedLookupLockedKjAndBlockRfExpander1Text"); } }
        public string S109CombinedLookupLockedKjAndBlockRfExpander2Header { get { return Translate("S109CombinedLookupLockedKjAndBlockRfExpander2Header"); } }
        public string S109CombinedLookupLockedKjAndBlockRfExpander2Text { get { return Translate("S109CombinedLookupLockedKjAndBlockRfExpander2Text"); } }
        public string S109CombinedLookupLockedKjAndBlockRfHeader { get { return Translate("S109CombinedLookupLockedKjAndBlockRfHeader"); } }
        public string S109CombinedLookupLockedKjAndBlockRfMainText { get { return Translate("S109CombinedLookupLockedKjAndBlockRfMainText"); } }
        public string S109CombinedLookupLockedKjAndRfErrorExpander1Header { get { return Translate("S109CombinedLookupLockedKjAndRfErrorExpander1Header"); } }
        public string S109CombinedLookupLockedKjAndRfErrorExpander1Text { get { return Translate("S109CombinedLookupLockedKjAndRfErrorExpander1Text"); } }
        public string S109CombinedLookupLockedKjAndRfErrorExpander2Header { get { return Translate("S109CombinedLookupLockedKjAndRfErrorExpander2Header"); } }
        public string S109CombinedLookupLockedKjAndRfErrorExpander2Text(params object[] args) { return string.Format(Translate("S109CombinedLookupLockedKjAndRfErrorExpander2Text"), args); }
        public string S109CombinedLookupLockedKjAndRfErrorHeader { get { return Translate("S109CombinedLookupLockedKjAndRfErrorHeader"); } }
        public string S109CombinedLookupLockedKjAndRfErrorMainText { get { return Translate("S109CombinedLookupLockedKjAndRfErrorMainText"); } }
        public string S109CombinedLookupLockedKjAndRfExpander1Header { get { return Translate("S109CombinedLookupLockedKjAndRfExpander1Header"); } }
        public string S109CombinedLookupLockedKjAndRfExpander1Text { get { return Translate("S109CombinedLookupLockedKjAndRfExpander1Text"); } }
        public string S109CombinedLookupLockedKjAndRfExpander2Header { get { return Translate("S109CombinedLookupLockedKjAndRfExpander2Header"); } }
        public string S109CombinedLookupLockedKjAndRfExpander2Text { get { return Translate("S109CombinedLookupLockedKjAndRfExpander2Text"); } }
        public string S109CombinedLookupLockedKjAndRfHeader { get { return Translate("S109CombinedLookupLockedKjAndRfHeader"); } }
        public string S109CombinedLookupLockedKjAndRfMainText { get { return Translate("S109CombinedLookupLockedKjAndRfMainText"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfExpander1Header { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfExpander1Header"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfExpander1Text { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfExpander1Text"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfExpander2Header { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfExpander2Header"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfExpander2Text { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfExpander2Text"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfHeader { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfHeader"); } }
        public string S109CombinedLookupRestrictedKjAndLockedRfMainText { get { return Translate("S109CombinedLookupRestrictedKjAndLockedRfMainText"); } }
        public string S109CombinedLookupRestrictedKjAndRfErrorExpander1Header { get { return Translate("S109CombinedLookupRestrictedKjAndRfErrorExpander1Header"); } }
        public string S109CombinedLookupRestrictedKjAndRfErrorExpander1Text(params object[] args) { return string.Format(Translate("S109CombinedLookupRestrictedKjAndRfErrorExpander1Text"), args); }
        public string S109CombinedLookupRestrictedKjAndRfErrorHeader { get { return Translate("S109CombinedLookupRestrictedKjAndRfErrorHeader"); } }
        public string S109CombinedLookupRestrictedKjAndRfErrorMainText { get { return Translate("S109CombinedLookupRestrictedKjAndRfErrorMainText"); } }
        public string S109CombinedLookupRestrictedKjAndRfSuccessExpander1Header { get { return Translate("S109CombinedLookupRestrictedKjAndRfSuccessExpander1Header"); } }
        public string S109CombinedLookupRestrictedKjAndRfSuccessExpander1Text { get { return Translate("S109CombinedLookupRestrictedKjAndRfSuccessExpander1Text"); } }
        public string S109CombinedLookupRestrictedKjAndRfSuccessHeader { get { return Translate("S109CombinedLookupRestrictedKjAndRfSuccessHeader"); } }
        public string S109KjLookupFaultHeader { get { return Translate("S109KjLookupFaultHeader"); } }
        /// <summary>
        /// S109KjLookupFaultMainText(x) yields "Kj lookup fault main text: x".
        /// </summary>
        public string S109KjLookupFaultMainText(params object[] args) { return string.Format(Translate("S109KjLookupFaultMainText"), args); }
        public string S109KjLookupPatientBlockExpanderHeader { get { return Translate("S109KjLookupPatientBlockExpanderHeader"); } }
        public string S109KjLookupPatientBlockExpanderText { get { return Translate("S109KjLookupPatientBlockExpanderText"); } }
        public string S109KjLookupPatientBlockHeader { get { return Translate("S109KjLookupPatientBlockHeader"); } }
        public string S109KjLookupPatientBlockMainText { get { return Translate("S109KjLookupPatientBlockMainText"); } }
        public string S109KjLookupPrescriptionLockHeader { get { return Translate("S109KjLookupPrescriptionLockHeader"); } }
        public string S109KjLookupPrescriptionLockMainText { get { return Translate("S109KjLookupPrescriptionLockMainText"); } }
        public string S109KjLookupRestrictedAccessHeader { get { return Translate("S109KjLookupRestrictedAccessHeader"); } }
        public string S109KjLookupRestrictedAccessMainText { get { return Translate("S109KjLookupRestrictedAccessMainText"); } }
        public string S109RfLookupBlockExpanderHeader { get { return Translate("S109RfLookupBlockExpanderHeader"); } }
        public string S109RfLookupBlockExpanderText { get { return Translate("S109RfLookupBlockExpanderText"); } }
        /// <summary>
        /// Both the key and the accessor end in Head.
        /// </summary>
        public string S109RfLookupBlockHead { get { return Translate("S109RfLookupBlockHead"); } }
        public string S109RfLookupBlockMainText { get { return Translate("S109RfLookupBlockMainText"); } }
        public string S109RfLookupLockedPrescriptionsExpanderHeader { get { return Translate("S109RfLookupLockedPrescriptionsExpanderHeader"); } }
        public string S109RfLookupLockedPrescriptionsExpanderText { get { return Translate("S109RfLookupLockedPrescriptionsExpanderText"); } }
        public string S109RfLookupLockedPrescriptionsHeader { get { return Translate("S109RfLookupLockedPrescriptionsHeader"); } }
        public string S109RfLookupLockedPrescriptionsMainText { get { return Translate("S109RfLookupLockedPrescriptionsMainText"); } }
        public string S109RfLookupMandatoryRefNumbers { get { return Translate("S109RfLookupMandatoryRefNumbers"); } }
        public string S109RfLookupWithSuppliedReferenceNumbers { get { return Translate("S109RfLookupWithSuppliedReferenceNumbers"); } }
        public string S109Title { get { return Translate("S109Title"); } }
        public string S10AssistantEditSave { get { return Translate("S10AssistantEditSave"); } }
        public string S10AssistantEditSend { get { return Translate("S10AssistantEditSend"); } }
        public string S10HelfoDraftHeader { get { return Translate("S10HelfoDraftHeader"); } }
        public string S10RejectMultipleHelfoDraftMessage { get { return Translate("S10RejectMultipleHelfoDraftMessage"); } }
        public string S10RejectMultipleHelfoDraftTitle { get { return Translate("S10RejectMultipleHelfoDraftTitle"); } }
        public string S10StatusDraft { get { return Translate("S10StatusDraft"); } }
        public string S10TitleSingleApplication { get { return Translate("S10TitleSingleApplication"); } }
        public string S110Title { get { return Translate("S110Title"); } }
        /// <summary>
        /// With the default, S15AKWeekNumber(12) yields "S 15 AK week number: 12", prefix included.
        /// </summary>
        public string S15AKWeekNumber(params object[] args) { return string.Format(Translate("S15AKWeekNumber"), args); }
        /// <summary>
        /// Four values in order. A translation may reorder them without any change in callers.
        /// </summary>
        public string S15AkDosingWithStopDate(params object[] args) { return string.Format(Translate("S15AkDosingWithStopDate"), args); }
        public string S15AlreadyHasActiveAkMessage { get { return Translate("S15AlreadyHasActiveAkMessage"); } }
        public string S15AlreadyHasMultipleAkMessage { get { return Translate("S15AlreadyHasMultipleAkMessage"); } }
        public string S15AlreadyHasMultipleAkTitle { get { return Translate("S15AlreadyHasMultipleAkTitle"); } }
        public string S15ApplicationDraft { get { return Translate("S15ApplicationDraft"); } }
        /// <summary>
        /// S15ApplicationListMaxDailyDose(2.5) yields "2.5" under a culture that uses a point and
        /// "2,5" under one that uses a comma.
        /// </summary>
        public string S15ApplicationListMaxDailyDose(params object[] args) { return string.Format(Translate("S15ApplicationListMaxDailyDose"), args); }
        public string S15ConvertToAKPrescriptionMessage { get { return Translate("S15ConvertToAKPrescriptionMessage"); } }
        public string S15ConvertToAKPrescriptionTitle { get { return Translate("S15ConvertToAKPrescriptionTitle"); } }
        public string S15ConvertToAkSeponationMessage { get { return Translate("S15ConvertToAkSeponationMessage"); } }
        public string S15CreateStructuredDosing { get { return Translate("S15CreateStructuredDosing"); } }
        public string S15DosingDatoMandatoryWithDatesBiggerThanNow { get { return Translate("S15DosingDatoMandatoryWithDatesBiggerThanNow"); } }
        /// <summary>
        /// Takes one value, rendered with the current culture.
        /// </summary>
        public string S15DosingNotAValidMultiple(params object[] args) { return string.Format(Translate("S15DosingNotAValidMultiple"), args); }
        public string S15EditStructuredDosing { get { return Translate("S15EditStructuredDosing"); } }
        public string S15FinalAnbInrNibaMandatory { get { return Translate("S15FinalAnbInrNibaMandatory"); } }
        public string S15FreValueMandatory { get { return Translate("S15FreValueMandatory"); } }
        public string S15FridayFull { get { return Translate("S15FridayFull"); } }
        public string S15IndicationIsMandatory { get { return Translate("S15IndicationIsMandatory"); } }
        public string S15InitialAnbInrNibaMandatory { get { return Translate("S15InitialAnbInrNibaMandatory"); } }
        public string S15InrMandatory { get { return Translate("S15InrMandatory"); } }
        public string S15InrUnspecifiedWhenRenewing { get { return Translate("S15InrUnspecifiedWhenRenewing"); } }
        public string S15InvalidDosingAfterUnspecifiedDay { get { return Translate("S15InvalidDosingAfterUnspecifiedDay"); } }
        public string S15InvalidInrControlDate { get { return Translate("S15InvalidInrControlDate"); } }
        public string S15InvalidNumberFormat { get { return Translate("S15InvalidNumberFormat"); } }
        public string S15InvalidPreparationName { get { return Translate("S15InvalidPreparationName"); } }
        public string S15InvalidPreparationNameText { get { return Translate("S15InvalidPreparationNameText"); } }
        public string S15InvalidPreparationText { get { return Translate("S15InvalidPreparationText"); } }
        public string S15InvalidPreparationTitle { get { return Translate("S15InvalidPreparationTitle"); } }
        public string S15InvalidPreparationType { get { return Translate("S15InvalidPreparationType"); } }
        public string S15InvalidPreparationTypeText { get { return Translate("S15InvalidPreparationTypeText"); } }
        public string S15KortdoseFromFest { get { return Translate("S15KortdoseFromFest"); } }
        public string S15KortdoseLocal { get { return Translate("S15KortdoseLocal"); } }
        public string S15LorValueMandatory { get { return Translate("S15LorValueMandatory"); } }
        public string S15ManValueMandatory { get { return Translate("S15ManValueMandatory"); } }
        public string S15MatchKortdoseAndStructuredDoseTooltip(params object[] args) { return string.Format(Translate("S15MatchKortdoseAndStructuredDoseTooltip"), args); }
        public string S15MedicationDescriptionTooltip(params object[] args) { return string.Format(Translate("S15MedicationDescriptionTooltip"), args); }
        public string S15MedicationLifetimeValidityWarning { get { return Translate("S15MedicationLifetimeValidityWarning"); } }
        public string S15MedicationLifetimeValidityfertileWomenWarning { get { return Translate("S15MedicationLifetimeValidityfertileWomenWarning"); } }
        /// <summary>
        /// S15MengdeStr needs three values.
        /// </summary>
        public string S15MengdeStr(params object[] args) { return string.Format(Translate("S15MengdeStr"), args); }
        public string S15MondayFull { get { return Translate("S15MondayFull"); } }
        public string S15NesteInrKontrollMandatory { get { return Translate("S15NesteInrKontrollMandatory"); } }
        public string S15NesteKontrollMandatoryWithDatesBiggerThanNow { get { return Translate("S15NesteKontrollMandatoryWithDatesBiggerThanNow"); } }
        /// <summary>
        /// S15NoDefinedDosing needs two values.
        /// </summary>
        public string S15NoDefinedDosing(params object[] args) { return string.Format(Translate("S15NoDefinedDosing"), args); }
        public string S15OneDayMustHaveDosing { get { return Translate("S15OneDayMustHaveDosing"); } }
        public string S15OnsValueMandatory { get { return Translate("S15OnsValueMandatory"); } }
        public string S15PrescriberMustBeLocal { get { return Translate("S15PrescriberMustBeLocal"); } }
        public string S15PrescriptionLockedAlert { get { return Translate("S15PrescriptionLockedAlert"); } }
        public string S15PrescriptionLockedAlertTitle { get { return Translate("S15PrescriptionLockedAlertTitle"); } }
        public string S15PrintAkJournalQuestion { get { return Translate("S15PrintAkJournalQuestion"); } }
        public string S15PrintAkJournalTitle { get { return Translate("S15PrintAkJournalTitle"); } }
        public string S15RefusjonNeedsToBeAdded { get { return Translate("S15RefusjonNeedsToBeAdded"); } }
        public string S15ReitText { get { return Translate("S15ReitText"); } }
        public string S15SaturdayFull { get { return Translate("S15SaturdayFull"); } }
        public string S15SimpleDosingUnavailable { get { return Translate("S15SimpleDosingUnavailable"); } }
        public string S15SonValueMandatory { get { return Translate("S15SonValueMandatory"); } }
        public string S15SundayFull { get { return Translate("S15SundayFull"); } }
        public string S15ThursdayFull { get { return Translate("S15ThursdayFull"); } }
        public string S15TirValueMandatory { get { return Translate("S15TirValueMandatory"); } }
        public string S15TorValueMandatory { get { return Translate("S15TorValueMandatory"); } }
        public string S15TotalText { get { return Translate("S15TotalText"); } }
        public string S15TuesdayFull { get { return Translate("S15TuesdayFull"); } }
        public string S15UkeDoseMandatory { get { return Translate("S15UkeDoseMandatory"); } }
        public string S15UnspecifiedDosingNotAllowed { get { return Translate("S15UnspecifiedDosingNotAllowed"); } }
        public string S15ValidationErrorBruksomrade { get { return Translate("S15ValidationErrorBruksomrade"); } }
        public string S15ValidationErrorCommentLength { get { return Translate("S15ValidationErrorCommentLength"); } }
        public string S15ValidationErrorDeliveryMode { get { return Translate("S15ValidationErrorDeliveryMode"); } }
        public string S15ValidationErrorDosing { get { return Translate("S15ValidationErrorDosing"); } }
        public string S15ValidationErrorDssnShouldBeConfirmed { get { return Translate("S15ValidationErrorDssnShouldBeConfirmed"); } }
        public string S15ValidationErrorEndDate { get { return Translate("S15ValidationErrorEndDate"); } }
        public string S15ValidationErrorOrganization { get { return Translate("S15ValidationErrorOrganization"); } }
        public string S15ValidationEstimatedEndDateOverflow { get { return Translate("S15ValidationEstimatedEndDateOverflow"); } }
        public string S15ValidationMissingStopDateWhenLastDosageHasStopDate { get { return Translate("S15ValidationMissingStopDateWhenLastDosageHasStopDate"); } }
        public string S15ValidationRuleFirstDeliveryDate { get { return Translate("S15ValidationRuleFirstDeliveryDate"); } }
        public string S15ValidationRuleIsMissingStructuredDosing { get { return Translate("S15ValidationRuleIsMissingStructuredDosing"); } }
        public string S15WednesdayFull { get { return Translate("S15WednesdayFull"); } }
        public string S16AttachmentsTooBigMessage { get { return Translate("S16AttachmentsTooBigMessage"); } }
        public string S16AttachmentsTooBigTitle { get { return Translate("S16AttachmentsTooBigTitle"); } }
        public string S16Save { get { return Translate("S16Save"); } }
        public string S16ValidationErrorMissingWorkInjury { get { return Translate("S16ValidationErrorMissingWorkInjury"); } }
        public string S16ValidationErrorMissingWorkInjuryTreatmentReason { get { return Translate("S16ValidationErrorMissingWorkInjuryTreatmentReason"); } }
        public string S16ValidationErrorNoPreviousTreatmentCodeSelected { get { return Translate("S16ValidationErrorNoPreviousTreatmentCodeSelected"); } }
        public string S16ValidationErrorNoSelectedSeriousIllness { get { return Translate("S16ValidationErrorNoSelectedSeriousIllness"); } }
        public string S17ArSearchWaterMarkText { get { return Translate("S17ArSearchWaterMarkText"); } }
        public string S17GropuHeaderLocalUser { get { return Translate("S17GropuHeaderLocalUser"); } }
        public string S17GroupHeaderArUser { get { return Translate("S17GroupHeaderArUser"); } }
        public string S17GroupHeaderHprUser { get { return Translate("S17GroupHeaderHprUser"); } }
        public string S17GroupHeaderUnknown { get { return Translate("S17GroupHeaderUnknown"); } }
        public string S17HprSearchWaterMarkText { get { return Translate("S17HprSearchWaterMarkText"); } }
        public string S22And { get { return Translate("S22And"); } }
        public string S22CaveIncompleteAlert { get { return Translate("S22CaveIncompleteAlert"); } }
        public string S22CaveIncompleteAlertTitle { get { return Translate("S22CaveIncompleteAlertTitle"); } }
        public string S22CaveNoButton { get { return Translate("S22CaveNoButton"); } }
        public string S22CaveYesButton { get { return Translate("S22CaveYesButton"); } }
        public string S22ErrorRegisteringRates { get { return Translate("S22ErrorRegisteringRates"); } }
        public string S22ErrorSendingM251 { get { return Translate("S22ErrorSendingM251"); } }
        /// <summary>
        /// S22MessagesReadyToBeSent(4) yields "Messages ready to be sent: 4".
        /// </summary>
        public string S22MessagesReadyToBeSent(params object[] args) { return string.Format(Translate("S22MessagesReadyToBeSent"), args); }
        public string S22MultidoseButtonText { get { return Translate("S22MultidoseButtonText"); } }
        public string S22MultidoseMessage { get { return Translate("S22MultidoseMessage"); } }
        public string S22NoMessageReadyToBeSent { get { return Translate("S22NoMessageReadyToBeSent"); } }
        public string S22PrescriptionDraftApprovalOne { get { return Translate("S22PrescriptionDraftApprovalOne"); } }
        /// <summary>
        /// Takes one value for the several-drafts text; the One text just above is a property.
        /// </summary>
        public string S22PrescriptionDraftApprovalSeveral(params object[] args) { return string.Format(Translate("S22PrescriptionDraftApprovalSeveral"), args); }
        public string S22RefToParentErrorMessage { get { return Translate("S22RefToParentErrorMessage"); } }
        public string S22TransformingM251 { get { return Translate("S22TransformingM251"); } }
        public string S22UserLacksPrivilegesToSendAllMessages { get { return Translate("S22UserLacksPrivilegesToSendAllMessages"); } }
        public string S22WillPrintMedicationListCaption { get { return Translate("S22WillPrintMedicationListCaption"); } }
        public string S22WillPrintMedicationListMessageFnrDnr { get { return Translate("S22WillPrintMedicationListMessageFnrDnr"); } }
        public string S22WillPrintMedicationListMessageHnr { get { return Translate("S22WillPrintMedicationListMessageHnr"); } }
        public string S23ValidationErrorDispensingAgentConditions { get { return Translate("S23ValidationErrorDispensingAgentConditions"); } }
        public string S25CaveBoxAtc { get { return Translate("S25CaveBoxAtc"); } }
        public string S25CaveBoxDisproved { get { return Translate("S25CaveBoxDisproved"); } }
        public string S25CaveBoxExcipientAdditive { get { return Translate("S25CaveBoxExcipientAdditive"); } }
        public string S25CaveBoxInactive { get { return Translate("S25CaveBoxInactive"); } }
        public string S25CaveBoxMerkevare { get { return Translate("S25CaveBoxMerkevare"); } }
        public string S25CaveBoxVirkestoff { get { return Translate("S25CaveBoxVirkestoff"); } }
        public string S25CollapseHistoryTooltip { get { return Translate("S25CollapseHistoryTooltip"); } }
        public string S25DeleteCaveCancelButton { get { return Translate("S25DeleteCaveCancelButton"); } }
        public string S25DeleteCaveCodingSystemCaption { get { return Translate("S25DeleteCaveCodingSystemCaption"); } }
        public string S25DeleteCaveDeleteButton { get { return Translate("S25DeleteCaveDeleteButton"); } }
        public string S25DeleteCaveMessage { get { return Translate("S25DeleteCaveMessage"); } }
        public string S25DeleteCaveSuccess { get { return Translate("S25DeleteCaveSuccess"); } }
        public string S25DeleteCaveTitle { get { return Translate("S25DeleteCaveTitle"); } }
        public string S25ExpandHistoryTooltip { get { return Translate("S25ExpandHistoryTooltip"); } }
        public string S25FirstDiscovered { get { return Translate("S25FirstDiscovered"); } }
        /// <summary>
        /// S25FirstDiscoveredAge(40) yields "First discovered age: 40"; the Date form also takes
        /// one value.
        /// </summary>
        public string S25FirstDiscoveredAge(params object[] args) { return string.Format(Translate("S25FirstDiscoveredAge"), args); }
        public string S25FirstDiscoveredDate(params object[] args) { return string.Format(Translate("S25FirstDiscoveredDate"), args); }
        public string S25Kilde { get { return Translate("S25Kilde"); } }
        public string S25LastUpdated { get { return Translate("S25LastUpdated"); } }
        public string S25Likelihood { get { return Translate("S25Likelihood"); } }
        public string S25Reaksjon { get { return Translate("S25Reaksjon"); } }
        public string S25Seriousness { get { return Translate("S25Seriousness"); } }
        public string S25Signature { get { return Translate("S25Signature"); } }
        public string S26AlertPloAvdelingShouldBeSelected { get { return Translate("S26AlertPloAvdelingShouldBeSelected"); } }
        public string S26ExcludeFormMedicationReviewInfo { get { return Translate("S26ExcludeFormMedicationReviewInfo"); } }
        public string S26MultidoseNoLongerSupportedInFM { get { return Translate("S26MultidoseNoLongerSupportedInFM"); } }
        /// <summary>
        /// Takes one value. A DateTime passed here shows date and time in the current culture's
        /// general form, unless a translation adds a format.
        /// </summary>
        public string S26MultidosePharmacyActiveUntil(params object[] args) { return string.Format(Translate("S26MultidosePharmacyActiveUntil"), args); }
        public string S26MultidoseRegistrationAlert { get { return Translate("S26MultidoseRegistrationAlert"); } }
        public string S26MultidoseUnRegistrationAlert { get { return Translate("S26MultidoseUnRegistrationAlert"); } }
        public string S26NoButton { get { return Translate("S26NoButton"); } }
        public string S26NotRegistered { get { return Translate("S26NotRegistered"); } }
        public string S26RegisterMultidoseDoctor { get { return Translate("S26RegisterMultidoseDoctor"); } }
        public string S26RemovePloUnitQuestion { get { return Translate("S26RemovePloUnitQuestion"); } }
        public string S26RemovePloUnitTitle { get { return Translate("S26RemovePloUnitTitle"); } }
        public string S26UnregisterMultidoseDoctor { get { return Translate("S26UnregisterMultidoseDoctor"); } }
        public string S26YesButton { get { return Translate("S26YesButton"); } }
        public string S27DiscontinuationReasonMandatory { get { return Translate("S27DiscontinuationReasonMandatory"); } }
        public string S27PrivilegeCaption { get { return Translate("S27PrivilegeCaption"); } }
        /// <summary>
        /// The S27 and S28 warning texts are separate methods with the same default, one value
        /// each.
        /// </summary>
        public string S27PrivilegeWarningText(params object[] args) { return string.Format(Translate("S27PrivilegeWarningText"), args); }
        public string S27RecallTitle { get { return Translate("S27RecallTitle"); } }
        /// <summary>
        /// S27ValidationErrorDateToday(x) yields "Validation error date today: x".
        /// </summary>
        public string S27ValidationErrorDateToday(params object[] args) { return string.Format(Translate("S27ValidationErrorDateToday"), args); }
        public string S28PrivilegeCaption { get { return Translate("S28PrivilegeCaption"); } }
        public string S28PrivilegeWarningText(params object[] args) { return string.Format(Translate("S28PrivilegeWarningText"), args); }
        /// <summary>
        /// AdmissionInfo and AdmissionInfoNoWard take two values; the InsideTimeout forms just
        /// below take one.
        /// </summary>
        public string S29AdmissionInfo(params object[] args) { return string.Format(Translate("S29AdmissionInfo"), args); }
        public string S29AdmissionInfoInsideTimeout(params object[] args) { return string.Format(Translate("S29AdmissionInfoInsideTimeout"), args); }
        public string S29AdmissionInfoNoWard(params object[] args) { return string.Format(Translate("S29AdmissionInfoNoWard"), args); }
        public string S29AdmissionInfoNoWardInsideTimeout(params object[] args) { return string.Format(Translate("S29AdmissionInfoNoWardInsideTimeout"), args); }
        public string S29AfterChangeConfirm(params object[] args) { return string.Format(Translate("S29AfterChangeConfirm"), args); }
        public string S29EditM25GeneralComment { get { return Translate("S29EditM25GeneralComment"); } }
        public string S29HasRegisteredToM8 { get { return Translate("S29HasRegisteredToM8"); } }
        public string S29InsertM25GeneralComment { get { return Translate("S29InsertM25GeneralComment"); } }
        public string S29LastMedicationReviewDate(params object[] args) { return string.Format(Translate("S29LastMedicationReviewDate"), args); }
        public string S29MultidosePharmacy { get { return Translate("S29MultidosePharmacy"); } }
        /// <summary>
        /// The text and its tooltip take the same three values, so one argument list can serve
        /// both.
        /// </summary>
        public string S29MultidoseText(params object[] args) { return string.Format(Translate("S29MultidoseText"), args); }
        public string S29MultidoseTextTooltip(params object[] args) { return string.Format(Translate("S29MultidoseTextTooltip"), args); }
        public string S29NotRegisteredToM8 { get { return Translate("S29NotRegisteredToM8"); } }
        /// <summary>
        /// Takes one value each for the other and the preliminary-admission confirmations.
        /// </summary>
        public string S29OtherVibConfirmed(params object[] args) { return string.Format(Translate("S29OtherVibConfirmed"), args); }
        public string S29Plo { get { return Translate("S29Plo"); } }
        public string S29PreliminaryAdmissionVibConfirmed(params object[] args) { return string.Format(Translate("S29PreliminaryAdmissionVibConfirmed"), args); }
        public string S29Ward { get { return Translate("S29Ward"); } }
        public string S34CreateDraftLabel { get { return Translate("S34CreateDraftLabel"); } }
        public string S34DoubleSignFromAssistants { get { return Translate("S34DoubleSignFromAssistants"); } }
        public string S34DoubleSignLabel { get { return Translate("S34DoubleSignLabel"); } }
        public string S34InstallationTypeIsDentist { get { return Translate("S34InstallationTypeIsDentist"); } }
        public string S34InstallationTypeIsFastlege { get { return Translate("S34InstallationTypeIsFastlege"); } }
        public string S34InstallationTypeIsHospital { get { return Translate("S34InstallationTypeIsHospital"); } }
        public string S34InstallationTypeIsOther { get { return Translate("S34InstallationTypeIsOther"); } }
        public string S34InstallationTypeIsPlo { get { return Translate("S34InstallationTypeIsPlo"); } }
        public string S34PrinterConfigStorageModeComputer { get { return Translate("S34PrinterConfigStorageModeComputer"); } }
        public string S34PrinterConfigStorageModeComputerAndUser { get { return Translate("S34PrinterConfigStorageModeComputerAndUser"); } }
        public string S34PrinterConfigStorageModeUser { get { return Translate("S34PrinterConfigStorageModeUser"); } }
        public string S34RemoveLibLabel { get { return Translate("S34RemoveLibLabel"); } }
        public string S35Title { get { return Translate("S35Title"); } }
        public string S40HeaderTabGenerateReport { get { return Translate("S40HeaderTabGenerateReport"); } }
        public string S40HeaderTabInbox { get { return Translate("S40HeaderTabInbox"); } }
        public string S40HeaderTabReportList { get { return Translate("S40HeaderTabReportList"); } }
        public string S40SlvWarningDateTitle { get { return Translate("S40SlvWarningDateTitle"); } }
        public string S40SlvWarningLinkTitle { get { return Translate("S40SlvWarningLinkTitle"); } }
        public string S41AtcFilterAdd { get { return Translate("S41AtcFilterAdd"); } }
        public string S41AtcFilterHeading { get { return Translate("S41AtcFilterHeading"); } }
        public string S41BrukBehov { get { return Translate("S41BrukBehov"); } }
        public string S41BrukFast { get { return Translate("S41BrukFast"); } }
        public string S41BrukFilterHeading { get { return Translate("S41BrukFilterHeading"); } }
        public string S41BrukKur { get { return Translate("S41BrukKur"); } }
        public string S41ColumnAtcCode { get { return Translate("S41ColumnAtcCode"); } }
        public string S41ColumnBegrunnelseForByttereservasjon { get { return Translate("S41ColumnBegrunnelseForByttereservasjon"); } }
        public string S41ColumnBruk { get { return Translate("S41ColumnBruk"); } }
        public string S41ColumnBruksomrade { get { return Translate("S41ColumnBruksomrade"); } }
        public string S41ColumnByttereservasjon { get { return Translate("S41ColumnByttereservasjon"); } }
        public string S41ColumnDeleteDate { get { return Translate("S41ColumnDeleteDate"); } }
        public string S41ColumnDeleted { get { return Translate("S41ColumnDeleted"); } }
        public string S41ColumnDelivery { get { return Translate("S41ColumnDelivery"); } }
        public string S41ColumnDraft { get { return Translate("S41ColumnDraft"); } }
        public string S41ColumnDssn { get { return Translate("S41ColumnDssn"); } }
        public string S41ColumnForskrivningsDato { get { return Translate("S41ColumnForskrivningsDato"); } }
        public string S41ColumnIndikasjon { get { return Translate("S41ColumnIndikasjon"); } }
        public string S41ColumnInstitueringsDato { get { return Translate("S41ColumnInstitueringsDato"); } }
        public string S41ColumnInstituertAv { get { return Translate("S41ColumnInstituertAv"); } }
        public string S41ColumnLegemiddelNavn { get { return Translate("S41ColumnLegemiddelNavn"); } }
        public string S41ColumnLockedPrescription { get { return Translate("S41ColumnLockedPrescription"); } }
        public string S41ColumnMedicationReview { get { return Translate("S41ColumnMedicationReview"); } }
        public string S41ColumnMengde { get { return Translate("S41ColumnMengde"); } }
        /// <summary>
        /// Takes one value for the sort-descending column name.
        /// </summary>
        public string S41ColumnNameSortDescending(params object[] args) { return string.Format(Translate("S41ColumnNameSortDescending"), args); }
        public string S41ColumnPatientId { get { return Translate("S41ColumnPatientId"); } }
        public string S41ColumnPatientName { get { return Translate("S41ColumnPatientName"); } }
        public string S41ColumnPrescriber { get { return Translate("S41ColumnPrescriber"); } }
        public string S41ColumnRecalled { get { return Translate("S41ColumnRecalled"); } }
        public string S41ColumnRecalledDate { get { return Translate("S41ColumnRecalledDate"); } }
        public string S41ColumnRefusjon { get { return Translate("S41ColumnRefusjon"); } }
        public string S41ColumnReit { get { return Translate("S41ColumnReit"); } }
        public string S41ColumnReseptGruppe { get { return Translate("S41ColumnReseptGruppe"); } }
        public string S41ColumnSLVApplication { get { return Translate("S41ColumnSLVApplication"); } }
        public string S41ColumnSLVReply { get { return Translate("S41ColumnSLVReply"); } }
        public string S41ColumnSLVReplyDate { get { return Translate("S41ColumnSLVReplyDate"); } }
        public string S41ColumnTreatmentStopDate { get { return Translate("S41ColumnTreatmentStopDate"); } }
        public string S41ColumnVirkestoff { get { return Translate("S41ColumnVirkestoff"); } }
        public string S41FastlegeFilterAdd { get { return Translate("S41FastlegeFilterAdd"); } }
        public string S41FastlegeFilterHeading { get { return Translate("S41FastlegeFilterHeading"); } }
        public string S41LibAnsvarligLegeFilterAdd { get { return Translate("S41LibAnsvarligLegeFilterAdd"); } }
        public string S41LibansvarligLegeFilterHeading { get { return Translate("S41LibansvarligLegeFilterHeading"); } }
        public string S41PatientFilterAdd { get { return Translate("S41PatientFilterAdd"); } }
        public string S41PatientFilterHeading { get { return Translate("S41PatientFilterHeading"); } }
        public string S41PatientWithoutFastlege { get { return Translate("S41PatientWithoutFastlege"); } }
        public string S41PatientWithoutLibAnsvarlig { get { return Translate("S41PatientWithoutLibAnsvarlig"); } }
        public string S41PrescriptionStatusFilterAll { get { return Translate("S41PrescriptionStatusFilterAll"); } }
        public string S41PrescriptionStatusFilterHeading { get { return Translate("S41PrescriptionStatusFilterHeading"); } }
        /// <summary>
        /// S42NextReviewDate(x) yields "Next review date: x".
        /// </summary>
        public string S42NextReviewDate(params object[] args) { return string.Format(Translate("S42NextReviewDate"), args); }
        public string S42TransformingM251 { get { return Translate("S42TransformingM251"); } }
        public string S44TitleForM241 { get { return Translate("S44TitleForM241"); } }
        public string S44TitleForM271Register { get { return Translate("S44TitleForM271Register"); } }
        public string S44TitleForM271Unregister { get { return Translate("S44TitleForM271Unregister"); } }
        public string S44TitleForM911 { get { return Translate("S44TitleForM911"); } }
        public string S44TitleForM97 { get { return Translate("S44TitleForM97"); } }
        public string S47CloseReportQuestion { get { return Translate("S47CloseReportQuestion"); } }
        public string S47CloseReportTitle { get { return Translate("S47CloseReportTitle"); } }
        /// <summary>
        /// S50CaveWarningAdditionalInfoCaption(x) yields "Cave warning additional info caption: x".
        /// </summary>
        public string S50CaveWarningAdditionalInfoCaption(params object[] args) { return string.Format(Translate("S50CaveWarningAdditionalInfoCaption"), args); }
        public string S50CaveWarningAdditionalInfoRequired { get { return Translate("S50CaveWarningAdditionalInfoRequired"); } }
        public string S50CaveWarningHandlingRequired { get { return Translate("S50CaveWarningHandlingRequired"); } }
        public string S50ChangeButtonText { get { return Translate("S50ChangeButtonText"); } }
        public string S50ChangeCancelButtonText { get { return Translate("S50ChangeCancelButtonText"); } }
        public string S50CloseButtonText { get { return Translate("S50CloseButtonText"); } }
        public string S50DoNotStopPrescriptionText { get { return Translate("S50DoNotStopPrescriptionText"); } }
        public string S50DoubleMedicationWarningAdditionalInfoError { get { return Translate("S50DoubleMedicationWarningAdditionalInfoError"); } }
        /// <summary>
        /// Takes one value for the double medication comment.
        /// </summary>
        public string S50DoubleMedicationWarningComment(params object[] args) { return string.Format(Translate("S50DoubleMedicationWarningComment"), args); }
        public string S50DoubleMedicationWarningHandledRequired { get { return Translate("S50DoubleMedicationWarningHandledRequired"); } }
        public string S50ImportWithChangeCancelButtonText { get { return Translate("S50ImportWithChangeCancelButtonText"); } }
        public string S50ImportWithChangeContinueButtonText { get { return Translate("S50ImportWithChangeContinueButtonText"); } }
        public string S50InteractionConfirmComment { get { return Translate("S50InteractionConfirmComment"); } }
        public string S50InteractionEditComment { get { return Translate("S50InteractionEditComment"); } }
        public string S50InteractionHandlingHistoryCaption { get { return Translate("S50InteractionHandlingHistoryCaption"); } }
        /// <summary>
        /// Days, Months and Weeks take one number each and Text takes two values.
        /// S50MedicationLifetimeWarningMonths(6) yields "Medication lifetime warning months: 6".
        /// </summary>
        public string S50MedicationLifetimeWarningDays(params object[] args) { return string.Format(Translate("S50MedicationLifetimeWarningDays"), args); }
        public string S50MedicationLifetimeWarningMonths(params object[] args) { return string.Format(Translate("S50MedicationLifetimeWarningMonths"), args); }
        public string S50MedicationLifetimeWarningText(params object[] args) { return string.Format(Translate("S50MedicationLifetimeWarningText"), args); }
        public string S50MedicationLifetimeWarningWeeks(params object[] args) { return string.Format(Translate("S50MedicationLifetimeWarningWeeks"), args); }
        public string S50MedicationWarningAdditionalInfoApproval { get { return Translate("S50MedicationWarningAdditionalInfoApproval"); } }
        public string S50StopPrescriptionText { get { return Translate("S50StopPrescriptionText"); } }
        public string S50TitleCave { get { return Translate("S50TitleCave"); } }
        public string S50TitleNib { get { return Translate("S50TitleNib"); } }
        public string S50WarningCommentPll { get { return Translate("S50WarningCommentPll"); } }
        public string S53PreviousPrescriptionTitle { get { return Translate("S53PreviousPrescriptionTitle"); } }
        public string S55SuperUserUnableToAssociateSmartCard { get { return Translate("S55SuperUserUnableToAssociateSmartCard"); } }
        public string S55SuperUserUnableToCreate { get { return Translate("S55SuperUserUnableToCreate"); } }
        /// <summary>
        /// S57SearchConstraint and the three S61 link texts below take one value each.
        /// </summary>
        public string S57SearchConstraint(params object[] args) { return string.Format(Translate("S57SearchConstraint"), args); }
        public string S61LinksOnDescendantsToolTip(params object[] args) { return string.Format(Translate("S61LinksOnDescendantsToolTip"), args); }
        public string S61LinksOnNode(params object[] args) { return string.Format(Translate("S61LinksOnNode"), args); }
        public string S61LinksOnNodeAndDescendantsToolTip(params object[] args) { return string.Format(Translate("S61LinksOnNodeAndDescendantsToolTip"), args); }
        public string S70EditTitle { get { return Translate("S70EditTitle"); } }
        public string S70ReportSorgingLimit { get { return Translate("S70ReportSorgingLimit"); } }
        public string S70Title { get { return Translate("S70Title"); } }
        public string S72EditTitle { get { return Translate("S72EditTitle"); } }
        public string S72NewTitle { get { return Translate("S72NewTitle"); } }
        public string S73ReportDateLaterThenFraDateValidation { get { return Translate("S73ReportDateLaterThenFraDateValidation"); } }
        public string S73ReportToDateValidation { get { return Translate("S73ReportToDateValidation"); } }
        public string S74OtherInformationMandatory { get { return Translate("S74OtherInformationMandatory"); } }
        public string S74Title { get { return Translate("S74Title"); } }
        public string S74TitleAdmission { get { return Translate("S74TitleAdmission"); } }
        public string S74TitleAdmissionOther { get { return Translate("S74TitleAdmissionOther"); } }
        public string S75TemplateScopeOrganization { get { return Translate("S75TemplateScopeOrganization"); } }
        public string S75TemplateScopeUndefinded { get { return Translate("S75TemplateScopeUndefinded"); } }
        public string S75TemplateScopeUser { get { return Translate("S75TemplateScopeUser"); } }
        public string S77Title { get { return Translate("S77Title"); } }
        public string S78AdvancedDosingDialogTitle { get { return Translate("S78AdvancedDosingDialogTitle"); } }
        public string S78AdvancedDosingNotSupported { get { return Translate("S78AdvancedDosingNotSupported"); } }
        /// <summary>
        /// S81MainHeading(x) yields "Main heading: x". S88MainHeading has the same default under
        /// its own key.
        /// </summary>
        public string S81MainHeading(params object[] args) { return string.Format(Translate("S81MainHeading"), args); }
        public string S81Title { get { return Translate("S81Title"); } }
        public string S82CertDialog_Private { get { return Translate("S82CertDialog_Private"); } }
        public string S82CertDialog_Public { get { return Translate("S82CertDialog_Public"); } }
        public string S82CertDialog_Title { get { return Translate("S82CertDialog_Title"); } }
        public string S82ConfigurationHasChangesQuestion { get { return Translate("S82ConfigurationHasChangesQuestion"); } }
        public string S82ConfigurationHasChangesTitle { get { return Translate("S82ConfigurationHasChangesTitle"); } }
        public string S82ConfirmDeleteLogoHeader { get { return Translate("S82ConfirmDeleteLogoHeader"); } }
        public string S82ConfirmDeleteLogoMessage { get { return Translate("S82ConfirmDeleteLogoMessage"); } }
        public string S82DeleteLogoFailedHeader { get { return Translate("S82DeleteLogoFailedHeader"); } }
        public string S82DeleteLogoFailedMessage { get { return Translate("S82DeleteLogoFailedMessage"); } }
        public string S82HelseIdCannotCreateConfiguration { get { return Translate("S82HelseIdCannotCreateConfiguration"); } }
        public string S82HelseIdClientIdRequiredMessage { get { return Translate("S82HelseIdClientIdRequiredMessage"); } }
        public string S82HelseIdClientRegistrationError { get { return Translate("S82HelseIdClientRegistrationError"); } }
        public string S82HelseIdConfigurationText { get { return Translate("S82HelseIdConfigurationText"); } }
        public string S82HelseIdManualClientIdRequiredMessage { get { return Translate("S82HelseIdManualClientIdRequiredMessage"); } }
        public string S82HelseIdManualConfigurationCreated { get { return Translate("S82HelseIdManualConfigurationCreated"); } }
        public string S82HelseIdManualSecretRequiredMessage { get { return Translate("S82HelseIdManualSecretRequiredMessage"); } }
        public string S82HelseIdRedirectUrlRequiredMessage { get { return Translate("S82HelseIdRedirectUrlRequiredMessage"); } }
        public string S82InstallCertificateOnLocalMachineNotificationCaption { get { return Translate("S82InstallCertificateOnLocalMachineNotificationCaption"); } }
        public string S82InstallCertificateOnLocalMachineNotificationMessage { get { return Translate("S82InstallCertificateOnLocalMachineNotificationMessage"); } }
        public string S82InstallRfCertificateSuccessButFailedToInstallCaCertificate { get { return Translate("S82InstallRfCertificateSuccessButFailedToInstallCaCertificate"); } }
        public string S82InstitutionConfigurationTitle { get { return Translate("S82InstitutionConfigurationTitle"); } }
        public string S82InstitutionPllAll { get { return Translate("S82InstitutionPllAll"); } }
        public string S82InstitutionPllAllInbox { get { return Translate("S82InstitutionPllAllInbox"); } }
        public string S82InstitutionsNotReadFromServiceMessage { get { return Translate("S82InstitutionsNotReadFromServiceMessage"); } }
        public string S82InvalidCertificateFile { get { return Translate("S82InvalidCertificateFile"); } }
        public string S82KurveBergen { get { return Translate("S82KurveBergen"); } }
        public string S82KurveDraleTia { get { return Translate("S82KurveDraleTia"); } }
        public string S82KurveGalvivan { get { return Translate("S82KurveGalvivan"); } }
        public string S82KurveMoreRomsdal { get { return Translate("S82KurveMoreRomsdal"); } }
        public string S82KurveNordTrondelag { get { return Translate("S82KurveNordTrondelag"); } }
        public string S82KurveQuarinix { get { return Translate("S82KurveQuarinix"); } }
        public string S82KurveSolvivan { get { return Translate("S82KurveSolvivan"); } }
        /// <summary>
        /// S82LastUpdatedLabel(x) yields "Last updated label: x".
        /// </summary>
        public string S82LastUpdatedLabel(params object[] args) { return string.Format(Translate("S82LastUpdatedLabel"), args); }
        public string S82LinkHasChangesQuestion { get { return Translate("S82LinkHasChangesQuestion"); } }
        public string S82LinkHasChangesTitle { get { return Translate("S82LinkHasChangesTitle"); } }
        public string S82LocalOrgCertificate { get { return Translate("S82LocalOrgCertificate"); } }
        public string S82MustHaveHierarchyNode { get { return Translate("S82MustHaveHierarchyNode"); } }
        public string S82MustHaveName { get { return Translate("S82MustHaveName"); } }
        public string S82MustHaveRsh { get { return Translate("S82MustHaveRsh"); } }
        public string S82NewInstitution { get { return Translate("S82NewInstitution"); } }
        public string S82NoAccessToInstallCertificate { get { return Translate("S82NoAccessToInstallCertificate"); } }
        public string S82NoUpdateDateFound { get { return Translate("S82NoUpdateDateFound"); } }
        public string S82ProgressDialogSavingInstitution { get { return Translate("S82ProgressDialogSavingInstitution"); } }
        /// <summary>
        /// Takes one value for the reloading message.
        /// </summary>
        public string S82ReloadingInstitution(params object[] args) { return string.Format(Translate("S82ReloadingInstitution"), args); }
        public string S82SavingStructureMessage { get { return Translate("S82SavingStructureMessage"); } }
        public string S82StructureHasChangesQuestion { get { return Translate("S82StructureHasChangesQuestion"); } }
        public string S82StructureHasChangesTitle { get { return Translate("S82StructureHasChangesTitle"); } }
        public string S82SupportedImageFormats { get { return Translate("S82SupportedImageFormats"); } }
        public string S82Title { get { return Translate("S82Title"); } }
        public string S82UnableToGiveReadAccessToPrivateKey { get { return Translate("S82UnableToGiveReadAccessToPrivateKey"); } }
        public string S82UpdateInProgress { get { return Translate("S82UpdateInProgress"); } }
        public string S82UpdateInstitutionMessageBoxMessage { get { return Translate("S82UpdateInstitutionMessageBoxMessage"); } }
        public string S82UpdateInstitutionMessageBoxTitle { get { return Translate("S82UpdateInstitutionMessageBoxTitle"); } }
        public string S83And { get { return Translate("S83And"); } }
        public string S83InformationLog1 { get { return Translate("S83InformationLog1"); } }
        public string S83InformationLog2 { get { return Translate("S83InformationLog2"); } }
        public string S83InformationMessage1 { get { return Translate("S83InformationMessage1"); } }
        public string S83InformationMessage2 { get { return Translate("S83InformationMessage2"); } }
        public string S83InformationMessage3 { get { return Translate("S83InformationMessage3"); } }
        public string S83InformationMessage4 { get { return Translate("S83InformationMessage4"); } }
        public string S83InformationMessage5 { get { return Translate("S83InformationMessage5"); } }
        public string S83InformationMessage6 { get { return Translate("S83InformationMessage6"); } }
        public string S83InformationMessage7 { get { return Translate("S83InformationMessage7"); } }
        public string S83MergeHasStartingExitFormQuestion { get { return Translate("S83MergeHasStartingExitFormQuestion"); } }
        public string S83MergeHasStartingExitFormTitle { get { return Translate("S83MergeHasStartingExitFormTitle"); } }
        public string S83MustHavePatientFile { get { return Translate("S83MustHavePatientFile"); } }
        public string S83MustHaveSecondaryDatabase { get { return Translate("S83MustHaveSecondaryDatabase"); } }
        public string S83NoOperationForExternalCaveSpecified { get { return Translate("S83NoOperationForExternalCaveSpecified"); } }
        public string S83PerformingCaveHarmonization { get { return Translate("S83PerformingCaveHarmonization"); } }
        public string S83PerformingHarmonization { get { return Translate("S83PerformingHarmonization"); } }
        public string S83PloSaveFail { get { return Translate("S83PloSaveFail"); } }
        public string S83PloSaveFailNotFound { get { return Translate("S83PloSaveFailNotFound"); } }
        public string S83PloSaveSuccess { get { return Translate("S83PloSaveSuccess"); } }
        public string S83PloSaveTitle { get { return Translate("S83PloSaveTitle"); } }
        public string S83RemotePrescriptionActionRequired { get { return Translate("S83RemotePrescriptionActionRequired"); } }
        /// <summary>
        /// Each of the three source texts takes two values: S83SourceM251(a, b) yields "Source m
        /// 251: a b".
        /// </summary>
        public string S83SourceM251(params object[] args) { return string.Format(Translate("S83SourceM251"), args); }
        public string S83SourceM252(params object[] args) { return string.Format(Translate("S83SourceM252"), args); }
        public string S83SourceM253(params object[] args) { return string.Format(Translate("S83SourceM253"), args); }
        public string S83SourceStart { get { return Translate("S83SourceStart"); } }
        public string S83Title { get { return Translate("S83Title"); } }
        public string S83UpdatePloUnit { get { return Translate("S83UpdatePloUnit"); } }
        public string S84EditPreparationIngredient { get { return Translate("S84EditPreparationIngredient"); } }
        /// <summary>
        /// S84ErrorLoadingFile(x) yields "Error loading file: x". S94ErrorLoadingFile has the same
        /// default under its own key.
        /// </summary>
        public string S84ErrorLoadingFile(params object[] args) { return string.Format(Translate("S84ErrorLoadingFile"), args); }
        public string S84ErrorLoadingFileCaption { get { return Translate("S84ErrorLoadingFileCaption"); } }
        /// <summary>
        /// Two values: S84IngredientIsAd(a, b) yields "Ingredient is ad: a b".
        /// </summary>
        public string S84IngredientIsAd(params object[] args) { return string.Format(Translate("S84IngredientIsAd"), args); }
        public string S84IngredientTypeActive { get { return Translate("S84IngredientTypeActive"); } }
        public string S84IngredientTypeInactive { get { return Translate("S84IngredientTypeInactive"); } }
        public string S84MustSelectIngredientType { get { return Translate("S84MustSelectIngredientType"); } }
        public string S84MustSelectMedicine { get { return Translate("S84MustSelectMedicine"); } }
        public string S84MustSelectReseptGruppe { get { return Translate("S84MustSelectReseptGruppe"); } }
        public string S84MustSelectUnit { get { return Translate("S84MustSelectUnit"); } }
        public string S84MustSpecifyAmount { get { return Translate("S84MustSpecifyAmount"); } }
        public string S84MustSpecifyStrength { get { return Translate("S84MustSpecifyStrength"); } }
        public string S84NotValidFileNameOrFileNotFound { get { return Translate("S84NotValidFileNameOrFileNotFound"); } }
        public string S84Title { get { return Translate("S84Title"); } }
        public string S84ValidNumbersOnly { get { return Translate("S84ValidNumbersOnly"); } }
        public string S85Title { get { return Translate("S85Title"); } }
        public string S86Title { get { return Translate("S86Title"); } }
        /// <summary>
        /// Takes one value for the S88 main heading.
        /// </summary>
        public string S88MainHeading(params object[] args) { return string.Format(Translate("S88MainHeading"), args); }
        public string S88Title { get { return Translate("S88Title"); } }
        public string S90ErrorLogs { get { return Translate("S90ErrorLogs"); } }
        public string S90InformationLog1 { get { return Translate("S90InformationLog1"); } }
        public string S90InformationLog2 { get { return Translate("S90InformationLog2"); } }
        public string S90InformationLogs { get { return Translate("S90InformationLogs"); } }
        public string S90InformationMessage1 { get { return Translate("S90InformationMessage1"); } }
        public string S90InformationMessage2 { get { return Translate("S90InformationMessage2"); } }
        public string S90InformationMessage3 { get { return Translate("S90InformationMessage3"); } }
        public string S90InformationMessage4 { get { return Translate("S90InformationMessage4"); } }
        public string S90InformationMessage5 { get { return Translate("S90InformationMessage5"); } }
        public string S90InformationMessage6 { get { return Translate("S90InformationMessage6"); } }
        public string S90InformationMessage7 { get { return Translate("S90InformationMessage7"); } }
        public string S90MergeHasStartingExitFormQuestion { get { return Translate("S90MergeHasStartingExitFormQuestion"); } }
        public string S90MergeHasStartingExitFormTitle { get { return Translate("S90MergeHasStartingExitFormTitle"); } }
        public string S90MustHavePatientFile { get { return Translate("S90MustHavePatientFile"); } }
        public string S90MustHaveSecondaryDatabase { get { return Translate("S90MustHaveSecondaryDatabase"); } }
        public string S90PossibleTriggerLinkConflictQuestion { get { return Translate("S90PossibleTriggerLinkConflictQuestion"); } }
        public string S90PossibleTriggerLinkConflictTitle { get { return Translate("S90PossibleTriggerLinkConflictTitle"); } }
        public string S90Title { get { return Translate("S90Title"); } }
        public string S90WarningLogs { get { return Translate("S90WarningLogs"); } }
        public string S91EnterWeekOrSelectDate { get { return Translate("S91EnterWeekOrSelectDate"); } }
        public string S91SelectDateOrEnterWeek { get { return Translate("S91SelectDateOrEnterWeek"); } }
        public string S91Title { get { return Translate("S91Title"); } }
        public string S92JournalTitle { get { return Translate("S92JournalTitle"); } }
        public string S93Title { get { return Translate("S93Title"); } }
        /// <summary>
        /// Matches S84ErrorLoadingFile in default and argument count, under its own key.
        /// </summary>
        public string S94ErrorLoadingFile(params object[] args) { return string.Format(Translate("S94ErrorLoadingFile"), args); }
        public string S94ErrorLoadingFileCaption { get { return Translate("S94ErrorLoadingFileCaption"); } }
        public string S94NotValidFileNameOrFileNotFound { get { return Translate("S94NotValidFileNameOrFileNotFound"); } }
        public string S94Title { get { return Translate("S94Title"); } }
        public string S95LoadingCave { get { return Translate("S95LoadingCave"); } }
        public string S95LoadingPatients { get { return Translate("S95LoadingPatients"); } }
        public string S95Title { get { return Translate("S95Title"); } }
        /// <summary>
        /// Both S96 texts take one value. S96Title, the next accessor, is the only bare screen
        /// Title read through a method.
        /// </summary>
        public string S96MainText(params object[] args) { return string.Format(Translate("S96MainText"), args); }
        public string S96Title(params object[] args) { return string.Format(Translate("S96Title"), args); }
        public string S97Title { get { return Translate("S97Title"); } }
        public string S98NextReviewDateNotValid { get { return Translate("S98NextReviewDateNotValid"); } }
        public string S98NextReviewDateRequired { get { return Translate("S98NextReviewDateRequired"); } }
        public string S98Title { get { return Translate("S98Title"); } }
        /// <summary>
        /// The final accessor pairs with the final Define call, UiReportsGeneratingPage, and takes
        /// one value.
        /// </summary>
        public string UiReportsGeneratingPage(params object[] args) { return string.Format(Translate("UiReportsGeneratingPage"), args); }
    }
}
