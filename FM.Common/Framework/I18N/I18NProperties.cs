using System;
using FM.Client.Framework;

namespace FM.Common.Framework.I18N
{
    /// <summary>
    /// Thread static translations for the whole common layer. Is the context grants access to all common layer translations through this class.
    /// Is a superset of all other subclasses of I18NPropertiesBase.
    /// </summary>
    public partial class I18NProperties : I18NPropertiesBase
    {
        #region Database Merge
                #region patient_vib Table
        /// <summary>
        /// Start of coping mapped patients from vib Translation
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string DbMergeStartCopyMappedPatientsVib(params object[] args){
           // The key doubles as the lookup name and the composite format; args fill its
           // placeholders in order, and a placeholder index beyond args.Length makes string.Format
           // throw FormatException.
           return string.Format(Translate("DbMergeStartCopyMappedPatientsVib"), args);
        }
        /// <summary>
        /// End of coping mapped patients from vib Translation
        /// </summary>
        public string DbMergeEndCopyMappedPatientsVib
        {
            // Plain lookup with no formatting, so any braces in the translated text come through
            // unchanged.
            get { return Translate("DbMergeEndCopyMappedPatientsVib"); }
        }
        #endregion

        #region prescription_anticoagulants Table
        /// <summary>
        /// Start of coping prescription_anticoagulants Translation
        /// </summary>
        public string DbMergeStartCopyPrescriptionAnticoagulants
        {
            // Each table copy in the merge is bracketed by a Start and an End message so a log
            // shows where a copy began and whether it finished.
            get { return Translate("DbMergeStartCopyPrescriptionAnticoagulants"); }
        }
        /// <summary>
        /// End of coping prescription_anticoagulants Translation
        /// </summary>
        public string DbMergeEndCopyPrescriptionAnticoagulants
        {
            get { return Translate("DbMergeEndCopyPrescriptionAnticoagulants"); }
        }
        /// <summary>
        /// copy mapped patients from vib status message Translation
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string DbMergeCopyMappedPatientsVibStatus(params object[] args){
           // Status text with placeholders; string.Format throws ArgumentNullException if the
           // translation itself comes back null.
           return string.Format(Translate("DbMergeCopyMappedPatientsVibStatus"), args);
        } 

        #endregion

                #region Medication_Reindex Table
        /// <summary>
        /// Start Medication index Translation
        /// </summary>
        public string DbMergeStartMedicationReIndexing
        {
            // Reindexing has start, end and failed texts; the failed text stands in place of the
            // end text when reindexing does not complete.
            get { return Translate("DbMergeStartMedicationReIndexing"); }
        }
        /// <summary>
        /// End of Medication index Translation
        /// </summary>
        public string DbMergeEndMedicationReIndexing
        {
            get { return Translate("DbMergeEndMedicationReIndexing"); }
        }
        /// <summary>
        /// On Medication index Fail Translation
        /// </summary>
        public string DbMergeMedicationReIndexingFailed
        {
            get { return Translate("DbMergeMedicationReIndexingFailed"); }
        }
        #endregion
        
       #region Merged Patients

        /// <summary>
        /// Start Update Merged Patients Translation
        /// </summary>
        public string DbMergeStartUpdateMergedPatients
        {
            // Merged patient update reports success or fail instead of a plain end message.
            get { return Translate("DbMergeStartUpdateMergedPatients"); }
        }
        /// <summary>
        /// Update Merged Patients Success Translation
        /// </summary>
        public string DbMergeUpdateMergedPatientsSucess
        {
            // The key spelling "Sucess" must match the translation store entry exactly, so rename
            // both together or neither.
            get { return Translate("DbMergeUpdateMergedPatientsSucess"); }
        }
        /// <summary>
        /// Update Merged Patients Fail Translation
        /// </summary>
        public string DbMergeUpdateMergedPatientsFail
        {
            get { return Translate("DbMergeUpdateMergedPatientsFail"); }
        }
        #endregion

        #region M25

        /// <summary>
        /// Start Copying M25 Questions Translation
        /// </summary>
        public string DbMergeStartCopyM25Questions
        {
            // M25 questions, answers and patient message items each have their own start and end
            // pair.
            get { return Translate("DbMergeStartCopyM25Questions"); }
        }
        /// <summary>
        /// End Copying M25 Questions Translation
        /// </summary>
        public string DbMergeEndCopyM25Questions
        {
            get { return Translate("DbMergeEndCopyM25Questions"); }
        }

