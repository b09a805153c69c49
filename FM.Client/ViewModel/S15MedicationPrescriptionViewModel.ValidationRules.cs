/*
 * Declares the view model's validation rules for a medication prescription form in a single
 * method, ConfigureValidationRules. Each rule picks one property and, optionally, lists related
 * properties with DependsOn, limits itself with When, tests with Must or MustNotBeEmpty, and
 * attaches a localized or computed message with WithMessage. Several properties carry more than
 * one rule, each covering a separate case. Date rules compare against the injected clock, and many
 * rules are skipped while a template is being created or edited, in AK mode, or for vaccines.
 */
using System;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.Utilities;
namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Validation rules

        void ConfigureValidationRules()
        {
            // Null fails, since a null nullable compared with 0 is false, and 0 fails too; only
            // positive counts pass. The rule is skipped when the package field is hidden or the
            // prescription type is LibOnly.
            RuleFor(x => x.AntallSelected)
                .DependsOn(x => x.S15PrescribableItem)
                .DependsOn(x => x.PrescriptionTypeIsLibOnly)
                .When(x => x.PakningVisible == Visibility.Visible && !x.PrescriptionTypeIsLibOnly)
                .Must(x => x > 0 && (x.HasValue ))
                .WithMessage(I18N.S15ValidationErrorAntall);

            RuleFor(x => x.MengdeSelected)
                .DependsOn(x => x.S15PrescribableItem)
                .DependsOn(x => x.PrescriptionTypeIsLibOnly)
                .When(x => x.MerkevareOrVirkestoffVisible == Visibility.Visible && !x.PrescriptionTypeIsLibOnly)
                .Must(x => x > 0 && (x.HasValue ))
                .WithMessage(I18N.S15ValidationErrorMengde);

            RuleFor(x => x.SelectedMedication)
                .Must(x => x != null)
                .WithMessage(I18N.S15ValidationErrorMedication);


            RuleFor(x => x.IsUseValid)
                .Must(x => x)
                .WithMessage(I18N.S15ValidationErrorUse);

            // An empty stop date passes; a date of today or later passes, while yesterday fails.
            RuleFor(x => x.StopDate)
                .Must(x => !x.HasValue || x.Value >= clock.Today)
                .WithMessage(I18N.S15ValidationErrorStopDate);

            // For a course of use, a stop date is required, except while editing a template or for
            // a vaccine.
            RuleFor(x => x.StopDate)
                .DependsOn(x => x.UseIsCourse)
                .DependsOn(x => x.IsEditingTemplate)
                .When(x => x.UseIsCourse && !x.IsEditingTemplate && !x.IsVaccine)
                .Must(x => x.HasValue)
                .WithMessage(I18N.S15ValidationMissingStopDateWhenUseIsCourse);

            // Requires a stop date whenever StructuredDosingHasEndDate reports an end date in the
            // structured dosing, outside template editing and vaccines.
            RuleFor(x => x.StopDate)
                .DependsOn(x => x.IsEditingTemplate)
                .When(x => !x.IsEditingTemplate && !x.IsVaccine && StructuredDosingHasEndDate())
                .Must(x => x.HasValue)
                .WithMessage(I18N.S15ValidationMissingStopDateWhenLastDosageHasStopDate);

            // The When guard ensures x.Value is read only when EstimatedEndDate has a value.
            RuleFor(x => x.EstimatedEndDate)
                .DependsOn(x => x.CanCalculateEndDate)
                .When(x => !x.CanCalculateEndDate && x.EstimatedEndDate.HasValue)
                .Must(x => x.Value >= clock.Today)
                .WithMessage(I18N.S15ValidationErrorEndDate);

            // Because && binds tighter than ||, the rule applies when the date is today or later,
            // or when ShowOverflowEndDateInformation is set. The Must passes whenever that flag is
            // false; otherwise it needs a date at most 38 months away. Example: flag true and 40
            // months gives a failure, and flag true with no date also fails, with
            // CalculateMonthsToEndDate short-circuited and never called.
            RuleFor(x => x.EstimatedEndDate)
                .DependsOn(x => x.CanCalculateEndDate)
                .When(x => x.EstimatedEndDate.HasValue && x.EstimatedEndDate.Value >= clock.Today || x.ShowOverflowEndDateInformation)
                .Must(x => !(!EstimatedEndDate.HasValue || CalculateMonthsToEndDate(x.Value) > 38) || !ShowOverflowEndDateInformation)
                .WithMessage(I18N.S15ValidationEstimatedEndDateOverflow, true);

            // Free dosing text is required only outside AK mode, when the dosing tab index is 0.
            RuleFor(x => x.DssnText)
                .When(x => !x.IsInAKMode)
                .DependsOn(x => x.SelectedDosingTabIndex)
                .When(x=> x.SelectedDosingTabIndex == 0)
                .MustNotBeNullOrWhiteSpace()
                .WithMessage(I18N.S15ValidationErrorDssn);

            // Applies outside AK mode, on the free-text dosing tab or the structured dosing tab,
            // and requires the HasDosingAndDssnText flag to be true.
            RuleFor(x => x.HasDosingAndDssnText)
                .When(x => !x.IsInAKMode)
                .DependsOn(x => x.SelectedDosingTabIndex)
                .DependsOn(x => x.IsStructuredDosingTabSelected)
                .When(x => x.SelectedDosingTabIndex == (int)KortdoseSelectedIndex.FreetextDosering ||
                x.IsStructuredDosingTabSelected)
                .Must(x => x)
                .WithMessage(I18N.S15ValidationErrorDosing);

            // The advanced dosing tab has its own flag, HasAdvancedDosingAndDssnText, but reuses
            // the same dosing error message.
            RuleFor(x => x.HasAdvancedDosingAndDssnText)
                .When(x => !x.IsInAKMode)
                .DependsOn(x => x.SelectedDosingTabIndex)
                .When(x => x.SelectedDosingTabIndex == (int)KortdoseSelectedIndex.AvansertDosering)
                .Must(x => x)
                .WithMessage(I18N.S15ValidationErrorDosing);

            // Fails for as long as ForceDssnConfirmation is true, so clearing that flag is the
            // only way to pass.
            RuleFor(x => x.ForceDssnConfirmation)
                .Must(x => !ForceDssnConfirmation)
                .WithMessage(I18N.S15ValidationErrorDssnShouldBeConfirmed);

            // The same 1000-character limit on DssnTextWithForholdsRegel is attached here and on
            // ForholdsRegelVedInntakSelected, so the error can show on either field. Null passes;
            // exactly 1000 characters passes, while 1001 fails.
            RuleFor(x => x.DssnText)
                .DependsOn(x => x.ForholdsRegelVedInntakText)
                .Must(x => DssnTextWithForholdsRegel == null || DssnTextWithForholdsRegel.Length <= 1000)
                .WithMessage(I18N.S15ValidationErrorDssnTooLong);

            RuleFor(x => x.ForholdsRegelVedInntakSelected)
                .DependsOn(x => x.DssnText)
                .Must(x => DssnTextWithForholdsRegel == null || DssnTextWithForholdsRegel.Length <= 1000)
                .WithMessage(I18N.S15ValidationErrorDssnTooLong);

            // When refund basis 2 is checked, a refund code must be selected and show as valid.
            // The message is the code's tooltip when a code is selected but invalid, and an empty
            // string when no code is selected.
            RuleFor(x => x.IsCheckedRefusjonsHjemmel2RadioButton)
                .DependsOn(x => x.IsEditingTemplate)
                .DependsOn(x => x.RefusjonskodeSelected)
                .When(x => x.IsCheckedRefusjonsHjemmel2RadioButton)
                .Must(x => RefusjonskodeSelected != null && RefusjonskodeSelected.ShowAsValid)
                .WithMessage(() => RefusjonskodeSelected != null && !RefusjonskodeSelected.ShowAsValid ? RefusjonskodeSelected.ToolTip : "");

            RuleFor(x => x.IsRefusjonValid)
                .Must(x => x)
                .WithMessage(I18N.S15RefusjonNeedsToBeAdded);

            // The prescription type check is skipped while creating or editing a template.
            RuleFor(x => x.IsPrescriptionTypeValid)
                .DependsOn(x => x.PrescriptionTypeIsErpUrp)
                .DependsOn(x => x.PrescriptionTypeIsFrp)
                .DependsOn(x => x.PrescriptionTypeIsTrp)
                .DependsOn(x => x.PrescriptionTypeIsLibOnly)
                .When(x => !x.IsEditingTemplate && !x.IsCreatingNewTemplate)
                .Must(x => x)
                .WithMessage(I18N.S15ValidationErrorPrescriptionType);

            // Fails when IsAorBClassMedicationWithReIterationButNoRefusjon reports true; the
            // dependencies list the refund radio buttons, the refund code and the medication
            // classification it depends on.
            RuleFor(x => x.ReIteration)
                .DependsOn(x => x.IsCheckedRefusjonsHjemmel2RadioButton)
                .DependsOn(x => x.IsCheckedRefusjonsHjemmel3RadioButton)
                .DependsOn(x => x.IsCheckedRefusjonsHjemmel4RadioButton)
                .DependsOn(x => x.IsCheckedRefusjonsHjemmelYrkesskadeButton)
                .DependsOn(x => x.RefusjonskodeSelected)
                .DependsOn(x => x.MedicationClassification)
                .Must(x => !IsAorBClassMedicationWithReIterationButNoRefusjon())
                .WithMessage(I18N.S15ValidationErrorReitButNoRef);

            // A drug authorization reason is required when the prescribable item demands
            // authorization and the type is not LibOnly.
            RuleFor(x => x.DrugAuthorizationRequestReason)
                .DependsOn(x => x.S15PrescribableItem)
                .DependsOn(x => x.PrescriptionTypeIsLibOnly)
                .When(x => x.S15PrescribableItem.RequiresDrugAuthorization && !PrescriptionTypeIsLibOnly)
                .MustNotBeEmpty()
                .WithMessage(I18N.S15ValidationErrorDrugAuthorization);
            
            // The selected short dose must be a blank line or a non-outdated S15KortdoseItem; null
            // or any other type fails.
            RuleFor(x => x.KortdoseSelected)
                .Must(x => x is S15KortdoseBlankLine || (x is S15KortdoseItem && !((S15KortdoseItem)x).IsOutdated))
                .WithMessage(I18N.S15ValidationErrorKortdoseOutdated);

            // Structured dosing becomes mandatory only when it is missing outside templates and AK
            // mode, and the medication's short form V matches an entry in storedForms. The null
            // checks come before Any so the chain never dereferences a missing item or form. Here
            // a blank line also fails, unlike the rule above.
            RuleFor(x => x.KortdoseSelected)
                .When(x => x.IsMissingStructuredDosing
                    && !x.IsEditingTemplate
                    && !x.IsCreatingNewTemplate
                    && !x.IsInAKMode
                    && SelectedMedication != null
                    && SelectedMedication.PrescribableItem != null
                    && SelectedMedication.PrescribableItem.LegemiddelformKort != null
                    && storedForms != null
                    && storedForms.Any(f =>  f.V == SelectedMedication.PrescribableItem.LegemiddelformKort.V))
                .Must(x => x is S15KortdoseItem && !((S15KortdoseItem)x).IsOutdated)
                .WithMessage(I18N.S15ValidationRuleIsMissingStructuredDosing, true);

            // No medication passes this rule; the SelectedMedication rule above already reports
            // that case.
            RuleFor(x => x.SelectedMedication)
                .Must(x => x == null || !x.IsOutdated)
                .WithMessage(I18N.S15ValidationErrorPackageOutdated);

            // Fails while IsReasonForSelectingMedicineWithCaveMissing reports true.
            RuleFor(x => x.ReasonForIgnoringCave)
                .Must(x => !IsReasonForSelectingMedicineWithCaveMissing())
                .WithMessage(I18N.S15ValidationErrorReasonForSelectingMedicationWithCave);

            // Text for the generic substitution is required only when its checkbox is unchecked.
            RuleFor(x => x.GenericSubstitutionText)
                .DependsOn(x => x.IsCheckedGenericSubstitutionCheckBox)
                .When(x => !x.IsCheckedGenericSubstitutionCheckBox)
                .MustNotBeEmpty()
                .WithMessage(I18N.S15ValidationErrorGenericSubstitutionTextMustNotBeEmpty);

            // The message comes from GetInstituertAvTooltip rather than a fixed resource.
            RuleFor(x => x.InstituertAv)
                .DependsOn(x => x.InstituertAvIsRequired)
                .When(x => x.InstituertAvIsRequired && !IsCreatingNewTemplate && !IsEditingTemplate)
                .MustNotBeEmpty()
                .WithMessage(GetInstituertAvTooltip);

            // Covers a missing discharge date at a hospital: the guard requires the date to be
            // empty, so the Must always fails whenever the guard holds.
            RuleFor(x => x.DischargeDate)
                .DependsOn(x => x.DischargeDateEnabled)
                .When(x => !x.IsCreatingNewTemplate && !x.IsEditingTemplate && x.DischargeDateEnabled && !x.DischargeDate.HasValue && x.Context.LocalOrganizationIsHospital)
                .Must(x => x.HasValue && (!Context.AdmissionDateTime.HasValue || (x.Value >= Context.AdmissionDateTime.Value.Date)))
                .WithMessage(I18N.S15ValidationRuleDischargeDateMissingOrInvalid);

            // Covers a present discharge date: it must fall on or after the date part of the
            // admission time, and it fails if there is no admission time. Example: admission at
            // 23:00 on a day and discharge that same day passes.
            RuleFor(x => x.DischargeDate)
                .DependsOn(x => x.DischargeDateEnabled)
                .When(x => !x.IsCreatingNewTemplate && !x.IsEditingTemplate && x.DischargeDateEnabled && x.DischargeDateEnabled && x.DischargeDate.HasValue && x.Context.LocalOrganizationIsHospital)
                .Must(x => x.HasValue && Context.AdmissionDateTime.HasValue && x.Value >= Context.AdmissionDateTime.Value.Date)
                .WithMessage(I18N.S15ValidationRuleDischargeDateMissingOrInvalid);

            // A reason is required when a stop date is set outside a course of use, if
            // StopReasonIsRequired holds, and never for vaccines or template editing.
            RuleFor(x => x.StopReasonText)
                .DependsOn(x => x.StopDate)
                .DependsOn(x => x.UseIsCourse)
                .DependsOn(x => x.StopReasonIsRequired)
                .When(x => x.StopDate.HasValue && !x.UseIsCourse && StopReasonIsRequired && !IsVaccine && !IsEditingTemplate)
                .Must(x => !string.IsNullOrWhiteSpace(x))
                .WithMessage(I18N.S15ValidationRuleStopDateReasonMissing);

            // Whitespace-only text counts as missing.
            RuleFor(x => x.ChangeReasonText)
                .Must(x => !string.IsNullOrWhiteSpace(x))
                .DependsOn(x => x.ChangeReasonIsRequired)
                .When(x => x.ChangeReasonIsRequired)
                .WithMessage(I18N.S15ValidationRuleChangeReasonMissing);

            // A template name is required only when editing an existing template, not when
            // creating a new one.
            RuleFor(x => x.TemplateName)
                .DependsOn(x => x.IsEditingTemplate)
                .DependsOn(x => x.IsCreatingNewTemplate)
                .When(x => x.IsEditingTemplate && !x.IsCreatingNewTemplate)
                .MustNotBeEmpty()
                .WithMessage(I18N.S15TemplateNameMissing);

            // An issuing organization is required only when that section is visible and
            // OrganizationList has at least one entry.
            RuleFor(x => x.SelectedOrganization)
                .When(x => x.ReseptIssuedByVisibility == Visibility.Visible && x.OrganizationList.Any())
                .Must(x => x != null)
                .WithMessage(I18N.S15ValidationErrorOrganization);

            // The null guard comes before reading x.Value; a delivery date earlier than today
            // fails.
            RuleFor(x => x.FirstDeliveryDate)
               .When(x => x.FirstDeliveryDate != null)
               .Must(x => x.Value >= clock.Today)
               .WithMessage(I18N.S15ValidationRuleFirstDeliveryDate);

            RuleFor(x => x.DeliveryModesNotNeededOrValid)
              .Must(x => x)
              .WithMessage(I18N.S15ValidationErrorDeliveryMode);

            // Non-blank text passes; blank text passes only if ToDecimal returns a value for it.
            // The companion rule checks the decimal separator.
            RuleFor(x => x.AKAnbInrNibaInitial)
                .When(x => x.IsInAKMode)
                .Must(x => !string.IsNullOrWhiteSpace(x) || x.ToDecimal() != null)
                .WithMessage(I18N.S15InitialAnbInrNibaMandatory);

            RuleFor(x => x.AKAnbInrNibaInitial)
                .When(x => x.IsInAKMode)
                .Must(x => IsUsingCorrectDecimalCharacter(x))
                .WithMessage(() =>  I18N.S15InvalidNumberFormat);

            RuleFor(x => x.AKAnbInrNibaFinal)
                .When(x => x.IsInAKMode)
                .Must(x => !string.IsNullOrWhiteSpace(x) || x.ToDecimal() != null)
                .WithMessage(I18N.S15FinalAnbInrNibaMandatory);

            RuleFor(x => x.AKAnbInrNibaFinal)
                .When(x => x.IsInAKMode)
                .Must(x => IsUsingCorrectDecimalCharacter(x))
                .WithMessage(() => I18N.S15InvalidNumberFormat);

            // The message is computed from the current AKInr at display time.
            RuleFor(x => x.AKInr)
                .When(x => x.IsInAKMode)
                .Must(x => IsValidInrInput(x))
                .WithMessage(() => GetAkInrErrorMessage(AKInr));

            // Sunday checks only the week-1 visibility, while Monday through Saturday apply when
            // either the week-1 or the week-2 field is visible. Each day delegates the check and
            // the message to shared helpers, passing its DayOfWeek.
            RuleFor(x => x.AKSonValue)
                .DependsOn(x => x.AKSonEnabled)
                .When(x => x.IsInAKMode && x.AKSonWeek1Visibility == Visibility.Visible)
                .Must(x => AkDayDosingIsValid(DayOfWeek.Sunday, AKSonValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Sunday, AKSonValue));

            RuleFor(x => x.AKManValue)
                .DependsOn(x => x.AKManEnabled)
                .When(x => x.IsInAKMode && (x.AKManWeek1Visibility == Visibility.Visible || x.AKManWeek2Visibility == Visibility.Visible))
                .Must(x => AkDayDosingIsValid(DayOfWeek.Monday, AKManValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Monday, AKManValue));

            RuleFor(x => x.AKTirsValue)
                .DependsOn(x => x.AKTirsEnabled)
                .When(x => x.IsInAKMode && (x.AKTirsWeek1Visibility == Visibility.Visible || x.AKTirsWeek2Visibility == Visibility.Visible))
                .Must(x => AkDayDosingIsValid(DayOfWeek.Tuesday, AKTirsValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Tuesday, AKTirsValue));

            RuleFor(x => x.AKOnsValue)
                .DependsOn(x => x.AKOnsEnabled)
                .When(x => x.IsInAKMode && (x.AKOnsWeek1Visibility == Visibility.Visible || x.AKOnsWeek2Visibility == Visibility.Visible))
                .Must(x => AkDayDosingIsValid(DayOfWeek.Wednesday, AKOnsValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Wednesday, AKOnsValue));

            RuleFor(x => x.AKTorsValue)
                .DependsOn(x => x.AKTorsEnabled)
                .When(x => x.IsInAKMode && (x.AKTorsWeek1Visibility == Visibility.Visible || x.AKTorsWeek2Visibility == Visibility.Visible))
                 .Must(x => AkDayDosingIsValid(DayOfWeek.Thursday, AKTorsValue))
                 .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Thursday, AKTorsValue));

            RuleFor(x => x.AKFreValue)
                .DependsOn(x => x.AKFreEnabled)
                .When(x => x.IsInAKMode && (x.AKFreWeek1Visibility == Visibility.Visible || x.AKFreWeek2Visibility == Visibility.Visible))
                .Must(x => AkDayDosingIsValid(DayOfWeek.Friday, AKFreValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Friday, AKFreValue));

            RuleFor(x => x.AKLorValue)
                .DependsOn(x => x.AKLorEnabled)
                .When(x => x.IsInAKMode && (x.AKLorWeek1Visibility == Visibility.Visible || x.AKLorWeek2Visibility == Visibility.Visible))
                .Must(x => AkDayDosingIsValid(DayOfWeek.Saturday, AKLorValue))
                .WithMessage(() => GetAkDosingDayErrorMessage(DayOfWeek.Saturday, AKLorValue));

            // The weekly dose is checked only while its field is enabled in AK mode.
            RuleFor(x => x.AKUkeDose)
                .When(x => x.IsInAKMode && x.AKUkeDoseEnabled)
                .Must(x => AkUkeDoseIsValid(x))
                .WithMessage(() => GetAkUkeDoseErrorMessage(AKUkeDose));

            // The three AK dates below must be set and not earlier than today.
            RuleFor(x => x.AKNesteKontroll)
                .When(x => x.IsInAKMode)
                .Must(x => x.HasValue && x.Value >= clock.Today)
                .WithMessage(I18N.S15NesteKontrollMandatoryWithDatesBiggerThanNow);

            RuleFor(x => x.AKNesteInrKontroll)
               .When(x => x.IsInAKMode)
               .Must(x => x.HasValue && x.Value >= clock.Today)
               .WithMessage(I18N.S15NesteInrKontrollMandatory);

            RuleFor(x => x.AKDosingDato)
                .When(x => x.IsInAKMode)
                .Must(x => x.HasValue && x.Value >= clock.Today)
                .WithMessage(I18N.S15DosingDatoMandatoryWithDatesBiggerThanNow);

            // The INR control date must be set and not after today. It may instead be absent or in
            // the future if AKInr is exactly "?" and the prescription is being edited or not
            // renewed.
            RuleFor(x => x.AKInrControlDate)
                .When(x => x.IsInAKMode)
                .DependsOn(x => x.AKInr)
                .Must(x => (x.HasValue && x.Value <= clock.Today) || ((PrescriptionBeingEdited || !IsRenewing) && AKInr == "?"))
                .WithMessage(I18N.S15InvalidInrControlDate);

            // Indication and SelectedIndicationText each depend on the other, and either non-blank
            // value satisfies both rules in AK mode.
            RuleFor(x => x.Indication)
                .When(x => x.IsInAKMode)
                .Must(x => !string.IsNullOrWhiteSpace(x) || !string.IsNullOrWhiteSpace(SelectedIndicationText))
                .DependsOn(x => x.SelectedIndicationText)
                .WithMessage(I18N.S15IndicationIsMandatory);

            RuleFor(x => x.SelectedIndicationText)
                .When(x => x.IsInAKMode)
                .Must(x => !string.IsNullOrWhiteSpace(x) || !string.IsNullOrWhiteSpace(Indication))
                .DependsOn(x => x.Indication)
                .WithMessage(I18N.S15IndicationIsMandatory);

            RuleFor(x => x.IsPrescriberValidOrNotNeeded)
                .Must(x => x)
                .WithMessage(I18N.S15PrescriberMustBeLocal);

            // Validity of the application field is delegated to validateBruksomrade.
            RuleFor(x => x.Application)
                .Must(x => validateBruksomrade.IsValid(x))
                .WithMessage(I18N.S15ValidationErrorBruksomrade);

            // The lifetime date must be strictly after today and no later than one year from
            // today. Tomorrow passes; today fails; exactly one year ahead passes, and one day
            // beyond fails.
            RuleFor(x => x.MedicationLifetime)
                .When(x => !x.IsCreatingNewTemplate && !x.IsEditingTemplate && x.IsMedicationLifetimeEnabled)
                .Must(x => x.Date > clock.Now.Date && x.Date <= clock.Now.Date.AddYears(1))
                .WithMessage(I18N.S15MedicationLifetimeValidityWarning);

            // Listing IsNotFertileWomanChecked as a dependency ties this flag to the checkbox.
            RuleFor(x => x.MedicationLifetimeIsValid)
                .DependsOn(x => x.IsNotFertileWomanChecked)
                .Must(x => x)
                .WithMessage(I18N.S15MedicationLifetimeValidityfertileWomenWarning);

            // Null comments are skipped; up to 200 characters pass, and 201 fails.
            RuleFor(x => x.Comment)
             .When(x => x.Comment != null)
             .Must(x => x.Length <= 200)
             .WithMessage(I18N.S15ValidationErrorCommentLength);
        }
        #endregion
    }
}
