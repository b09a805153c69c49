/*
 * Fills the prescription editor's view model from a previously saved prescription item (VibItem)
 * and decides whether such an item may be reused at all. CanUsePreviousPrescription checks
 * outdated FEST warnings and shows its own notification before returning false.
 * InitializeByOldVibItem copies the saved data in a fixed order. It first runs product-specific
 * setup for a free-text medication, a preparation or a FEST medication. It then sets the
 * prescription type, amounts, units, short doses and dosing, then the enable state of the
 * prescription-type radio buttons, and finally the automatic calculations. The prescription-type
 * flags are shared by InitializePrescriptionType, ChangePrescriptionTypeRadioButtonEnableState and
 * ResetPrescriptionTypeIftheCurrentOneIsDisabled, and the last of these falls back to ErpUrp
 * whenever the selected type is disabled.
 */
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.DataModel.Viewer;
using static FM.Common.DataModel.CodingSystems;
namespace FM.Client.ViewModel
{
    using System.Collections.ObjectModel;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using FM.Client.Framework;
    using FM.Client.ViewModel.HelperClasses;
    using FM.Client.ViewModel.HelperClasses.S15;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.DataModel.Warnings;
    using FM.Common.DataModel.M30.V2013_10_08;

    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Checks whether a previous prescription can still be used when its FEST data is outdated.
        /// </summary>
        /// <returns>False if the prescription is based on outdated FEST data and should not be used any longer. True if its fine</returns>
        private bool CanUsePreviousPrescription(VibItem vibItem, IEnumerable<Warning> medicationWarnings)
        {
            // Starts as usable. Only an OutdatedFestRecordWarning can change that, so an empty
            // warning sequence returns true without any service call.
            var canBeUsed = true;
            if (medicationWarnings.Any(x => x is OutdatedFestRecordWarning))
            {
                // The IsMerkevare and IsPakning checks below are two independent ifs, not an
                // if/else pair.
                var libViewer = new LibViewer(vibItem);
                // A brand-level item whose FEST data is outdated is always rejected.
                if (libViewer.IsMerkevare)
                {
                    this.ShowOutdatedFestError();
                    canBeUsed = false;
                }

                if (libViewer.IsPakning)
                {
                    // For a package, more than one brand linked to its item number means the
                    // replacement cannot be chosen, so reuse is refused.
                    var merkevarer = this.medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(libViewer.Id);
                    if (merkevarer.Count > 1)
                    {
                        this.ShowOutdatedFestError();
                        canBeUsed = false;
                    }
                    else
                    {
                        // With zero or one brand, reuse stays allowed only if another package of
                        // the same brand is not Inactive. A null package lookup leaves the list
                        // null and rejects the item. All() on an empty list is true, so no other
                        // packages also rejects. For example, two Inactive packages reject the
                        // item, while one Active package keeps it usable.
                        var pakning = this.medicationService.GetOppfLegemiddelPakningByPakningId(libViewer.Id);
                        IEnumerable<OppfLegemiddelpakning> otherLegemiddelpakning = null;
                        if (pakning != null)
                        {
                            otherLegemiddelpakning = this.medicationService.GetOtherPackagesForSameMerkevare(pakning.Legemiddelpakning);
                        }

                        if (otherLegemiddelpakning == null || otherLegemiddelpakning.All(x => x.Status == Oppforingsstatus.Inactive))
                        {
                            this.ShowOutdatedFestError();
                            canBeUsed = false;
                        }
                    }
                }
            }

            // When false is returned, the notification has already been shown here, so callers
            // need not show it again.
            return canBeUsed;
        }

        private void ShowOutdatedFestError()
        {
            // Shows a notification with a localized title and message. It returns nothing and does
            // not affect the caller's result.
            messageBoxPresenter.ShowNotification(I18N.S15ErrorDueToOutdatedFestDataTitle, I18N.S15ErrorDueToOutdatedFestDataMessage);
        }

