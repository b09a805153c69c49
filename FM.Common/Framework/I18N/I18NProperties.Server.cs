/*
 * Passes the application server's text keys, each with an English default, to Define, and gives
 * most of them typed accessors on I18NProperties that look the text up again through Translate.
 * DefineServerTexts runs once, from the initializer of the static field ServerTextsDefined, so all
 * the Define calls happen while the class is being initialised. The accessors can then be read at
 * any later time. Each key string is written twice, once in its Define call and once in its
 * accessor, and the compiler does not link the two copies. Accessors whose English default
 * contains {n} placeholders are methods that take params object[] and fill the translated template
 * with string.Format. The other accessors are read-only properties that return the translated text
 * unchanged. A second group of Define calls adds keys that get no accessor here.
 */
namespace FM.Common.Framework.I18N
{
    /// <summary>
    /// Texts the application server (mails, FEST updates, database merge, interactions, EPJ API,
    /// reports) reads, with their default (English) texts made from their names; the Norwegian texts
    /// come from the translations file like all others. Keys the client's I18NProperties defines are
    /// not defined again here (a key defined twice throws).
    /// </summary>
    public partial class I18NProperties
    {
        /// <summary>
        /// Runs with the other static initialisers, before the static constructor creates Instance.
        /// </summary>
        private static readonly bool ServerTextsDefined = DefineServerTexts();