        /// <summary>
        /// Start Copying M25 Answers Translation
        /// </summary>
        public string DbMergeStartCopyM25Answers
        {
            get { return Translate("DbMergeStartCopyM25Answers"); }
        }
        /// <summary>
        /// End Copying M25 Answers Translation
        /// </summary>
        public string DbMergeEndCopyM25Answers
        {
            get { return Translate("DbMergeEndCopyM25Answers"); }
        }

        /// <summary>
        /// Start Copying Patient M25 Messages Translation
        /// </summary>
        public string DbMergeStartCopyPatientM25MessageItems
        {
            get { return Translate("DbMergeStartCopyPatientM25MessageItems"); }
        }
        /// <summary>
        /// End Copying Patient M25 Messages Translation
        /// </summary>
        public string DbMergeEndCopyPatientM25MessageItems
        {
            get { return Translate("DbMergeEndCopyPatientM25MessageItems"); }
        }
        /// <summary>
        /// merge_logid is Translation
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string DbMergeMergeLogId(params object[] args){
           // Formats the merge log id into the translated text; the same FormatException rule
           // applies if the text asks for more arguments than given.
           return string.Format(Translate("DbMergeMergeLogId"), args);
        }
        /// <summary>
        /// beging and end pathe info log  Translation
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string DbMergePathInformationLog(params object[] args){
           // Begin and end path information share one formatted text, with the values supplied as
           // args.
           return string.Format(Translate("DbMergePathInformationLog"), args);
        }
        #endregion
        #region vib_confirmations

        /// <summary>
        /// Only failure texts exist for vib confirmations; there is no start or end pair.
        /// </summary>
        public string DbMergeCopyVibConfirmationsFail
        {
            get { return Translate("DbMergeCopyVibConfirmationsFail"); }
        }

        /// <summary>
        /// Delete failure is kept separate from the copy failure so the log says which step failed.
        /// </summary>
        public string DbMergeDeleteVibConfirmationsFail
        {
            get { return Translate("DbMergeDeleteVibConfirmationsFail"); }
        }
        #endregion
        #endregion

        #region M25+

        /// <summary>PluralizationPrescription</summary>
        public string PluralizationPrescription
        {
            // Singular and plural forms are separate keys; the caller picks the form by count, for
            // example 1 gives Prescription and 2 gives Prescriptions.
            get { return Translate("PluralizationPrescription"); }
        }

        /// <summary>PluralizationPrescriptions</summary>
        public string PluralizationPrescriptions
        {
            get { return Translate("PluralizationPrescriptions"); }
        }

        /// <summary>PluralizationRecallMessage</summary>
        public string PluralizationRecallMessage
        {
            get { return Translate("PluralizationRecallMessage"); }
        }

        /// <summary>PluralizationRecallMessages</summary>
        public string PluralizationRecallMessages
        {
            get { return Translate("PluralizationRecallMessages"); }
        }

        /// <summary>
        /// If IsAutoAnswered returns true for m25 message this message is added for auto approving
        /// </summary>
        public string M25AutoAnswerAddPositive
        {
            // Positive and negative variants exist for add, stop and renew so the auto answer
            // matches the kind of request.
            get { return Translate("M25AutoAnswerAddPositive"); }
        }


        /// <summary>
        /// If IsAutoAnswered returns true for m25 message this message is added for auto disapproving
        /// </summary>
        public string M25AutoAnswerAddNegative
        {
            get { return Translate("M25AutoAnswerAddNegative"); }
        }


        /// <summary>
        /// If IsAutoAnswered for m25 message returns true and the the page flow is IsPrescriptionWithStopQuestion the
        /// this message is added for auto approving
        /// </summary>
        public string M25AutoAnswerStopPrescription
        {
            // Used instead of the add texts when the page flow is IsPrescriptionWithStopQuestion.
            get { return Translate("M25AutoAnswerStopPrescription"); }
        }


        /// <summary>
        /// If IsAutoAnswered for m25 message returns true and the the page flow is IsPrescriptionWithStopQuestion the
        /// this message is added for auto disapproving
        /// </summary>
        public string M25AutoAnswerStopNegative
        {
            get { return Translate("M25AutoAnswerStopNegative"); }
        }