        /// <summary>
        /// freeTextMedication takes priority over preparation, and medication is used only when
        /// both are null. Later steps read values set by earlier ones: the prescribable item, the
        /// precaution text and the prescription type. Reordering the steps can therefore change
        /// which units, short doses and dosing get loaded.
        /// </summary>
        public void InitializeByOldVibItem(VibItem vibItem, ILegemiddel medication, FreeTextMedication freeTextMedication, Preparation preparation, bool addToHistoryChainOfOldVibItem, bool preventRecall, bool canRecall, bool linkToLocalBeforePersisting)
        {
            string prescribedUnit;
            // The manager is built with PostInitialize as its callback. AboutToCallService here is
            // matched by ReturnedFromServiceCall further down, which brackets the synchronous
            // setup.
            IsViewBusy = true;
            CallbackManager callbackManager = new CallbackManager(PostInitialize);
            callbackManager.AboutToCallService();
            // The previous and current ids are kept only when linking into the old item's history
            // chain. Otherwise oldVibItemId keeps its prior value, which
            // ShouldAllowTreatmentStartDateChange reads later.
            if (addToHistoryChainOfOldVibItem)
            {
                this.oldVibItemId = vibItem.PreviousVibItemId;
                this.currentVibItemId = vibItem.Id;
            }

            this.preventRecall = preventRecall;
            this.canRecall = canRecall;
            this.linkToLocalBeforePersisting = linkToLocalBeforePersisting;

            var prescriptionMedication = vibItem.Prescription.ReseptDokLegemiddel;
            var forskrivning = prescriptionMedication.Forskrivning;
            this.refHjemmel = prescriptionMedication.RefHjemmel;
            this.originalDssnText = vibItem.PrescriptionProperties.Dssn;
            this.originalPrescriptionType = vibItem.PrescriptionType;
            // The reference code on the prescription document wins. The one in the prescription
            // properties, cast to CV, is used only when the document has none.
            this.refKodeFromOldVibItem = prescriptionMedication.RefKode ?? (CV) vibItem.PrescriptionProperties.RefKode;
            this.ref3AppConfig = vibItem.PrescriptionProperties.Refusjon3ApplicationConfiguration;
            // A Guid.Empty history group means there is no treatment to link to, so it is stored
            // as null.
            this.treatmentId = vibItem.HistoryGroupId == Guid.Empty ? (Guid?) null : vibItem.HistoryGroupId;
            this.SelectedPrescriber = vibItem.Prescriber;
            this.isDraft = vibItem.IsDraft;

            if (freeTextMedication != null)
            {
                this.InitializeByFreeTextMedication(freeTextMedication);
            }
            else if (preparation != null)
            {
                this.InitializeByPreparation(preparation);

                // For a preparation saved with a Mengde, that amount's unit becomes the selected
                // unit and the form switches to amount/unit labels with the package field hidden.
                if (vibItem.Prescription.ReseptDokLegemiddel.Mengde != null)
                {
                    prescribedUnit = vibItem.Prescription.ReseptDokLegemiddel.Mengde.U;
                    this.AntallMengdeFieldName = I18N.S15MengdeFieldName;
                    this.PakningEnhetFieldName = I18N.S15EnhetFieldName;
                    this.PakningVisible = Visibility.Collapsed;
                    this.MerkevareOrVirkestoffVisible = Visibility.Visible;
                }
                else
                {
                    // Without a Mengde, the unit text is value and unit of AmountInPackages joined
                    // by a space (V=2, U="pk" gives "2 pk"). If AmountInPackages is missing, the
                    // item's package unit is used.
                    prescribedUnit = vibItem.PrescriptionProperties.AmountInPackages != null ? string.Format("{0} {1}", vibItem.PrescriptionProperties.AmountInPackages.V, vibItem.PrescriptionProperties.AmountInPackages.U) : this.S15PrescribableItem.PackageUnit;
                }

                // The unit is added only when it is not already listed, so the lookup just below
                // finds it. The last argument tells the new item whether the list already had
                // entries.
                if (this.MedicationList.All(x => x.Description != prescribedUnit))
                {
                    this.MedicationList.Add(new AmountUnitItem(this.S15PrescribableItem as S15Preparation, prescribedUnit, this.MedicationList.Any()));
                }

                this.SelectedMedication = this.MedicationList.FirstOrDefault(x => x.Description == prescribedUnit);
            }
            else
            {
                // FEST medication branch: fields are reset first, then the prescribable item is
                // built from the medication and the saved FEST id.
                this.InitFields();
                S15PrescribableItem = new S15Legemiddel(medication, vibItem.PrescriptionProperties.FestId);
                SelectedDeliveryMode = vibItem.PrescriptionProperties.DeliveryMode;
            }

            // Stores the saved discharge date both in the property and in the temporary copy.
            DischargeDate = dischargeDateTemp = vibItem.DischargeDate;

            // Templates skip this step. For other items a user-privilege rule can force
            // RegistrationOnly over the saved type. This early call matters because
            // PrescriptionTypeIsLibOnly is read just below when restoring Antall and Mengde.
            if (!vibItem.IsTemplate)
            {
                InitializePrescriptionType(checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(Context.User, Context.LocalOrganizationIsPlo)
                                               ? PrescriptionType.RegistrationOnly
                                               : vibItem.PrescriptionType);
            }

            // At most one of the three use flags becomes true. All stay false when Bruk is null or
            // holds another code.
            var useCodedValue = forskrivning.Bruk;
            UseIsFixed = useCodedValue != null && useCodedValue == Legemiddelbruk.Fast;
            UseIsCourse = useCodedValue != null && useCodedValue == Legemiddelbruk.Kur;
            UseIsAsNeeded = useCodedValue != null && useCodedValue == Legemiddelbruk.VedBehov;
            GuardianAccessReservation = vibItem.Prescription.Vergeinnsynsreservasjon.GetValueOrDefault(defaultValue: false);
            // The original lock is reported only for non-templates, while LockedPrescription
            // mirrors the raw saved flag.
            OriginalErpUrpIsLocked = vibItem.PrescriptionProperties.IsLocked && !vibItem.IsTemplate;
            LockedPrescription = vibItem.PrescriptionProperties.IsLocked;
            PrescribeInNameOfDoctor = vibItem.Prescription.RekvLegensNavn.HasValue && vibItem.Prescription.RekvLegensNavn.Value;
            ReIteration = prescriptionMedication.Reiterasjon;
            
            // In LibOnly mode, or without saved values, the saved amounts are ignored and the
            // default amount is used.
            AntallSelected = (prescriptionMedication.Antall != null && !this.PrescriptionTypeIsLibOnly)
                                 ? Convert.ToDouble(prescriptionMedication.Antall)
                                 : this.GetDefaultAntallMengde();
            MengdeSelected = (prescriptionMedication.Mengde != null && !this.PrescriptionTypeIsLibOnly)
                                 ? Convert.ToDouble(prescriptionMedication.Mengde.V)
                                 : this.GetDefaultAntallMengde();

            // The unit is read again from Mengde for every product kind, replacing the value
            // computed in the preparation branch. It is empty when there is no Mengde, which skips
            // the block below.
            prescribedUnit = prescriptionMedication.Mengde != null ? prescriptionMedication.Mengde.U : string.Empty;

            // The unit item is built from the same product source that the earlier branch chose,
            // so it matches the current prescribable item.
            if (!string.IsNullOrWhiteSpace(prescribedUnit) && !this.MedicationList.Any(x => x.Description == prescribedUnit))
            {
                AmountUnitItem amountUnitItem;
                if (freeTextMedication != null)
                {
                    amountUnitItem = new AmountUnitItem((ILegemiddel)freeTextMedication.LegemiddelMerkevare, freeTextMedication.Id, prescribedUnit);
                }
                else if (preparation != null)
                {
                    amountUnitItem = new AmountUnitItem(this.S15PrescribableItem as S15Preparation, prescribedUnit);
                }
                else
                {
                    amountUnitItem = new AmountUnitItem(medication, vibItem.PrescriptionProperties.FestId, prescribedUnit);
                }

                this.MedicationList.Add(amountUnitItem);
            }

            // The saved reason is kept only when the document has a LegemiddelUtenMt part and the
            // current item requires drug authorization. Otherwise it is cleared to an empty
            // string.
            this.DrugAuthorizationRequestReason = prescriptionMedication.LegemiddelUtenMt != null && this.S15PrescribableItem.RequiresDrugAuthorization ?
                prescriptionMedication.LegemiddelUtenMt.Begrunnelse : string.Empty;

            this.Comment = vibItem.Comment;
            this.Indication = vibItem.PrescriptionProperties.Indikasjon;

            this.SelectedDiagnosis = vibItem.PrescriptionProperties.Diagnosis;

            // Sets the saved value and registers a callback that writes later changes back to
            // InstituertAv.
            this.InstitutedBy.Initialize(vibItem.PrescriptionProperties.InstitutedBy, newValue => this.InstituertAv = newValue);

            if (vibItem.PrescriptionProperties.ForholdsregelVedInntak != null)
            {
                // A saved code that is no longer valid is appended to the list. The list is then
                // reassigned so the property setter runs.
                if (vibItem.PrescriptionProperties.ForholdsregelVedInntak.IsCodedValue)
                {
                    var list = this.ForholdsRegelVedInntakList;
                    list.AppendOutdatedItemIfNotValidInList((CV)vibItem.PrescriptionProperties.ForholdsregelVedInntak.Value);
                    this.ForholdsRegelVedInntakList = list;

                    // Last picks the most recent entry with the saved code, so if the code was
                    // just appended, the appended entry is selected. Its display name becomes the
                    // precaution text.
                    this.ForholdsRegelVedInntakSelected = this.ForholdsRegelVedInntakList.List.Last(x => x.Item.V == vibItem.PrescriptionProperties.ForholdsregelVedInntak.V);
                    this.ForholdsRegelVedInntakText = this.ForholdsRegelVedInntakSelected.Item.DN;
                }
                else
                {
                    // Free-text precautions go straight into the text field without touching the
                    // coded list.
                    ForholdsRegelVedInntakText = vibItem.PrescriptionProperties.ForholdsregelVedInntak.FreeText;
                }
            }

            // The box is checked in every case except when BytteresRekvirent.V equals the coded
            // Boolean True value. A null document, a null code or an empty value all leave it
            // checked.
            this.IsCheckedGenericSubstitutionCheckBox = (prescriptionMedication == null) || (prescriptionMedication.BytteresRekvirent == null) || string.IsNullOrEmpty(prescriptionMedication.BytteresRekvirent.V) || !prescriptionMedication.BytteresRekvirent.V.Equals(FM.Common.DataModel.CodingSystems.Boolean.True.V);
            this.GenericSubstitutionText = vibItem.PrescriptionProperties.BegrunnelseGeneriskBytte;

            // Automatic calculation is switched off while the saved VarerTill is assigned, so
            // setting EstimatedEndDate does not trigger a recalculation. The finally block
            // switches it back on even if the setter throws.
            try
            {
                this.CalculateVarerTillOrAmount = false;
                this.EstimatedEndDate = vibItem.PrescriptionProperties.VarerTill;
            }
            finally
            {
                this.CalculateVarerTillOrAmount = true;
            }
            
            // Only a stop date later than today is restored; today or a past date gives null. The
            // stop comment is copied either way.
            this.StopDate = (vibItem.TreatmentStop != null) && (vibItem.TreatmentStop.StopDate > this.clock.Today) 
                                ? vibItem.TreatmentStop.StopDate
                                : (DateTime?) null;
            this.StopReasonText = vibItem.TreatmentStop != null ? vibItem.TreatmentStop.Comment : null;

            // A saved application area missing from the list is inserted at the top so the
            // assignment below can show it.
            if (!string.IsNullOrEmpty(forskrivning.Bruksomrade))
            {
                if (!this.ApplicationList.Contains(forskrivning.Bruksomrade))
                {
                    this.ApplicationList.Insert(0, forskrivning.Bruksomrade);
                }
            }

            this.Application = forskrivning.Bruksomrade;
            this.TreatmentStartDate = vibItem.TreatmentStartDate;
            // Must follow the start-date assignment, because the rule reads TreatmentStartDate.
            this.TreatmentStartDateEnabled = ShouldAllowTreatmentStartDateChange();

            // Needs the prescribable item and the precaution text set above, since both decide
            // which short doses load and whether the saved one is linked.
            this.FetchKortdosesForMedication(vibItem, forskrivning);

            if (vibItem.IsAnticoagulant)
            {
                // For anticoag, we expect to have a structured dosing. If we don't have it in this case,
                // we try to find the last before-edit version of this vibItem (either a completed on, or
                // the uncompleted original from the same session) with a structured dosing - that should
                // then be the one we want to present.
                var currentForskrivning = forskrivning;
                // CanRenew decides whether the saved dosing is usable as structured anticoagulant
                // dosing.
                bool foundStructuredDosing = anticoagulantDosingRenewValidator.CanRenew(currentForskrivning.Dosering);
                if (!foundStructuredDosing)
                {
                    // Falls back to the last item in the same history group with valid dosing. Its
                    // anticoagulant dosing properties are copied onto this vibItem.
                    var vibItemWithStructuredDosing = vibService.GetLastValidAkDosing(vibItem.HistoryGroupId);
                    if (vibItemWithStructuredDosing != null)
                    {
                        foundStructuredDosing = true;
                        currentForskrivning = vibItemWithStructuredDosing.Prescription.ReseptDokLegemiddel.Forskrivning;

                        // copy saved FormulaBefore and FormulaAfter
                        vibItem.AntiCoagulantDosingProperties = vibItemWithStructuredDosing.AntiCoagulantDosingProperties;
                    }
                }

                if (foundStructuredDosing)
                {
                    // The mini journal is shown only when the item has journal entries; an empty
                    // or null journal hides it.
                    InitializeAkMode(vibItem, currentForskrivning.Dosering);
                                                                
                    if (vibItem.AntiCoagulantJournal != null && vibItem.AntiCoagulantJournal.Any())
                    {
                        AKJournalVisibility = Visibility.Visible;
                        MiniAkJournal = new ObservableCollection<AntiCoagulantJournalEntryBase>(vibItem.AntiCoagulantJournal);
                    }
                    else
                    {
                        AKJournalVisibility = Visibility.Hidden;
                    }
                }

                // After AK mode is set up, the stop date follows the end time of the last dosing
                // entry, if any exists.
                if (StructuredDosing != null && StructuredDosing.Doserings != null && StructuredDosing.Doserings.Any())
                {
                    this.SetStopDateByDosing(StructuredDosing.Doserings.Last().Sluttidspunkt);
                }
            }
            else if (this.AllowForholdsregelWithStructuredDosing || string.IsNullOrWhiteSpace(this.ForholdsRegelVedInntakText))
            {
                // Structured dosing is converted only when precautions may coexist with it or no
                // precaution text is set. A missing IngenKombinasjon counts as false.
                this.InitAdvancedStructuredDosing(this.structuredDosageConverter.Convert(forskrivning.Dosering, forskrivning.IngenKombinasjon.GetValueOrDefault(false)));

                // VarerTill is a property to use for dosering, and following code will override the calculated EstimatedEndDate. It can only override when selected as EndOfTreatment (StopDate.HasValue) !!
                if (this.StructuredDosingHasEndDate() && !this.IsVaccine)
                {
                    // A vaccine never takes its stop date from the dosing, even when the dosing
                    // has an end date.
                    this.SetStopDateByDosing(StructuredDosing.Doserings.Last().Sluttidspunkt);
                }
            }

            // The free dose text is used when there is no structured dosing or when a precaution
            // text excludes it. If the saved Dssn is blank, it falls back to DosVeiledEnkel.
            if (forskrivning.Dosering == null || !forskrivning.Dosering.Any() || (!this.AllowForholdsregelWithStructuredDosing && !string.IsNullOrWhiteSpace(this.ForholdsRegelVedInntakText)))
            {
                this.DssnText = vibItem.PrescriptionProperties.Dssn;
                if (string.IsNullOrWhiteSpace(this.DssnText))
                {
                    this.DssnText = forskrivning.DosVeiledEnkel;
                }
            }

            if (this.SelectedMedicationHasCaveWarnings)
            {
                // The saved reason for ignoring cave warnings is restored only when the selected
                // medication still has such warnings.
                this.ReasonForIgnoringCave = vibItem.PrescriptionProperties.ReasonForIgnoringCaveWarning;
            }

            // Setting this causes the Antall textbox to get focus, that wouldnt be correct in this flow
            this.ShouldFocusAntallOrMengde = !this.ShouldFocusAntallOrMengde;

            // Closes the bracket opened by AboutToCallService at the start of the method.
            callbackManager.ReturnedFromServiceCall();

            // The change reason and first delivery date apply only when an existing prescription
            // is being edited.
            if (this.PrescriptionBeingEdited)
            {
                this.ChangeReasonText = vibItem.ChangeReason;
                this.FirstDeliveryDate = vibItem.FirstDeliveryDate;
            }

            // This only ever sets the flag to true; an item without dosing leaves the earlier
            // value unchanged.
            if (vibItem.Prescription != null && vibItem.Prescription.ReseptDokLegemiddel != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.Count > 0)
                prescribableItemHasStructuredDosing = true;

            // The type is set again from the saved type kept earlier, this time for templates too,
            // applying the same privilege rule.
            this.InitializePrescriptionType(checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(Context.User, Context.LocalOrganizationIsPlo)
                                                ? PrescriptionType.RegistrationOnly
                                                : this.originalPrescriptionType);

            if (Context != null && Context.Patient != null)
            {
                // LibOnly is recomputed from three sources: the privilege rule, prescription group
                // K, or a registration-only draft the user may keep when double signing for the
                // owner's role. Either branch below then clears the other flags, so a Frp or Trp
                // chosen above becomes ErpUrp here.
                this.PrescriptionTypeIsLibOnly =
                    checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(Context.User, Context.LocalOrganizationIsPlo)
                    || (vibItem.Prescription.Legemiddel != null && vibItem.Prescription.Legemiddel.ReseptGruppe == PrescriptionGroup.ReseptGruppeK.V)
                    || (this.originalPrescriptionType == PrescriptionType.RegistrationOnly && vibItem.IsDraft && checkUserPrivilege.ShouldKeepRegistrationOnlyWhenDoubleSigningMedication(this.Context.User, vibItem.PrescriptionOwnerUserRole));

                if (this.PrescriptionTypeIsLibOnly)
                {
                    this.PrescriptionTypeIsErpUrp = this.PrescriptionTypeIsTrp = this.PrescriptionTypeIsFrp = false;
                }
                else
                {
                    this.PrescriptionTypeIsErpUrp = true;
                    this.PrescriptionTypeIsLibOnly = this.PrescriptionTypeIsTrp = this.PrescriptionTypeIsFrp = false;
                }

                // Radio buttons are locked for a discharged patient whose original type was not
                // RegistrationOnly. The exception is renewing with a refund code shown as invalid
                // when InstituertAv is not required.
                if (this.Context != null && this.Context.Patient != null && this.Context.PatientDischarge != null
                    && this.Context.PatientDischarge.Status == PatientDischargeStatus.Discharged
                    && this.originalPrescriptionType != PrescriptionType.RegistrationOnly
                    && !(this.RefusjonskodeSelected != null && !this.RefusjonskodeSelected.ShowAsValid && !this.InstituertAvIsRequired && this.IsRenewing))
                {
                    ChangePrescriptionTypeRadioButtonEnableState(false);
                }
                else
                {
                    ChangePrescriptionTypeRadioButtonEnableState(true);
                }
            }

            this.LibComment = vibItem.LibComment;
            if (this.LibComment != null)
            {
                this.LibCommentText = this.LibComment.Comment;
                // The tooltip reads as creation time in short "g" format, a colon, the creator, a
                // newline and then the comment text.
                this.LibCommentTooltip = string.Format("{0}: {1}{3}{2}", vibItem.LibComment.Created.ToString("g"), vibItem.LibComment.CreatedBy, vibItem.LibComment.Comment, Environment.NewLine);
                this.LibCommentTooltipVisibility = Visibility.Visible;
            }

            this.IsNotFertileWomanChecked = vibItem.PrescriptionProperties.ConfirmedIsNotFertile;
            // DateTime.MinValue means no lifetime has been set yet. initialMedicationLifetime
            // keeps the saved value as a baseline.
            if (this.PrescriptionBeingEdited && MedicationLifetime == DateTime.MinValue)
            {
                this.MedicationLifetime = this.initialMedicationLifetime = vibItem.Prescription.Utloper;
            }

            // Automatic calculations stay on unless the saved item disabled them.
            this.InitAutomaticCalculations(!vibItem.DisableAutomaticCalculations, true);

            KortDoseSelectedByMedicationSearch = null;

            // Marks initialization as complete before deriving quantities. Derivation runs once,
            // after every saved value is in place.
            this.InitializationHasCompleted = true;
            this.CalculateDerivableQuantities(true);

            this.SetLockedPrescriptionStatus(vibItem.IsTemplate);
            this.UpdateIsPrescriberValidOrNotNeeded();
        }