        /// <summary>
        /// Runs from the initializer of ServerTextsDefined, so every Define below executes during
        /// type initialisation and before any static constructor body of the class. C# runs static
        /// initialisers in text order within one part of a partial class, but the order between
        /// parts is not fixed. An initialiser in another part therefore cannot rely on these keys
        /// being present; a static constructor body can, because it runs after all of them. If a
        /// Define call throws, the runtime rethrows the exception as TypeInitializationException on
        /// this and every later use of the type. The method returns true only so the field has
        /// something to store.
        /// </summary>
        private static bool DefineServerTexts()
        {
            // Each key literal here must match, letter for letter, the literal that its accessor
            // below passes to Translate. If one side is renamed without the other, the accessor
            // asks for a key this method never defined. The placeholders in a default set how many
            // arguments the English text needs: this one has one, so its accessor is a method.
            Define("AppServerAssistantHasCreatedPrescriptions", @"Assistant has created prescriptions: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsAndRecalls", @"Assistant has created prescriptions and recalls: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsAndRegistrations", @"Assistant has created prescriptions and registrations: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsAndRegistrationsAndRecalls", @"Assistant has created prescriptions and registrations and recalls: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsAndSeponateProposals", @"Assistant has created prescriptions and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsRecallsAndSeponateProposals", @"Assistant has created prescriptions recalls and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsRegistrationsAndSeponateProposals", @"Assistant has created prescriptions registrations and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedPrescriptionsRegistrationsRecallsAndSeponateProposals", @"Assistant has created prescriptions registrations recalls and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedRecalls", @"Assistant has created recalls: {0}");
            Define("AppServerAssistantHasCreatedRecallsAndSeponateProposals", @"Assistant has created recalls and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedRegistationsRecallsAndSeponateProposals", @"Assistant has created registations recalls and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedRegistrations", @"Assistant has created registrations: {0}");
            Define("AppServerAssistantHasCreatedRegistrationsAndRecalls", @"Assistant has created registrations and recalls: {0}");
            Define("AppServerAssistantHasCreatedRegistrationsAndSeponateProposals", @"Assistant has created registrations and seponate proposals: {0}");
            Define("AppServerAssistantHasCreatedSeponateProposals", @"Assistant has created seponate proposals: {0}");
            Define("AppServerAssistantHasPrintedPrescriptions", @"Assistant has printed prescriptions: {0}");
            // Six Fest update defaults carry placeholders. Completed, ErrorUnknown,
            // ErrorWebService, ErrorXmlValidation and NewDownload have {0}, and Started has {0}
            // and {1}; these keys get methods below. The remaining Fest update keys have no
            // placeholder and get properties.
            Define("AppServerFestUpdateAnotherUserStartedUpdate", @"Fest update another user started update");
            Define("AppServerFestUpdateAutomatic", @"Fest update automatic");
            Define("AppServerFestUpdateCheckNewUpdate", @"Fest update check new update");
            Define("AppServerFestUpdateCompleted", @"Fest update completed: {0}");
            Define("AppServerFestUpdateDbVersionUpdate", @"Fest update db version update");
            Define("AppServerFestUpdateDownloadUpdate", @"Fest update download update");
            Define("AppServerFestUpdateEmptyXml", @"Fest update empty xml");
            Define("AppServerFestUpdateErrorOutOfMemory", @"Fest update error out of memory");
            Define("AppServerFestUpdateErrorUnknown", @"Fest update error unknown: {0}");
            Define("AppServerFestUpdateErrorWebService", @"Fest update error web service: {0}");
            Define("AppServerFestUpdateErrorXmlValidation", @"Fest update error xml validation: {0}");
            Define("AppServerFestUpdateFull", @"Fest update full");
            Define("AppServerFestUpdateIncremental", @"Fest update incremental");
            Define("AppServerFestUpdateManual", @"Fest update manual");
            Define("AppServerFestUpdateNewDownload", @"Fest update new download: {0}");
            Define("AppServerFestUpdateNoUpdateWasFound", @"Fest update no update was found");
            Define("AppServerFestUpdatePrimaryEndpointFailed", @"Fest update primary endpoint failed");
            Define("AppServerFestUpdateSendAlerts", @"Fest update send alerts");
            Define("AppServerFestUpdateStarted", @"Fest update started: {0}, {1}");
            Define("AppServerFestUpdateValidateXml", @"Fest update validate xml");
            Define("AppServerInstitutionHerIdMissing", @"Institution her id missing");
            Define("AppServerInteractionHandledBy", @"Interaction handled by: {0}, {1}");
            Define("AppServerNewMultidoDoctor", @"New multido doctor: {0}");
            // None of the six CannotRenewReason defaults has a placeholder, so their accessors
            // further down are properties that return the translated text without formatting.
            Define("CannotRenewReasonM1Failed", @"Cannot renew reason m 1 failed");
            Define("CannotRenewReasonM5Failed", @"Cannot renew reason m 5 failed");
            Define("CannotRenewReasonNeedsRenewWithChange", @"Cannot renew reason needs renew with change");
            Define("CannotRenewReasonNegativeM15", @"Cannot renew reason negative m 15");
            Define("CannotRenewReasonStructuredDosing", @"Cannot renew reason structured dosing");
            Define("CannotRenewReasonUnprocessedInterventions", @"Cannot renew reason unprocessed interventions");
            // Defaults in this database-merge block drop the DbMerge prefix of their keys; for
            // example, DbMergeDropTempTableFail defaults to "Drop temp table fail". The later
            // block keeps the prefix, as in "Db merge copy vib confirmations fail". In this block
            // the keys with placeholders are the clash details, the organisation checks, the draft
            // count and the starting check and merge lines.
            Define("DbMergeCheckPatientMergingDifferent", @"Check patient merging different: {0}, {1}");
            Define("DbMergeCheckPatientMergingFail", @"Check patient merging fail");
            Define("DbMergeCheckPatientMergingStart", @"Check patient merging start");
            Define("DbMergeCheckPatientMergingSuccess", @"Check patient merging success");
            Define("DbMergeCopyMappedPatientsFail", @"Copy mapped patients fail");
            Define("DbMergeCopyMappedPatientsSucess", @"Copy mapped patients sucess");
            Define("DbMergeCopyMultidoseDoctorFail", @"Copy multidose doctor fail");
            Define("DbMergeCopyMultidoseDoctorSucess", @"Copy multidose doctor sucess");
            Define("DbMergeCopyMultidosePharmacyFail", @"Copy multidose pharmacy fail");
            Define("DbMergeCopyMultidosePharmacySucess", @"Copy multidose pharmacy sucess");
            Define("DbMergeDraftPrescriptions", @"Draft prescriptions: {0}");
            Define("DbMergeDropTempTableFail", @"Drop temp table fail");
            Define("DbMergeDropTempTableSuccess", @"Drop temp table success");
            Define("DbMergeEndCopyAddresseRegisterItems", @"End copy addresse register items");
            Define("DbMergeEndCopyInteractionTreatmentsHandled", @"End copy interaction treatments handled");
            Define("DbMergeEndCopyInteractionsHandled", @"End copy interactions handled");
            Define("DbMergeEndCopyKortdoses", @"End copy kortdoses");
            Define("DbMergeEndCopyM25DuplicatePrescriptions", @"End copy m 25 duplicate prescriptions");
            Define("DbMergeEndCopyM25Log", @"End copy m 25 log");
            Define("DbMergeEndCopyM8MessageDetails", @"End copy m 8 message details");
            Define("DbMergeEndCopyPatientAddresses", @"End copy patient addresses");
            Define("DbMergeEndCopyPatientCave", @"End copy patient cave");
            Define("DbMergeEndCopyPatientCaveDetails", @"End copy patient cave details");
            Define("DbMergeEndCopyPatientDeliveryRequestComments", @"End copy patient delivery request comments");
            Define("DbMergeEndCopyPatientEEAInfo", @"End copy patient eea info");
            Define("DbMergeEndCopyPatientElectronicAddresses", @"End copy patient electronic addresses");
            Define("DbMergeEndCopyPatientHelfoApplicationItems", @"End copy patient helfo application items");
            Define("DbMergeEndCopyPatientHelfoApplicationReplies", @"End copy patient helfo application replies");
            Define("DbMergeEndCopyPatientHelfoApplications", @"End copy patient helfo applications");
            Define("DbMergeEndCopyPatientIdents", @"End copy patient idents");
            Define("DbMergeEndCopyPatientM12Documents", @"End copy patient m 12 documents");
            Define("DbMergeEndCopyPatientM1Documents", @"End copy patient m 1 documents");
            Define("DbMergeEndCopyPatientM25Documents", @"End copy patient m 25 documents");
            Define("DbMergeEndCopyPatientM25Messages", @"End copy patient m 25 messages");
            Define("DbMergeEndCopyPatientM2Documents", @"End copy patient m 2 documents");
            Define("DbMergeEndCopyPatientM5Documents", @"End copy patient m 5 documents");
            Define("DbMergeEndCopyPatientMessages", @"End copy patient messages");
            Define("DbMergeEndCopyPatientPendingActions", @"End copy patient pending actions");
            Define("DbMergeEndCopyPatientPhysicalAddresses", @"End copy patient physical addresses");
            Define("DbMergeEndCopyPatientPloAddresses", @"End copy patient plo addresses");
            // This end key ends in ElectronicAddress, singular, while the matching start key
            // further down ends in ElectronicAddresses. Each accessor keeps its own key's
            // spelling, so code that logs both steps uses two names that differ by a final letter.
            Define("DbMergeEndCopyPatientPloElectronicAddress", @"End copy patient plo electronic address");
            Define("DbMergeEndCopyPatientPloInfo", @"End copy patient plo info");
            Define("DbMergeEndCopyPatientPrescriptionMessageDocuments", @"End copy patient prescription message documents");
            // No start key contains PrescriptionTreatments. The start list has
            // DbMergeStartCopyPatientTreatments instead, so searching for one of these names does
            // not find the other.
            Define("DbMergeEndCopyPatientPrescriptionTreatments", @"End copy patient prescription treatments");
            Define("DbMergeEndCopyPatientRateRecords", @"End copy patient rate records");
            Define("DbMergeEndCopyPatientTelecomAddresses", @"End copy patient telecom addresses");
            Define("DbMergeEndCopyPatients", @"End copy patients");
            Define("DbMergeEndCopyPrescriptionActiveIngredients", @"End copy prescription active ingredients");
            Define("DbMergeEndCopyPrescriptionFestConditions", @"End copy prescription fest conditions");
            Define("DbMergeEndCopyPrescriptionMedicationWarningIgnoreList", @"End copy prescription medication warning ignore list");
            Define("DbMergeEndCopyPrescriptionMessages", @"End copy prescription messages");
            Define("DbMergeEndCopyPrescriptionSlvStatus", @"End copy prescription slv status");
            Define("DbMergeEndCopyPrescriptionSortedStrength", @"End copy prescription sorted strength");
            Define("DbMergeEndCopyPrescriptionVersions", @"End copy prescription versions");
            Define("DbMergeEndCopyPrescriptions", @"End copy prescriptions");
            Define("DbMergeEndCopyShipmentLocations", @"End copy shipment locations");
            Define("DbMergeEndCopyTelecomAddresses", @"End copy telecom addresses");
            Define("DbMergeEndCreatePatientMappingTable", @"End create patient mapping table");
            Define("DbMergeEndCreateUserMappingTable", @"End create user mapping table");
            Define("DbMergeEndDocumentsTriggersDatabaseCheckFail", @"End documents triggers database check fail");
            Define("DbMergeEndDocumentsTriggersDatabaseCheckSuccess", @"End documents triggers database check success");
            Define("DbMergeEndFailure", @"End failure");
            Define("DbMergeEndFestMergeFail", @"End fest merge fail");
            Define("DbMergeEndFestMergeSuccess", @"End fest merge success");
            Define("DbMergeEndFreeTextMedicationMergeFail", @"End free text medication merge fail");
            Define("DbMergeEndFreeTextMedicationMergeSuccess", @"End free text medication merge success");
            Define("DbMergeEndOrganizationMergeTestFail", @"End organization merge test fail");
            Define("DbMergeEndOrganizationMergeTestSuccess", @"End organization merge test success");
            // The success key calls this test CaveClashTest, while the fail key on the next line
            // and the start key DbMergeStartPatientCaveTest call it CaveTest. The FnrDnr and
            // ReseptId tests use ClashTest for the start, fail and success keys alike.
            Define("DbMergeEndPatientCaveClashTestSuccess", @"End patient cave clash test success");
            Define("DbMergeEndPatientCaveTestFail", @"End patient cave test fail");
            Define("DbMergeEndPatientFnrDnrClashTestFail", @"End patient fnr dnr clash test fail");
            Define("DbMergeEndPatientFnrDnrClashTestSuccess", @"End patient fnr dnr clash test success");
            Define("DbMergeEndPatientReseptIdClashTestFail", @"End patient resept id clash test fail");
            Define("DbMergeEndPatientReseptIdClashTestSuccess", @"End patient resept id clash test success");
            // Both end keys say Preparations, plural, while the start key is
            // DbMergeStartPreparationMerge, singular. Code that pairs them has to use the exact
            // names.
            Define("DbMergeEndPreparationsMergeFail", @"End preparations merge fail");
            Define("DbMergeEndPreparationsMergeSuccess", @"End preparations merge success");
            Define("DbMergeEndPrescriptionProtocolsMergeFail", @"End prescription protocols merge fail");
            Define("DbMergeEndPrescriptionProtocolsMergeSuccess", @"End prescription protocols merge success");
            Define("DbMergeEndSuccess", @"End success");
            Define("DbMergeEndTemplateMergeFail", @"End template merge fail");
            Define("DbMergeEndTemplateMergeSuccess", @"End template merge success");
            Define("DbMergeEndUpdatingPresciptionVersions", @"End updating presciption versions");
            Define("DbMergeFailCreatePatientMappingTable", @"Fail create patient mapping table");
            Define("DbMergeFailCreateUserMappingTable", @"Fail create user mapping table");
            Define("DbMergeFestMergeReindexingFail", @"Fest merge reindexing fail");
            Define("DbMergeFestMergeReindexingSuccess", @"Fest merge reindexing success");
            Define("DbMergeFreeTextMedicationFormsMerge", @"Free text medication forms merge: {0}");
            Define("DbMergeFreeTextMedicationFormsMergeClash", @"Free text medication forms merge clash: {0}");
            Define("DbMergeFreeTextMedicationMergeClash", @"Free text medication merge clash: {0}");
            // The Mapped and Unmapped clash families mirror each other. Each has a header key
            // without placeholders and a Detail key with them. The Detail keys take one value for
            // cave and resept id, and two for fnr/dnr, in both families.
            Define("DbMergeMappedPatientCaveClash", @"Mapped patient cave clash");
            Define("DbMergeMappedPatientCaveClashDetail", @"Mapped patient cave clash detail: {0}");
            Define("DbMergeMappedPatientFnrDnrClash", @"Mapped patient fnr dnr clash");
            Define("DbMergeMappedPatientFnrDnrClashDetail", @"Mapped patient fnr dnr clash detail: {0}, {1}");
            Define("DbMergeMappedPatientReseptIdClash", @"Mapped patient resept id clash");
            Define("DbMergeMappedPatientReseptIdClashDetail", @"Mapped patient resept id clash detail: {0}");
            Define("DbMergeMissingInstitutionReshId", @"Missing institution resh id");
            Define("DbMergeMissingNamespace", @"Missing namespace");
            Define("DbMergeOrganizationCannotBeTopNode", @"Organization cannot be top node: {0}");
            Define("DbMergeOrganizationHasFreetext", @"Organization has freetext: {0}");
            Define("DbMergeOrganizationHasPreparations", @"Organization has preparations: {0}");
            Define("DbMergeOrganizationHasProtocols", @"Organization has protocols: {0}");
            Define("DbMergeOrganizationHasTemplates", @"Organization has templates: {0}");
            Define("DbMergePreparationsMergeClash", @"Preparations merge clash: {0}");
            Define("DbMergePrescriptionProtocolsMergeClash", @"Prescription protocols merge clash: {0}");
            Define("DbMergeSecondaryDatabaseIsReadable", @"Secondary database is readable");
            Define("DbMergeStartCopyAddresseRegisterItems", @"Start copy addresse register items");
            Define("DbMergeStartCopyInteractionTreatmentsHandled", @"Start copy interaction treatments handled");
            Define("DbMergeStartCopyInteractionsHandled", @"Start copy interactions handled");
            Define("DbMergeStartCopyKortdoses", @"Start copy kortdoses");
            Define("DbMergeStartCopyM25DuplicatePrescriptions", @"Start copy m 25 duplicate prescriptions");
            Define("DbMergeStartCopyM25Log", @"Start copy m 25 log");
            Define("DbMergeStartCopyM8MessageDetails", @"Start copy m 8 message details");
            Define("DbMergeStartCopyPatientAddresses", @"Start copy patient addresses");
            Define("DbMergeStartCopyPatientCave", @"Start copy patient cave");
            Define("DbMergeStartCopyPatientCaveDetails", @"Start copy patient cave details");
            Define("DbMergeStartCopyPatientDeliveryRequestComments", @"Start copy patient delivery request comments");
            Define("DbMergeStartCopyPatientEEAInfo", @"Start copy patient eea info");
            Define("DbMergeStartCopyPatientElectronicAddresses", @"Start copy patient electronic addresses");
            Define("DbMergeStartCopyPatientHelfoApplicationItems", @"Start copy patient helfo application items");
            Define("DbMergeStartCopyPatientHelfoApplicationReplies", @"Start copy patient helfo application replies");
            Define("DbMergeStartCopyPatientHelfoApplications", @"Start copy patient helfo applications");
            Define("DbMergeStartCopyPatientIdents", @"Start copy patient idents");
            Define("DbMergeStartCopyPatientM12Documents", @"Start copy patient m 12 documents");
            Define("DbMergeStartCopyPatientM1Documents", @"Start copy patient m 1 documents");
            Define("DbMergeStartCopyPatientM25Documents", @"Start copy patient m 25 documents");
            Define("DbMergeStartCopyPatientM25Messages", @"Start copy patient m 25 messages");
            Define("DbMergeStartCopyPatientM2Documents", @"Start copy patient m 2 documents");
            Define("DbMergeStartCopyPatientM5Documents", @"Start copy patient m 5 documents");
            Define("DbMergeStartCopyPatientMessages", @"Start copy patient messages");
            Define("DbMergeStartCopyPatientPendingActions", @"Start copy patient pending actions");
            Define("DbMergeStartCopyPatientPhysicalAddresses", @"Start copy patient physical addresses");
            Define("DbMergeStartCopyPatientPloAddresses", @"Start copy patient plo addresses");
            Define("DbMergeStartCopyPatientPloElectronicAddresses", @"Start copy patient plo electronic addresses");
            Define("DbMergeStartCopyPatientPloInfo", @"Start copy patient plo info");
            Define("DbMergeStartCopyPatientPrescriptionMessageDocuments", @"Start copy patient prescription message documents");
            Define("DbMergeStartCopyPatientRateRecords", @"Start copy patient rate records");
            Define("DbMergeStartCopyPatientTelecomAddresses", @"Start copy patient telecom addresses");
            Define("DbMergeStartCopyPatientTreatments", @"Start copy patient treatments");
            Define("DbMergeStartCopyPatients", @"Start copy patients");
            Define("DbMergeStartCopyPrescriptionActiveIngredients", @"Start copy prescription active ingredients");
            Define("DbMergeStartCopyPrescriptionFestConditions", @"Start copy prescription fest conditions");
            Define("DbMergeStartCopyPrescriptionMedicationWarningIgnoreList", @"Start copy prescription medication warning ignore list");
            Define("DbMergeStartCopyPrescriptionMessages", @"Start copy prescription messages");
            Define("DbMergeStartCopyPrescriptionSlvStatus", @"Start copy prescription slv status");
            Define("DbMergeStartCopyPrescriptionSortedStrength", @"Start copy prescription sorted strength");
            Define("DbMergeStartCopyPrescriptionVersions", @"Start copy prescription versions");
            Define("DbMergeStartCopyPrescriptions", @"Start copy prescriptions");
            Define("DbMergeStartCopyShipmentLocations", @"Start copy shipment locations");
            Define("DbMergeStartCopyTelecomAddresses", @"Start copy telecom addresses");
            Define("DbMergeStartCreatePatientMappingTable", @"Start create patient mapping table");
            Define("DbMergeStartCreateUserMappingTable", @"Start create user mapping table");
            Define("DbMergeStartDocumentsTriggersDatabaseCheck", @"Start documents triggers database check");
            Define("DbMergeStartDropTempTable", @"Start drop temp table");
            Define("DbMergeStartFestMerge", @"Start fest merge");
            Define("DbMergeStartFreeTextMedicationMerge", @"Start free text medication merge");
            // No DbMergeEnd key names the multidose doctor or pharmacy. The other keys that name
            // them are the DbMergeCopyMultidoseDoctor and DbMergeCopyMultidosePharmacy Fail and
            // Sucess keys near the top of this block.
            Define("DbMergeStartMultidoseDoctorMerge", @"Start multidose doctor merge");
            Define("DbMergeStartMultidosePharmacyMerge", @"Start multidose pharmacy merge");
            Define("DbMergeStartOrganizationMergeTest", @"Start organization merge test");
            Define("DbMergeStartPatientCaveTest", @"Start patient cave test");
            Define("DbMergeStartPatientFnrDnrClashTest", @"Start patient fnr dnr clash test");
            Define("DbMergeStartPatientReseptIdClashTest", @"Start patient resept id clash test");
            Define("DbMergeStartPreparationMerge", @"Start preparation merge");
            Define("DbMergeStartPrescriptionProtocolsMerge", @"Start prescription protocols merge");
            Define("DbMergeStartTemplateMerge", @"Start template merge");
            Define("DbMergeStartUpdatingPresciptionVersions", @"Start updating presciption versions");
            // Both starting texts take two values. With arguments A and B, the English result of
            // the check text is "Starting check: A, B".
            Define("DbMergeStartingCheck", @"Starting check: {0}, {1}");
            Define("DbMergeStartingMerge", @"Starting merge: {0}, {1}");
            Define("DbMergeTemplateMergeClash", @"Template merge clash: {0}");
            Define("DbMergeTemplateNoSourceConnection", @"Template no source connection");
            Define("DbMergeTemplatesMappingPrescriptionVersions", @"Templates mapping prescription versions");
            Define("DbMergeTemplatesMappingPrescriptions", @"Templates mapping prescriptions");
            Define("DbMergeTemplatesMappingTemplates", @"Templates mapping templates");
            Define("DbMergeTemplatesReadingClashingData", @"Templates reading clashing data");
            Define("DbMergeTemplatesWritingDocuments", @"Templates writing documents");
            Define("DbMergeTemplatesWritingOriginalReference", @"Templates writing original reference");
            Define("DbMergeTemplatesWritingPrescriptionVersions", @"Templates writing prescription versions");
            Define("DbMergeTemplatesWritingPrescriptions", @"Templates writing prescriptions");
            Define("DbMergeTemplatesWritingTemplates", @"Templates writing templates");
            Define("DbMergeUnmappedPatientCaveClash", @"Unmapped patient cave clash");
            Define("DbMergeUnmappedPatientCaveClashDetail", @"Unmapped patient cave clash detail: {0}");
            Define("DbMergeUnmappedPatientFnrDnrClash", @"Unmapped patient fnr dnr clash");
            Define("DbMergeUnmappedPatientFnrDnrClashDetail", @"Unmapped patient fnr dnr clash detail: {0}, {1}");
            Define("DbMergeUnmappedPatientReseptIdClash", @"Unmapped patient resept id clash");
            Define("DbMergeUnmappedPatientReseptIdClashDetail", @"Unmapped patient resept id clash detail: {0}");
            // Four EPJ API defaults take one value each: MergePatientsError,
            // ResponsibleDoctorNotFound, SkrivPasientCouldNotSavePrescription and
            // SkrivPasientCouldNotStoreCaveForPatient. Three EpjApi accessors below read keys that
            // do not appear in this list: ClientAndServerVersionMismatchFault,
            // FailedInputValidation and NotSpecified.
            Define("EpjApiLesVarerIBrukDoubleMedicationComment", @"Les varer i bruk double medication comment");
            Define("EpjApiLesVarerIBrukStopBeforeStartDateError", @"Les varer i bruk stop before start date error");
            Define("EpjApiMergePatientsError", @"Merge patients error: {0}");
            Define("EpjApiPrimaryPatientNotRegistered", @"The primary patient is not registered");
            Define("EpjApiSecondaryPatientNotRegistered", @"The secondary patient is not registered");
            Define("EpjApiSecondaryPatientHasPendingDrafts", @"The secondary patient has pending drafts");
            Define("EpjApiResponsibleDoctorNotFound", @"Responsible doctor not found: {0}");
            Define("EpjApiSkrivLibVedUtskrivningSigningQueueNotEmptyOrDraftsExist", @"Skriv lib ved utskrivning signing queue not empty or drafts exist");
            Define("EpjApiSkrivPasientCouldNotInsertUnstructuredHistory", @"Skriv pasient could not insert unstructured history");
            Define("EpjApiSkrivPasientCouldNotInsertUpdatePatient", @"Skriv pasient could not insert update patient");
            Define("EpjApiSkrivPasientCouldNotSavePrescription", @"Skriv pasient could not save prescription: {0}");
            Define("EpjApiSkrivPasientCouldNotStoreCaveForPatient", @"Skriv pasient could not store cave for patient: {0}");
            Define("EpjApiSkrivPasientPatientExists", @"Skriv pasient patient exists");
            Define("EpjApiSkrivPasientPrescriptionWithSameIdExists", @"Skriv pasient prescription with same id exists");
            Define("EpjApiSkrivPasientUserNotDoctor", @"Skriv pasient user not doctor");
            Define("EpjApiSystemInfoIsEmpty", @"System info is empty");
            Define("PostMergeItemRejected", @"Post merge item rejected");
            Define("PrintlogTextTooLongForKurveForm", @"Printlog text too long for kurve form");
            Define("R20CountPerDay", @"R 20 count per day: {0}, {1}");
            Define("R20Unknown", @"R 20 unknown");
            Define("R20Unsigned", @"R 20 unsigned");
            Define("ReportsPrintedBy", @"Reports printed by: {0}, {1}");
            Define("S09CancelFailureActiveDischargeHasNoRestorePoint", @"Ancel failure active discharge has no restore point");
            Define("S09CancelFailureNoDischargeFound", @"Ancel failure no discharge found");
            Define("S09CancelFailureNoRestorePoint", @"Ancel failure no restore point");
            Define("S15IsNotFertileWomanMerknadText", @"S not fertile woman merknad text");
            Define("S29NoCaveRegistered", @"O cave registered");
            Define("S41GroupByATC", @"Roup by atc");
            Define("S41GroupByBruk", @"Roup by bruk");
            Define("S41GroupByForskriver", @"Roup by forskriver");
            Define("S41GroupByLegemiddel", @"Roup by legemiddel");
            Define("S41GroupByPatient", @"Roup by patient");
            Define("S41GroupByResultsWithNoGroup", @"Roup by results with no group: {0}");
            Define("S41GroupByVirkestoff", @"Roup by virkestoff");
            Define("S43KjerneJournalFaultMessage", @"Jerne journal fault message: {0}, {1}");
            Define("S82KurveCaveListNotFullyShown", @"Urve cave list not fully shown");
            Define("SamstemmingFIB", @"Samstemming fib");
            Define("SamstemmingLIB", @"Samstemming lib");
            Define("SamstemmingNIB", @"Samstemming nib");
            // The common layer's own texts (database merge, inbox, delivery modes, web reports, ...).
            Define("AkJournalImportedMedication", @"Ak journal imported medication");
            Define("AkJournalMedicationChanged", @"Ak journal medication changed: {0}");
            Define("DbMergeCopyMappedPatientsVibStatus", @"Db merge copy mapped patients vib status: {0}");
            Define("DbMergeCopyVibConfirmationsFail", @"Db merge copy vib confirmations fail");
            Define("DbMergeDeleteVibConfirmationsFail", @"Db merge delete vib confirmations fail");
            Define("DbMergeEndCopyM25Answers", @"Db merge end copy M25 answers");
            Define("DbMergeEndCopyM25Questions", @"Db merge end copy M25 questions");
            Define("DbMergeEndCopyMappedPatientsVib", @"Db merge end copy mapped patients vib");
            Define("DbMergeEndCopyPatientM25MessageItems", @"Db merge end copy patient M25 message items");
            Define("DbMergeEndCopyPrescriptionAnticoagulants", @"Db merge end copy prescription anticoagulants");
            Define("DbMergeEndMedicationReIndexing", @"Db merge end medication re indexing");
            Define("DbMergeMedicationReIndexingFailed", @"Db merge medication re indexing failed");
            Define("DbMergeMergeLogId", @"Db merge merge log id: {0}");
            Define("DbMergePathInformationLog", @"Db merge path information log: {0}");
            Define("DbMergeStartCopyM25Answers", @"Db merge start copy M25 answers");
            Define("DbMergeStartCopyM25Questions", @"Db merge start copy M25 questions");
            Define("DbMergeStartCopyMappedPatientsVib", @"Db merge start copy mapped patients vib: {0}");
            Define("DbMergeStartCopyPatientM25MessageItems", @"Db merge start copy patient M25 message items");
            Define("DbMergeStartCopyPrescriptionAnticoagulants", @"Db merge start copy prescription anticoagulants");
            Define("DbMergeStartMedicationReIndexing", @"Db merge start medication re indexing");
            Define("DbMergeStartUpdateMergedPatients", @"Db merge start update merged patients");
            Define("DbMergeUpdateMergedPatientsFail", @"Db merge update merged patients fail");
            Define("DbMergeUpdateMergedPatientsSucess", @"Db merge update merged patients sucess");
            Define("DeliveryModeDosett", @"Delivery mode dosett");
            Define("DeliveryModeMultyDose", @"Delivery mode multy dose");
            Define("DeliveryModeNeitherPLO", @"Delivery mode neither PLO");
            Define("DeliveryModeNeitherPatient", @"Delivery mode neither patient");
            Define("DeliveryModeTooltipPLO", @"Delivery mode tooltip PLO");
            Define("DeliveryModeTooltipPatient", @"Delivery mode tooltip patient");
            Define("InboxMessagesFmUpdateMessageHeading", @"Inbox messages fm update message heading");
            Define("InboxMessagesLinkCaption", @"Inbox messages link caption");
            Define("InboxMessagesPllAvailableCaption", @"Inbox messages pll available caption");
            Define("InboxMessagesPllAvailableMessage", @"Inbox messages pll available message");
            Define("M25AutoAnswerAddNegative", @"M25 auto answer add negative");
            Define("M25AutoAnswerAddPositive", @"M25 auto answer add positive");
            Define("M25AutoAnswerLinkNotAdded", @"M25 auto answer link not added");
            Define("M25AutoAnswerOnDelete", @"M25 auto answer on delete");
            Define("M25AutoAnswerOther", @"M25 auto answer other: {0}");
            Define("M25AutoAnswerRenewNegative", @"M25 auto answer renew negative");
            Define("M25AutoAnswerRenewPositive", @"M25 auto answer renew positive");
            Define("M25AutoAnswerStopNegative", @"M25 auto answer stop negative");
            Define("M25AutoAnswerStopPrescription", @"M25 auto answer stop prescription");
            Define("M25PrescriptionWithStopQuestionStatus", @"M25 prescription with stop question status");
            Define("PluralizationPrescription", @"Pluralization prescription");
            Define("PluralizationPrescriptions", @"Pluralization prescriptions");
            Define("PluralizationRecallMessage", @"Pluralization recall message");
            Define("PluralizationRecallMessages", @"Pluralization recall messages");
            // The Days, Hours, Minutes, Seconds and MoreThanDaysAgo texts each take one value,
            // while Ago, And and NoValue take none. The S01To05InteractionToolTip accessor below
            // reads a key with the same prefix that this list does not include.
            Define("S01To05Ago", @"S01 to05 ago");
            Define("S01To05And", @"S01 to05 and");
            Define("S01To05Days", @"S01 to05 days: {0}");
            Define("S01To05Hours", @"S01 to05 hours: {0}");
            Define("S01To05Minutes", @"S01 to05 minutes: {0}");
            Define("S01To05MoreThanDaysAgo", @"S01 to05 more than days ago: {0}");
            Define("S01To05NoValue", @"S01 to05 no value");
            Define("S01To05Seconds", @"S01 to05 seconds: {0}");
            // Unlike the rest of this group, these two keys have accessors: the S35Deliveries and
            // S35PrescriptionNodeLabel properties in the message-tree part of the class, which
            // call Translate with these same strings.
            Define("S35Deliveries", @"S35 deliveries");
            Define("S35PrescriptionNodeLabel", @"S35 prescription node label");
            // This is the only default in the method with four placeholders, and they are
            // separated by spaces, not commas. Formatting it with 1, 2, 3 and 4 gives "S50
            // interaction renew previous value: 1 2 3 4". With fewer than four values,
            // string.Format throws FormatException.
            Define("S50InteractionRenewPreviousValue", @"S50 interaction renew previous value: {0} {1} {2} {3}");
            Define("S50InvalidIdFormatWarningText", @"S50 invalid id format warning text");
            Define("S50PrivilegeWarningText", @"S50 privilege warning text: {0}");
            Define("S50ProductCodeNotFoundWarningText", @"S50 product code not found warning text");
            Define("UiAnd", @"Ui and");
            Define("WarningsFestIdCaption", @"Warnings fest id caption");
            Define("WarningsUnknownAtc", @"Warnings unknown atc");
            Define("WarningsUnknownAtcCaveWarning", @"Warnings unknown atc cave warning");
            Define("WarningsUnknownAtcCaveWarningTitle", @"Warnings unknown atc cave warning title");
            Define("WarningsUnknownMedication", @"Warnings unknown medication");
            Define("WebReportsAccessFailedException", @"Web reports access failed exception");
            Define("WebReportsAddTooltip", @"Web reports add tooltip");
            Define("WebReportsAllWards", @"Web reports all wards");
            Define("WebReportsAllowedMedicationsHeader", @"Web reports allowed medications header");
            Define("WebReportsAllowedMedicationsIncluded", @"Web reports allowed medications included");
            Define("WebReportsAllowedMedicationsSearchPlaceholder", @"Web reports allowed medications search placeholder");
            Define("WebReportsAllowedMedicationsSubHeader", @"Web reports allowed medications sub header");
            Define("WebReportsAllowedMedicationsTitle", @"Web reports allowed medications title");
            Define("WebReportsCountyId", @"Web reports county id");
            Define("WebReportsCreateReportButton", @"Web reports create report button");
            Define("WebReportsDate", @"Web reports date");
            Define("WebReportsDateFrom", @"Web reports date from");
            Define("WebReportsDateFromRequired", @"Web reports date from required");
            Define("WebReportsDateTo", @"Web reports date to");
            Define("WebReportsDateToRequired", @"Web reports date to required");
            Define("WebReportsDeliveredAmount", @"Web reports delivered amount");
            Define("WebReportsDeliveryDate", @"Web reports delivery date");
            Define("WebReportsDeliveryDates", @"Web reports delivery dates");
            Define("WebReportsEditMedicinesList", @"Web reports edit medicines list");
            Define("WebReportsErrorDbDefault", @"Web reports error db default");
            Define("WebReportsErrorMessage", @"Web reports error message");
            Define("WebReportsErrorNoInstitutionAccess", @"Web reports error no institution access");
            Define("WebReportsErrorTitle", @"Web reports error title");
            Define("WebReportsExportCsv", @"Web reports export csv");
            Define("WebReportsExportToExcel", @"Web reports export to excel");
            Define("WebReportsFailure", @"Web reports failure");
            Define("WebReportsFilterTooltip", @"Web reports filter tooltip");
            Define("WebReportsFrom", @"Web reports from");
            Define("WebReportsHReseptReportTitle", @"Web reports H resept report title");
            Define("WebReportsInstitutionHerId", @"Web reports institution her id");
            Define("WebReportsInstitutionHerIdRequired", @"Web reports institution her id required");
            Define("WebReportsInvalidDateInterval", @"Web reports invalid date interval");
            Define("WebReportsMedicationName", @"Web reports medication name");
            Define("WebReportsNoDataFoundText", @"Web reports no data found text");
            Define("WebReportsNoDataFoundTitle", @"Web reports no data found title");
            Define("WebReportsPatientId", @"Web reports patient id");
            Define("WebReportsPatientName", @"Web reports patient name");
            Define("WebReportsPrescribedBy", @"Web reports prescribed by");
            Define("WebReportsPrescriptionId", @"Web reports prescription id");
            Define("WebReportsRefusjonshjemmel", @"Web reports refusjonshjemmel");
            Define("WebReportsRemoveTooltip", @"Web reports remove tooltip");
            Define("WebReportsRowType", @"Web reports row type");
            Define("WebReportsSelectedWardName", @"Web reports selected ward name");
            Define("WebReportsTo", @"Web reports to");
            Define("WebReportsUnknownInstitution", @"Web reports unknown institution");
            Define("WebReportsUnknownWard", @"Web reports unknown ward");
            Define("WebReportsUser", @"Web reports user");
            return true;
        }