        /// <summary>
        /// If IsAutoAnswered returns true for m25 message this message is added for auto approving
        /// </summary>
        public string M25AutoAnswerRenewPositive
        {
            get { return Translate("M25AutoAnswerRenewPositive"); }
        }


        /// <summary>
        /// If IsAutoAnswered returns true for m25 message this message is added for auto disapproving
        /// </summary>
        public string M25AutoAnswerRenewNegative
        {
            get { return Translate("M25AutoAnswerRenewNegative"); }
        }

        /// <summary>
        /// The only auto answer that takes format arguments; the other auto answers are plain
        /// lookups.
        /// </summary>
        public string M25AutoAnswerOther(params object[] args)
        {
            return string.Format(Translate("M25AutoAnswerOther"), args);
        }

        /// <summary>
        /// Message to display for the reason field that is checked when the message is to be deleted
        /// </summary>
        public string M25AutoAnswerOnDelete
        {
            get { return Translate("M25AutoAnswerOnDelete"); }
        }

        /// <summary>
        /// The links (Godtast, Avslått)are not added, if the contextStatus of the message is FmFarmasoytemResending
        /// </summary>
        public string M25AutoAnswerLinkNotAdded
        {
            // Shown in place of the approve and reject links when those links are left out.
            get { return Translate("M25AutoAnswerLinkNotAdded"); }
        }
        #endregion

        #region FMDS

        /// <summary>
        /// Display of status, STOP/Fortsett
        /// </summary>
        public string M25PrescriptionWithStopQuestionStatus
        {
            get { return Translate("M25PrescriptionWithStopQuestionStatus"); }
        }

        /// <summary>
        /// Display of delivery mode Dosett for FMDS
        /// </summary>
        public string DeliveryModeDosett
        {
            // Key spelling MultyDose on the next member must also match the stored key exactly.
            get { return Translate("DeliveryModeDosett"); }
        }

        /// <summary>
        /// Display of delivery mode Multidose for FMDS
        /// </summary>
        public string DeliveryModeMultyDose
        {
            get { return Translate("DeliveryModeMultyDose"); }
        }

        /// <summary>
        /// Neither dosask, multidose or dosett for FMDS - Missing delivery mode for usage after date X for PLO
        /// </summary>
        public string DeliveryModeNeitherPLO
        {
            // PLO and Patient each get their own body text and tooltip for a missing delivery
            // mode.
            get { return Translate("DeliveryModeNeitherPLO"); }
        }

        /// <summary>
        /// Neither dosask, multidose or dosett for FMDS - Missing delivery mode for usage after date X for Patient
        /// </summary>
        public string DeliveryModeNeitherPatient
        {
            get { return Translate("DeliveryModeNeitherPatient"); }
        }

        /// <summary>
        /// Neither dosask, multidose or dosett for FMDS - Missing delivery mode for usage after date X for PLO - tooltip
        /// </summary>
        public string DeliveryModeTooltipPLO
        {
            get { return Translate("DeliveryModeTooltipPLO"); }
        }

        /// <summary>
        /// Neither dosask, multidose or dosett for FMDS - Missing delivery mode for usage after date X for Patient - tooltip
        /// </summary>
        public string DeliveryModeTooltipPatient
        {
            get { return Translate("DeliveryModeTooltipPatient"); }
        }
        #endregion

        #region NIPH atc licenses 

        /// <summary>
        /// NIPH atc licenses  no licence - Unknown or read-time
        /// </summary>
        public string WarningsUnknownAtcCaveWarningTitle
        {
            // The title, second line and third line are displayed together as one warning.
            get { return Translate("WarningsUnknownAtcCaveWarningTitle"); }
        }

        /// <summary>
        /// NIPH atc licenses  no licence - Unknown or read-time - second line
        /// </summary>
        public string WarningsUnknownAtcCaveWarning
        {
            get { return Translate("WarningsUnknownAtcCaveWarning"); }
        }

        /// <summary>
        /// NIPH atc licenses  no licence - third line
        /// </summary>
        public string WarningsUnknownAtc
        {
            get { return Translate("WarningsUnknownAtc"); }
        }
        #endregion