        /// <summary>
        /// All four enable flags take the given value first. With a known classification, Frp and
        /// Trp are further disabled for groups A and B, and a now-disabled selection is reset. For
        /// example, with areEnabled true and group A selected, a current Frp selection becomes
        /// ErpUrp. With no classification, no reset happens here.
        /// </summary>
        private void ChangePrescriptionTypeRadioButtonEnableState(bool areEnabled)
        {
            IsEnabledPrescriptionType = areEnabled;
            IsEnabledPrescriptionTypeFrp = areEnabled;
            IsEnabledPrescriptionTypeTrp = areEnabled;
            this.isEnabledPrescriptionTypeIsLibOnly = areEnabled;

            if (MedicationClassification != null)
            {
                // these two depend on IsEnabledPrescriptionType so we can not enable them if "areEnabled" is false.
                IsEnabledPrescriptionTypeFrp =
                    IsEnabledPrescriptionTypeTrp = IsEnabledPrescriptionType
                                                   && MedicationClassification != PrescriptionGroup.ReseptGruppeA.V
                                                   && MedicationClassification != PrescriptionGroup.ReseptGruppeB.V;

                ResetPrescriptionTypeIftheCurrentOneIsDisabled();
            }
        }


        /// <summary>
        /// Shall only be called when initializing a view from an existing prescription because the availiability rules are too simple here.
        /// </summary>
        /// <param name="prescriptionType"></param>
        public void InitializePrescriptionType(CodedString prescriptionType)
        {
            // ErpUrp covers three codes, and each other flag matches one code. An unknown or null
            // code leaves all four flags false before the reset check.
            PrescriptionTypeIsErpUrp =
                prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription ||
                prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.ElectronicPrescription ||
                prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.PrintoutPrescription;
            PrescriptionTypeIsFrp = prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.FaxPrescription;
            PrescriptionTypeIsTrp = prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.PhonePrescription;
            PrescriptionTypeIsLibOnly = prescriptionType == FM.Common.DataModel.CodingSystems.PrescriptionType.RegistrationOnly;

            ResetPrescriptionTypeIftheCurrentOneIsDisabled();
        }

