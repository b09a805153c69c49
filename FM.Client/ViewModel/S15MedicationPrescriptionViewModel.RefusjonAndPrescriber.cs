/*
 * Sets up the reimbursement (refusjon) and prescriber parts of one prescription's view model and
 * keeps the stop date and structured dosing in step. ConfigureRefusjonsKodeField reads a
 * configuration from s15RefusjonConfigProvider, enables and checks the legal-basis buttons from
 * refHjemmel, rebuilds the code list, and restores either the earlier selection or the code
 * imported from an old Vib item. ConfigureHelfoApplicationStatus reloads the paragraph 3 and
 * yrkesskade Helfo application lists, then refreshes save state, reimbursement validity and
 * prescription lifetime. UpdatePrescriber picks the prescriber from privilege checks and the
 * shared Context. SetStopDateByDosing and SynchSDbyStopDate write across stop date and dosing
 * while raising flags that are cleared afterwards.
 */
using VALMEBEX.Client.Framework;
using Valmebex.Common;
namespace FM.Client.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Printing;
    using System.Windows;

    using FM.Client.Framework;
    using FM.Client.ViewModel.HelperClasses;
    using FM.Client.ViewModel.HelperClasses.S15;
    using FM.Client.ViewModel.HelperClasses.StructuredDosing;
    using FM.Common;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.Framework;
    using FM.Common.Utilities;

    using Client.ViewModel.HelperClasses.S15;
    using Client.ViewModel.HelperClasses.StructuredDosing;


    using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;

    /// <summary>
    /// This is a UI class which handles the details of one prescription added to the m30message.
    /// </summary>
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>,
        IPopupViewModel, IContextChangeParticipant
    {
        private void ConfigureRefusjonsKodeField()
        {
            // Captured before RefusjonskodeList is replaced below, because the old selected
            // instance will not be in the new list. It is matched again later by code value.
            IRefusjonskodeViewer selectedRefkode = this.RefusjonskodeSelected;

            // The configuration depends on the prescribable object, the patient's limited info
            // (null when there is no patient), the user, the instituting party converted with
            // CreateForVib, the responsible institution and whether a template is being edited.
            var config = this.s15RefusjonConfigProvider.GetConfig(this.S15PrescribableItem.PrescribableObject, this.Context.Patient?.LimitedInfo, this.Context.User, this.InstitutedBy.CreateForVib(), this.Context.ResponsibleInstitution, this.IsEditingTemplate);

            // When H-prescription is available it takes over: paragraph 2 and 4 are disabled even
            // if the configuration allows them. For example, IsParagraph2Available true with
            // IsHPrescriptionAvailable true gives a disabled paragraph 2 button.
            this.IsEnabledRefusjonsHjemmel2RadioButton = config.IsParagraph2Available && !config.IsHPrescriptionAvailable;
            this.IsEnabledRefusjonsHjemmel4RadioButton = config.IsParagraph4Available && !config.IsHPrescriptionAvailable;
            this.IsEnabledRefusjonsHjemmelHPrescriptionButton = config.IsHPrescriptionAvailable;

            // Paragraph 2 conditions are kept in a field, separate from the code list built next.
            this.conditionList = config.Paragraph2Conditions;

            // Must set this list before we set the check state of the Refhjemmel radio buttons.
            this.RefusjonskodeList =
                new ObservableCollection<IRefusjonskodeViewer>(config.Paragraph2Codes.OrderBy(x => x.DisplayName));

            // Each of the four basis buttons follows one rule. If the H-prescription button is
            // enabled, it is unchecked. Otherwise, if refHjemmel is known, it is checked only when
            // refHjemmel equals its basis. Otherwise it keeps its current state. For example, with
            // refHjemmel equal to ReimbursementBasis3 and no H-prescription, only button 3 ends up
            // checked.
            this.IsCheckedRefusjonsHjemmel2RadioButton = this.IsEnabledRefusjonsHjemmelHPrescriptionButton
                ? false
                : this.refHjemmel != null ? this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2) : this.IsCheckedRefusjonsHjemmel2RadioButton;
            this.IsCheckedRefusjonsHjemmel3RadioButton = this.IsEnabledRefusjonsHjemmelHPrescriptionButton
                ? false
                : this.refHjemmel != null ? this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3) : this.IsCheckedRefusjonsHjemmel3RadioButton;
            this.IsCheckedRefusjonsHjemmel4RadioButton = this.IsEnabledRefusjonsHjemmelHPrescriptionButton
                ? false
                : this.refHjemmel != null ? this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis4) : this.IsCheckedRefusjonsHjemmel4RadioButton;
            this.IsCheckedRefusjonsHjemmelYrkesskadeButton = this.IsEnabledRefusjonsHjemmelHPrescriptionButton
                ? false
                : this.refHjemmel != null ? this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade) : this.IsCheckedRefusjonsHjemmelYrkesskadeButton;

            // Unlike the other buttons, the H-prescription check is recomputed only when
            // H-prescription is available and refHjemmel is set. In every other case it keeps its
            // current value.
            this.IsCheckedRefusjonsHjemmelHPrescriptionButton = (config.IsHPrescriptionAvailable && this.refHjemmel != null)
                ? this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
                : this.IsCheckedRefusjonsHjemmelHPrescriptionButton;

            // Runs after all check states are assigned, so visibility is based on the final
            // states.
            this.UpdateRefusjonRadioButtonVisibility();

            // The stored paragraph 3 application settings are applied only when the basis is
            // paragraph 3.
            if (this.ref3AppConfig != null && this.refHjemmel != null && this.refHjemmel.Equals(CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3))
            {
                // Finish-only is true only when PrepareApplicationOnly holds an explicit true. A
                // missing value counts as false.
                this.IsCheckedFinishOnlyApplication3 = this.ref3AppConfig.PrepareApplicationOnly.HasValue && this.ref3AppConfig.PrepareApplicationOnly.Value;
                // An explicit PrepareApplicationAndPrescription value wins. When it is null, the
                // option is the opposite of finish-only, so two null values give finish-only false
                // and application-and-prescription true.
                this.IsCheckedPrepareApplicationAndPrescription3 = this.ref3AppConfig.PrepareApplicationAndPrescription.HasValue
                    ? this.ref3AppConfig.PrepareApplicationAndPrescription.Value
                    : !this.IsCheckedFinishOnlyApplication3;
            }

            // First choice: restore the code that was selected before the list was rebuilt. The
            // restore also runs when no match is found, because the helper handles a null match.
            if (selectedRefkode != null && this.RefusjonskodeList != null)
            {
                // Matches on the code value V only, so the new list's instance takes the place of
                // the old one.
                var selected = this.RefusjonskodeList.FirstOrDefault(x => x.Refusjonskode.V == selectedRefkode.Refusjonskode.V);
                this.EnsureSelectedRefusjonskodeIsSelected(selected, selectedRefkode.Refusjonskode, config.InvalidParagraph2Codes);
            }

            // If no Refusjonskode is selected, we try to use the RefKode from the existing Vib item.
            else if (this.refKodeFromOldVibItem != null)
            {
                // The imported code goes to the reimbursement-code list for every basis except
                // H-prescription. If the list is null and the basis is not H-prescription, nothing
                // is restored.
                if (this.RefusjonskodeList != null && this.refHjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
                {
                    // The match uses == after casting the stored code to CodedValue, so the result
                    // depends on that type's equality operator.
                    var selected = this.RefusjonskodeList.Where(kode => kode.Refusjonskode == (CodedValue)this.refKodeFromOldVibItem).FirstOrDefault();
                    this.EnsureSelectedRefusjonskodeIsSelected(selected, this.refKodeFromOldVibItem, config.InvalidParagraph2Codes);
                }
                else if (this.refHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
                {
                    // For H-prescription, the old item's code is used as the selected diagnosis,
                    // not as a reimbursement code.
                    this.SelectedDiagnosisForHPrescription = (CodedValue)this.refKodeFromOldVibItem;
                }
            }
        }

        /// <summary>
        /// Ensures that a refusjonssjode is selected. If no code is in the current list of refusjonsjodes, a new code will be added to the list and set as the selected refusjonsjode.
        /// </summary>
        /// <param name="selectedRefusjonskode">The refusjonsjode to ensure is selected.</param>
        /// <param name="refKode">The refusjonsjode that is in the original vilkar.</param>
        /// <param name="existingInvalidCodes">A list of codes which are known to NOT be valid.</param>
        private void EnsureSelectedRefusjonskodeIsSelected(IRefusjonskodeViewer selectedRefusjonskode, CV refKode, IList<CV> existingInvalidCodes)
        {
            // If the refusjonjodes we've retrieved doesn't have the same code in it or if there's no selected code, we add one into the list.
            if (selectedRefusjonskode == null && this.refHjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis2)
            {
                // A placeholder entry is made only for paragraph 2. Its label says the code is
                // from the wrong coding system when the configuration lists it as invalid, and
                // otherwise says the code is invalid.
                var newselected = new RefusjonskodeViewer(refKode, existingInvalidCodes.Contains(refKode) ? I18N.S15RefKodeFromWrongCodingSystem : I18N.S15InvalidRefKode);
                // The placeholder is appended after the sorted list, so it does not follow the
                // DisplayName order.
                this.RefusjonskodeList.Add(newselected);

                selectedRefusjonskode = newselected;
                // The paragraph 2 button is enabled even if the configuration disabled it, so the
                // restored code can still be reached.
                this.IsEnabledRefusjonsHjemmel2RadioButton = true;
            }

            // For any other basis with no match, the selection becomes null.
            this.RefusjonskodeSelected = selectedRefusjonskode;
        }

        /// <summary>
        /// Clears and reloads Helfo application status for paragraph 3 and for yrkesskade. It then
        /// notifies the save button, revalidates reimbursement and extends the prescription
        /// lifetime. Those last steps also run when nothing was loaded.
        /// </summary>
        private void ConfigureHelfoApplicationStatus()
        {
            // Clear currently handled application.
            this.Selected3HelfoApplication = null;
            // Both selections and lists are cleared first. If the item is null or is not one of
            // the five supported kinds, no stale applications remain.
            this.HelfoApplications3List.Clear();

            this.SelectedYrkesskadeHelfoApplication = null;
            this.HelfoApplicationsYrkesskadeList.Clear();

            // Find Helfo applications.
            if (this.S15PrescribableItem != null && (
                this.S15PrescribableItem.IsLegemiddelMerkevare ||
                this.S15PrescribableItem.IsLegemiddelPakning ||
                this.S15PrescribableItem.IsLegemiddelVirkestoff ||
                this.S15PrescribableItem.IsFreeTextMedication ||
                this.S15PrescribableItem.IsPreparation))
            {
                // Provide status on Helfo applications for legemiddel/free text prescribable and paragraph 3
                this.HelfoApplications3List =
                    this.helfoApplicationStatusProvider.GetStatus(
                        this.S15PrescribableItem.Legemiddel,
                        this.S15PrescribableItem.FreeTextMedicationId,
                        this.S15PrescribableItem.PreparationId,
                        CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3,
                        this.Context.Patient.HelfoApplication);

                // The first application returned by the provider becomes the default selection. An
                // empty list gives no selection.
                this.Selected3HelfoApplication = (this.HelfoApplications3List.Count > 0) ? this.HelfoApplications3List[0] : null;

                // The maximum daily dose label is shown only when at least one application has a
                // value and every application with a value uses the OMEQ unit, matched by its DN
                // or its V, ignoring case. For example, values of 60 and 90 in OMEQ show the
                // description of 90, while one value in another unit clears the label.
                if (this.HelfoApplications3List.Any(h => h.MaximumDailyDoseValue.HasValue) &&
                    this.HelfoApplications3List.Where(h => h.MaximumDailyDoseValue.HasValue).All(
                        h => h.MaximumDailyDoseUnit.Equals(this.codingSystems.PackageSizeUnit.OMEQ.DN, StringComparison.CurrentCultureIgnoreCase) ||
                        h.MaximumDailyDoseUnit.Equals(this.codingSystems.PackageSizeUnit.OMEQ.V, StringComparison.CurrentCultureIgnoreCase)))
                {
                    // The Any check ensures that a value exists. A descending sort puts null
                    // values last, so the first entry is the largest dose.
                    this.HelfoApplication3MaxDailyDose = I18N.S15ApplicationListMaxDailyDose(
                        this.HelfoApplications3List.OrderByDescending(x => x.MaximumDailyDoseValue).FirstOrDefault().MaximumDailyDoseDescription);
                }
                else
                {
                    // Cleared so that a label from a previous item is not kept.
                    this.HelfoApplication3MaxDailyDose = null;
                }

                // Provide status on Helfo applications for legemiddel/free text prescribable and yrkesskaderesept
                this.HelfoApplicationsYrkesskadeList =
                    this.helfoApplicationStatusProvider.GetStatus(
                        this.S15PrescribableItem.Legemiddel,
                        this.S15PrescribableItem.FreeTextMedicationId,
                        this.S15PrescribableItem.PreparationId,
                        CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade,
                        this.Context.Patient.HelfoApplication);

                // Same default-selection rule as paragraph 3, applied to the yrkesskade list.
                this.SelectedYrkesskadeHelfoApplication = (this.HelfoApplicationsYrkesskadeList.Count > 0) ? this.HelfoApplicationsYrkesskadeList[0] : null;

                // Same unit rule as paragraph 3: the label appears only if every valued entry uses
                // OMEQ.
                if (this.HelfoApplicationsYrkesskadeList.Any(y => y.MaximumDailyDoseValue.HasValue) &&
                    this.HelfoApplicationsYrkesskadeList.Where(y => y.MaximumDailyDoseValue.HasValue).All(
                        y => y.MaximumDailyDoseUnit.Equals(this.codingSystems.PackageSizeUnit.OMEQ.DN, StringComparison.CurrentCultureIgnoreCase) ||
                        y.MaximumDailyDoseUnit.Equals(this.codingSystems.PackageSizeUnit.OMEQ.V, StringComparison.CurrentCultureIgnoreCase)))
                {
                    this.YrkesskadeMaxDailyDose = I18N.S15ApplicationListMaxDailyDose(
                        this.HelfoApplicationsYrkesskadeList.OrderByDescending(x => x.MaximumDailyDoseValue).FirstOrDefault().MaximumDailyDoseDescription);
                }
                else
                {
                    // Cleared when no entry has a value or the units are mixed.
                    this.YrkesskadeMaxDailyDose = null;
                }
            }

            // The save-button callback is optional, so it is called only when one was supplied.
            if (this.updateSaveButtonStatus != null)
            {
                this.updateSaveButtonStatus();
            }

            // Reimbursement validity and lifetime are recomputed after the lists change, whether
            // or not any applications were found.
            this.UpdateIsRefusjonValid();
            this.ExtendPrescriptionLifetimeBasedOnRefusjon();
        }

        /// <summary>
        /// Does nothing while Context is null. Otherwise it refreshes the flags that depend on the
        /// context, patient identity and hyperlinks.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            if (this.Context != null)
            {
                this.AllowForholdsregelWithStructuredDosing = this.Context.CanDoLocalEditsOnImport;
                // Delivery modes are visible only when the local organization is PLO, and
                // collapsed otherwise.
                this.DeliveryModesVisibility = this.Context.LocalOrganizationIsPlo ? Visibility.Visible : Visibility.Collapsed;
                if (this.Context.Patient != null && this.Context.Patient.Patient != null)
                {
                    Patient patient = this.Context.Patient.Patient;
                    // Whitespace counts as missing. For example, an empty Fnr with a blank Dnr
                    // makes both missing.
                    this.PatientIsMissingBothFnrAndDnr = string.IsNullOrWhiteSpace(patient.Fnr) && string.IsNullOrWhiteSpace(patient.Dnr);
                    // A help number only counts when the patient has neither a national identity
                    // nor a D number, unless the patient is already marked as having one.
                    this.PatientHasHjelpenummer = patient.PatientHasHjelpenummer || (this.PatientIsMissingBothFnrAndDnr && !string.IsNullOrWhiteSpace(patient.Hnr));
                    // Hyperlinks are read only when a patient is present. If there is no patient,
                    // the previous list and tooltip stay as they are.
                    this.Hyperlinks = this.Context.ResponsibleInstitutionHyperlinks;
                    if (this.Hyperlinks != null)
                    {
                        // Builds one bulleted line per link name. Links named A and B become "•
                        // A", a newline, then "• B".
                        string element = string.Join("\n", this.Hyperlinks.Select(x => string.Format("• {0}", x.Name)));
                        this.ExternalInformationSourcesTooltip = I18N.S15ExternalInformationSourcesTooltip(element).Trim();
                    }
                }

                // The prescription type is initialized from the new context's default. This
                // happens even when no patient is set.
                this.InitializePrescriptionType(newValue.DefaultPrescriptionType);
            }
        }

        /// <summary>
        /// Updates the SelectedPrescriber field and the PrescriberSignature field.
        /// </summary>
        private void UpdatePrescriber()
        {
            // When editing a template or when no user is in context, the prescriber name is only
            // cleared. In both cases validity is still recomputed at the end.
            if (!this.IsEditingTemplate && this.Context != null && this.Context.User != null)
            {
                User currentUser = this.Context.User;
                // Falls back to the current user when there is no selected prescriber, when it has
                // no user, or when it is empty.
                User selectedUser = (this.SelectedPrescriber?.User == null || this.SelectedPrescriber.IsEmpty) ? currentUser : this.SelectedPrescriber.User;

                // Asks whether the current user may create this prescription for the selected
                // user. The inputs are H-prescription validation, hospital setting, ATC code,
                // whether any reimbursement basis other than none is checked, whether
                // H-prescription is checked, whether the SLV application is visible, and patient
                // info.
                var canCreatePrescription = this.checkUserPrivilege.CanPrescribePrescription(
                    currentUser, 
                    selectedUser,
                    this.validateForHPrescriptions,
                    this.Context.LocalOrganizationIsHospital,
                    this.Atc, 
                    !this.IsCheckedRefusjonsHjemmelNoneRadioButton,
                    this.IsCheckedRefusjonsHjemmelHPrescriptionButton,
                    this.IsSlvSoknadVisible,
                    this.Context.Patient?.LimitedInfo);

                // Adding a prescriber is allowed for LIB-only prescriptions, or when the user has
                // that privilege but cannot prescribe this one personally.
                this.CanAddPrescriber = this.PrescriptionTypeIsLibOnly || (this.checkUserPrivilege.CanAddPrescriber(currentUser) && !canCreatePrescription);

                // To be the responsible prescriber, the user must be able to create the
                // prescription and pass ShouldInitializePrescriber. For a draft, the user must
                // also be able to accept or reject prescriptions.
                var hasValidRoleToBeResponsible = canCreatePrescription && this.checkUserPrivilege.ShouldInitializePrescriber(
                    currentUser,
                    selectedUser,
                    this.Atc,
                    !this.IsCheckedRefusjonsHjemmelNoneRadioButton,
                    this.IsSlvSoknadVisible,
                    this.Context.Patient?.LimitedInfo)
                    && ((this.isDraft && this.checkUserPrivilege.CanAcceptOrRejectPrescriptions(currentUser, true))
                    || !this.isDraft);

                // True only when the context prescriber has an Id that differs from the current
                // user's Id.
                var isPrescriberDifferentFromCurrentUser = this.Context.Prescriber != null && this.Context.Prescriber.Id.HasValue && this.Context.Prescriber.Id.Value != this.Context.User.Id;

                // Starts empty, so the later steps decide who the prescriber is.
                var newPrescriber = new Prescriber();
                if (this.SelectedPrescriber != null)
                {
                    // When a prescriber is already selected, the context prescriber is kept only
                    // for a draft that the user may accept or reject, if a prescriber is needed
                    // and either the user has a valid role or the context prescriber is someone
                    // else.
                    if ((this.Context.Prescriber != null && !this.IsPrescriberNotNeeded() && (hasValidRoleToBeResponsible || isPrescriberDifferentFromCurrentUser)) && canCreatePrescription &&
                        (this.isDraft && this.checkUserPrivilege.CanAcceptOrRejectPrescriptions(currentUser, true)))
                    {
                        // We are editing a FB in Edit mode, keep the prescriber in context..
                        newPrescriber = this.Context.Prescriber;
                    }
                }

                // A user with a valid role becomes the prescriber, which overrides the value kept
                // above.
                if (hasValidRoleToBeResponsible)
                {
                    this.CanAddPrescriber = this.CanAddPrescriber || this.PrescriptionTypeIsLibOnly;
                    newPrescriber = this.prescriberHandler.GetPrescriber(this.Context.User);
                }
                else
                {
                    // Otherwise, a responsible doctor other than the current user is tried. If
                    // there is none, a local prescriber is tried. Both calls receive the candidate
                    // built so far.
                    if (this.Context.ResponsibleDoctorId.HasValue && !this.Context.ResponsibleDoctorId.Equals(currentUser.Id))
                    {
                        newPrescriber = this.prescriberHandler.GetPrescriberIfDifferent(newPrescriber, this.Context.ResponsibleDoctorId.Value);
                    }
                    else
                    {
                        newPrescriber = this.prescriberHandler.GetLocalPrescriberIfExists(newPrescriber);
                    }
                }

                // The selection is updated only when the candidate differs from it.
                if (this.SelectedPrescriber == null || !this.SelectedPrescriber.Equals(newPrescriber))
                {
                    // An empty candidate never replaces an existing selection.
                    this.SelectedPrescriber = (this.SelectedPrescriber != null && newPrescriber.IsEmpty) ? this.SelectedPrescriber : newPrescriber;
                    if (!this.SelectedPrescriber.Equals(this.Context.Prescriber) && this.SelectedPrescriber != null && !this.SelectedPrescriber.IsEmpty)
                    {
                        // Only a non-empty prescriber that differs from the context's is written
                        // back to the shared Context.
                        this.Context.Prescriber = this.SelectedPrescriber;
                    }

                    // The prescriber name is copied only while initialization is still running.
                    if (!this.InitializationHasCompleted)
                    {
                        this.PrescriberName = this.SelectedPrescriber.Name;
                    }
                }
            }
            else
            {
                this.PrescriberName = string.Empty;
            }

            // Runs on both branches, so validity always matches the final prescriber state.
            this.UpdateIsPrescriberValidOrNotNeeded();
        }

        /// <summary>
        /// Sets the Stopdate field to 1 day before the specified DateTime argument.
        /// </summary>
        /// <param name="date">The stop date to set.</param>
        private void SetStopDateByDosing(TS date)
        {
            // Both flags stay raised for the whole method and are cleared together at the end.
            this.stopDateChangedByDosing = this.preventStructuredDosingChange = true;
            DateTime? newStopDate;
            if (date != null)
            {
                // The given date is treated as an exclusive end, so the stop date is one day
                // earlier. For example, a dosing end on day D gives a stop date of D minus one
                // day. A date that cannot be converted gives a null stop date.
                newStopDate = date.ToDateTime() != null ? date.ToDateTime().Value.AddDays(-1) : (DateTime?)null;
                this.stopDateChangedByDosing = true;
                this.StopDate = newStopDate;
                this.stopDateChangedByDosing = false;
            }
            else if (this.IsEditingTemplate)  // When editing a template, the stop date is reset here.
            {
                // Outside template editing, a null date leaves the stop date unchanged.
                this.StopDate = null;
            }

            this.stopDateChangedByDosing = this.preventStructuredDosingChange = false;
        }

        private void SynchSDbyStopDate()
        {
            // The finally block clears dosingChangedByStopDate even if an update throws.
            try
            {
                this.dosingChangedByStopDate = true;
                // Without any dosing entries there is nothing to synchronize.
                if (this.StructuredDosing != null && this.StructuredDosing.Doserings != null && this.StructuredDosing.Doserings.Any())
                {
                    // Dosing that fits the simple form is adjusted through its first entry that
                    // has a FirstDay. All other dosing is trimmed in the advanced list.
                    if (this.SimpleStructuredDosing != null && this.SimpleStructuredDosing.Any() && this.IsDosingValidAsSimpleStructuredDosing)
                    {
                        var simpleStructuredDose = this.SimpleStructuredDosing.FirstOrDefault(s => s.FirstDay.HasValue);
                        if (simpleStructuredDose != null)
                        {
                            // The start point is today, unless treatment starts in the future. In
                            // that case it is the later of the first delivery date and the
                            // treatment start. For example, with a start at today plus 5 days, a
                            // delivery at today plus 7 gives plus 7, and a delivery at today plus
                            // 3 gives plus 5.
                            var fromDate = this.TreatmentStartDate != null && this.TreatmentStartDate > this.clock.Today ?
                                ((this.FirstDeliveryDate != null && this.FirstDeliveryDate > this.TreatmentStartDate) ? this.FirstDeliveryDate.Value : this.TreatmentStartDate.Value) :
                                        this.clock.Today;
                            simpleStructuredDose.SetTreatmentStopDate(fromDate, this.StopDate);
                            // Entries that fall past the new stop date are removed after the stop
                            // date is applied.
                            this.DeleteStructuredDoseItemPastDate();
                        }
                    }
                    else
                    {
                        if (this.StopDate.HasValue)
                        {
                            // Doses that start after the stop date are dropped. A start that
                            // converts to null also compares false and is dropped.
                            this.StructuredDosing.Doserings = new List<Dosering>(this.StructuredDosing.Doserings.Where(
                                sd => sd.Starttidspunkt.ToDateTime() <= this.StopDate.Value));
                            // When at least one dose starts on or before the stop date, the end
                            // time is set to the day after the stop date, matching the
                            // exclusive end used in SetStopDateByDosing.
                            if (this.StructuredDosing.Doserings.Any() && (this.StructuredDosing.Doserings.Last().Sluttidspunkt == null ||
                                this.StructuredDosing.Doserings.Last().Sluttidspunkt.ToDateTime() != this.StopDate.Value.AddDays(1)))
                            {
                                // Written as a date only, one day after the stop date, as an
                                // exclusive end.
                                this.StructuredDosing.Doserings.Last().Sluttidspunkt = new TS() { V = this.StopDate.Value.AddDays(1).ToString("yyyy-MM-dd") };
                            }
                        }
                        else
                        {
                            // Without a stop date, the list is copied into a new instance and the
                            // last dose's end is cleared, so the dosing becomes open-ended.
                            this.StructuredDosing.Doserings = new List<Dosering>(this.StructuredDosing.Doserings);
                            this.StructuredDosing.Doserings.Last().Sluttidspunkt = null;
                        }

                        // The advanced dosing view is rebuilt from the modified dosing.
                        this.InitAdvancedStructuredDosing(this.StructuredDosing);
                    }
                }
            }
            finally
            {
                this.dosingChangedByStopDate = false;
            }
        }

        /// <summary>
        /// Initializes the UI according to the specified prescribable.
        /// </summary>
        /// <param name="viewer">The prescribable to which this prescription refers.</param>
        public void InitializeFromPrescribableItem(IS15PrescribableItem viewer)
        {
            // Marks the view busy while initialization runs.
            this.IsViewBusy = true;

            // The manager is constructed with PostInitialize as its callback.
            var manager = new CallbackManager(this.PostInitialize);

            // AboutToCallService and ReturnedFromServiceCall bracket the field reset and the item
            // assignment.
            manager.AboutToCallService();

            // Fields are reset before the new item is assigned, so the assignment starts from the
            // reset values.
            this.InitFields();

            this.S15PrescribableItem = viewer;

            manager.ReturnedFromServiceCall();
        }
    }
}