        /// <summary>
        /// Fills {0} of the translated template with args[0]. With the English default,
        /// AppServerAssistantHasCreatedPrescriptions(3) returns "Assistant has created
        /// prescriptions: 3". The template comes from Translate, so its placeholders decide how
        /// many arguments are needed: too few throws FormatException, and extra ones are ignored. A
        /// lone null literal binds to args itself, which string.Format rejects with
        /// ArgumentNullException; (object)null formats as an empty value instead.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptions(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptions"), args);
        }
        /// <summary>
        /// Same one-value shape as the method above. Braces inside an argument are copied as they
        /// are, because string.Format parses only the template for placeholders. An argument "{0}"
        /// therefore gives "Assistant has created prescriptions and recalls: {0}".
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsAndRecalls(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsAndRecalls"), args);
        }
        /// <summary>
        /// string.Format gets no format provider here, so numbers are formatted with the current
        /// thread culture. A double 1.5 comes out as "1.5" under an English culture and as "1,5"
        /// under a Norwegian one.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsAndRegistrations(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsAndRegistrations"), args);
        }
        /// <summary>
        /// This key joins prescriptions, registrations and recalls with And twice, while the other
        /// three-item keys of this family leave out the inner And. Each combination is a separate
        /// key, so callers choose the accessor by its exact name.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsAndRegistrationsAndRecalls(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsAndRegistrationsAndRecalls"), args);
        }
        /// <summary>
        /// A call with no arguments compiles, because params then supplies an empty array. The
        /// template's {0} has no value in that case, so string.Format throws FormatException; the
        /// English text needs at least one argument.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsAndSeponateProposals"), args);
        }
        /// <summary>
        /// With arguments x and y, only x is used, because the English template names only {0} and
        /// string.Format ignores extra array elements. The result is "Assistant has created
        /// prescriptions recalls and seponate proposals: x".
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsRecallsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsRecallsAndSeponateProposals"), args);
        }
        /// <summary>
        /// One of eight keys in this family that begin with Prescriptions. Each combination of
        /// items has its own key, so a combination not listed here has no text in this file.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsRegistrationsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsRegistrationsAndSeponateProposals"), args);
        }
        /// <summary>
        /// The longest key of this family. Translate looks the text up by the full literal, so the
        /// literal here must keep matching the Define call if either one is edited.
        /// </summary>
        public string AppServerAssistantHasCreatedPrescriptionsRegistrationsRecallsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedPrescriptionsRegistrationsRecallsAndSeponateProposals"), args);
        }
        /// <summary>
        /// Recalls on their own: with 5, the English result is "Assistant has created recalls: 5".
        /// </summary>
        public string AppServerAssistantHasCreatedRecalls(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRecalls"), args);
        }
        public string AppServerAssistantHasCreatedRecallsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRecallsAndSeponateProposals"), args);
        }
        public string AppServerAssistantHasCreatedRegistationsRecallsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRegistationsRecallsAndSeponateProposals"), args);
        }
        /// <summary>
        /// Registrations on their own: with A, the English result is "Assistant has created
        /// registrations: A". Like the other methods, each call asks Translate for the template
        /// again.
        /// </summary>
        public string AppServerAssistantHasCreatedRegistrations(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRegistrations"), args);
        }
        public string AppServerAssistantHasCreatedRegistrationsAndRecalls(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRegistrationsAndRecalls"), args);
        }
        public string AppServerAssistantHasCreatedRegistrationsAndSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedRegistrationsAndSeponateProposals"), args);
        }
        /// <summary>
        /// Seponate proposals on their own. The argument is formatted with its ToString, so an
        /// integer 2 gives "Assistant has created seponate proposals: 2".
        /// </summary>
        public string AppServerAssistantHasCreatedSeponateProposals(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasCreatedSeponateProposals"), args);
        }
        /// <summary>
        /// The only printed-prescriptions text in the assistant family. It has the same one-value
        /// shape: 2 gives "Assistant has printed prescriptions: 2".
        /// </summary>
        public string AppServerAssistantHasPrintedPrescriptions(params object[] args)
        {
            return string.Format(Translate("AppServerAssistantHasPrintedPrescriptions"), args);
        }
        /// <summary>
        /// Properties like this call Translate on every read and keep no copy here, so each read
        /// returns whatever Translate gives at that moment. The text is not passed through
        /// string.Format, so any braces in it come back unchanged rather than being treated as
        /// placeholders.
        /// </summary>
        public string AppServerFestUpdateAnotherUserStartedUpdate
        {
            get { return Translate("AppServerFestUpdateAnotherUserStartedUpdate"); }
        }
        public string AppServerFestUpdateAutomatic
        {
            get { return Translate("AppServerFestUpdateAutomatic"); }
        }
        public string AppServerFestUpdateCheckNewUpdate
        {
            get { return Translate("AppServerFestUpdateCheckNewUpdate"); }
        }
        /// <summary>
        /// Takes one value: with OK, the English result is "Fest update completed: OK". Calling it
        /// with no arguments throws FormatException, because {0} then has nothing to fill it.
        /// </summary>
        public string AppServerFestUpdateCompleted(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateCompleted"), args);
        }
        public string AppServerFestUpdateDbVersionUpdate
        {
            get { return Translate("AppServerFestUpdateDbVersionUpdate"); }
        }
        public string AppServerFestUpdateDownloadUpdate
        {
            get { return Translate("AppServerFestUpdateDownloadUpdate"); }
        }
        public string AppServerFestUpdateEmptyXml
        {
            get { return Translate("AppServerFestUpdateEmptyXml"); }
        }
        public string AppServerFestUpdateErrorOutOfMemory
        {
            get { return Translate("AppServerFestUpdateErrorOutOfMemory"); }
        }
        /// <summary>
        /// Takes one value. If a caller passes an exception object, string.Format inserts that
        /// object's ToString() at {0}; for an Exception this includes its type name and message.
        /// </summary>
        public string AppServerFestUpdateErrorUnknown(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateErrorUnknown"), args);
        }
        /// <summary>
        /// Takes one value: with timeout, the English result is "Fest update error web service:
        /// timeout".
        /// </summary>
        public string AppServerFestUpdateErrorWebService(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateErrorWebService"), args);
        }
        public string AppServerFestUpdateErrorXmlValidation(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateErrorXmlValidation"), args);
        }
        public string AppServerFestUpdateFull
        {
            get { return Translate("AppServerFestUpdateFull"); }
        }
        public string AppServerFestUpdateIncremental
        {
            get { return Translate("AppServerFestUpdateIncremental"); }
        }
        public string AppServerFestUpdateManual
        {
            get { return Translate("AppServerFestUpdateManual"); }
        }
        /// <summary>
        /// Takes one value: with 12, the English result is "Fest update new download: 12".
        /// </summary>
        public string AppServerFestUpdateNewDownload(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateNewDownload"), args);
        }
        public string AppServerFestUpdateNoUpdateWasFound
        {
            get { return Translate("AppServerFestUpdateNoUpdateWasFound"); }
        }
        public string AppServerFestUpdatePrimaryEndpointFailed
        {
            get { return Translate("AppServerFestUpdatePrimaryEndpointFailed"); }
        }
        public string AppServerFestUpdateSendAlerts
        {
            get { return Translate("AppServerFestUpdateSendAlerts"); }
        }
        /// <summary>
        /// Takes two values, in placeholder order: with A and B, the English result is "Fest update
        /// started: A, B". With only A, string.Format finds no value for {1} and throws
        /// FormatException.
        /// </summary>
        public string AppServerFestUpdateStarted(params object[] args)
        {
            return string.Format(Translate("AppServerFestUpdateStarted"), args);
        }
        public string AppServerFestUpdateValidateXml
        {
            get { return Translate("AppServerFestUpdateValidateXml"); }
        }
        public string AppServerInstitutionHerIdMissing
        {
            get { return Translate("AppServerInstitutionHerIdMissing"); }
        }
        /// <summary>
        /// Takes two values, placed at {0} and {1} in the order given. With X and Y, the English
        /// result is "Interaction handled by: X, Y"; swapping the arguments swaps the two values in
        /// the text.
        /// </summary>
        public string AppServerInteractionHandledBy(params object[] args)
        {
            return string.Format(Translate("AppServerInteractionHandledBy"), args);
        }
        /// <summary>
        /// Takes one value. A null element in args formats as empty, so passing (object)null gives
        /// "New multido doctor: ". A bare null literal instead makes args itself null, and
        /// string.Format throws ArgumentNullException.
        /// </summary>
        public string AppServerNewMultidoDoctor(params object[] args)
        {
            return string.Format(Translate("AppServerNewMultidoDoctor"), args);
        }
        /// <summary>
        /// The six CannotRenewReason properties take no values. Each returns the Translate result
        /// for its own key, with no formatting.
        /// </summary>
        public string CannotRenewReasonM1Failed
        {
            get { return Translate("CannotRenewReasonM1Failed"); }
        }
        public string CannotRenewReasonM5Failed
        {
            get { return Translate("CannotRenewReasonM5Failed"); }
        }
        public string CannotRenewReasonNeedsRenewWithChange
        {
            get { return Translate("CannotRenewReasonNeedsRenewWithChange"); }
        }
        public string CannotRenewReasonNegativeM15
        {
            get { return Translate("CannotRenewReasonNegativeM15"); }
        }
        public string CannotRenewReasonStructuredDosing
        {
            get { return Translate("CannotRenewReasonStructuredDosing"); }
        }
        public string CannotRenewReasonUnprocessedInterventions
        {
            get { return Translate("CannotRenewReasonUnprocessedInterventions"); }
        }
        /// <summary>
        /// Takes two values: with 10 and 12, the English result is "Check patient merging
        /// different: 10, 12". It is the only text of the patient-merging check that takes values;
        /// Start, Success and Fail below are properties.
        /// </summary>
        public string DbMergeCheckPatientMergingDifferent(params object[] args)
        {
            return string.Format(Translate("DbMergeCheckPatientMergingDifferent"), args);
        }
        public string DbMergeCheckPatientMergingFail
        {
            get { return Translate("DbMergeCheckPatientMergingFail"); }
        }
        public string DbMergeCheckPatientMergingStart
        {
            get { return Translate("DbMergeCheckPatientMergingStart"); }
        }
        public string DbMergeCheckPatientMergingSuccess
        {
            get { return Translate("DbMergeCheckPatientMergingSuccess"); }
        }
        public string DbMergeCopyMappedPatientsFail
        {
            get { return Translate("DbMergeCopyMappedPatientsFail"); }
        }
        public string DbMergeCopyMappedPatientsSucess
        {
            get { return Translate("DbMergeCopyMappedPatientsSucess"); }
        }
        public string DbMergeCopyMultidoseDoctorFail
        {
            get { return Translate("DbMergeCopyMultidoseDoctorFail"); }
        }
        public string DbMergeCopyMultidoseDoctorSucess
        {
            get { return Translate("DbMergeCopyMultidoseDoctorSucess"); }
        }
        public string DbMergeCopyMultidosePharmacyFail
        {
            get { return Translate("DbMergeCopyMultidosePharmacyFail"); }
        }
        public string DbMergeCopyMultidosePharmacySucess
        {
            get { return Translate("DbMergeCopyMultidosePharmacySucess"); }
        }
        /// <summary>
        /// Takes one value. A count of 0 is still printed, because string.Format writes the number
        /// and does not treat zero as empty: "Draft prescriptions: 0".
        /// </summary>
        public string DbMergeDraftPrescriptions(params object[] args)
        {
            return string.Format(Translate("DbMergeDraftPrescriptions"), args);
        }
        public string DbMergeDropTempTableFail
        {
            get { return Translate("DbMergeDropTempTableFail"); }
        }
        public string DbMergeDropTempTableSuccess
        {
            get { return Translate("DbMergeDropTempTableSuccess"); }
        }
        /// <summary>
        /// The End properties from here on pair with the Start properties further down by the part
        /// of the name after Start or End. The exceptions are the ElectronicAddress,
        /// PrescriptionTreatments, CaveClashTest and Preparations names noted at their Define
        /// calls.
        /// </summary>
        public string DbMergeEndCopyAddresseRegisterItems
        {
            get { return Translate("DbMergeEndCopyAddresseRegisterItems"); }
        }
        public string DbMergeEndCopyInteractionTreatmentsHandled
        {
            get { return Translate("DbMergeEndCopyInteractionTreatmentsHandled"); }
        }
        public string DbMergeEndCopyInteractionsHandled
        {
            get { return Translate("DbMergeEndCopyInteractionsHandled"); }
        }
        public string DbMergeEndCopyKortdoses
        {
            get { return Translate("DbMergeEndCopyKortdoses"); }
        }
        public string DbMergeEndCopyM25DuplicatePrescriptions
        {
            get { return Translate("DbMergeEndCopyM25DuplicatePrescriptions"); }
        }
        public string DbMergeEndCopyM25Log
        {
            get { return Translate("DbMergeEndCopyM25Log"); }
        }
        public string DbMergeEndCopyM8MessageDetails
        {
            get { return Translate("DbMergeEndCopyM8MessageDetails"); }
        }
        public string DbMergeEndCopyPatientAddresses
        {
            get { return Translate("DbMergeEndCopyPatientAddresses"); }
        }
        public string DbMergeEndCopyPatientCave
        {
            get { return Translate("DbMergeEndCopyPatientCave"); }
        }
        public string DbMergeEndCopyPatientCaveDetails
        {
            get { return Translate("DbMergeEndCopyPatientCaveDetails"); }
        }
        public string DbMergeEndCopyPatientDeliveryRequestComments
        {
            get { return Translate("DbMergeEndCopyPatientDeliveryRequestComments"); }
        }
        public string DbMergeEndCopyPatientEEAInfo
        {
            get { return Translate("DbMergeEndCopyPatientEEAInfo"); }
        }
        public string DbMergeEndCopyPatientElectronicAddresses
        {
            get { return Translate("DbMergeEndCopyPatientElectronicAddresses"); }
        }
        public string DbMergeEndCopyPatientHelfoApplicationItems
        {
            get { return Translate("DbMergeEndCopyPatientHelfoApplicationItems"); }
        }
        public string DbMergeEndCopyPatientHelfoApplicationReplies
        {
            get { return Translate("DbMergeEndCopyPatientHelfoApplicationReplies"); }
        }
        public string DbMergeEndCopyPatientHelfoApplications
        {
            get { return Translate("DbMergeEndCopyPatientHelfoApplications"); }
        }
        public string DbMergeEndCopyPatientIdents
        {
            get { return Translate("DbMergeEndCopyPatientIdents"); }
        }
        public string DbMergeEndCopyPatientM12Documents
        {
            get { return Translate("DbMergeEndCopyPatientM12Documents"); }
        }
        public string DbMergeEndCopyPatientM1Documents
        {
            get { return Translate("DbMergeEndCopyPatientM1Documents"); }
        }
        public string DbMergeEndCopyPatientM25Documents
        {
            get { return Translate("DbMergeEndCopyPatientM25Documents"); }
        }
        public string DbMergeEndCopyPatientM25Messages
        {
            get { return Translate("DbMergeEndCopyPatientM25Messages"); }
        }
        public string DbMergeEndCopyPatientM2Documents
        {
            get { return Translate("DbMergeEndCopyPatientM2Documents"); }
        }
        public string DbMergeEndCopyPatientM5Documents
        {
            get { return Translate("DbMergeEndCopyPatientM5Documents"); }
        }
        public string DbMergeEndCopyPatientMessages
        {
            get { return Translate("DbMergeEndCopyPatientMessages"); }
        }
        public string DbMergeEndCopyPatientPendingActions
        {
            get { return Translate("DbMergeEndCopyPatientPendingActions"); }
        }
        public string DbMergeEndCopyPatientPhysicalAddresses
        {
            get { return Translate("DbMergeEndCopyPatientPhysicalAddresses"); }
        }
        public string DbMergeEndCopyPatientPloAddresses
        {
            get { return Translate("DbMergeEndCopyPatientPloAddresses"); }
        }
        /// <summary>
        /// Singular Address; the matching start property is
        /// DbMergeStartCopyPatientPloElectronicAddresses.
        /// </summary>
        public string DbMergeEndCopyPatientPloElectronicAddress
        {
            get { return Translate("DbMergeEndCopyPatientPloElectronicAddress"); }
        }
        public string DbMergeEndCopyPatientPloInfo
        {
            get { return Translate("DbMergeEndCopyPatientPloInfo"); }
        }
        public string DbMergeEndCopyPatientPrescriptionMessageDocuments
        {
            get { return Translate("DbMergeEndCopyPatientPrescriptionMessageDocuments"); }
        }
        /// <summary>
        /// The start property for this step is named DbMergeStartCopyPatientTreatments, without
        /// Prescription.
        /// </summary>
        public string DbMergeEndCopyPatientPrescriptionTreatments
        {
            get { return Translate("DbMergeEndCopyPatientPrescriptionTreatments"); }
        }
        public string DbMergeEndCopyPatientRateRecords
        {
            get { return Translate("DbMergeEndCopyPatientRateRecords"); }
        }
        public string DbMergeEndCopyPatientTelecomAddresses
        {
            get { return Translate("DbMergeEndCopyPatientTelecomAddresses"); }
        }
        public string DbMergeEndCopyPatients
        {
            get { return Translate("DbMergeEndCopyPatients"); }
        }
        public string DbMergeEndCopyPrescriptionActiveIngredients
        {
            get { return Translate("DbMergeEndCopyPrescriptionActiveIngredients"); }
        }
        public string DbMergeEndCopyPrescriptionFestConditions
        {
            get { return Translate("DbMergeEndCopyPrescriptionFestConditions"); }
        }
        public string DbMergeEndCopyPrescriptionMedicationWarningIgnoreList
        {
            get { return Translate("DbMergeEndCopyPrescriptionMedicationWarningIgnoreList"); }
        }
        public string DbMergeEndCopyPrescriptionMessages
        {
            get { return Translate("DbMergeEndCopyPrescriptionMessages"); }
        }
        public string DbMergeEndCopyPrescriptionSlvStatus
        {
            get { return Translate("DbMergeEndCopyPrescriptionSlvStatus"); }
        }
        public string DbMergeEndCopyPrescriptionSortedStrength
        {
            get { return Translate("DbMergeEndCopyPrescriptionSortedStrength"); }
        }
        public string DbMergeEndCopyPrescriptionVersions
        {
            get { return Translate("DbMergeEndCopyPrescriptionVersions"); }
        }
        public string DbMergeEndCopyPrescriptions
        {
            get { return Translate("DbMergeEndCopyPrescriptions"); }
        }
        public string DbMergeEndCopyShipmentLocations
        {
            get { return Translate("DbMergeEndCopyShipmentLocations"); }
        }
        public string DbMergeEndCopyTelecomAddresses
        {
            get { return Translate("DbMergeEndCopyTelecomAddresses"); }
        }
        public string DbMergeEndCreatePatientMappingTable
        {
            get { return Translate("DbMergeEndCreatePatientMappingTable"); }
        }
        public string DbMergeEndCreateUserMappingTable
        {
            get { return Translate("DbMergeEndCreateUserMappingTable"); }
        }
        public string DbMergeEndDocumentsTriggersDatabaseCheckFail
        {
            get { return Translate("DbMergeEndDocumentsTriggersDatabaseCheckFail"); }
        }
        public string DbMergeEndDocumentsTriggersDatabaseCheckSuccess
        {
            get { return Translate("DbMergeEndDocumentsTriggersDatabaseCheckSuccess"); }
        }
        /// <summary>
        /// DbMergeEndFailure and DbMergeEndSuccess below are separate keys with no values. Each
        /// returns its own translated text.
        /// </summary>
        public string DbMergeEndFailure
        {
            get { return Translate("DbMergeEndFailure"); }
        }
        public string DbMergeEndFestMergeFail
        {
            get { return Translate("DbMergeEndFestMergeFail"); }
        }
        public string DbMergeEndFestMergeSuccess
        {
            get { return Translate("DbMergeEndFestMergeSuccess"); }
        }
        public string DbMergeEndFreeTextMedicationMergeFail
        {
            get { return Translate("DbMergeEndFreeTextMedicationMergeFail"); }
        }
        public string DbMergeEndFreeTextMedicationMergeSuccess
        {
            get { return Translate("DbMergeEndFreeTextMedicationMergeSuccess"); }
        }
        public string DbMergeEndOrganizationMergeTestFail
        {
            get { return Translate("DbMergeEndOrganizationMergeTestFail"); }
        }
        public string DbMergeEndOrganizationMergeTestSuccess
        {
            get { return Translate("DbMergeEndOrganizationMergeTestSuccess"); }
        }
        /// <summary>
        /// Success of the cave test uses CaveClashTest, while its fail property below and the start
        /// property use CaveTest.
        /// </summary>
        public string DbMergeEndPatientCaveClashTestSuccess
        {
            get { return Translate("DbMergeEndPatientCaveClashTestSuccess"); }
        }
        public string DbMergeEndPatientCaveTestFail
        {
            get { return Translate("DbMergeEndPatientCaveTestFail"); }
        }
        public string DbMergeEndPatientFnrDnrClashTestFail
        {
            get { return Translate("DbMergeEndPatientFnrDnrClashTestFail"); }
        }
        public string DbMergeEndPatientFnrDnrClashTestSuccess
        {
            get { return Translate("DbMergeEndPatientFnrDnrClashTestSuccess"); }
        }
        public string DbMergeEndPatientReseptIdClashTestFail
        {
            get { return Translate("DbMergeEndPatientReseptIdClashTestFail"); }
        }
        public string DbMergeEndPatientReseptIdClashTestSuccess
        {
            get { return Translate("DbMergeEndPatientReseptIdClashTestSuccess"); }
        }
        /// <summary>
        /// The end properties are plural Preparations; the start property is
        /// DbMergeStartPreparationMerge.
        /// </summary>
        public string DbMergeEndPreparationsMergeFail
        {
            get { return Translate("DbMergeEndPreparationsMergeFail"); }
        }
        public string DbMergeEndPreparationsMergeSuccess
        {
            get { return Translate("DbMergeEndPreparationsMergeSuccess"); }
        }
        public string DbMergeEndPrescriptionProtocolsMergeFail
        {
            get { return Translate("DbMergeEndPrescriptionProtocolsMergeFail"); }
        }
        public string DbMergeEndPrescriptionProtocolsMergeSuccess
        {
            get { return Translate("DbMergeEndPrescriptionProtocolsMergeSuccess"); }
        }
        public string DbMergeEndSuccess
        {
            get { return Translate("DbMergeEndSuccess"); }
        }
        public string DbMergeEndTemplateMergeFail
        {
            get { return Translate("DbMergeEndTemplateMergeFail"); }
        }
        public string DbMergeEndTemplateMergeSuccess
        {
            get { return Translate("DbMergeEndTemplateMergeSuccess"); }
        }
        public string DbMergeEndUpdatingPresciptionVersions
        {
            get { return Translate("DbMergeEndUpdatingPresciptionVersions"); }
        }
        public string DbMergeFailCreatePatientMappingTable
        {
            get { return Translate("DbMergeFailCreatePatientMappingTable"); }
        }
        public string DbMergeFailCreateUserMappingTable
        {
            get { return Translate("DbMergeFailCreateUserMappingTable"); }
        }
        public string DbMergeFestMergeReindexingFail
        {
            get { return Translate("DbMergeFestMergeReindexingFail"); }
        }
        public string DbMergeFestMergeReindexingSuccess
        {
            get { return Translate("DbMergeFestMergeReindexingSuccess"); }
        }
        /// <summary>
        /// Takes one value: with 3, the English result is "Free text medication forms merge: 3".
        /// </summary>
        public string DbMergeFreeTextMedicationFormsMerge(params object[] args)
        {
            return string.Format(Translate("DbMergeFreeTextMedicationFormsMerge"), args);
        }
        /// <summary>
        /// Takes one value, which string.Format places at {0}. Braces inside that value are copied
        /// literally rather than parsed.
        /// </summary>
        public string DbMergeFreeTextMedicationFormsMergeClash(params object[] args)
        {
            return string.Format(Translate("DbMergeFreeTextMedicationFormsMergeClash"), args);
        }
        /// <summary>
        /// Takes one value. This key has no Forms in its name, unlike the clash text above it, so
        /// the two report through separate keys.
        /// </summary>
        public string DbMergeFreeTextMedicationMergeClash(params object[] args)
        {
            return string.Format(Translate("DbMergeFreeTextMedicationMergeClash"), args);
        }
        public string DbMergeMappedPatientCaveClash
        {
            get { return Translate("DbMergeMappedPatientCaveClash"); }
        }
        /// <summary>
        /// Takes one value, at {0} after "Mapped patient cave clash detail: ". The header text
        /// without values is the property above.
        /// </summary>
        public string DbMergeMappedPatientCaveClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeMappedPatientCaveClashDetail"), args);
        }
        public string DbMergeMappedPatientFnrDnrClash
        {
            get { return Translate("DbMergeMappedPatientFnrDnrClash"); }
        }
        /// <summary>
        /// Takes two values: with A and B, the English result is "Mapped patient fnr dnr clash
        /// detail: A, B". It is the only Mapped detail that needs two values; one value throws
        /// FormatException.
        /// </summary>
        public string DbMergeMappedPatientFnrDnrClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeMappedPatientFnrDnrClashDetail"), args);
        }
        public string DbMergeMappedPatientReseptIdClash
        {
            get { return Translate("DbMergeMappedPatientReseptIdClash"); }
        }
        /// <summary>
        /// Takes one value, like the cave detail. Its Unmapped counterpart further down has the
        /// same shape.
        /// </summary>
        public string DbMergeMappedPatientReseptIdClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeMappedPatientReseptIdClashDetail"), args);
        }
        public string DbMergeMissingInstitutionReshId
        {
            get { return Translate("DbMergeMissingInstitutionReshId"); }
        }
        public string DbMergeMissingNamespace
        {
            get { return Translate("DbMergeMissingNamespace"); }
        }
        /// <summary>
        /// Takes one value: with Ward 7, the English result is "Organization cannot be top node:
        /// Ward 7".
        /// </summary>
        public string DbMergeOrganizationCannotBeTopNode(params object[] args)
        {
            return string.Format(Translate("DbMergeOrganizationCannotBeTopNode"), args);
        }
        /// <summary>
        /// The four OrganizationHas methods from here on each take one value at {0}. For example,
        /// with 2, this one's English result is "Organization has freetext: 2".
        /// </summary>
        public string DbMergeOrganizationHasFreetext(params object[] args)
        {
            return string.Format(Translate("DbMergeOrganizationHasFreetext"), args);
        }
        /// <summary>
        /// Takes one value: with 2, the English result is "Organization has preparations: 2".
        /// </summary>
        public string DbMergeOrganizationHasPreparations(params object[] args)
        {
            return string.Format(Translate("DbMergeOrganizationHasPreparations"), args);
        }
        /// <summary>
        /// Takes one value: with 2, the English result is "Organization has protocols: 2".
        /// </summary>
        public string DbMergeOrganizationHasProtocols(params object[] args)
        {
            return string.Format(Translate("DbMergeOrganizationHasProtocols"), args);
        }
        /// <summary>
        /// Takes one value: with 2, the English result is "Organization has templates: 2".
        /// </summary>
        public string DbMergeOrganizationHasTemplates(params object[] args)
        {
            return string.Format(Translate("DbMergeOrganizationHasTemplates"), args);
        }
        /// <summary>
        /// Takes one value, placed after "Preparations merge clash: ". Extra arguments are ignored.
        /// </summary>
        public string DbMergePreparationsMergeClash(params object[] args)
        {
            return string.Format(Translate("DbMergePreparationsMergeClash"), args);
        }
        /// <summary>
        /// Takes one value, placed after "Prescription protocols merge clash: ".
        /// </summary>
        public string DbMergePrescriptionProtocolsMergeClash(params object[] args)
        {
            return string.Format(Translate("DbMergePrescriptionProtocolsMergeClash"), args);
        }
        public string DbMergeSecondaryDatabaseIsReadable
        {
            get { return Translate("DbMergeSecondaryDatabaseIsReadable"); }
        }
        public string DbMergeStartCopyAddresseRegisterItems
        {
            get { return Translate("DbMergeStartCopyAddresseRegisterItems"); }
        }
        public string DbMergeStartCopyInteractionTreatmentsHandled
        {
            get { return Translate("DbMergeStartCopyInteractionTreatmentsHandled"); }
        }
        public string DbMergeStartCopyInteractionsHandled
        {
            get { return Translate("DbMergeStartCopyInteractionsHandled"); }
        }
        public string DbMergeStartCopyKortdoses
        {
            get { return Translate("DbMergeStartCopyKortdoses"); }
        }
        public string DbMergeStartCopyM25DuplicatePrescriptions
        {
            get { return Translate("DbMergeStartCopyM25DuplicatePrescriptions"); }
        }
        public string DbMergeStartCopyM25Log
        {
            get { return Translate("DbMergeStartCopyM25Log"); }
        }
        public string DbMergeStartCopyM8MessageDetails
        {
            get { return Translate("DbMergeStartCopyM8MessageDetails"); }
        }
        public string DbMergeStartCopyPatientAddresses
        {
            get { return Translate("DbMergeStartCopyPatientAddresses"); }
        }
        public string DbMergeStartCopyPatientCave
        {
            get { return Translate("DbMergeStartCopyPatientCave"); }
        }
        public string DbMergeStartCopyPatientCaveDetails
        {
            get { return Translate("DbMergeStartCopyPatientCaveDetails"); }
        }
        public string DbMergeStartCopyPatientDeliveryRequestComments
        {
            get { return Translate("DbMergeStartCopyPatientDeliveryRequestComments"); }
        }
        public string DbMergeStartCopyPatientEEAInfo
        {
            get { return Translate("DbMergeStartCopyPatientEEAInfo"); }
        }
        public string DbMergeStartCopyPatientElectronicAddresses
        {
            get { return Translate("DbMergeStartCopyPatientElectronicAddresses"); }
        }
        public string DbMergeStartCopyPatientHelfoApplicationItems
        {
            get { return Translate("DbMergeStartCopyPatientHelfoApplicationItems"); }
        }
        public string DbMergeStartCopyPatientHelfoApplicationReplies
        {
            get { return Translate("DbMergeStartCopyPatientHelfoApplicationReplies"); }
        }
        public string DbMergeStartCopyPatientHelfoApplications
        {
            get { return Translate("DbMergeStartCopyPatientHelfoApplications"); }
        }
        public string DbMergeStartCopyPatientIdents
        {
            get { return Translate("DbMergeStartCopyPatientIdents"); }
        }
        public string DbMergeStartCopyPatientM12Documents
        {
            get { return Translate("DbMergeStartCopyPatientM12Documents"); }
        }
        public string DbMergeStartCopyPatientM1Documents
        {
            get { return Translate("DbMergeStartCopyPatientM1Documents"); }
        }
        public string DbMergeStartCopyPatientM25Documents
        {
            get { return Translate("DbMergeStartCopyPatientM25Documents"); }
        }
        public string DbMergeStartCopyPatientM25Messages
        {
            get { return Translate("DbMergeStartCopyPatientM25Messages"); }
        }
        public string DbMergeStartCopyPatientM2Documents
        {
            get { return Translate("DbMergeStartCopyPatientM2Documents"); }
        }
        public string DbMergeStartCopyPatientM5Documents
        {
            get { return Translate("DbMergeStartCopyPatientM5Documents"); }
        }
        public string DbMergeStartCopyPatientMessages
        {
            get { return Translate("DbMergeStartCopyPatientMessages"); }
        }
        public string DbMergeStartCopyPatientPendingActions
        {
            get { return Translate("DbMergeStartCopyPatientPendingActions"); }
        }
        public string DbMergeStartCopyPatientPhysicalAddresses
        {
            get { return Translate("DbMergeStartCopyPatientPhysicalAddresses"); }
        }
        public string DbMergeStartCopyPatientPloAddresses
        {
            get { return Translate("DbMergeStartCopyPatientPloAddresses"); }
        }
        public string DbMergeStartCopyPatientPloElectronicAddresses
        {
            get { return Translate("DbMergeStartCopyPatientPloElectronicAddresses"); }
        }
        public string DbMergeStartCopyPatientPloInfo
        {
            get { return Translate("DbMergeStartCopyPatientPloInfo"); }
        }
        public string DbMergeStartCopyPatientPrescriptionMessageDocuments
        {
            get { return Translate("DbMergeStartCopyPatientPrescriptionMessageDocuments"); }
        }
        public string DbMergeStartCopyPatientRateRecords
        {
            get { return Translate("DbMergeStartCopyPatientRateRecords"); }
        }
        public string DbMergeStartCopyPatientTelecomAddresses
        {
            get { return Translate("DbMergeStartCopyPatientTelecomAddresses"); }
        }
        public string DbMergeStartCopyPatientTreatments
        {
            get { return Translate("DbMergeStartCopyPatientTreatments"); }
        }
        public string DbMergeStartCopyPatients
        {
            get { return Translate("DbMergeStartCopyPatients"); }
        }
        public string DbMergeStartCopyPrescriptionActiveIngredients
        {
            get { return Translate("DbMergeStartCopyPrescriptionActiveIngredients"); }
        }
        public string DbMergeStartCopyPrescriptionFestConditions
        {
            get { return Translate("DbMergeStartCopyPrescriptionFestConditions"); }
        }
        public string DbMergeStartCopyPrescriptionMedicationWarningIgnoreList
        {
            get { return Translate("DbMergeStartCopyPrescriptionMedicationWarningIgnoreList"); }
        }
        public string DbMergeStartCopyPrescriptionMessages
        {
            get { return Translate("DbMergeStartCopyPrescriptionMessages"); }
        }
        public string DbMergeStartCopyPrescriptionSlvStatus
        {
            get { return Translate("DbMergeStartCopyPrescriptionSlvStatus"); }
        }
        public string DbMergeStartCopyPrescriptionSortedStrength
        {
            get { return Translate("DbMergeStartCopyPrescriptionSortedStrength"); }
        }
        public string DbMergeStartCopyPrescriptionVersions
        {
            get { return Translate("DbMergeStartCopyPrescriptionVersions"); }
        }
        public string DbMergeStartCopyPrescriptions
        {
            get { return Translate("DbMergeStartCopyPrescriptions"); }
        }
        public string DbMergeStartCopyShipmentLocations
        {
            get { return Translate("DbMergeStartCopyShipmentLocations"); }
        }
        public string DbMergeStartCopyTelecomAddresses
        {
            get { return Translate("DbMergeStartCopyTelecomAddresses"); }
        }
        public string DbMergeStartCreatePatientMappingTable
        {
            get { return Translate("DbMergeStartCreatePatientMappingTable"); }
        }
        public string DbMergeStartCreateUserMappingTable
        {
            get { return Translate("DbMergeStartCreateUserMappingTable"); }
        }
        public string DbMergeStartDocumentsTriggersDatabaseCheck
        {
            get { return Translate("DbMergeStartDocumentsTriggersDatabaseCheck"); }
        }
        public string DbMergeStartDropTempTable
        {
            get { return Translate("DbMergeStartDropTempTable"); }
        }
        public string DbMergeStartFestMerge
        {
            get { return Translate("DbMergeStartFestMerge"); }
        }
        public string DbMergeStartFreeTextMedicationMerge
        {
            get { return Translate("DbMergeStartFreeTextMedicationMerge"); }
        }
        public string DbMergeStartMultidoseDoctorMerge
        {
            get { return Translate("DbMergeStartMultidoseDoctorMerge"); }
        }
        public string DbMergeStartMultidosePharmacyMerge
        {
            get { return Translate("DbMergeStartMultidosePharmacyMerge"); }
        }
        public string DbMergeStartOrganizationMergeTest
        {
            get { return Translate("DbMergeStartOrganizationMergeTest"); }
        }
        public string DbMergeStartPatientCaveTest
        {
            get { return Translate("DbMergeStartPatientCaveTest"); }
        }
        public string DbMergeStartPatientFnrDnrClashTest
        {
            get { return Translate("DbMergeStartPatientFnrDnrClashTest"); }
        }
        public string DbMergeStartPatientReseptIdClashTest
        {
            get { return Translate("DbMergeStartPatientReseptIdClashTest"); }
        }
        public string DbMergeStartPreparationMerge
        {
            get { return Translate("DbMergeStartPreparationMerge"); }
        }
        public string DbMergeStartPrescriptionProtocolsMerge
        {
            get { return Translate("DbMergeStartPrescriptionProtocolsMerge"); }
        }
        public string DbMergeStartTemplateMerge
        {
            get { return Translate("DbMergeStartTemplateMerge"); }
        }
        public string DbMergeStartUpdatingPresciptionVersions
        {
            get { return Translate("DbMergeStartUpdatingPresciptionVersions"); }
        }
        /// <summary>
        /// Takes two values: with A and B, the English result is "Starting check: A, B". Both
        /// values are needed, or string.Format throws FormatException at {1}.
        /// </summary>
        public string DbMergeStartingCheck(params object[] args)
        {
            return string.Format(Translate("DbMergeStartingCheck"), args);
        }
        /// <summary>
        /// Takes two values in the same shape as the check text above: with A and B, the English
        /// result is "Starting merge: A, B".
        /// </summary>
        public string DbMergeStartingMerge(params object[] args)
        {
            return string.Format(Translate("DbMergeStartingMerge"), args);
        }
        /// <summary>
        /// Takes one value, placed after "Template merge clash: ".
        /// </summary>
        public string DbMergeTemplateMergeClash(params object[] args)
        {
            return string.Format(Translate("DbMergeTemplateMergeClash"), args);
        }
        public string DbMergeTemplateNoSourceConnection
        {
            get { return Translate("DbMergeTemplateNoSourceConnection"); }
        }
        public string DbMergeTemplatesMappingPrescriptionVersions
        {
            get { return Translate("DbMergeTemplatesMappingPrescriptionVersions"); }
        }
        public string DbMergeTemplatesMappingPrescriptions
        {
            get { return Translate("DbMergeTemplatesMappingPrescriptions"); }
        }
        public string DbMergeTemplatesMappingTemplates
        {
            get { return Translate("DbMergeTemplatesMappingTemplates"); }
        }
        public string DbMergeTemplatesReadingClashingData
        {
            get { return Translate("DbMergeTemplatesReadingClashingData"); }
        }
        public string DbMergeTemplatesWritingDocuments
        {
            get { return Translate("DbMergeTemplatesWritingDocuments"); }
        }
        public string DbMergeTemplatesWritingOriginalReference
        {
            get { return Translate("DbMergeTemplatesWritingOriginalReference"); }
        }
        public string DbMergeTemplatesWritingPrescriptionVersions
        {
            get { return Translate("DbMergeTemplatesWritingPrescriptionVersions"); }
        }
        public string DbMergeTemplatesWritingPrescriptions
        {
            get { return Translate("DbMergeTemplatesWritingPrescriptions"); }
        }
        public string DbMergeTemplatesWritingTemplates
        {
            get { return Translate("DbMergeTemplatesWritingTemplates"); }
        }
        public string DbMergeUnmappedPatientCaveClash
        {
            get { return Translate("DbMergeUnmappedPatientCaveClash"); }
        }
        /// <summary>
        /// Takes one value, at {0}, the same shape as its Mapped counterpart.
        /// </summary>
        public string DbMergeUnmappedPatientCaveClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeUnmappedPatientCaveClashDetail"), args);
        }
        public string DbMergeUnmappedPatientFnrDnrClash
        {
            get { return Translate("DbMergeUnmappedPatientFnrDnrClash"); }
        }
        /// <summary>
        /// Takes two values: with A and B, the English result is "Unmapped patient fnr dnr clash
        /// detail: A, B". One value throws FormatException.
        /// </summary>
        public string DbMergeUnmappedPatientFnrDnrClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeUnmappedPatientFnrDnrClashDetail"), args);
        }
        public string DbMergeUnmappedPatientReseptIdClash
        {
            get { return Translate("DbMergeUnmappedPatientReseptIdClash"); }
        }
        /// <summary>
        /// Takes one value, placed after "Unmapped patient resept id clash detail: ".
        /// </summary>
        public string DbMergeUnmappedPatientReseptIdClashDetail(params object[] args)
        {
            return string.Format(Translate("DbMergeUnmappedPatientReseptIdClashDetail"), args);
        }
        /// <summary>
        /// DefineServerTexts makes no Define call for this key, so this file does not show a
        /// default for it. The text returned is whatever Translate resolves for the key.
        /// </summary>
        public string EpjApiClientAndServerVersionMismatchFault
        {
            get { return Translate("EpjApiClientAndServerVersionMismatchFault"); }
        }
        /// <summary>
        /// This key is not among those passed to Define in DefineServerTexts. What it returns
        /// depends entirely on Translate.
        /// </summary>
        public string EpjApiFailedInputValidation
        {
            get { return Translate("EpjApiFailedInputValidation"); }
        }
        public string EpjApiLesVarerIBrukDoubleMedicationComment
        {
            get { return Translate("EpjApiLesVarerIBrukDoubleMedicationComment"); }
        }
        public string EpjApiLesVarerIBrukStopBeforeStartDateError
        {
            get { return Translate("EpjApiLesVarerIBrukStopBeforeStartDateError"); }
        }
        /// <summary>
        /// Takes one value: with 42, the English result is "Merge patients error: 42". A lone null
        /// literal makes args null and throws ArgumentNullException.
        /// </summary>
        public string EpjApiMergePatientsError(params object[] args)
        {
            return string.Format(Translate("EpjApiMergePatientsError"), args);
        }
        /// <summary>
        /// These three patient texts are full sentences in English, unlike most defaults here, and
        /// take no values. Each is returned from Translate unchanged.
        /// </summary>
        public string EpjApiPrimaryPatientNotRegistered
        {
            get { return Translate("EpjApiPrimaryPatientNotRegistered"); }
        }
        public string EpjApiSecondaryPatientNotRegistered
        {
            get { return Translate("EpjApiSecondaryPatientNotRegistered"); }
        }
        public string EpjApiSecondaryPatientHasPendingDrafts
        {
            get { return Translate("EpjApiSecondaryPatientHasPendingDrafts"); }
        }
        /// <summary>
        /// Takes one value: with D1, the English result is "Responsible doctor not found: D1".
        /// </summary>
        public string EpjApiResponsibleDoctorNotFound(params object[] args)
        {
            return string.Format(Translate("EpjApiResponsibleDoctorNotFound"), args);
        }
        /// <summary>
        /// DefineServerTexts has no Define call for this key, so its text rests solely on how
        /// Translate resolves it.
        /// </summary>
        public string EpjApiNotSpecified
        {
            get { return Translate("EpjApiNotSpecified"); }
        }
        public string EpjApiSkrivLibVedUtskrivningSigningQueueNotEmptyOrDraftsExist
        {
            get { return Translate("EpjApiSkrivLibVedUtskrivningSigningQueueNotEmptyOrDraftsExist"); }
        }
        public string EpjApiSkrivPasientCouldNotInsertUnstructuredHistory
        {
            get { return Translate("EpjApiSkrivPasientCouldNotInsertUnstructuredHistory"); }
        }
        public string EpjApiSkrivPasientCouldNotInsertUpdatePatient
        {
            get { return Translate("EpjApiSkrivPasientCouldNotInsertUpdatePatient"); }
        }
        /// <summary>
        /// Takes one value: with 5, the English result is "Skriv pasient could not save
        /// prescription: 5".
        /// </summary>
        public string EpjApiSkrivPasientCouldNotSavePrescription(params object[] args)
        {
            return string.Format(Translate("EpjApiSkrivPasientCouldNotSavePrescription"), args);
        }
        /// <summary>
        /// Takes one value, placed after "Skriv pasient could not store cave for patient: ". An
        /// object argument is inserted through its ToString.
        /// </summary>
        public string EpjApiSkrivPasientCouldNotStoreCaveForPatient(params object[] args)
        {
            return string.Format(Translate("EpjApiSkrivPasientCouldNotStoreCaveForPatient"), args);
        }
        public string EpjApiSkrivPasientPatientExists
        {
            get { return Translate("EpjApiSkrivPasientPatientExists"); }
        }
        public string EpjApiSkrivPasientPrescriptionWithSameIdExists
        {
            get { return Translate("EpjApiSkrivPasientPrescriptionWithSameIdExists"); }
        }
        public string EpjApiSkrivPasientUserNotDoctor
        {
            get { return Translate("EpjApiSkrivPasientUserNotDoctor"); }
        }
        public string EpjApiSystemInfoIsEmpty
        {
            get { return Translate("EpjApiSystemInfoIsEmpty"); }
        }
        public string PostMergeItemRejected
        {
            get { return Translate("PostMergeItemRejected"); }
        }
        public string PrintlogTextTooLongForKurveForm
        {
            get { return Translate("PrintlogTextTooLongForKurveForm"); }
        }
        /// <summary>
        /// Takes two values: with 4 and 2, the English result is "R 20 count per day: 4, 2". The
        /// numbers are formatted with the current culture, so larger numbers may show
        /// culture-specific group separators.
        /// </summary>
        public string R20CountPerDay(params object[] args)
        {
            return string.Format(Translate("R20CountPerDay"), args);
        }
        /// <summary>
        /// R20Unknown and R20Unsigned take no values. Each returns its own Translate result.
        /// </summary>
        public string R20Unknown
        {
            get { return Translate("R20Unknown"); }
        }
        public string R20Unsigned
        {
            get { return Translate("R20Unsigned"); }
        }
        /// <summary>
        /// Takes two values: with A and B, the English result is "Reports printed by: A, B".
        /// Missing the second value throws FormatException.
        /// </summary>
        public string ReportsPrintedBy(params object[] args)
        {
            return string.Format(Translate("ReportsPrintedBy"), args);
        }
        /// <summary>
        /// This key shares the S01To05 prefix with the second group of Define calls but is not one
        /// of them. What it returns rests on Translate alone.
        /// </summary>
        public string S01To05InteractionToolTip
        {
            get { return Translate("S01To05InteractionToolTip"); }
        }
        public string S09CancelFailureActiveDischargeHasNoRestorePoint
        {
            get { return Translate("S09CancelFailureActiveDischargeHasNoRestorePoint"); }
        }
        public string S09CancelFailureNoDischargeFound
        {
            get { return Translate("S09CancelFailureNoDischargeFound"); }
        }
        public string S09CancelFailureNoRestorePoint
        {
            get { return Translate("S09CancelFailureNoRestorePoint"); }
        }
        /// <summary>
        /// S15AsNeededUse, S15Course and S15FixedUse have no Define call in DefineServerTexts. Of
        /// the S15 keys, only S15IsNotFertileWomanMerknadText gets a default there.
        /// </summary>
        public string S15AsNeededUse
        {
            get { return Translate("S15AsNeededUse"); }
        }
        public string S15Course
        {
            get { return Translate("S15Course"); }
        }
        public string S15FixedUse
        {
            get { return Translate("S15FixedUse"); }
        }
        public string S15IsNotFertileWomanMerknadText
        {
            get { return Translate("S15IsNotFertileWomanMerknadText"); }
        }
        /// <summary>
        /// DefineServerTexts gives this key no default, so the text depends only on Translate.
        /// </summary>
        public string S26Unknown
        {
            get { return Translate("S26Unknown"); }
        }
        /// <summary>
        /// No Define call in DefineServerTexts covers this key. Of the S29 keys there, only
        /// S29NoCaveRegistered has a default.
        /// </summary>
        public string S29InactiveSubstanceReactionText
        {
            get { return Translate("S29InactiveSubstanceReactionText"); }
        }
        public string S29NoCaveRegistered
        {
            get { return Translate("S29NoCaveRegistered"); }
        }
        /// <summary>
        /// DefineServerTexts gives this key no default, so the number of values it needs cannot be
        /// read from this file. The template Translate returns decides how many of args
        /// string.Format uses, and too few throws FormatException.
        /// </summary>
        public string S29TooManyVirkestoffsText(params object[] args)
        {
            return string.Format(Translate("S29TooManyVirkestoffsText"), args);
        }
        /// <summary>
        /// The S41 group-by texts take no values, except S41GroupByResultsWithNoGroup. Each
        /// property returns its Translate result unchanged.
        /// </summary>
        public string S41GroupByATC
        {
            get { return Translate("S41GroupByATC"); }
        }
        public string S41GroupByBruk
        {
            get { return Translate("S41GroupByBruk"); }
        }
        public string S41GroupByForskriver
        {
            get { return Translate("S41GroupByForskriver"); }
        }
        public string S41GroupByLegemiddel
        {
            get { return Translate("S41GroupByLegemiddel"); }
        }
        public string S41GroupByPatient
        {
            get { return Translate("S41GroupByPatient"); }
        }
        /// <summary>
        /// Takes one value: with 6, the English result is "Roup by results with no group: 6".
        /// </summary>
        public string S41GroupByResultsWithNoGroup(params object[] args)
        {
            return string.Format(Translate("S41GroupByResultsWithNoGroup"), args);
        }
        public string S41GroupByVirkestoff
        {
            get { return Translate("S41GroupByVirkestoff"); }
        }
        /// <summary>
        /// Takes two values, placed at {0} and {1} after the colon and separated by a comma. One
        /// value throws FormatException.
        /// </summary>
        public string S43KjerneJournalFaultMessage(params object[] args)
        {
            return string.Format(Translate("S43KjerneJournalFaultMessage"), args);
        }
        public string S82KurveCaveListNotFullyShown
        {
            get { return Translate("S82KurveCaveListNotFullyShown"); }
        }
        /// <summary>
        /// SamstemmingFIB, SamstemmingLIB and SamstemmingNIB are three separate keys with no
        /// values. Each property returns its own Translate result.
        /// </summary>
        public string SamstemmingFIB
        {
            get { return Translate("SamstemmingFIB"); }
        }
        public string SamstemmingLIB
        {
            get { return Translate("SamstemmingLIB"); }
        }
        public string SamstemmingNIB
        {
            get { return Translate("SamstemmingNIB"); }
        }
    }
}