        /// <summary>
        /// Resets prescription type if the current prescription type is disabled, it then uses ErpUrp.
        /// </summary>
        private void ResetPrescriptionTypeIftheCurrentOneIsDisabled()
        {
            // Reset
            if ((!this.IsEnabledPrescriptionTypeFrp && this.PrescriptionTypeIsFrp) ||
                (!this.IsEnabledPrescriptionTypeTrp && this.PrescriptionTypeIsTrp))
            {
                // A selected Frp or Trp whose button is disabled is replaced by ErpUrp.
                this.PrescriptionTypeIsFrp = this.PrescriptionTypeIsTrp = false;
                PrescriptionTypeIsErpUrp = true;
            }

            if (this.PrescriptionTypeIsLibOnly && !this.isEnabledPrescriptionTypeIsLibOnly)
            {
                // The same fallback applies to LibOnly, checked against the backing field that
                // ChangePrescriptionTypeRadioButtonEnableState writes.
                this.PrescriptionTypeIsLibOnly = false;
                PrescriptionTypeIsErpUrp = true;
            }
        }

        private bool ShouldAllowTreatmentStartDateChange()
        {
            // A missing or future start date can always be changed. Today or a past date can be
            // changed only when editing without a linked old item. For example, yesterday, editing
            // and an empty oldVibItemId give true, while a non-empty old id gives false.
            return (this.TreatmentStartDate.HasValue && (this.TreatmentStartDate.Value.Date <= this.clock.Today))
                       ? (this.PrescriptionBeingEdited && this.oldVibItemId == Guid.Empty)
                       : true;
        }