        #region FMUpdate Inbox Messages

        /// <summary>
        /// Heading of the message box when a FM instance is receiving an update information
        /// </summary>
        public string InboxMessagesFmUpdateMessageHeading
        {
            // Heading for the FM update notice; the link caption belongs with it.
            get { return Translate("InboxMessagesFmUpdateMessageHeading"); }
        }

        /// <summary>
        /// Link name that letes the user navigate to the new FM version page
        /// </summary>
        public string InboxMessagesLinkCaption
        {
            get { return Translate("InboxMessagesLinkCaption"); }
        }

        /// <summary>
        /// Pll update received
        /// </summary>
        public string InboxMessagesPllAvailableCaption
        {
            get { return Translate("InboxMessagesPllAvailableCaption"); }
        }

        /// <summary>
        /// Show message for received pll
        /// </summary>
        public string InboxMessagesPllAvailableMessage
        {
            get { return Translate("InboxMessagesPllAvailableMessage"); }
        }


        #endregion

        #region AK journal

        /// <summary>
        /// Text that appears in the AK journal when medication is changed.
        /// {0} - prescribed drug name
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public string AkJournalMedicationChanged(params object[] args)
        {
            // Argument {0} is the prescribed drug name.
            return string.Format(Translate("AkJournalMedicationChanged"), args);
        }


        /// <summary>
        /// Text that appears in the AK journal for imported medication.
        /// </summary>
        public string AkJournalImportedMedication
        {
            get
            {
                return Translate("AkJournalImportedMedication");
            }
        }



        #endregion

        #region Web Reports

        /// <summary>General: Page title</summary>
        public string WebReportsHReseptReportTitle
        {
            // Web report labels are plain lookups so that page templates can bind to them
            // directly.
            get { return Translate("WebReportsHReseptReportTitle"); }
        }

        /// <summary>Input: Select institution (hospital)</summary>
        public string WebReportsInstitutionHerId
        {
            get { return Translate("WebReportsInstitutionHerId"); }
        }

        /// <summary>Input: Selected ward name</summary>
        public string WebReportsSelectedWardName
        {
            get { return Translate("WebReportsSelectedWardName"); }
        }

        /// <summary>Datepicker: Date from</summary>
        public string WebReportsDateFrom
        {
            get { return Translate("WebReportsDateFrom"); }
        }

        /// <summary>Datepicker: Date to</summary>
        public string WebReportsDateTo
        {
            get { return Translate("WebReportsDateTo"); }
        }

        /// <summary>General: Add excluded medications to report link</summary>
        public string WebReportsEditMedicinesList
        {
            get { return Translate("WebReportsEditMedicinesList"); }
        }

        /// <summary>Submit button: Create report</summary>
        public string WebReportsCreateReportButton
        {
            get { return Translate("WebReportsCreateReportButton"); }
        }

        /// <summary>Validation: DateFrom required warning message</summary>
        public string WebReportsDateFromRequired
        {
            get { return Translate("WebReportsDateFromRequired"); }
        }

        /// <summary>Validation: DateTo required warning message</summary>
        public string WebReportsDateToRequired
        {
            get { return Translate("WebReportsDateToRequired"); }
        }

        /// <summary>Validation: InstitutionHerId required warning message</summary>
        public string WebReportsInstitutionHerIdRequired
        {
            get { return Translate("WebReportsInstitutionHerIdRequired"); }
        }

        /// <summary>Validation: Date interval between DateFrom and DateTo is too big</summary>
        public string WebReportsInvalidDateInterval
        {
            // Shown when the span from DateFrom to DateTo exceeds the allowed limit; the limit is
            // checked elsewhere.
            get { return Translate("WebReportsInvalidDateInterval"); }
        }

        /// <summary>Table column: Patient name, registered on patient</summary>
        public string WebReportsPatientName
        {
            get { return Translate("WebReportsPatientName"); }
        }

        /// <summary>Table column: Patient id</summary>
        public string WebReportsPatientId
        {
            get { return Translate("WebReportsPatientId"); }
        }

        /// <summary>Table column: Medication name, on prescription</summary>
        public string WebReportsMedicationName
        {
            get { return Translate("WebReportsMedicationName"); }
        }

