/*
 * Supplies the localized text that the S14 to S19 screens show, as members of a partial view-model
 * class that derives from FM.Common.Framework.I18N.I18NProperties. Each plain property passes a
 * string key to Translate and returns the result unchanged. Each key is spelled exactly like the
 * property's own name. Members that take params object[] args instead use the looked-up text as a
 * composite format for string.Format, which puts the arguments into placeholders such as {0}. No
 * member stores anything, so the members share no state and can be read in any order. Because this
 * is one part of a partial class, every member name must be unique across all of its parts, or the
 * build fails.
 */
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
    {
        #region [ LMS-14E0401 Legemiddel / Name &Strength / Nytt Product ]
        
        /// <summary>
        /// Each getter here links its name to its key only through the string literal. A binding
        /// that reads S14NameAndStrength asks Translate for "S14NameAndStrength". If the property
        /// is renamed and the literal is not, or the other way round, the two fall out of step, and
        /// the name then fetches the text of a different key.
        /// </summary>
        public string S14NameAndStrength
        {
            // There is no backing field and no setter, so the text cannot be overridden per
            // instance. Every read calls Translate again and returns its current answer for this
            // key.
            get { return Translate("S14NameAndStrength"); }
        }

        public string S14StrengthUnit
        {
            get { return Translate("S14StrengthUnit"); }
        }

        /// <summary>
        /// The remove and edit tooltips are separate keys even though they sit next to each other.
        /// Each getter fetches only its own entry, so one can be retranslated without affecting the
        /// other.
        /// </summary>
        public string S14RemoveSelectedItemTooltip
        {
            get { return Translate("S14RemoveSelectedItemTooltip"); }
        }


        public string S14EditSelectedItemTooltip
        {
            get { return Translate("S14EditSelectedItemTooltip"); }
        }

        public string S14CommitChanges
        {
            get { return Translate("S14CommitChanges"); }
        }

        /// <summary>
        /// This returns only the message text. No save is tried and no error is handled here, so
        /// whichever caller finds the failure decides when to read it.
        /// </summary>
        public string S14UnableToSavePreparation
        {
            get { return Translate("S14UnableToSavePreparation"); }
        }

        /// <summary>
        /// The S14 validation texts come back exactly as Translate gives them, because these
        /// getters never call string.Format. A translation that contains {0} would show the braces
        /// literally instead of a value.
        /// </summary>
        public string S14ValidNumbersOnly
        {
            get { return Translate("S14ValidNumbersOnly"); }
        }

        public string S14ValidationErrorPreparationName
        {
            get { return Translate("S14ValidationErrorPreparationName"); }
        }

        public string S14ValidationErrorInstructions
        {
            get { return Translate("S14ValidationErrorInstructions"); }
        }

        public string S14ValidationErrorItems
        {
            get { return Translate("S14ValidationErrorItems"); }
        }

        public string S14RemoveSelectedAllowedUnitTooltip
        {
            get { return Translate("S14RemoveSelectedAllowedUnitTooltip"); }
        }

        public string S14AddAllowedUnit
        {
            get { return Translate("S14AddAllowedUnit"); }
        }

        public string S14AddUnitButtonText
        {
            get { return Translate("S14AddUnitButtonText"); }
        }

        /// <summary>
        /// This is a method rather than a property because its text needs values. Translate
        /// supplies the format, and string.Format inserts args by index. For example, a
        /// hypothetical format "{0} ({1})" with args ("A", "B") gives "A (B)". A placeholder whose
        /// index has no matching argument, such as {1} when only one argument is passed, makes
        /// string.Format throw FormatException.
        /// </summary>
        public string S14ReadOnlyTitle(params object[] args)
        {
            // Called with no arguments, params supplies an empty array, so any placeholder in the
            // translation then throws. A translation with no placeholders is returned with doubled
            // braces {{ and }} reduced to single ones. A lone unmatched brace also throws
            // FormatException.
            return string.Format(Translate("S14ReadOnlyTitle"), args);
        }

        public string S14AllowedUnits
        {
            get { return Translate("S14AllowedUnits"); }
        }
        public string S14ValidDefaultAmount
        {
            get { return Translate("S14ValidDefaultAmount"); }
        }
        #endregion
        #region [ Page S15 - Prescription ]
        
        public string S15Title
        {
            get { return Translate("S15Title"); }
        }

        /// <summary>
        /// This follows the same format-then-substitute path as S14ReadOnlyTitle, with its own key.
        /// The caller must pass one more argument than the highest placeholder index. For example,
        /// a format that uses {0} and {2} needs three arguments even though {1} never appears.
        /// </summary>
        public string S15EditTemplateTitle(params object[] args)
        {
            // If Translate returned null for this key, string.Format would throw
            // ArgumentNullException rather than return an empty string. The plain properties would
            // simply pass that null on.
            return string.Format(Translate("S15EditTemplateTitle"), args);

        }

        public string S15Save
        {
            get { return Translate("S15Save"); }
        }

        public string S15SaveAndCreateNewPrescription
        {
            get { return Translate("S15SaveAndCreateNewPrescription"); }
        }

        public string S15Close
        {
            get { return Translate("S15Close"); }
        }

        public string S15Atc
        {
            get { return Translate("S15Atc"); }
        }

        public string S15ActiveIngredients
        {
            get { return Translate("S15ActiveIngredients"); }
        }

        public string S15Classification
        {
            get { return Translate("S15Classification"); }
        }

        public string S15Spc
        {
            get { return Translate("S15Spc"); }
        }

        public string S15Interactions
        {
            get { return Translate("S15Interactions"); }
        }
        
        public string S15SlvWarnings
        {
            get { return Translate("S15SlvWarnings"); }
        }

        public string S15MedicationWarnings
        {
            get { return Translate("S15MedicationWarnings"); }
        }

        /// <summary>
        /// A null entry inside args is formatted as an empty string, and arguments beyond the
        /// highest placeholder are ignored. For example, format "{0}" with args (5, 7) gives "5".
        /// </summary>
        public string S15PreviousPrescriptions(params object[] args)
        {
            // Passing a null array itself, as in S15PreviousPrescriptions((object[])null), reaches
            // string.Format with null args and throws ArgumentNullException. This differs from
            // passing one null element.
            return string.Format(Translate("S15PreviousPrescriptions"), args);
        }

        public string S15Indication
        {
            get { return Translate("S15Indication"); }
        }

        public string S15Application
        {
            get { return Translate("S15Application"); }
        }

        public string S15ShortDose
        {
            get { return Translate("S15ShortDose"); }
        }

        public string S15Dssn
        {
            get { return Translate("S15Dssn"); }
        }

        public string S15PrecautionWhenConsuming
        {
            get { return Translate("S15PrecautionWhenConsuming"); }
        }

        public string S15ReIteration
        {
            get { return Translate("S15ReIteration"); }
        }

        public string S15MedicationLastsUntil
        {
            get { return Translate("S15MedicationLastsUntil"); }
        }

        public string S15DiscontinuationDate
        {
            get { return Translate("S15DiscontinuationDate"); }
        }

        public string S15InstitutedBy
        {
            get { return Translate("S15InstitutedBy"); }
        }

        public string S15SlvApplication
        {
            get { return Translate("S15SlvApplication"); }
        }

        public string S15GenericSubstitutionAllowed
        {
            get { return Translate("S15GenericSubstitutionAllowed"); }
        }

        /// <summary>
        /// Each reimbursement label is its own key. A shared prefix gives no fallback, so
        /// S15ReimbursementCode never reuses the text of S15Reimbursement, and every key needs its
        /// own translation.
        /// </summary>
        public string S15Reimbursement
        {
            get { return Translate("S15Reimbursement"); }
        }

        public string S15ReimbursementJustificationUse
        {
            get { return Translate("S15ReimbursementJustificationUse"); }
        }

        public string S15ReimbursementGroupNoneCaption
        {
            get { return Translate("S15ReimbursementGroupNoneCaption"); }
        }

        public string S15ReimbursementCode
        {
            get { return Translate("S15ReimbursementCode"); }
        }

        public string S15ReimbursementTerms
        {
            get { return Translate("S15ReimbursementTerms"); }
        }

        public string S15IndividualReimbursement
        {
            get { return Translate("S15IndividualReimbursement"); }
        }

        public string S15ApplicationNotRegistered
        {
            get { return Translate("S15ApplicationNotRegistered"); }
        }

        public string S15NewApplication
        {
            get { return Translate("S15NewApplication"); }
        }

        public string S15RegisterApplicationData
        {
            get { return Translate("S15RegisterApplicationData"); }
        }

        public string S15PrepareApplicationAndPrescription
        {
            get { return Translate("S15PrepareApplicationAndPrescription"); }
        }

        public string S15PrepareApplicationOnly
        {
            get { return Translate("S15PrepareApplicationOnly"); }
        }

        public string S15FixedUse
        {
            get { return Translate("S15FixedUse"); }
        }

        public string S15AsNeededUse
        {
            get { return Translate("S15AsNeededUse"); }
        }

        public string S15Course
        {
            get { return Translate("S15Course"); }
        }

        public string S15GuardianAccessReservation
        {
            get { return Translate("S15GuardianAccessReservation"); }
        }

        public string S15LockedPrescription
        {
            get { return Translate("S15LockedPrescription"); }
        }

        public string S15PrescribeInNameOfDoctor
        {
            get { return Translate("S15PrescribeInNameOfDoctor"); }
        }

        public string S15RegisterInLib
        {
            get { return Translate("S15RegisterInLib"); }
        }

        public string S15Terms
        {
            get { return Translate("S15Terms"); }
        }

        /// <summary>
        /// The four FieldName keys keep their identifiers exactly as written. The lookup string
        /// must match character for character, so rewording an identifier in another language would
        /// break its link to the text.
        /// </summary>
        public string S15AntallFieldName
        {
            get { return Translate("S15AntallFieldName"); }
        }

        public string S15MengdeFieldName
        {
            get { return Translate("S15MengdeFieldName") ; }
        }

        public string S15PakningFieldName
        {
            get { return Translate("S15PakningFieldName"); }
        }

        public string S15EnhetFieldName
        {
            get { return Translate("S15EnhetFieldName"); }
        }

        

        /// <summary>
        /// Four separate keys cover a validity period given in years, in years and months, in
        /// months, or in days. These methods do not choose among them: the caller picks one and
        /// passes the numbers as args. For example, if that key's text used {0} and {1}, a caller
        /// showing 1 year and 6 months would call S15PrescriptionValidYearsMonths(1, 6).
        /// </summary>
        public string S15PrescriptionValidYears(params object[] args)
        {
            return string.Format(Translate("S15PrescriptionValidYears"), args);
        }

        public string S15PrescriptionValidYearsMonths(params object[] args)
        {
            return string.Format(Translate("S15PrescriptionValidYearsMonths"), args);
        }

        public string S15PrescriptionValidMonths(params object[] args)
        {
            return string.Format(Translate("S15PrescriptionValidMonths"), args);
        }

        /// <summary>
        /// Like the other three, this formats its arguments without checking them. A zero or
        /// negative count is inserted as given, so args (0) into a hypothetical "{0} days" yields
        /// "0 days".
        /// </summary>
        public string S15PrescriptionValidDays(params object[] args)
        {
            return string.Format(Translate("S15PrescriptionValidDays"), args);
        }

        public string S15NewApplicationButtonTooltip
        {
            get { return Translate("S15NewApplicationButtonTooltip"); }
        }

        public string S15VaccineUsageCode
        {
            get { return Translate("S15VaccineUsageCode"); }
        }

        public string S15RegisterHelfoResponse
        {
            get { return Translate("S15RegisterHelfoResponse"); }
        }

        public string S15ApplicationRegistered
        {
            get { return Translate("S15ApplicationRegistered"); }
        }

        /// <summary>
        /// string.Format is called without a format provider here, so any number or DateTime in
        /// args is rendered in the current thread's culture. A caller that needs a fixed layout has
        /// to format the value before passing it.
        /// </summary>
        public string S15ApplicationApproved(params object[] args)
        {
            return string.Format(Translate("S15ApplicationApproved"), args);
        }

        public string S15ReasonForIgnoringCave
        {
            get { return Translate("S15ReasonForIgnoringCave"); }
        }

        public string S15CreateTemplateFromPrescription
        {
            get { return Translate("S15CreateTemplateFromPrescription"); }
        }

        public string S15TreatmentStartDate
        {
            get { return Translate("S15TreatmentStartDate"); }
        }

        public string S15ViewSpcInformationMenu
        {
            get { return Translate("S15ViewSpcInformationMenu"); }
        }

        public string S15NorskLegemiddelhandbokMenu
        {
            get { return Translate("S15NorskLegemiddelhandbokMenu"); }
        }

        public string S15RelisMenu
        {
            get { return Translate("S15RelisMenu"); }
        }

        public string S15ViewFelleskatalogenMenu
        {
            get { return Translate("S15ViewFelleskatalogenMenu"); }
        }

        public string S15NorskElektroniskLegehandbokMenu
        {
            get { return Translate("S15NorskElektroniskLegehandbokMenu"); }
        }

        /// <summary>
        /// The literal must stay spelled exactly as S15ExternalInfomation to match its entry.
        /// Changing the spelling of the property or of the key without the other breaks the lookup.
        /// </summary>
        public string S15ExternalInfomation
        {
            get { return Translate("S15ExternalInfomation"); }
        }

        /// <summary>
        /// Because nothing is cached, Translate and string.Format both run again each time this
        /// tooltip is requested. Different args on different calls give different text.
        /// </summary>
        public string S15ExternalInformationSourcesTooltip(params object[] args)
        {
            return string.Format(Translate("S15ExternalInformationSourcesTooltip"), args);
        }

        /// <summary>
        /// The title and the message of this pair are separate keys read independently, and nothing
        /// here ties them together. A caller that shows both in one dialog has to read each of
        /// them.
        /// </summary>
        public string S15ErrorDueToOutdatedFestDataTitle
        {
            get { return Translate("S15ErrorDueToOutdatedFestDataTitle"); }
        }

        public string S15ErrorDueToOutdatedFestDataMessage
        {
            get { return Translate("S15ErrorDueToOutdatedFestDataMessage"); }
        }

        public string S15SearchForMedicationTooltip
        {
            get { return Translate("S15SearchForMedicationTooltip"); }
        }

        public string S15EditPreparationTooltip
        {
            get { return Translate("S15EditPreparationTooltip"); }
        }

        public string S15CannotEditPreparationTooltip
        {
            get { return Translate("S15CannotEditPreparationTooltip"); }
        }

        /// <summary>
        /// The two progress-dialog texts are fixed strings. Reading them starts no loading and
        /// reports no progress; they only supply wording.
        /// </summary>
        public string S15ProgressDialogLoadingDataForS15
        {
            get { return Translate("S15ProgressDialogLoadingDataForS15"); }
        }

        public string S15ProgressDialogLoadingS15
        {
            get { return Translate("S15ProgressDialogLoadingS15"); }
        }

        public string S15DiscontinuationReason
        {
            get { return Translate("S15DiscontinuationReason"); }
        }

        public string S15DischargeDate
        {
            get { return Translate("S15DischargeDate"); }
        }

        public string S15ChangeReason
        {
            get { return Translate("S15ChangeReason"); }
        }

        public string S15DischargeDateTooltip
        {
            get { return Translate("S15DischargeDateTooltip"); }
        }

        public string S15CommentLabel
        {
            get { return Translate("S15CommentLabel"); }
        }

        public string S15CommentWatermark
        {
            get { return Translate("S15CommentWatermark"); }
        }

        public string S15TurnOffSlvRequirement
        {
            get { return Translate("S15TurnOffSlvRequirement"); }
        }

        public string S15SlvApplicationHasBeenDisabledByUserText
        {
            get { return Translate("S15SlvApplicationHasBeenDisabledByUserText"); }
        }

        public string S15TurnOffSlvRequirementTooltip
        {
            get { return Translate("S15TurnOffSlvRequirementTooltip"); }
        }

        public string S15ChooseMedication
        {
            get { return Translate("S15ChooseMedication"); }
        }

        public string S15TemplateNameWatermark
        {
            get { return Translate("S15TemplateNameWatermark"); }
        }

        public string S15TemplateName
        {
            get { return Translate("S15TemplateName"); }
        }

        /// <summary>
        /// The stop-date label and its tooltip are separate keys. Each returns only text and has no
        /// effect on any stop-date value.
        /// </summary>
        public string S15AddStopDateToDssn
        {
            get { return Translate("S15AddStopDateToDssn"); }
        }

        public string S15AddStopDateToDssnTooltip
        {
            get { return Translate("S15AddStopDateToDssnTooltip"); }
        }

        #region [ Validation Errors ]

        /// <summary>
        /// The validation messages in this region take no arguments and are never passed through
        /// string.Format, so they cannot name the field or value that failed. Every message is
        /// fixed text for its key.
        /// </summary>
        public string S15InvalidRefKode
        {
            get { return Translate("S15InvalidRefKode"); }
        }

        public string S15RefKodeFromWrongCodingSystem
        {
            get { return Translate("S15RefKodeFromWrongCodingSystem"); }
        }

        public string S15ValidationErrorAntall
        {
            get { return Translate("S15ValidationErrorAntall"); }
        }

        public string S15ValidationErrorMengde
        {
            get { return Translate("S15ValidationErrorMengde"); }
        }

        public string S15ValidationErrorMedication
        {
            get { return Translate("S15ValidationErrorMedication"); }
        }

        public string S15ValidationErrorUse
        {
            get { return Translate("S15ValidationErrorUse"); }
        }

        public string S15ValidationErrorStopDate
        {
            get { return Translate("S15ValidationErrorStopDate"); }
        }

        public string S15ValidationErrorDssn
        {
            get { return Translate("S15ValidationErrorDssn"); }
        }

        public string S15ValidationErrorDssnTooLong
        {
            get { return Translate("S15ValidationErrorDssnTooLong"); }
        }

        public string S15ValidationErrorPrescriptionType
        {
            get { return Translate("S15ValidationErrorPrescriptionType"); }
        }

        public string S15ValidationErrorReitButNoRef
        {
            get { return Translate("S15ValidationErrorReitButNoRef"); }
        }

        public string S15ValidationErrorDrugAuthorization
        {
            get { return Translate("S15ValidationErrorDrugAuthorization"); }
        }

        public string S15ValidationErrorForholdsRegelOutdated
        {
            get { return Translate("S15ValidationErrorForholdsRegelOutdated"); }
        }

        public string S15ValidationErrorApplicationOutdated
        {
            get { return Translate("S15ValidationErrorApplicationOutdated"); }
        }

        public string S15ValidationErrorKortdoseOutdated
        {
            get { return Translate("S15ValidationErrorKortdoseOutdated"); }
        }

        public string S15ValidationErrorPackageOutdated
        {
            get { return Translate("S15ValidationErrorPackageOutdated"); }
        }

        /// <summary>
        /// Only the message text lives here. Whether a reason is actually missing is decided by
        /// whatever code reads this property.
        /// </summary>
        public string S15ValidationErrorReasonForSelectingMedicationWithCave
        {
            get { return Translate("S15ValidationErrorReasonForSelectingMedicationWithCave"); }
        }

        public string S15ValidationErrorGenericSubstitutionTextMustNotBeEmpty
        {
            get { return Translate("S15ValidationErrorGenericSubstitutionTextMustNotBeEmpty"); }
        }

        public string S15ValidationErrorRefusjonRequiresIntituertAv
        {
            get { return Translate("S15ValidationErrorRefusjonRequiresIntituertAv"); }
        }

        public string S15ValidationMissingStopDateWhenUseIsCourse
        {
            get { return Translate("S15ValidationMissingStopDateWhenUseIsCourse"); }
        }

        /// <summary>
        /// The digits and words in these rule names are literal parts of the keys. No comparison or
        /// calculation happens in this class; each getter only returns the text stored for its
        /// exact key.
        /// </summary>
        public string S15ValidationRuleOver110PrcMoreThanTreeIterations
        {
            get { return Translate("S15ValidationRuleOver110PrcMoreThanTreeIterations"); }
        }

        public string S15ValidationRuleLessThan90PercentOfYearlyUsage
        {
            get { return Translate("S15ValidationRuleLessThan90PercentOfYearlyUsage"); }
        	}

        public string S15ValidationRuleOver110PrcLessThanFourIterations
        {
            get { return Translate("S15ValidationRuleOver110PrcLessThanFourIterations"); }
        	}

        public string S15ValidationRuleDischargeDateMissingOrInvalid
        {
            get { return Translate("S15ValidationRuleDischargeDateMissingOrInvalid"); }
        	}

        public string S15ValidationRuleStopDateReasonMissing
        {
            get { return Translate("S15ValidationRuleStopDateReasonMissing"); }
        	}

        public string S15ValidationRuleChangeReasonMissing
        {
            get { return Translate("S15ValidationRuleChangeReasonMissing"); }
        	}

        /// <summary>
        /// This member sits among the validation errors but does not share the ValidationError
        /// prefix. The lookup still works because only the key's own spelling, which matches the
        /// member name, matters.
        /// </summary>
        public string S15TemplateNameMissing
        {
            get { return Translate("S15TemplateNameMissing"); }
        }

        /// <summary>
        /// The number in this name is just part of the key string, and the property returns
        /// translated text with no logic attached.
        /// </summary>
        public string S15Paragraph4RefusjonDescription
        {
            get { return Translate("S15Paragraph4RefusjonDescription"); }
        }
        #endregion
        #endregion
        #region [ LMS-16: Lib-Requisition ]
        
        /// <summary>
        /// Unlike S15Title, this title takes args and formats them into its text. Calling it with
        /// no arguments while its translation contains placeholders throws FormatException.
        /// </summary>
        public string S16Title(params object[] args)
        {
            return string.Format(Translate("S16Title"), args);
        }

        public string S16InstitutedBy
        {
            get { return Translate("S16InstitutedBy"); }
        }

        public string S16InstitutionDate
        {
            get { return Translate("S16InstitutionDate"); }
        }

        public string S16PreviousTreatments
        {
            get { return Translate("S16PreviousTreatments"); }
        }

        public string S16Diagnosis
        {
            get { return Translate("S16Diagnosis"); }
        }

        public string S16Reason
        {
            get { return Translate("S16Reason"); }
        }

        public string S16ReasonWatermark
        {
            get { return Translate("S16ReasonWatermark"); }
        }

        public string S16Note
        {
            get { return Translate("S16Note"); }
        }

        public string S16PreviouslyUsedDrugName
        {
            get { return Translate("S16PreviouslyUsedDrugName"); }
        }

        public string S16ReasonWhyDrugCannotBeUsed
        {
            get { return Translate("S16ReasonWhyDrugCannotBeUsed"); }
        }

        public string S16FirstApplication
        {
            get { return Translate("S16FirstApplication"); }
        }

        public string S16UpdateOfPreviousApplication
        {
            get { return Translate("S16UpdateOfPreviousApplication"); }
        }

        public string S16UsedOutsideTheHospital
        {
            get { return Translate("S16UsedOutsideTheHospital"); }
        }

        public string S16ChronicDisease
        {
            get { return Translate("S16ChronicDisease"); }
        }

        public string S16ProlongedTreatment
        {
            get { return Translate("S16ProlongedTreatment"); }
        }

        public string S16PatientConsentToApplication
        {
            get { return Translate("S16PatientConsentToApplication"); }
        }

        public string S16PatientHasGivenConsentToReceiveMedicalResponse
        {
            get { return Translate("S16PatientHasGivenConsentToReceiveMedicalResponse"); }
        }

        public string S16AddAttachment
        {
            get { return Translate("S16AddAttachment"); }
        }

        public string S16RemoveAttachment
        {
            get { return Translate("S16RemoveAttachment"); }
        }

        /// <summary>
        /// This text is returned verbatim. Whatever separators or patterns the translation holds
        /// reach the caller unchanged, because no formatting or parsing happens here.
        /// </summary>
        public string S16AttachmentFilter
        {
            get { return Translate("S16AttachmentFilter"); }
        }

        public string S16UseTariffH1
        {
            get { return Translate("S16UseTariffH1"); }
        }

        public string S16Continue
        {
            get { return Translate("S16Continue"); }
        }

        public string S16Ok
        {
            get { return Translate("S16Ok"); }
        }

        public string S16Cancel
        {
            get { return Translate("S16Cancel"); }
        }

        public string S16ReimbursementCode
        {
            get { return Translate("S16ReimbursementCode"); }
        }

        public string S16Opioids
        {
            get { return Translate("S16Opioids"); }
        }

        public string S16MaximalDailyDose
        {
            get { return Translate("S16MaximalDailyDose"); }
        }

        public string S16TreatmentPlanIsMade
        {
            get { return Translate("S16TreatmentPlanIsMade"); }
        }

        public string S16AddictionRiskIsAssessed
        {
            get { return Translate("S16AddictionRiskIsAssessed"); }
        }

        public string S16PainAnalysisIsConducted
        {
            get { return Translate("S16PainAnalysisIsConducted"); }
        }

        public string S16AllowedPrescribersForTheMedicationApplied
        {
            get { return Translate("S16AllowedPrescribersForTheMedicationApplied"); }
        }

        public string S16Send
        {
            get { return Translate("S16Send"); }
        }

        public string S16Back
        {
            get { return Translate("S16Back"); }
        }

        /// <summary>
        /// The title and message for this error are separate keys. Neither inserts error details,
        /// because neither takes arguments.
        /// </summary>
        public string S16M2RequestErrorTitle
        {
            get { return Translate("S16M2RequestErrorTitle"); }
        }

        public string S16M2RequestErrorMessage
        {
            get { return Translate("S16M2RequestErrorMessage"); }
        }

        public string S16RareDisease
        {
            get { return Translate("S16RareDisease"); }
        }

        public string S16Severity
        {
            get { return Translate("S16Severity"); }
        }

        public string S16Specialist
        {
            get { return Translate("S16Specialist"); }
        }

        public string S16Institution
        {
            get { return Translate("S16Institution"); }
        }

        public string S16ReasonClickHere
        {
            get { return Translate("S16ReasonClickHere"); }
        }

        public string S16ApplicationBasis
        {
            get { return Translate("S16ApplicationBasis"); }
        }

        public string S16HelfoApplicationAlreadyExistsTitle
        {
            get { return Translate("S16HelfoApplicationAlreadyExistsTitle"); }
        }

        /// <summary>
        /// Four of the five AlreadyExists message members take args and format them. Each has its
        /// own key, so the caller chooses the variant and supplies the values that variant's text
        /// expects.
        /// </summary>
        public string S16HelfoApplicationAlreadyExistsForLibMessage(params object[] args)
        {
            return string.Format(Translate("S16HelfoApplicationAlreadyExistsForLibMessage"), args);
        }

        public string S16HelfoApplicationAlreadyExistsForVaccineMessage(params object[] args)
        {
            return string.Format(Translate("S16HelfoApplicationAlreadyExistsForVaccineMessage"), args);
        }

        public string S16HelfoApplicationAlreadyExistsForRelatedMedicineMessage(params object[] args)
        {
            return string.Format(Translate("S16HelfoApplicationAlreadyExistsForRelatedMedicineMessage"), args);
        }

        public string S16HelfoApplicationAlreadyExistsForRelatedVaccineMessage(params object[] args)
        {
            return string.Format(Translate("S16HelfoApplicationAlreadyExistsForRelatedVaccineMessage"), args);
        }

        /// <summary>
        /// The Nib variant is a plain property, so its text skips string.Format. Any {0} in this
        /// translation would appear literally, and doubled braces would not be reduced.
        /// </summary>
        public string S16HelfoApplicationAlreadyExistsForNibMessage
        {
            get { return Translate("S16HelfoApplicationAlreadyExistsForNibMessage"); }
        }

        public string S16SelectLegemiddelMerkevareForLegemiddelpakningTitle
        {
            get { return Translate("S16SelectLegemiddelMerkevareForLegemiddelpakningTitle"); }
        }

        public string S16SelectLegemiddelMerkevareForLegemiddelVirkestoffTitle
        {
            get { return Translate("S16SelectLegemiddelMerkevareForLegemiddelVirkestoffTitle"); }
        }

        public string S16SelectLegemiddelMerkevareForLegemiddelMerkevareTitle
        {
            get { return Translate("S16SelectLegemiddelMerkevareForLegemiddelMerkevareTitle"); }
        }

        public string S16SelectItemFromLibTitle
        {
            get { return Translate("S16SelectItemFromLibTitle"); }
        }

        public string S16NoMappingToLegemiddelMerkevareErrorTitle
        {
            get { return Translate("S16NoMappingToLegemiddelMerkevareErrorTitle"); }
        }

        public string S16NoMappingToLegemiddelMerkevareErrorMessage
        {
            get { return Translate("S16NoMappingToLegemiddelMerkevareErrorMessage"); }
        }

        public string S16MissingDataForImportedPrescriptionErrorTitle
        {
            get { return Translate("S16MissingDataForImportedPrescriptionErrorTitle"); }
        }

        public string S16MissingDataForImportedPrescriptionErrorMessage
        {
            get { return Translate("S16MissingDataForImportedPrescriptionErrorMessage"); }
        }

        public string S16ValidationErrorMissingReason
        {
            get { return Translate("S16ValidationErrorMissingReason"); }
        }

        public string S16ValidationErrorPreviousMedicinesMissingReason
        {
            get { return Translate("S16ValidationErrorPreviousMedicinesMissingReason"); }
        }

        public string S16ValidationErrorReimbursementCodeMissing
        {
            get { return Translate("S16ValidationErrorReimbursementCodeMissing"); }
        }

        public string S16ValidationErrorSeverityMissing
        {
            get { return Translate("S16ValidationErrorSeverityMissing"); }
        }

        public string S16ValidationErrorMissingDiagnosis
        {
            get { return Translate("S16ValidationErrorMissingDiagnosis"); }
        }

        public string S16ValidationErrorNoSelectedApplicationBasis
        {
            get { return Translate("S16ValidationErrorNoSelectedApplicationBasis"); }
        }

        public string S16ValidationErrorEmptyInstitutedBy
        {
            get { return Translate("S16ValidationErrorEmptyInstitutedBy"); }
        }

        public string S16ValidationErrorNoAllowedPrescribers
        {
            get { return Translate("S16ValidationErrorNoAllowedPrescribers"); }
        }

        public string S16ValidationErrorMissingMaxDailyDose
        {
            get { return Translate("S16ValidationErrorMissingMaxDailyDose"); }
        }

        /// <summary>
        /// This returns only the message. The check that a value is a number is not made in this
        /// class.
        /// </summary>
        public string S16ValidationErrorMaxDailyDoseNotANumber
        {
            get { return Translate("S16ValidationErrorMaxDailyDoseNotANumber"); }
        }

        /// <summary>
        /// The title is a plain property while the matching message below takes args, so only the
        /// message can carry values.
        /// </summary>
        public string S16InvalidRefhjemmelForMerkevareErrorTitle
        {
            get { return Translate("S16InvalidRefhjemmelForMerkevareErrorTitle"); }
        }

        /// <summary>
        /// The arguments go into the translated text by index. For example, a hypothetical "{0}:
        /// {1}" with args ("X", "Y") gives "X: Y". Missing arguments for used indexes throw
        /// FormatException.
        /// </summary>
        public string S16InvalidRefhjemmelForMerkevare(params object[] args)
        {
            return string.Format(Translate("S16InvalidRefhjemmelForMerkevare"), args);
        }

        /// <summary>
        /// Paragraph3a and Paragraph3b are separate keys. The letters are part of the key strings
        /// and choose nothing at run time.
        /// </summary>
        public string S16Paragraph3a
        {
            get { return Translate("S16Paragraph3a"); }
        }

        public string S16Paragraph3b
        {
            get { return Translate("S16Paragraph3b"); }
        }

        /// <summary>
        /// The add and remove labels come in pairs, and each label reads only its own key, so the
        /// paired wording is not derived from a shared entry.
        /// </summary>
        public string S16AddPreviousMedicine
        {
            get { return Translate("S16AddPreviousMedicine"); }
        }

        public string S16RemovePreviousMedicine
        {
            get { return Translate("S16RemovePreviousMedicine"); }
        }

        public string S16AddDiagnosis
        {
            get { return Translate("S16AddDiagnosis"); }
        }

        public string S16RemoveDiagnosis
        {
            get { return Translate("S16RemoveDiagnosis"); }
        }

        public string S16AddAllowedPrescriber
        {
            get { return Translate("S16AddAllowedPrescriber"); }
        }

        public string S16RemoveAllowedPrescriber
        {
            get { return Translate("S16RemoveAllowedPrescriber"); }
        }

        public string S16AddFestMedication
        {
            get { return Translate("S16AddFestMedication"); }
        }

        public string S16AddLibMedication
        {
            get { return Translate("S16AddLibMedication"); }
        }

        public string S16RemoveMedication
        {
            get { return Translate("S16RemoveMedication"); }
        }

        public string S16CountyMissingTitle
        {
            get { return Translate("S16CountyMissingTitle"); }
        }

        public string S16CountyMissingMessage
        {
            get { return Translate("S16CountyMissingMessage"); }
        }

        #endregion
        #region [ S17 Search for Person or Security Organization ]
        public string S17Title
        {
            get { return Translate("S17Title"); }
        }

        public string S17ShowGrpText
        {
            get { return Translate("S17ShowGrpText"); }
        }

        /// <summary>
        /// This result summary is formatted from caller-supplied values such as counts. For
        /// example, a hypothetical "{0} of {1}" with args (20, 135) yields "20 of 135". Numbers are
        /// rendered in the current culture.
        /// </summary>
        public string S17SearchResultInfoText(params object[] args)
        {
            return string.Format(Translate("S17SearchResultInfoText"), args);
        }

        /// <summary>
        /// The Local variant reads a different key from S17SearchResultInfoText. The caller decides
        /// which summary to show, since neither method looks at the other.
        /// </summary>
        public string S17SearchResultInfoTextLocal(params object[] args)
        {
            return string.Format(Translate("S17SearchResultInfoTextLocal"), args);
        }

        /// <summary>
        /// The paging link texts are fixed labels. Moving between pages is handled by whatever uses
        /// them, not here.
        /// </summary>
        public string S17NextPageLinkText
        {
            get { return Translate("S17NextPageLinkText"); }
        }

        public string S17PreviousPageLinkText
        {
            get { return Translate("S17PreviousPageLinkText"); }
        }

        public string S17OrganizationRbText
        {
            get { return Translate("S17OrganizationRbText"); }
        }

        public string S17PersonRbText
        {
            get { return Translate("S17PersonRbText"); }
        }

        public string S17ServiceRbText
        {
            get { return Translate("S17ServiceRbText"); }
        }

        public string S17IncludeInActiveCbText
        {
            get { return Translate("S17IncludeInActiveCbText"); }
        }

        public string S17ExcludeBandagistLabel
        {
            get { return Translate("S17ExcludeBandagistLabel"); }
        }

        public string S17SearchStringLabel
        {
            get { return Translate("S17SearchStringLabel"); }
        }

        public string S17OrganizationTypesCbLabel
        {
            get { return Translate("S17OrganizationTypesCbLabel"); }
        }

        public string S17ProfessionsCbLabel
        {
            get { return Translate("S17ProfessionsCbLabel"); }
        }

        public string S17ServiceTypesCbLabel
        {
            get { return Translate("S17ServiceTypesCbLabel"); }
        }

        public string S17MunicipalitiesCbLabel
        {
            get { return Translate("S17MunicipalitiesCbLabel"); }
        }

        public string S17SpecialitiesCbLabel
        {
            get { return Translate("S17SpecialitiesCbLabel"); }
        }

        public string S17SearchFieldWatermark
        {
            get { return Translate("S17SearchFieldWatermark"); }
        }

        public string S17SearchBtnText
        {
            get { return Translate("S17SearchBtnText"); }
        }

        public string S17SelectBtnText
        {
            get { return Translate("S17SelectBtnText"); }
        }

        public string S17CancelBtnText
        {
            get { return Translate("S17CancelBtnText"); }
        }

        /// <summary>
        /// Column header texts are plain properties. The values displayed under each column do not
        /// pass through this class.
        /// </summary>
        public string S17HerIdColHeader
        {
            get { return Translate("S17HerIdColHeader"); }
        }

        public string S17NameColHeader
        {
            get { return Translate("S17NameColHeader"); }
        }

        public string S17ParentNameColHeader
        {
            get { return Translate("S17ParentNameColHeader"); }
        }

        public string S17InactiveColHeader
        {
            get { return Translate("S17InactiveColHeader"); }
        }

        /// <summary>
        /// The All entries supply only the label text. Whatever code builds the list decides where
        /// that label goes in it and what choosing it does.
        /// </summary>
        public string S17AllOrganizationTypes
        {
            get { return Translate("S17AllOrganizationTypes"); }
        }

        public string S17AllProfessions
        {
            get { return Translate("S17AllProfessions"); }
        }

        public string S17AllSpecialities
        {
            get { return Translate("S17AllSpecialities"); }
        }

        public string S17AllServiceTypes
        {
            get { return Translate("S17AllServiceTypes"); }
        }

        public string S17AllMunicipalities
        {
            get { return Translate("S17AllMunicipalities"); }
        }

        /// <summary>
        /// The FaxResept recipient title and the Frp button texts are separate keys from the
        /// general S17 title and buttons. A caller using the general ones will not pick up this
        /// wording.
        /// </summary>
        public string S17TitleFaxReseptRecipient
        {
            get { return Translate("S17TitleFaxReseptRecipient"); }
        }

        public string S17SelectBtnFrpRecipient
        {
            get { return Translate("S17SelectBtnFrpRecipient"); }
        }

        public string S17CancelBtnFrpRecipient
        {
            get { return Translate("S17CancelBtnFrpRecipient"); }
        }

        public string S17ValidationErrorSelectedItem
        {
            get { return Translate("S17ValidationErrorSelectedItem"); }
        }
        #endregion
        #region [ S18 Frp - Palogin ]
        
        public string S18Title
        {
            get { return Translate("S18Title"); }
        }

        public string S18PermissionToQueryRfText
        {
            get { return Translate("S18PermissionToQueryRfText"); }
            }

        public string S18PermissionToReceiveM8Text
        {
            get { return Translate("S18PermissionToReceiveM8Text"); }
            }

        /// <summary>
        /// This formats args into the rejection text, using the current culture for numbers and
        /// dates. Passing fewer arguments than the translation's placeholders need throws
        /// FormatException.
        /// </summary>
        public string S18PermissionRejected(params object[] args)
        {
            return string.Format(Translate("S18PermissionRejected"), args);
        }

        public string S18RfErrorMessage
        {
            get { return Translate("S18RfErrorMessage"); }
        }

        /// <summary>
        /// Like the other S18 labels, this one returns fixed text. It stores no consent and checks
        /// no consent.
        /// </summary>
        public string S18ConsentGivenBy
        {
            get { return Translate("S18ConsentGivenBy"); }
            }

        public string S18ValidationErrorPermissions
        {
            get { return Translate("S18ValidationErrorPermissions"); }
        }
        #endregion

        #region [ LMS-19: Template ]
        public string S19Title
        {
            get { return Translate("S19Title"); }
        }

        /// <summary>
        /// This reads its own key, S19EditTemplateTitle, which is distinct from
        /// S15EditTemplateTitle. The two titles can differ in both wording and the number of
        /// placeholders they expect.
        /// </summary>
        public string S19EditTemplateTitle(params object[] args)
        {
            return string.Format(Translate("S19EditTemplateTitle"), args);
        }

        public string S19RegisterInVib
        {
            get { return Translate("S19RegisterInVib"); }
        }

        public string S19NoSlvWarningsFound
        {
            get { return Translate("S19NoSlvWarningsFound"); }
        }

        public string S19HelfoStatusNone
        {
            get { return Translate("S19HelfoStatusNone"); }
        }

        public string S19HelfoStatusSent
        {
            get { return Translate("S19HelfoStatusSent"); }
        }

        /// <summary>
        /// The Granted and Rejected statuses take args, while None and Sent are plain properties.
        /// Only the first two can put values into their text; braces in the other two would show
        /// literally.
        /// </summary>
        public string S19HelfoStatusGranted(params object[] args)
        {
            return string.Format(Translate("S19HelfoStatusGranted"), args);
        }

        public string S19HelfoStatusRejected(params object[] args)
        {
            return string.Format(Translate("S19HelfoStatusRejected"), args);
        }

        public string S19SelectedGroupLabel
        {
            get { return Translate("S19SelectedGroupLabel"); }
        }

        public string S19InstructionsLabel
        {
            get { return Translate("S19InstructionsLabel"); }
        }

        public string S19ExpireDateLabel
        {
            get { return Translate("S19ExpireDateLabel"); }
        }

        public string S19HelfoApplicationBoxText
        {
            get { return Translate("S19HelfoApplicationBoxText"); }
        }

        public string S19RegisterHelfoApplicationReplyText
        {
            get { return Translate("S19RegisterHelfoApplicationReplyText"); }
        }

        public string S19RegisterNewHelfoApplicationText
        {
            get { return Translate("S19RegisterNewHelfoApplicationText"); }
        }

        /// <summary>
        /// Like the other S19 Helfo texts, this returns wording only. Registering an application or
        /// a reply is not done by anything in this class.
        /// </summary>
        public string S19RegisterExistingHelfoApplicationReplyText
        {
            get { return Translate("S19RegisterExistingHelfoApplicationReplyText"); }
        }
        #endregion
    }
}