        private void FetchKortdosesForMedication(VibItem vibItem, Forskrivning forskrivning)
        {
            bool forskrivningHasStructuredDosing = forskrivning?.Dosering != null && forskrivning.Dosering.Any();
            // The earlier short-dose selection exists only when ShortDosing is set. Its dose unit
            // is the saved one or, failing that, one derived from the structured dosing.
            var oldKortdoseSelected = !CodedValue.IsNullOrEmpty(vibItem.PrescriptionProperties.ShortDosing) ?
                new KortdoseAndDoseUnit
                {
                    ShortDose = vibItem.PrescriptionProperties.ShortDosing,
                    DoseUnit = vibItem.PrescriptionProperties.DoseUnit ?? (forskrivningHasStructuredDosing ? this.structuredDosageConverter.GetDoseUnitForDosering(forskrivning.Dosering) : null)
                } : null;

            // The list is replaced only when the service returns a result. First then relies on
            // the list holding a S15KortdoseBlankLine and throws if it has none.
            LoadKortdoses();

            S15KortdoseBlankLine blankKortDose = this.KortdoseList.OfType<S15KortdoseBlankLine>().First();

            //do smart linking of kortdoses only if EITHER we have prescription and need to convert doseText into kortdose OR we have structured dosage on forskrivning and kortdose is not set
            if (oldKortdoseSelected != null && (string.IsNullOrWhiteSpace(this.ForholdsRegelVedInntakText) || AllowForholdsregelWithStructuredDosing))
            {
                // The saved short dose is added only when its code is missing from the list. If it
                // is already present, this method leaves KortdoseSelected untouched.
                if (!this.KortdoseList.OfType<S15KortdoseItem>().Select(x => x.Item.ShortDose.V).Contains(oldKortdoseSelected.ShortDose.V))
                {
                    var selectedKortdoseMedication = new S15KortdoseItem(oldKortdoseSelected);
                    selectedKortdoseMedication.Item.ShortDose.OT = vibItem.PrescriptionProperties.Dssn;
                    selectedKortdoseMedication.Item.IsLinkFromFest = true;
                    // The added entry is marked outdated when the prescription has no structured
                    // dosing. Its original text comes from the saved Dssn.
                    selectedKortdoseMedication.IsOutdated = !forskrivningHasStructuredDosing;

                    selectedKortdoseMedication.Item.ShortDoseEncoding = this.kortdoseService.GetKortdoseEncodingForKortdose(oldKortdoseSelected.ShortDose.V);

                    // Without an encoding the entry is not added and the blank line is selected
                    // instead. With one, the list is sorted and Last selects the entry just added.
                    if (selectedKortdoseMedication.Item.ShortDoseEncoding != null)
                    {
                        this.KortdoseList.Add(selectedKortdoseMedication);
                        this.SortKortdoseList(sortUsingCurrentMedication: false);
                        this.KortDoseSelectedByMedicationSearch = oldKortdoseSelected.Kortdose;
                        this.KortdoseSelected = this.KortdoseList.OfType<S15KortdoseItem>().Last(x => x.Item.ShortDose.V == oldKortdoseSelected.ShortDose.V);
                    }
                    else
                    {
                        this.KortdoseSelected = blankKortDose;
                    }
                }
            }
            else
            {
                this.KortdoseSelected = blankKortDose;
            }
        }