        /// <summary>Table column: Refund scheme by law</summary>
        public string WebReportsRefusjonshjemmel
        {
            get { return Translate("WebReportsRefusjonshjemmel"); }
        }

        /// <summary>Table column: Prescription date (when it was autorized etc)</summary>
        public string WebReportsDate
        {
            get { return Translate("WebReportsDate"); }
        }

        /// <summary>Table column: County id</summary>
        public string WebReportsCountyId
        {
            get { return Translate("WebReportsCountyId"); }
        }

        /// <summary>Table column: Prescribed by (prescriber name)</summary>
        public string WebReportsPrescribedBy
        {
            get { return Translate("WebReportsPrescribedBy"); }
        }

        /// <summary>Table column: All the RFs on the prescription</summary>
        public string WebReportsDeliveryDates
        {
            get { return Translate("WebReportsDeliveryDates"); }
        }

        /// <summary>Table column: RF delivery date</summary>
        public string WebReportsDeliveryDate
        {
            get { return Translate("WebReportsDeliveryDate"); }
        }

        /// <summary>Table column: Delivered amount on RF</summary>
        public string WebReportsDeliveredAmount
        {
            get { return Translate("WebReportsDeliveredAmount"); }
        }

        /// <summary>Text: Patient number input group from</summary>
        public string WebReportsFrom
        {
            get { return Translate("WebReportsFrom"); }
        }

        /// <summary>Text: Patient number input group to</summary>
        public string WebReportsTo
        {
            get { return Translate("WebReportsTo"); }
        }

        /// <summary>Window: Warning title when no data was found</summary>
        public string WebReportsNoDataFoundTitle
        {
            get { return Translate("WebReportsNoDataFoundTitle"); }
        }

        /// <summary>Window: Warning body text when no data was found</summary>
        public string WebReportsNoDataFoundText
        {
            get { return Translate("WebReportsNoDataFoundText"); }
        }

        /// <summary>Form info: Unknown/deprectaed ward</summary>
        public string WebReportsUnknownWard
        {
            get { return Translate("WebReportsUnknownWard"); }
        }

        /// <summary>Table column: Prescription ID</summary>
        public string WebReportsPrescriptionId
        {
            get { return Translate("WebReportsPrescriptionId"); }
        }

        /// <summary>Table column: Represents whether a row is a prescription or RF</summary>
        public string WebReportsRowType
        {
            get { return Translate("WebReportsRowType"); }
        }

        /// <summary>Export button: Export CSV</summary>
        public string WebReportsExportCsv
        {
            get { return Translate("WebReportsExportCsv"); }
        }

        /// <summary>Table column: User on prescription / RF</summary>
        public string WebReportsUser
        {
            get { return Translate("WebReportsUser"); }
        }

        /// <summary>Window: Error title (eg. generic error / db error / excel error etc)</summary>
        public string WebReportsErrorTitle
        {
            get { return Translate("WebReportsErrorTitle"); }
        }

        /// <summary>Window: Error message</summary>
        public string WebReportsErrorMessage
        {
            get { return Translate("WebReportsErrorMessage"); }
        }

        /// <summary>Window: DB critical error message</summary>
        public string WebReportsErrorDbDefault
        {
            get { return Translate("WebReportsErrorDbDefault"); }
        }

        /// <summary>Window: Error caused when the user doesn't have acces to the institution information on the selected prescriptions.</summary>
        public string WebReportsErrorNoInstitutionAccess
        {
            get { return Translate("WebReportsErrorNoInstitutionAccess"); }
        }

        /// <summary>Insert to a FM.Common.Framework.WcfExceptions.WebReports exception: Keep the format code (XxxxXxx)</summary>
        public string WebReportsFailure
        {
            // Inserted into a WebReports exception; the translated text must keep its format code
            // as written.
            get { return Translate("WebReportsFailure"); }
        }

        /// <summary>Export format (Excel/CSV) filename part</summary>
        public string WebReportsExportToExcel
        {
            // Used as part of an exported filename, so the translated text ends up inside a file
            // name.
            get { return Translate("WebReportsExportToExcel"); }
        }


        /// <summary>
        /// The style title
        /// </summary>
        public string WebReportsAllowedMedicationsTitle
        {
            get { return Translate("WebReportsAllowedMedicationsTitle"); }
        }

        /// <summary>
        /// The h1 header
        /// </summary>
        public string WebReportsAllowedMedicationsHeader
        {
            get { return Translate("WebReportsAllowedMedicationsHeader"); }
        }

        /// <summary>
        /// The text appearing on the subheader area
        /// </summary>
        public string WebReportsAllowedMedicationsSubHeader
        {
            get { return Translate("WebReportsAllowedMedicationsSubHeader"); }
        }

        /// <summary>
        /// The first column in the medications area is the included medications
        /// </summary>
        public string WebReportsAllowedMedicationsIncluded
        {
            get { return Translate("WebReportsAllowedMedicationsIncluded"); }
        }

        /// <summary>
        /// The placeholder for the search box
        /// </summary>
        public string WebReportsAllowedMedicationsSearchPlaceholder
        {
            get { return Translate("WebReportsAllowedMedicationsSearchPlaceholder"); }
        }

        /// <summary>
        /// Tooltip for the filter button
        /// </summary>
        public string WebReportsFilterTooltip
        {
            get { return Translate("WebReportsFilterTooltip"); }
        }

        /// <summary>
        /// Tooltip for the add button
        /// </summary>
        public string WebReportsAddTooltip
        {
            get { return Translate("WebReportsAddTooltip"); }
        }

        /// <summary>
        /// Tooltip for the remove button
        /// </summary>
        public string WebReportsRemoveTooltip
        {
            get { return Translate("WebReportsRemoveTooltip"); }
        }

        /// <summary>
        /// When filtering, allow all wards to be a possible selection
        /// </summary>
        public string WebReportsAllWards
        {
            get { return Translate("WebReportsAllWards"); }
        }

        /// <summary>
        /// Ward tooltip when no institution is found
        /// </summary>
        public string WebReportsUnknownInstitution
        {
            get { return Translate("WebReportsUnknownInstitution"); }
        }

        /// <summary>
        /// Exception when the user has no access to the reports
        /// </summary>
        public string WebReportsAccessFailedException
        {
            // Distinct from WebReportsErrorNoInstitutionAccess: this one denies access to the
            // reports as a whole, not to one institution's data.
            get { return Translate("WebReportsAccessFailedException"); }
        }
        #endregion

        #region Texts the common layer shares with the client (times, warnings)
        public string S01To05Ago
        {
            get { return Translate("S01To05Ago"); }
        }
        public string S01To05And
        {
            get { return Translate("S01To05And"); }
        }
        public string S01To05NoValue
        {
            get { return Translate("S01To05NoValue"); }
        }
        public string S50InconsistentMedDataWarningText
        {
            get { return Translate("S50InconsistentMedDataWarningText"); }
        }
        public string S50InteractionRenewPreviousValue(params object[] args)
        {
            return string.Format(Translate("S50InteractionRenewPreviousValue"), args);
        }
        public string S50InvalidIdFormatWarningText
        {
            get { return Translate("S50InvalidIdFormatWarningText"); }
        }
        public string S50ProductCodeNotFoundWarningText
        {
            get { return Translate("S50ProductCodeNotFoundWarningText"); }
        }
        public string S50Reit
        {
            get { return Translate("S50Reit"); }
        }
        public string UiAnd
        {
            get { return Translate("UiAnd"); }
        }
        public string WarningsFestIdCaption
        {
            get { return Translate("WarningsFestIdCaption"); }
        }
        public string WarningsUnknownMedication
        {
            get { return Translate("WarningsUnknownMedication"); }
        }
        public string S01To05Days(params object[] args)
        {
            return string.Format(Translate("S01To05Days"), args);
        }
        public string S01To05Hours(params object[] args)
        {
            return string.Format(Translate("S01To05Hours"), args);
        }
        public string S01To05Minutes(params object[] args)
        {
            return string.Format(Translate("S01To05Minutes"), args);
        }
        public string S01To05MoreThanDaysAgo(params object[] args)
        {
            return string.Format(Translate("S01To05MoreThanDaysAgo"), args);
        }
        public string S01To05Seconds(params object[] args)
        {
            return string.Format(Translate("S01To05Seconds"), args);
        }
        public string S50PrivilegeWarningText(params object[] args)
        {
            return string.Format(Translate("S50PrivilegeWarningText"), args);
        }
        #endregion
    }
}