        /// <summary>
        /// Loads all shortdoses that are valid for this medication
        /// or all possible shortdoses if the medication can not be used anyway.
        /// </summary>
        private void LoadKortdoses()
        {
            IEnumerable<KortdoseAndDoseUnit> kortdoseByMedication; 

            // The service is chosen by product kind. Free-text and preparation lookups require
            // their ids; otherwise the item Id is used. A null result keeps the previous
            // KortdoseList.
            if (this.S15PrescribableItem.IsFreeTextMedication && this.S15PrescribableItem.FreeTextMedicationId.HasValue)
            {
                kortdoseByMedication = this.medicationService.GetKortdosesForFreetextMedicationId(this.S15PrescribableItem.FreeTextMedicationId.Value);
            }
            else if (this.S15PrescribableItem.IsPreparation && this.S15PrescribableItem.PreparationId.HasValue)
            {
                kortdoseByMedication = this.medicationService.GetKortdosesForPreparationId(this.S15PrescribableItem.PreparationId.Value);
            }
            else
            {
                kortdoseByMedication = this.medicationService.GetKortdosesForMedicationId(this.S15PrescribableItem.Id);
            }

            if (kortdoseByMedication != null)
            {
                // Every loaded entry is marked as linked to the medication, sorted by the current
                // medication, and then its data is populated.
                this.KortdoseList = new KortdoseListWrapper(kortdoseByMedication.Select(x => new S15KortdoseItem(x) { IsLinkedToMedication = true }));
                this.SortKortdoseList(sortUsingCurrentMedication: true);

                this.PopulateKortdoseData(this.KortdoseList);
            }
        }

        private void UpdateRefusjonRadioButtonVisibility()
        {
            // Each pair of application radio buttons is hidden while its matching Helfo-answer
            // option is visible and shown otherwise. The 3 and Yrkesskade groups are handled
            // separately.
            this.PrepareApplicationAndPrescription3Visibility = this.PrepareApplicationOnly3Visibility = this.Register3HelfoAnswerVisibility == Visibility.Visible ? Visibility.Hidden : Visibility.Visible;
            this.PrepareApplicationAndPrescriptionYrkesskadeVisibility = this.PrepareApplicationOnlyYrkesskadeVisibility = this.RegisterYrkesskadeHelfoAnswerVisibility == Visibility.Visible ? Visibility.Hidden : Visibility.Visible;
        }
    }
}
