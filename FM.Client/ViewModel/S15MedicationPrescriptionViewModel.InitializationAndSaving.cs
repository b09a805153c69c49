/*
 * Fills and runs the medication prescription form: a search result, a preparation or a free-text
 * medication becomes the form's prescribable item, and property callbacks keep the dosing text,
 * the kortdose, the simple structured dosing table, the anticoagulant week, the amounts and the
 * validity flags in step with each other. Guard fields (isDoseChanging, blockCalculations,
 * notAllowNextEstimatedEndDateCallback, preventStructuredDosingChange) stop those callbacks from
 * feeding back into each other. The initializers start a CallbackManager whose PostInitialize
 * completes the form and releases the busy view. InitializationHasCompleted must be set before the
 * derived quantities (totals, estimated end date, amount lasting until a date, yearly usage
 * warning) are computed. Saving turns the fields into a MedicationPrescriptionData and either
 * hands it back for a new template or stores it through vibService.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;
using FM.Common.Utilities.DoseConverter;
using VALMEBEX.Common.Utilities;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The prescription form's initialization and calculation piece: how the form is filled from a
    /// search result, a preparation or a free-text medication, how its fields react to each other
    /// (callbacks), the kortdose and simple structured dosing handling, the derived quantities
    /// (end date, totals) and the rules the validation calls.
    /// </summary>
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// The dosing tabs of the form, in their order.
        /// </summary>
        public enum KortdoseSelectedIndex
        {
            /// <summary>
            /// The explicit values fix each tab's position: free text 0, structured 1, advanced 2.
            /// </summary>
            FreetextDosering = 0,
            StrukturertDosering = 1,
            AvansertDosering = 2
        }

        /// <summary>
        /// More months than this between today and the estimated end date is shown as an overflow
        /// (the end date lies beyond what the prescription can cover).
        /// </summary>
        private const int MaxMonthsToEndDate = 38;

        public string TemplateInitialName { get; set; }

        public Guid? TemplateId { get; set; }

        public IList<PrescriptionProtocol> AffectedProtocols { get; set; }

        /// <summary>
        /// Set when saving an edited template stored it as a copy (the protocols that use the
        /// template are then offered for review).
        /// </summary>
        public Guid? CopiedTemplateId { get; set; }

        #region Initialization

        /// <summary>
        /// Fills the form with fixed sample content and the default amount; no service, clock or
        /// callback-driven calculation is needed for it.
        /// </summary>
        private void SetDesignModeValues()
        {
            MedicationDescriptionString = "Paracet Tab 500 mg";
            Atc = "N02BE01";
            DssnText = "1 tablett 3 ganger daglig";
            ReIteration = 2;
            AntallSelected = DefaultAntall;
            UseIsFixed = true;
            PrescriptionTypeIsErpUrp = true;
        }

        /// <summary>
        /// Starts a new prescription from the medication search's result: a preparation, a
        /// free-text medication or a medicine (package, brand or active substance).
        /// </summary>
        public void InitializeFromSearchResult(S11MedicationSearchPresenterResult searchResult)
        {
            // The warnings are stored before the item is set, so the MedicationWarnings callback
            // (UpdateCaveState) has them. The search's kortdose is only remembered here;
            // PostInitialize looks it up once the kortdose list exists.
            MedicationWarnings = searchResult.MedicationWarnings;
            KortDoseSelectedByMedicationSearch = searchResult.SelectedDose;

            // A preparation wins over a free-text medication, which wins over a medicine; only one
            // path runs.
            if (searchResult.SelectedPreparation != null)
            {
                InitializeByPreparation(searchResult.SelectedPreparation);
            }
            else if (searchResult.SelectedFreeTextMedication != null)
            {
                InitializeByFreeTextMedication(searchResult.SelectedFreeTextMedication);
            }
            else
            {
                // Reached when neither a preparation nor a free-text medication was chosen;
                // SelectedLegemiddel is wrapped without a null check.
                InitializeFromPrescribableItem(new S15Legemiddel(searchResult.SelectedLegemiddel));
            }

            // Prescribing from a search is always a new prescription: the type comes from the
            // user's default for new medications.
            if (Context != null && checkUserPrivilege.ShouldPrescribeRegistrationOnlyByDefaultWhenCreatingNewMedication(Context.User, Context.LocalOrganizationIsPlo))
            {
                InitializePrescriptionType(PrescriptionType.RegistrationOnly);
            }

            // Must come before the calculation: CalculateDerivableQuantities returns without
            // computing anything while this flag is false. From here on, InstituertAv edits count
            // as user edits and a change of item reconfigures the Helfo applications.
            InitializationHasCompleted = true;
            // calculateAmount keeps its default of true, so a course with a stop date also gets
            // the amount that lasts until then.
            CalculateDerivableQuantities(true);
        }

        /// <summary>
        /// Opens the form for a new template: no patient, no prescriber, template name required.
        /// </summary>
        public void InitializeForNewTemplate(S11MedicationSearchPresenterResult searchResult)
        {
            // Set before InitializeFromSearchResult so that UpdateSaveButtonStatus,
            // IsPrescriberNotNeeded, MakeChangeReasonRequired and Save all see template mode from
            // the start.
            IsCreatingNewTemplate = true;
            CanSaveAndCreateNewPrescription = false;
            SaveAndCreateNewPrescriptionVisibility = Visibility.Collapsed;
            CreateTemplateVisibility = Visibility.Collapsed;
            EditTemplateVisibility = Visibility.Visible;
            TreatmentStartDateVisibility = Visibility.Hidden;
            DischargeDateVisibility = Visibility.Hidden;
            ChangeReasonVisibility = Visibility.Hidden;
            InstitutedByVisibility = Visibility.Hidden;
            PreviousPrescriptionsVisibility = Visibility.Collapsed;
            LibCommentVisibility = Visibility.Hidden;
            ForceDssnConfirmation = false;

            InitializeFromSearchResult(searchResult);
        }

        public void InitializeByFreeTextMedication(FreeTextMedication freeTextMedication)
        {
            // The view stays busy until PostInitialize clears the flag.
            IsViewBusy = true;
            // PostInitialize is handed to the manager; the AboutToCallService call below is paired
            // with ReturnedFromServiceCall at the end of this method.
            var manager = new CallbackManager(PostInitialize);
            manager.AboutToCallService();

            InitFields();
            // Setting the item fires the S15PrescribableItem callback from ConfigureCallbacks
            // (PrescribableItemChanged, Helfo status once initialized, prescriber). The third
            // argument carries the free-text medication's id, which later ends up in
            // FreeTextMedicationId when saving.
            S15PrescribableItem = new S15Legemiddel(freeTextMedication.LegemiddelMerkevare, null, freeTextMedication.Id);

            // The free-text medication carries its own indication, usage area and amount unit.
            if (string.IsNullOrEmpty(Indication))
            {
                // Only an empty indication is filled, so a value already in the form is kept.
                Indication = freeTextMedication.Indication;
            }

            if (!string.IsNullOrEmpty(freeTextMedication.Application) && string.IsNullOrEmpty(Application))
            {
                // The free-text application is put first in the choices when missing, so the
                // combobox can show the value set next.
                if (!ApplicationList.Contains(freeTextMedication.Application))
                {
                    ApplicationList.Insert(0, freeTextMedication.Application);
                }

                Application = freeTextMedication.Application;
            }

            // The free-text amount unit becomes a row only when it is not blank and no row has
            // exactly that description (ordinal string comparison).
            if (!string.IsNullOrWhiteSpace(freeTextMedication.AmountUnit) && MedicationList.All(x => x.Description != freeTextMedication.AmountUnit))
            {
                MedicationList.Add(new AmountUnitItem(S15PrescribableItem.Legemiddel, freeTextMedication.Id, freeTextMedication.AmountUnit));
            }

            if (SelectedMedication == null)
            {
                // Null when the list is empty; a selection made earlier is kept.
                SelectedMedication = MedicationList.FirstOrDefault();
            }

            // Pairs with AboutToCallService above.
            manager.ReturnedFromServiceCall();
        }

        private void InitializeByPreparation(Preparation preparation)
        {
            IsViewBusy = true;
            var manager = new CallbackManager(PostInitialize);
            manager.AboutToCallService();

            // The form works on a copy, so the preparation register's own object is left as it
            // was if the user edits the preparation from the form.
            preparationCopy = preparation;

            InitFields();
            // Setting the item fires the same item callback as for the other initializers.
            S15PrescribableItem = new S15Preparation(preparation);

            // A preparation is prescribed by its package unit (or by amount when it has none).
            var unit = S15PrescribableItem.PackageUnit;
            // The package unit becomes a row only when it is not blank and not listed yet.
            if (!string.IsNullOrWhiteSpace(unit) && MedicationList.All(x => x.Description != unit))
            {
                MedicationList.Add(new AmountUnitItem(S15PrescribableItem as S15Preparation, unit));
            }

            // The row for the package unit is preferred; without one (or with a blank unit) the
            // first row is taken, and null when the list is empty.
            SelectedMedication = MedicationList.FirstOrDefault(x => x.Description == unit) ?? MedicationList.FirstOrDefault();

            // Only an active preparation that is not a prescription copy can be edited from the
            // form; the tooltip tells which case applies.
            CanEditPreparation = !preparation.IsPrescriptionCopy && preparation.Active;
            EditPreparationTooltip = CanEditPreparation ? I18N.S15EditPreparationTooltip : I18N.S15CannotEditPreparationTooltip;

            // The preparation's instructions fill only an empty dosing text. Setting it fires the
            // DssnText callback, which tries to match a kortdose and updates the dosing state.
            if (string.IsNullOrWhiteSpace(DssnText) && !string.IsNullOrWhiteSpace(preparation.Instructions))
            {
                DssnText = preparation.Instructions;
            }

            manager.ReturnedFromServiceCall();
        }

        /// <summary>
        /// Runs once the service calls started during initialization have returned: the parts of
        /// the form that depend on the patient (Helfo applications, prescriber) and on the chosen
        /// item (kortdose from the search, delivery mode) are set, and the view is released.
        /// </summary>
        private void PostInitialize()
        {
            // The Helfo applications belong to a patient, so this is skipped without one (for
            // example for a template).
            if (S15PrescribableItem != null && Context != null && Context.Patient != null)
            {
                ConfigureHelfoApplicationStatus();
            }

            // The kortdose the user picked in the medication search is preselected.
            if (!string.IsNullOrEmpty(KortDoseSelectedByMedicationSearch) && KortdoseList != null)
            {
                // A kortdose matches either by its text or by its coded value. Setting
                // KortdoseSelected runs KortdoseSelectedChanged, which fills the dosing text and
                // the structured dosing.
                var searched = KortdoseList.OfType<S15KortdoseItem>().FirstOrDefault(x => x.Item.Kortdose == KortDoseSelectedByMedicationSearch || x.Item.ShortDose.V == KortDoseSelectedByMedicationSearch);
                if (searched != null)
                {
                    KortdoseSelected = searched;
                }
            }

            // The prescriber and delivery mode come first, then each validity flag is recomputed
            // from the fields as they now stand.
            UpdatePrescriber();
            SetDefaultDeliveryMode();
            UpdateUseAndTypeValidity();
            UpdateDosingState();
            UpdateIsRefusjonValid();
            UpdateMedicationLifetimeIsValid();
            UpdateCaveState();
            MakeChangeReasonRequired();

            // The delegate is assigned only here, so the HasValidationErrors and
            // DisableSaveAndCreateNewPrescription callbacks skip the save buttons until
            // initialization ends. It is then called once so CanSave reflects the finished form.
            updateSaveButtonStatus = UpdateSaveButtonStatus;
            updateSaveButtonStatus();

            IsViewBusy = false;
        }

        /// <summary>
        /// The fields that react to other fields. Each handler only does what its field changes.
        /// </summary>
        private void ConfigureCallbacks()
        {
            // Each CallbackFor ties a handler to one property. A handler that writes another
            // property triggers that property's handler in turn, which is why several handlers
            // check guard flags before acting.
            CallbackFor(x => x.S15PrescribableItem).Is(() =>
            {
                PrescribableItemChanged();
                // During initialization PostInitialize configures the Helfo applications once;
                // this covers later item changes.
                if (InitializationHasCompleted && Context != null && Context.Patient != null && S15PrescribableItem != null)
                {
                    ConfigureHelfoApplicationStatus();
                }
                UpdatePrescriber();
            });

            CallbackFor(x => x.MedicationWarnings).Is(UpdateCaveState);

            CallbackFor(x => x.DssnText).Is(() =>
            {
                // isDoseChanging is set whenever code writes DssnText (a kortdose choice or the
                // simple dosing table), so that text is not matched back to a kortdose. Typed text
                // is matched.
                if (!isDoseChanging)
                {
                    TryMatchDssnWithKortdose();
                }
                UpdateDosingState();
            });

            CallbackFor(x => x.KortdoseSelected).Is(KortdoseSelectedChanged);

            CallbackFor(x => x.ForholdsRegelVedInntakSelected).Is(() =>
            {
                if (ForholdsRegelVedInntakSelected != null)
                {
                    // The precaution text follows the chosen coded precaution's DN; a choice with
                    // no item clears it, while no choice at all leaves typed text alone.
                    ForholdsRegelVedInntakText = ForholdsRegelVedInntakSelected.Item != null ? ForholdsRegelVedInntakSelected.Item.DN : null;
                }
            });

            // The three use checkboxes share one validity rule.
            CallbackFor(x => x.UseIsFixed).Is(UpdateUseAndTypeValidity);
            CallbackFor(x => x.UseIsCourse).Is(UpdateUseAndTypeValidity);
            CallbackFor(x => x.UseIsAsNeeded).Is(UpdateUseAndTypeValidity);

            // The four prescription type flags share one handler.
            CallbackFor(x => x.PrescriptionTypeIsErpUrp).Is(PrescriptionTypeChanged);
            CallbackFor(x => x.PrescriptionTypeIsFrp).Is(PrescriptionTypeChanged);
            CallbackFor(x => x.PrescriptionTypeIsTrp).Is(PrescriptionTypeChanged);
            CallbackFor(x => x.PrescriptionTypeIsLibOnly).Is(PrescriptionTypeChanged);

            // Each reimbursement basis radio button reruns the same validity, lifetime and
            // calculation updates.
            CallbackFor(x => x.IsCheckedRefusjonsHjemmelNoneRadioButton).Is(RefusjonChanged);
            CallbackFor(x => x.IsCheckedRefusjonsHjemmel2RadioButton).Is(RefusjonChanged);
            CallbackFor(x => x.IsCheckedRefusjonsHjemmel3RadioButton).Is(RefusjonChanged);
            CallbackFor(x => x.IsCheckedRefusjonsHjemmel4RadioButton).Is(RefusjonChanged);
            CallbackFor(x => x.IsCheckedRefusjonsHjemmelYrkesskadeButton).Is(RefusjonChanged);
            CallbackFor(x => x.IsCheckedRefusjonsHjemmelHPrescriptionButton).Is(RefusjonChanged);
            CallbackFor(x => x.RefusjonskodeSelected).Is(() =>
            {
                // InstituertAv is required only for a code that is not valid yet but can be made
                // valid with an instituting person. The same value marks the code for the recheck
                // in the InstituertAv handler.
                InstituertAvIsRequired = RefusjonskodeSelected != null && !RefusjonskodeSelected.Valid && RefusjonskodeSelected.CanBeMadeValidWithInstituertAv;
                RefusjonsKodeSelectedNeedsRevalidation = InstituertAvIsRequired;
                // The code's conditions are shown one per line, or cleared when there is no code
                // or no conditions.
                RefusjonkodeVilkar = RefusjonskodeSelected != null && RefusjonskodeSelected.RefVilkar != null ? string.Join(Environment.NewLine, RefusjonskodeSelected.RefVilkar) : null;
                RefusjonsberettighetBruk = RefusjonskodeSelected != null ? RefusjonskodeSelected.RefusjonsberettigetBruk : null;
                UpdateIsRefusjonValid();
            });
            CallbackFor(x => x.SelectedDiagnosisForHPrescription).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.Selected3HelfoApplication).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.SelectedYrkesskadeHelfoApplication).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.IsCheckedPrepareApplicationAndPrescription3).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.IsCheckedFinishOnlyApplication3).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.IsCheckedPrepareApplicationAndPrescriptionYrkesskade).Is(UpdateIsRefusjonValid);
            CallbackFor(x => x.IsCheckedFinishOnlyApplicationYrkesskade).Is(UpdateIsRefusjonValid);

            // The reimbursement code is checked again with the instituting person once it is
            // filled in (a code may only be valid when instituted by a specialist).
            CallbackFor(x => x.InstituertAv).Is(() =>
            {
                // Values set while the form is being filled are not counted as edits.
                if (InitializationHasCompleted)
                {
                    HasInstituertAvBeenEdited = true;
                }

                // The code is rechecked only when it was marked by the RefusjonskodeSelected
                // handler and an item and context exist.
                if (RefusjonsKodeSelectedNeedsRevalidation && S15PrescribableItem != null && Context != null)
                {
                    ConfigureRefusjonsKodeField();
                }
            });

            CallbackFor(x => x.SelectedPrescriber).Is(UpdateIsPrescriberValidOrNotNeeded);

            CallbackFor(x => x.SelectedMedication).Is(() =>
            {
                // The delivery mode depends on the chosen unit, so it is reset before the totals
                // and end date are recomputed.
                SetDefaultDeliveryMode();
                CalculateDerivableQuantities(true);
            });
            CallbackFor(x => x.SelectedDeliveryMode).Is(() =>
            {
                // Valid when the delivery mode field is hidden, or when a real mode (not NO_VALUE)
                // is chosen.
                DeliveryModesNotNeededOrValid = DeliveryModesVisibility != Visibility.Visible || SelectedDeliveryMode != DeliveryModes.NO_VALUE;
            });

            // Both amount fields, packages and amount, go through the same handler.
            CallbackFor(x => x.AntallSelected).Is(AmountChangedByUser);
            CallbackFor(x => x.MengdeSelected).Is(AmountChangedByUser);
            // The reiterations also allow the amount to be recomputed (calculateAmount defaults to
            // true).
            CallbackFor(x => x.ReIteration).Is(() => CalculateDerivableQuantities(true));
            CallbackFor(x => x.AutomaticCalculationsAreOn).Is(() => CalculateDerivableQuantities(true));
            CallbackFor(x => x.EstimatedEndDate).Is(EstimatedEndDateChanged);

            CallbackFor(x => x.StopDate).Is(() =>
            {
                // The structured dosing follows the stop date only when none of the three flags is
                // set.
                if (!stopDateChangedByDosing && !preventStructuredDosingChange && !dosingChangedByStopDate)
                {
                    SynchSDbyStopDate();
                }

                if (IsInAKMode)
                {
                    // In anticoagulant mode the week dose field and the visible days depend on the
                    // stop date.
                    AKUkeDoseEnabled = ShouldWeekDoseBeEnabled();
                    UpdateAkDailyDosingsVisibility();
                }

                // calculateAmount is false: a new stop date updates the totals and end date here
                // without recomputing the amount.
                CalculateDerivableQuantities(true, false);
            });

            CallbackFor(x => x.TreatmentStartDate).Is(() =>
            {
                // Only the simple table is rebuilt, because its periods count their days from a
                // date that depends on the treatment start (GetRelativeDateForSsd). Advanced
                // dosing is left as it is.
                if (!preventStructuredDosingChange && !IsAdvancedStructuredDosing)
                {
                    UpdateStructuredDosingFromSimpleRows();
                }
                CalculateDerivableQuantities(true, false);
            });

            CallbackFor(x => x.IsNotFertileWomanChecked).Is(UpdateMedicationLifetimeIsValid);
            CallbackFor(x => x.MedicationLifetime).Is(UpdateMedicationLifetimeIsValid);
            CallbackFor(x => x.IsToxicDrugForFertileWoman).Is(UpdateMedicationLifetimeIsValid);

            // Each change of the discharge date is also kept in dischargeDateTemp.
            CallbackFor(x => x.DischargeDate).Is(() => dischargeDateTemp = DischargeDate);

            CallbackFor(x => x.ReasonForIgnoringCave).Is(() => { });

            // The anticoagulant week: each day's value spreads "?" to the following days and
            // updates the week total; the week total spreads over the days; the INR "?" locks the
            // last day; the dosing date moves the calendar.
            CallbackFor(x => x.AKManValue).Is(() => UpdateAkValues(AKManValue, false));
            // Each weekday passes its own value with false; only the week total passes true.
            CallbackFor(x => x.AKTirsValue).Is(() => UpdateAkValues(AKTirsValue, false));
            CallbackFor(x => x.AKOnsValue).Is(() => UpdateAkValues(AKOnsValue, false));
            CallbackFor(x => x.AKTorsValue).Is(() => UpdateAkValues(AKTorsValue, false));
            CallbackFor(x => x.AKFreValue).Is(() => UpdateAkValues(AKFreValue, false));
            CallbackFor(x => x.AKLorValue).Is(() => UpdateAkValues(AKLorValue, false));
            CallbackFor(x => x.AKSonValue).Is(() => UpdateAkValues(AKSonValue, false));
            CallbackFor(x => x.AKUkeDose).Is(() => UpdateAkValues(AKUkeDose, true));
            CallbackFor(x => x.AKInr).Is(() =>
            {
                // The last dosing day is set to unspecified first, then the week is refreshed with
                // no new value.
                SetLastAkDosingDayToUnspecified();
                UpdateAkValues(string.Empty, false);
            });
            CallbackFor(x => x.AKDosingDato).Is(() =>
            {
                if (IsInAKMode)
                {
                    UpdateAkDailyDosingsVisibility();
                }
            });

            CallbackFor(x => x.HasValidationErrors).Is(() =>
            {
                // Null until PostInitialize assigns it, so changes made while the form is being
                // filled do not touch the save buttons.
                if (updateSaveButtonStatus != null)
                {
                    updateSaveButtonStatus();
                }
            });
            CallbackFor(x => x.DisableSaveAndCreateNewPrescription).Is(() =>
            {
                if (updateSaveButtonStatus != null)
                {
                    updateSaveButtonStatus();
                }
            });
        }

        private void UpdateSaveButtonStatus()
        {
            // Saving needs an item and no validation errors; save-and-new also needs the flag to
            // allow it and no template being made or edited.
            CanSave = S15PrescribableItem != null && !HasValidationErrors;
            CanSaveAndCreateNewPrescription = CanSave && !DisableSaveAndCreateNewPrescription && !IsEditingTemplate && !IsCreatingNewTemplate;
        }

        private void PrescriptionTypeChanged()
        {
            UpdateUseAndTypeValidity();

            // Registration only needs no amount; the amount fields get the type's default.
            if (PrescriptionTypeIsLibOnly)
            {
                // Registration only clears both amounts. Assigning them fires AmountChangedByUser,
                // so the totals follow.
                AntallSelected = MengdeSelected = null;
            }
            else if (!AntallSelected.HasValue && !MengdeSelected.HasValue)
            {
                // Switching back to another type refills the amounts with the default only when
                // both are empty, so amounts the user typed are kept.
                AntallSelected = MengdeSelected = GetDefaultAntallMengde();
            }

            // Before initialization only the prescriber's validity is refreshed; the full
            // prescriber update waits for PostInitialize.
            if (InitializationHasCompleted)
            {
                UpdatePrescriber();
            }
            else
            {
                UpdateIsPrescriberValidOrNotNeeded();
            }
        }

        private void RefusjonChanged()
        {
            // Order matters: the validity first, then the lifetime from the basis, then the
            // automatic calculations set up again with their current on and enabled state.
            UpdateIsRefusjonValid();
            ExtendPrescriptionLifetimeBasedOnRefusjon();
            InitAutomaticCalculations(AutomaticCalculationsAreOn, AutomaticCalculationsAreEnabled);
            if (InitializationHasCompleted)
            {
                UpdatePrescriber();
            }
        }

        private void UpdateUseAndTypeValidity()
        {
            // The use is a choice of exactly one of fixed, course and as needed.
            IsUseValid = (UseIsFixed ? 1 : 0) + (UseIsCourse ? 1 : 0) + (UseIsAsNeeded ? 1 : 0) == 1;
            // The same counting holds for the four prescription types: exactly one must be
            // checked.
            IsPrescriptionTypeValid = (PrescriptionTypeIsErpUrp ? 1 : 0) + (PrescriptionTypeIsFrp ? 1 : 0) + (PrescriptionTypeIsTrp ? 1 : 0) + (PrescriptionTypeIsLibOnly ? 1 : 0) == 1;
        }

        private void UpdateCaveState()
        {
            // Only CaveWarning entries need a reason, while any warning at all lets the user view
            // the list.
            SelectedMedicationHasCaveWarnings = MedicationWarnings != null && MedicationWarnings.Any(x => x is CaveWarning);
            ReasonForIgnoringCaveVisible = SelectedMedicationHasCaveWarnings ? Visibility.Visible : Visibility.Collapsed;
            CanViewMedicationWarnings = MedicationWarnings != null && MedicationWarnings.Any();
        }

        private void UpdateMedicationLifetimeIsValid()
        {
            // A drug toxic for fertile women may only be prescribed for a week, unless the
            // prescriber confirms that the patient is not fertile.
            IsNotFertileWomanVisibility = IsToxicDrugForFertileWoman ? Visibility.Visible : Visibility.Collapsed;
            // With the lifetime ending seven days from today it is still valid; eight days ahead
            // it is valid only when the patient is confirmed not fertile or the lifetime field is
            // disabled.
            MedicationLifetimeIsValid = !IsToxicDrugForFertileWoman || IsNotFertileWomanChecked || !IsMedicationLifetimeEnabled
                                        || MedicationLifetime.Date <= clock.Now.Date.AddDays(7);
        }

        #endregion

        #region Medication, kortdose and ingredient fields

        private void LoadSpcLink()
        {
            // Cleared first, so a free-text medication, a preparation or an item without an id
            // leaves no link and hides the SPC view.
            SpcLink = null;
            if (S15PrescribableItem != null && !S15PrescribableItem.IsFreeTextMedication && !S15PrescribableItem.IsPreparation && !string.IsNullOrEmpty(S15PrescribableItem.Id))
            {
                // Brand, package and active substance are tried in that order and only the first
                // that matches is queried.
                if (S15PrescribableItem.IsLegemiddelMerkevare)
                {
                    SpcLink = medicationService.GetSpcLinkForLegemiddelMerkevareId(S15PrescribableItem.Id);
                }
                else if (S15PrescribableItem.IsLegemiddelPakning)
                {
                    SpcLink = medicationService.GetSpcLinkForLegemiddelPakningId(S15PrescribableItem.Id);
                }
                else if (S15PrescribableItem.IsLegemiddelVirkestoff)
                {
                    SpcLink = medicationService.GetSpcLinkForLegemiddelVirkestoffId(S15PrescribableItem.Id);
                }
            }

            CanViewSpcInformation = SpcLink != null;
        }

        /// <summary>
        /// The amount choices: one row per package for a package, otherwise one row per unit the
        /// medication can be prescribed in. The earlier choice is kept when it is still offered;
        /// a package prescribes its own package first.
        /// </summary>
        private void PopulateMedicationList(IEnumerable<OppfLegemiddelpakning> packages, OppfLegemiddelMerkevare merkevare, OppfLegemiddelVirkestoff virkestoff, IList<string> units)
        {
            // The description of the current row is kept, so the same choice can be restored in
            // the new list.
            var selectedDescription = SelectedMedication != null ? SelectedMedication.Description : null;
            var list = new ObservableCollection<AmountUnitItem>();

            if (S15PrescribableItem.IsLegemiddelPakning && packages != null)
            {
                foreach (var package in packages.Where(p => p != null && p.Legemiddelpakning != null))
                {
                    // One row per non-null package; the last argument is true for inactive
                    // packages.
                    list.Add(new AmountUnitItem(package, GetPackageDescription(package.Legemiddelpakning), package.Status == Oppforingsstatus.Inactive));
                }
            }
            else if (units != null)
            {
                // The brand is preferred as owner of the unit rows; the active substance is used
                // only without one.
                IOppfLegemiddel owner = (IOppfLegemiddel)merkevare ?? virkestoff;
                // Blank units are dropped and duplicates removed with the default string
                // comparison.
                foreach (var unit in units.Where(u => !string.IsNullOrWhiteSpace(u)).Distinct())
                {
                    // The row type follows the item: preparation, free-text medication (when it
                    // has an id), brand or substance owner, else the medicine with its FEST id.
                    if (S15PrescribableItem.IsPreparation)
                    {
                        list.Add(new AmountUnitItem(S15PrescribableItem as S15Preparation, unit));
                    }
                    else if (S15PrescribableItem.IsFreeTextMedication && S15PrescribableItem.FreeTextMedicationId.HasValue)
                    {
                        list.Add(new AmountUnitItem(S15PrescribableItem.Legemiddel, S15PrescribableItem.FreeTextMedicationId.Value, unit));
                    }
                    else if (owner != null)
                    {
                        list.Add(new AmountUnitItem(owner, unit, false));
                    }
                    else
                    {
                        list.Add(new AmountUnitItem(S15PrescribableItem.Legemiddel, S15PrescribableItem.FestId, unit));
                    }
                }
            }

            // The whole list is replaced, so the view gets a new collection rather than edits of
            // the old one.
            MedicationList = list;
            // The selection falls through four choices: the earlier description, the row for the
            // item itself (a package's own package), the first row not outdated, then the first
            // row; null when the list is empty.
            SelectedMedication = MedicationList.FirstOrDefault(x => selectedDescription != null && x.Description == selectedDescription)
                                 ?? MedicationList.FirstOrDefault(x => x.PrescribableItem != null && x.PrescribableItem.Id == S15PrescribableItem.Id)
                                 ?? MedicationList.FirstOrDefault(x => !x.IsOutdated)
                                 ?? MedicationList.FirstOrDefault();
        }

        private static string GetPackageDescription(Legemiddelpakning package)
        {
            // A package of several components lists each: "30 stk blister + 1 stk inhalator".
            var parts = package.Pakningsinfo
                .Select(pi => string.Format("{0} {1}", pi.Pakningsstr, pi.EnhetPakning != null ? pi.EnhetPakning.DN : string.Empty).Trim())
                .Where(s => !string.IsNullOrEmpty(s))
                .ToList();
            return parts.Any() ? string.Join(" + ", parts) : package.NavnFormStyrke;
        }

        /// <summary>
        /// The kortdose choices: a blank line (no kortdose), the kortdoses linked to the item,
        /// and the button to link another when the user may make kortdoses.
        /// </summary>
        private void ConfigureKortdoseField(IList<KortdoseAndDoseUnit> kortdoses)
        {
            // Making kortdoses needs a user in the context with that privilege.
            var canCreate = Context != null && Context.User != null && checkUserPrivilege.CanCreateCustomKortDoses(Context.User);

            var items = new List<S15KortdoseComboboxItem>();
            if (kortdoses != null)
            {
                // Every kortdose passed in is marked as linked to the medication, which puts it
                // first when sorted.
                items.AddRange(kortdoses.Select(x => new S15KortdoseItem(x) { IsLinkedToMedication = true }));
            }

            // The add button appears only when the user may create kortdoses and an item is
            // chosen.
            if (canCreate && S15PrescribableItem != null)
            {
                items.Add(new S15KortdoseButton());
            }

            KortdoseList = new KortdoseListWrapper(items);
            // Sorting also adds the blank line, which the list built above lacks; the encodings
            // are then read from the sorted list.
            SortKortdoseList(sortUsingCurrentMedication: true);
            PopulateKortdoseData(KortdoseList);

            AddLocalKortdoseButtonVisibility = canCreate && S15PrescribableItem != null ? Visibility.Visible : Visibility.Collapsed;

            // The flag stops KortdoseSelectedChanged, so choosing the blank line here does not
            // free the dosing text or clear the structured dosing.
            isDoseChanging = true;
            KortdoseSelected = KortdoseList.OfType<S15KortdoseBlankLine>().FirstOrDefault();
            isDoseChanging = false;
        }

        /// <summary>
        /// Orders the kortdose list: the blank line first (one is added when missing), then the
        /// kortdoses (those linked to the current medication before the others when asked), by
        /// their text, then the buttons.
        /// </summary>
        private void SortKortdoseList(bool sortUsingCurrentMedication)
        {
            // A missing list is treated as empty, which still yields a list holding just the blank
            // line.
            var current = KortdoseList ?? new KortdoseListWrapper();
            var blank = current.OfType<S15KortdoseBlankLine>().FirstOrDefault() ?? new S15KortdoseBlankLine();
            // false sorts before true, so linked kortdoses come first when asked for. With
            // sortUsingCurrentMedication false every key is false and only the text
            // (case-insensitive, current culture) orders them.
            var kortdoses = current.OfType<S15KortdoseItem>()
                .OrderBy(x => sortUsingCurrentMedication && !x.IsLinkedToMedication)
                .ThenBy(x => x.Item.Kortdose, StringComparer.CurrentCultureIgnoreCase);
            var buttons = current.OfType<S15KortdoseButton>();

            var sorted = new List<S15KortdoseComboboxItem> { blank };
            sorted.AddRange(kortdoses);
            sorted.AddRange(buttons);

            // The selection is restored only when that same item is in the new list; the flag
            // keeps KortdoseSelectedChanged from running.
            var selected = KortdoseSelected;
            isDoseChanging = true;
            KortdoseList = new KortdoseListWrapper(sorted);
            if (selected != null && KortdoseList.Contains(selected))
            {
                KortdoseSelected = selected;
            }
            isDoseChanging = false;
        }

        /// <summary>
        /// Keeps the dose encoding of each kortdose at hand (the end date and amount calculations
        /// read it); an encoding missing on the item is fetched once.
        /// </summary>
        private void PopulateKortdoseData(KortdoseListWrapper list)
        {
            // Rebuilt on each call, keyed by the kortdose's coded value; two items with the same
            // value keep the later encoding.
            kortDoseData = new Dictionary<string, ShortDoseEncoding>();
            if (list == null)
            {
                return;
            }

            foreach (var item in list.OfType<S15KortdoseItem>().Where(x => x.Item != null && x.Item.ShortDose != null && !string.IsNullOrEmpty(x.Item.ShortDose.V)))
            {
                if (item.Item.ShortDoseEncoding == null)
                {
                    // A fetched encoding is stored on the item, so the next call finds it there
                    // and does not ask the service again.
                    item.Item.ShortDoseEncoding = kortdoseService.GetKortdoseEncodingForKortdose(item.Item.ShortDose.V);
                }

                if (item.Item.ShortDoseEncoding != null)
                {
                    kortDoseData[item.Item.ShortDose.V] = item.Item.ShortDoseEncoding;
                }
            }
        }

        /// <summary>
        /// The dosing text a kortdose stands for: its own text when it carries one, otherwise the
        /// text for the item's dose unit.
        /// </summary>
        private string GetKortdoseForDssn(CodedValue shortDose)
        {
            // No coded value means no dosing text.
            if (shortDose == null || string.IsNullOrEmpty(shortDose.V))
            {
                return null;
            }

            // Text carried on the coded value wins over a lookup.
            if (!string.IsNullOrEmpty(shortDose.OT))
            {
                return shortDose.OT;
            }

            // The lookup uses the item's dose unit, or null when no item is chosen.
            var kortdose = medicationService.GetKortdose(shortDose.V, S15PrescribableItem != null ? S15PrescribableItem.DoseUnit : null);
            return kortdose != null ? kortdose.Dssn : null;
        }

        /// <summary>
        /// A kortdose chosen by the user gives the dosing text and, when it has one, the
        /// structured dosing; the blank line frees the text again.
        /// </summary>
        private void KortdoseSelectedChanged()
        {
            // Re-entry guard: a change made by code that set isDoseChanging is ignored.
            if (isDoseChanging)
            {
                return;
            }

            try
            {
                // Set while DssnText is written, so the DssnText callback does not try to match a
                // kortdose; the finally clears it even if the conversion throws.
                isDoseChanging = true;
                var item = KortdoseSelected as S15KortdoseItem;
                if (item != null)
                {
                    var dssn = GetKortdoseForDssn(item.Item.ShortDose);
                    // A kortdose without text leaves the current dosing text.
                    if (!string.IsNullOrEmpty(dssn))
                    {
                        DssnText = dssn;
                    }

                    // The converter may return null; the form's dose-by values are copied only
                    // onto a result.
                    var sd = structuredDosageConverter.Convert(item.Item);
                    if (sd != null)
                    {
                        sd.DoseBy = DoseBy;
                        sd.DoseByComment = DoseByComment;
                    }

                    // The structured dosing is taken from the kortdose only when precautions may
                    // go with structured dosing, or no precaution text is filled in.
                    if (AllowForholdsregelWithStructuredDosing || string.IsNullOrWhiteSpace(ForholdsRegelVedInntakText))
                    {
                        InitAdvancedStructuredDosing(sd);
                    }

                    // The text box is locked only when the kortdose actually left a dosing text.
                    IsDssnTextBoxReadOnly = !string.IsNullOrWhiteSpace(DssnText);
                }
                else if (KortdoseSelected is S15KortdoseBlankLine)
                {
                    IsDssnTextBoxReadOnly = false;
                    // The blank line clears the structured dosing, except when flagged not to or
                    // in anticoagulant mode.
                    if (!EmptyKortoseShouldNotAffectStructuredDosing && !IsInAKMode)
                    {
                        InitAdvancedStructuredDosing(null);
                    }
                }
            }
            finally
            {
                isDoseChanging = false;
            }

            // Compared without regard to case, the same way MakeChangeReasonRequired compares.
            if (!string.Equals(DssnText, originalDssnText, StringComparison.CurrentCultureIgnoreCase))
            {
                MakeChangeReasonRequired();
            }

            // These run after the guard is released, so their own property changes go through
            // normally.
            UpdateAlternativeDssn();
            UpdateDosingState();
            CalculateDerivableQuantities(true, false);
        }

        private void ConfigureVirkestoffField(IList<string> virkestoffs)
        {
            // A non-empty list passed in wins; else the item's own substances; else an empty list,
            // so VirkestoffList is never null after this.
            VirkestoffList = virkestoffs != null && virkestoffs.Any() ? virkestoffs.ToList() : (S15PrescribableItem != null && S15PrescribableItem.VirkestoffList != null ? S15PrescribableItem.VirkestoffList.ToList() : new List<string>());
            // Substances are joined one per line for the tooltip, or no tooltip when there are
            // none.
            VirkestoffListTooltip = VirkestoffList.Any() ? string.Join(Environment.NewLine, VirkestoffList) : null;
        }

        private void ConfigureForholdsRegelVedInntakField(IList<CodedValue> forholdsregler)
        {
            // Each coded value is cast to CV; with no precautions a null list is handed to the
            // wrapper.
            ForholdsRegelVedInntakList = new ComboboxListWrapper<CV>(forholdsregler != null ? forholdsregler.Select(x => (CV)x).ToList() : null);
            // The selection is reset; the precaution callback does nothing on null, so typed
            // precaution text stays.
            ForholdsRegelVedInntakSelected = null;
        }

        #endregion

        #region Simple structured dosing

        private DateTime? GetRelativeDateForSsd()
        {
            // The dosing counts its days from the treatment start when that lies ahead (or from a
            // later first delivery), else from today.
            if (TreatmentStartDate >= clock.Today)
            {
                // A null date compares false, so with the treatment start ahead and no first
                // delivery the start is returned. A first delivery after the start wins over it.
                return FirstDeliveryDate > TreatmentStartDate ? FirstDeliveryDate : TreatmentStartDate;
            }

            // A treatment start in the past, or none, falls here: the later of the first delivery
            // and today.
            return FirstDeliveryDate > clock.Today ? FirstDeliveryDate : clock.Today;
        }

        /// <summary>
        /// Fills the simple dosing table with the given rows (empty rows up to the table's size)
        /// and follows the user's edits of it.
        /// </summary>
        private void InitializeSimpleStructuredDosing(IList<SimpleStructuredDose> doses = null)
        {
            // The old rows and collection are unsubscribed before being replaced, so they stop
            // triggering updates.
            if (SimpleStructuredDosing != null)
            {
                SimpleStructuredDosing.CollectionChanged -= SimpleStructuredDosingCollectionChanged;
                foreach (var row in SimpleStructuredDosing)
                {
                    row.PropertyChanged -= SimpleStructuredDoseChanged;
                }
            }

            // Rows take the item's dose unit, or the generic dose unit when no item or unit is
            // known.
            var doseUnit = S15PrescribableItem != null && S15PrescribableItem.DoseUnit != null ? S15PrescribableItem.DoseUnit : codingSystems.DoseringEnhet.Dose;
            var rows = new ObservableCollection<SimpleStructuredDose>(doses ?? new List<SimpleStructuredDose>());
            // Rows are padded with empty ones up to MaxRowsForStructuredDosing; with two rows
            // given, that many minus two are added. More rows than the maximum are kept as they
            // are.
            for (var i = rows.Count; i < MaxRowsForStructuredDosing; i++)
            {
                rows.Add(new SimpleStructuredDose(codingSystems, doseUnit));
            }

            SimpleStructuredDosing = rows;
            // Linked before the handlers are attached, so the setup triggers no dosing update.
            LinkSimpleStructuredDoses();

            SimpleStructuredDosing.CollectionChanged += SimpleStructuredDosingCollectionChanged;
            foreach (var row in SimpleStructuredDosing)
            {
                row.PropertyChanged += SimpleStructuredDoseChanged;
            }

            UpdateSimpleDosingButtons();
        }

        private void SimpleStructuredDosingCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or move relinks every row.
            LinkSimpleStructuredDoses();
        }

        private void LinkSimpleStructuredDoses()
        {
            for (var i = 0; i < SimpleStructuredDosing.Count; i++)
            {
                var dose = SimpleStructuredDosing[i];
                // With three rows: the first has no previous, the last no next, and the middle row
                // points to both.
                dose.PreviousDose = i == 0 ? null : SimpleStructuredDosing[i - 1];
                dose.NextDose = i == SimpleStructuredDosing.Count - 1 ? null : SimpleStructuredDosing[i + 1];
            }

            foreach (var dose in SimpleStructuredDosing)
            {
                // Refreshed only after every link is set, so each row sees both neighbours in
                // place.
                dose.RefreshDayRange(false);
            }
        }

        private void SimpleStructuredDoseChanged(object sender, PropertyChangedEventArgs e)
        {
            // The guard keeps edits made by code from rebuilding the structured dosing.
            if (preventStructuredDosingChange)
            {
                return;
            }

            UpdateStructuredDosingFromSimpleRows();
        }

        /// <summary>
        /// The structured dosing, its dosing text and the stop date follow the simple table.
        /// </summary>
        private void UpdateStructuredDosingFromSimpleRows()
        {
            if (SimpleStructuredDosing == null)
            {
                return;
            }

            if (SimpleStructuredDosing.Any(x => x.HasDose))
            {
                // The rows are converted against the date from GetRelativeDateForSsd, with the
                // form's dose-by values.
                var doserings = structuredDosageConverter.Convert(SimpleStructuredDosing, GetRelativeDateForSsd(), DoseBy, DoseByComment);
                StructuredDosing = new AdvancedStructuredDosingInfo
                {
                    Doserings = doserings,
                    DoseBy = DoseBy,
                    DoseByComment = DoseByComment,
                    DoseUnit = SimpleStructuredDosing.First(x => x.HasDose).DoseUnit,
                    NotToBeCombinedWithOtherMedications = NotToBeCombinedWithOtherMeds
                };
                IsDosingValidAsSimpleStructuredDosing = true;

                // A dosing text is generated from the converted periods, if there are any.
                var kortdose = doserings != null && doserings.Any()
                    ? doseConverter.GetDssnKortdoseList(doserings.Select(x => x.ToDoseConverterDosering()).ToList(), false)
                    : null;
                if (kortdose != null && !string.IsNullOrEmpty(kortdose.Dssn))
                {
                    // Guarded so the DssnText callback does not match the generated text back to a
                    // kortdose.
                    isDoseChanging = true;
                    DssnText = kortdose.Dssn;
                    isDoseChanging = false;
                }

                // Skipped while the stop date is the one changing the dosing.
                if (!dosingChangedByStopDate)
                {
                    UpdateValuesForSimpleStructuredDosing();
                }
            }
            else
            {
                // With no dose left in the table the structured dosing is dropped; the dosing text
                // stays as it was.
                StructuredDosing = null;
            }

            UpdateSimpleDosingButtons();
            UpdateDosingState();
            // calculateAmount is false: a dosing change updates totals and end date, not the
            // amount.
            CalculateDerivableQuantities(true, false);
        }

        private void UpdateSimpleDosingButtons()
        {
            // More rows can be added while fewer than the maximum hold a dose; the clear button
            // shows once any row holds one.
            var used = SimpleStructuredDosing.Count(x => x.HasDose);
            CanAddMoreStructuredDosing = used < MaxRowsForStructuredDosing;
            ClearStructuredDoseVisibility = used > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// After the stop date moved the end of the dosing's first period, the rows after that
        /// period lie past the stop date and are emptied.
        /// </summary>
        private void DeleteStructuredDoseItemPastDate()
        {
            // Nothing is cleared without a stop date or a row with a dose and a last day.
            var ending = SimpleStructuredDosing.FirstOrDefault(x => x.HasDose && x.LastDay.HasValue);
            if (ending == null || !StopDate.HasValue)
            {
                return;
            }

            var index = SimpleStructuredDosing.IndexOf(ending);
            // With four rows and the second ending, rows three and four are cleared if they hold
            // doses. The rows are listed first, so each Clear and the change it raises do not
            // affect which rows are picked.
            foreach (var row in SimpleStructuredDosing.Skip(index + 1).Where(x => x.HasDose).ToList())
            {
                row.Clear();
            }

            // Rebuilt once more after the clearing, so the structured dosing matches the remaining
            // rows.
            UpdateStructuredDosingFromSimpleRows();
        }

        private bool StructuredDosingHasEndDate()
        {
            return StructuredDosingHasEndDate(StructuredDosing);
        }

        /// <summary>
        /// True when the dosing's last period has an end.
        /// </summary>
        private bool StructuredDosingHasEndDate(AdvancedStructuredDosingInfo structuredDosing)
        {
            // Only the last period's end counts; it must be present and convert to a date.
            return structuredDosing != null && structuredDosing.Doserings != null && structuredDosing.Doserings.Any()
                   && structuredDosing.Doserings.Last().Sluttidspunkt != null
                   && structuredDosing.Doserings.Last().Sluttidspunkt.ToDateTime().HasValue;
        }

        private void UpdateDosingState()
        {
            var hasDssn = !string.IsNullOrWhiteSpace(DssnText);
            var hasSimpleDosing = SimpleStructuredDosing != null && SimpleStructuredDosing.Any(x => x.HasDose);
            // On another tab a dosing text is enough; on the structured dosing tab a row with a
            // dose or a structured dosing is needed too.
            HasDosingAndDssnText = hasDssn && (!IsStructuredDosingTabSelected || hasSimpleDosing || StructuredDosing != null);
            HasAdvancedDosingAndDssnText = hasDssn && StructuredDosing != null;
            // True when there is no structured dosing or it has no periods.
            IsMissingStructuredDosing = StructuredDosing == null || StructuredDosing.Doserings == null || !StructuredDosing.Doserings.Any();
        }

        #endregion

        #region Anticoagulant calendar

        /// <summary>
        /// Shows or hides one day's cell in the week row it falls in (Sunday has only the first
        /// row).
        /// </summary>
        private void SetDayVisibility(DateTime date, int week, bool visible)
        {
            // Any week number other than 1 is treated as the second row.
            var visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    if (week == 1) AKManWeek1Visibility = visibility; else AKManWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Tuesday:
                    if (week == 1) AKTirsWeek1Visibility = visibility; else AKTirsWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Wednesday:
                    if (week == 1) AKOnsWeek1Visibility = visibility; else AKOnsWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Thursday:
                    if (week == 1) AKTorsWeek1Visibility = visibility; else AKTorsWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Friday:
                    if (week == 1) AKFreWeek1Visibility = visibility; else AKFreWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Saturday:
                    if (week == 1) AKLorWeek1Visibility = visibility; else AKLorWeek2Visibility = visibility;
                    break;
                case DayOfWeek.Sunday:
                    AKSonWeek1Visibility = visibility;
                    break;
            }
        }

        /// <summary>
        /// Refreshes the week after the calendar changed. With updateAllCalendarDays the days no
        /// longer shown lose their value; otherwise the values stand and only the week total, the
        /// repeat choice and the unspecified-dosing text follow them.
        /// </summary>
        private void UpdateAkValues(bool updateAllCalendarDays)
        {
            if (updateAllCalendarDays)
            {
                // Set while hidden days are emptied; each emptied value still fires its day
                // callback.
                isUpdatingAkDosingPartial = true;
                // A day loses its value only when hidden in both rows; Sunday has only the first.
                if (AKManWeek1Visibility != Visibility.Visible && AKManWeek2Visibility != Visibility.Visible) AKManValue = string.Empty;
                if (AKTirsWeek1Visibility != Visibility.Visible && AKTirsWeek2Visibility != Visibility.Visible) AKTirsValue = string.Empty;
                if (AKOnsWeek1Visibility != Visibility.Visible && AKOnsWeek2Visibility != Visibility.Visible) AKOnsValue = string.Empty;
                if (AKTorsWeek1Visibility != Visibility.Visible && AKTorsWeek2Visibility != Visibility.Visible) AKTorsValue = string.Empty;
                if (AKFreWeek1Visibility != Visibility.Visible && AKFreWeek2Visibility != Visibility.Visible) AKFreValue = string.Empty;
                if (AKLorWeek1Visibility != Visibility.Visible && AKLorWeek2Visibility != Visibility.Visible) AKLorValue = string.Empty;
                if (AKSonWeek1Visibility != Visibility.Visible) AKSonValue = string.Empty;
                isUpdatingAkDosingPartial = false;
            }

            // A final refresh with no new value brings the week total and related text in line.
            UpdateAkValues(string.Empty, false);
        }

        #endregion

        #region Derived quantities

        /// <summary>
        /// Whether the automatic calculations may run now: they are switched on, not blocked
        /// while fields are filled in, and an item is chosen.
        /// </summary>
        private bool PrepareCalculation()
        {
            // blockCalculations is set while SetAmountLastingUntil writes the amount.
            return AutomaticCalculationsAreOn && CalculateVarerTillOrAmount && !blockCalculations && S15PrescribableItem != null;
        }

        /// <summary>
        /// Recomputes what follows from the amount, the reiterations and the dosing: the totals
        /// shown, the estimated end date (calculateEndDate) and, for a course with a stop date, the
        /// amount that lasts until it (calculateAmount, only while the user has not set one).
        /// </summary>
        private void CalculateDerivableQuantities(bool calculateEndDate, bool calculateAmount = true)
        {
            // The amount texts are refreshed even when no calculation follows.
            UpdateAmountTexts();

            // Nothing is calculated before initialization, while blocked, in anticoagulant mode or
            // for registration only; the end date is then marked as not calculable.
            if (!InitializationHasCompleted || !PrepareCalculation() || IsInAKMode || PrescriptionTypeIsLibOnly)
            {
                CanCalculateEndDate = false;
                return;
            }

            var encoding = GetSelectedKortdoseEncoding();
            var galenicForm = S15PrescribableItem.LegemiddelformKort;
            // The structured dosing's unit wins over the item's.
            var doseUnit = StructuredDosing != null && StructuredDosing.DoseUnit != null ? StructuredDosing.DoseUnit : S15PrescribableItem.DoseUnit;
            // The visible package field decides whether amounts are counted in packages or in the
            // chosen unit.
            var byPackages = PakningVisible == Visibility.Visible;

            // The amount is computed only for a course with a stop date, while the user has
            // changed neither the amount nor the packages, and only with a kortdose encoding.
            if (calculateAmount && UseIsCourse && StopDate.HasValue && !AmountChanged && !NumberOfPackagesChanged)
            {
                if (encoding != null)
                {
                    SetAmountLastingUntil(StopDate, encoding, galenicForm, doseUnit, byPackages);
                }
            }

            // A caller that asks for no end date gets no usage warning update either.
            if (!calculateEndDate)
            {
                return;
            }

            DateTime? endDate = null;
            var amountValue = byPackages ? AntallSelected : MengdeSelected;
            // A missing or zero amount gives no end date.
            if (amountValue.HasValue && amountValue.Value > 0)
            {
                // The structured dosing's periods are preferred; the kortdose encoding is used
                // only without them.
                if (StructuredDosing != null && StructuredDosing.Doserings != null && StructuredDosing.Doserings.Any())
                {
                    endDate = byPackages
                        ? doseCalculator.CalculateEndDate(StructuredDosing.Doserings, amountValue.Value, S15PrescribableItem.PackageInfo, ReIteration, galenicForm, doseUnit)
                        : doseCalculator.CalculateEndDate(StructuredDosing.Doserings, GetPrescribedAmount(), ReIteration, galenicForm, doseUnit);
                }
                else if (encoding != null)
                {
                    endDate = byPackages
                        ? amountAndLastUntilCalculator.CalculateLastUntil(encoding, amountValue.Value, S15PrescribableItem.PackageInfo, ReIteration, galenicForm, doseUnit, false, TreatmentStartDate)
                        : amountAndLastUntilCalculator.CalculateLastUntil(encoding, GetPrescribedAmount(), ReIteration, galenicForm, doseUnit, false, TreatmentStartDate);
                }
            }

            // Without a result EstimatedEndDate keeps its value and only CanCalculateEndDate turns
            // false.
            CanCalculateEndDate = endDate.HasValue;
            if (endDate.HasValue)
            {
                // Set around the write so EstimatedEndDateChanged does not turn the computed date
                // back into an amount.
                notAllowNextEstimatedEndDateCallback = true;
                EstimatedEndDate = endDate;
                notAllowNextEstimatedEndDateCallback = false;
            }

            // Uses EstimatedEndDate as it stands, which may be a date the user set; more than
            // MaxMonthsToEndDate whole months ahead shows the overflow notice.
            ShowOverflowEndDateInformation = EstimatedEndDate.HasValue && CalculateMonthsToEndDate(EstimatedEndDate.Value) > MaxMonthsToEndDate;
            UpdateUsageWarning(encoding, galenicForm, doseUnit, byPackages);
        }

        /// <summary>
        /// The amount prescribed compared with the expected use of a year (from the kortdose): a
        /// warning (not an error) when it is more than 10 % over or under.
        /// </summary>
        private void UpdateUsageWarning(ShortDoseEncoding encoding, CodedValue galenicForm, CodedValue doseUnit, bool byPackages)
        {
            // Reset first, so every early return leaves no warning.
            UseWarningFrameStyle = false;
            WarningValidationTooltip = null;

            var yearlyUsage = encoding != null ? amountAndLastUntilCalculator.CalculateYearlyUsage(encoding) : null;
            // No warning without a positive yearly usage, or for as-needed or course use.
            if (!yearlyUsage.HasValue || yearlyUsage.Value <= 0 || UseIsAsNeeded || UseIsCourse)
            {
                return;
            }

            var total = byPackages
                ? amountAndLastUntilCalculator.CalculateTotalPrescribed(AntallSelected ?? 0, S15PrescribableItem.PackageInfo, ReIteration, galenicForm, doseUnit)
                : amountAndLastUntilCalculator.CalculateTotalPrescribed(GetPrescribedAmount(), ReIteration, galenicForm, doseUnit);
            if (total == null || !total.V.HasValue)
            {
                return;
            }

            // Deliveries are the first one plus each reiteration.
            var iterations = ReIteration + 1;
            // With a yearly usage of 365 units, a total of 420 is over the 401.5 limit and warns.
            // The under-use check needs at least four deliveries: with four and a total of 300,
            // that is below 328.5.
            if (total.V.Value > yearlyUsage.Value * 1.1)
            {
                UseWarningFrameStyle = true;
                // The message for over-use differs between fewer than four deliveries and four or
                // more.
                WarningValidationTooltip = iterations < 4
                    ? I18N.S15ValidationRuleOver110PrcLessThanFourIterations
                    : I18N.S15ValidationRuleOver110PrcMoreThanTreeIterations;
            }
            else if (iterations >= 4 && total.V.Value < yearlyUsage.Value * 0.9)
            {
                UseWarningFrameStyle = true;
                WarningValidationTooltip = I18N.S15ValidationRuleLessThan90PercentOfYearlyUsage;
            }
        }

        private ShortDoseEncoding GetSelectedKortdoseEncoding()
        {
            var item = KortdoseSelected as S15KortdoseItem;
            // Only a kortdose item with a coded value has an encoding.
            if (item == null || item.Item == null || item.Item.ShortDose == null || string.IsNullOrEmpty(item.Item.ShortDose.V))
            {
                return null;
            }

            ShortDoseEncoding encoding;
            // The map from PopulateKortdoseData is checked first, then the encoding stored on the
            // item.
            if (kortDoseData != null && kortDoseData.TryGetValue(item.Item.ShortDose.V, out encoding))
            {
                return encoding;
            }

            return item.Item.ShortDoseEncoding;
        }

        private PhysicalQuantity GetPrescribedAmount()
        {
            // The amount may be null; the unit is the chosen row's description.
            return new PhysicalQuantity { V = MengdeSelected, U = SelectedMedication != null ? SelectedMedication.Description : null };
        }

        /// <summary>
        /// The amount summary: "number of packages x package = amount", the reiterations and the
        /// total over all deliveries.
        /// </summary>
        private void UpdateAmountTexts()
        {
            var byPackages = PakningVisible == Visibility.Visible;
            var amount = byPackages ? AntallSelected : MengdeSelected;
            var unit = SelectedMedication != null ? SelectedMedication.Description : string.Empty;

            HidePackageMultiplier = !byPackages;
            PackageMultiplierSymbol = byPackages ? "x" : string.Empty;
            NumberOfPackages = byPackages && amount.HasValue ? amount.Value.ToString() : string.Empty;
            // With packages of 100 stk, 2 packages and 2 reiterations: NumberOfPackages is 2,
            // AmountText 100 stk, and the total 6 x 100 stk. By amount, 50 ml with 1 reiteration
            // gives 50 ml and a total of 100 ml.
            AmountText = byPackages ? unit : (amount.HasValue ? string.Format("{0} {1}", amount.Value, unit).Trim() : string.Empty);
            ReitValueText = ReIteration.ToString();
            TotalAmountText = amount.HasValue && amount.Value > 0
                ? string.Format("{0} {1}", amount.Value * (ReIteration + 1), byPackages ? string.Format("x {0}", unit) : unit).Trim()
                : string.Empty;
        }

        /// <summary>
        /// The user changed the amount: the end date follows.
        /// </summary>
        private void AmountChangedByUser()
        {
            // The amount written by SetAmountLastingUntil stops here, so it is not counted as a
            // user change and does not start another calculation.
            if (blockCalculations)
            {
                return;
            }

            if (InitializationHasCompleted)
            {
                if (PakningVisible == Visibility.Visible)
                {
                    // Only the flag of the visible mode is updated, by comparing with the old
                    // value; these flags stop CalculateDerivableQuantities from overwriting the
                    // amount.
                    NumberOfPackagesChanged = AntallSelected != AntallSelectedOld;
                }
                else
                {
                    AmountChanged = MengdeSelected != MengdeSelectedOld;
                }
            }

            // calculateAmount is false so the amount just typed is not replaced.
            CalculateDerivableQuantities(true, false);

            // Listeners hear of the change after the totals and end date are updated.
            if (AntallOrMengdeChanged != null)
            {
                AntallOrMengdeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The user set the end date: the amount that lasts until then is computed (from the
        /// kortdose), unless the date came from the calculation itself.
        /// </summary>
        private void EstimatedEndDateChanged()
        {
            // Returns for a date written by the calculation itself, while calculations may not
            // run, or when the date was cleared.
            if (notAllowNextEstimatedEndDateCallback || !CalculateVarerTillOrAmount || !InitializationHasCompleted || !PrepareCalculation() || !EstimatedEndDate.HasValue)
            {
                return;
            }

            var encoding = GetSelectedKortdoseEncoding();
            if (encoding == null)
            {
                return;
            }

            // Uses the item's dose unit and galenic form with the selected kortdose.
            SetAmountLastingUntil(EstimatedEndDate, encoding, S15PrescribableItem.LegemiddelformKort, S15PrescribableItem.DoseUnit, PakningVisible == Visibility.Visible);
        }

        /// <summary>
        /// Sets the amount (number of packages, or amount in the chosen unit) that lasts from the
        /// treatment start (or today) until the given date with the kortdose, without running the
        /// calculations again.
        /// </summary>
        private void SetAmountLastingUntil(DateTime? until, ShortDoseEncoding encoding, CodedValue galenicForm, CodedValue doseUnit, bool byPackages)
        {
            // Without a treatment start the amount is counted from today.
            var start = TreatmentStartDate ?? clock.Today;
            var amount = byPackages
                ? amountAndLastUntilCalculator.CalculateAmountToPrescribe(start, until, encoding, S15PrescribableItem.PackageInfo, ReIteration, galenicForm, doseUnit)
                : amountAndLastUntilCalculator.CalculateAmountToPrescribe(start, until, encoding, galenicForm, doseUnit, ReIteration, SelectedMedication != null ? SelectedMedication.Description : null);

            // A missing or zero result leaves the amount as it was.
            if (amount.HasValue && amount.Value > 0)
            {
                // The block stops AmountChangedByUser, so no change flag is set and no calculation
                // runs.
                blockCalculations = true;
                if (byPackages) AntallSelected = amount.Value; else MengdeSelected = amount.Value;
                blockCalculations = false;
                // Called directly, since the blocked handler did not update the texts.
                UpdateAmountTexts();
            }
        }

        /// <summary>
        /// Whole months from today to the given date (a month not yet full is not counted).
        /// </summary>
        private int CalculateMonthsToEndDate(DateTime endDate)
        {
            var today = clock.Today;
            // Today the 15th and the end date the 10th three months later: 3 months counted, minus
            // 1 because the 10th is before the 15th, so 2.
            var months = (endDate.Year - today.Year) * 12 + endDate.Month - today.Month;
            if (endDate.Day < today.Day)
            {
                months--;
            }

            return months;
        }

        #endregion

        #region Rules and states the validation reads

        private bool IsPrescriberNotNeeded()
        {
            // Templates and registrations only are made without a responsible prescriber.
            return IsEditingTemplate || IsCreatingNewTemplate || PrescriptionTypeIsLibOnly;
        }

        private void UpdateIsPrescriberValidOrNotNeeded()
        {
            // A prescriber is needed unless IsPrescriberNotNeeded holds, and then must be a local
            // one.
            IsPrescriberValidOrNotNeeded = IsPrescriberNotNeeded() || (SelectedPrescriber != null && SelectedPrescriber.IsLocal);
        }

        /// <summary>
        /// A/B-class medication (narcotics) may only be reiterated on reimbursement.
        /// </summary>
        private bool IsAorBClassMedicationWithReIterationButNoRefusjon()
        {
            // The classification is compared with the codes of groups A and B.
            var isAorB = MedicationClassification == PrescriptionGroup.ReseptGruppeA.V || MedicationClassification == PrescriptionGroup.ReseptGruppeB.V;
            // § 2 counts only with a code chosen; the other bases count as soon as they are
            // checked.
            var hasRefusjon = (IsCheckedRefusjonsHjemmel2RadioButton && RefusjonskodeSelected != null)
                              || IsCheckedRefusjonsHjemmel3RadioButton
                              || IsCheckedRefusjonsHjemmel4RadioButton
                              || IsCheckedRefusjonsHjemmelYrkesskadeButton
                              || IsCheckedRefusjonsHjemmelHPrescriptionButton;
            // A group B drug with one reiteration and no basis returns true.
            return isAorB && ReIteration > 0 && !hasRefusjon;
        }

        private bool IsReasonForSelectingMedicineWithCaveMissing()
        {
            // The reason is missing only when there are cave warnings, the reason field is shown
            // and it is blank.
            return SelectedMedicationHasCaveWarnings && ReasonForIgnoringCaveVisible == Visibility.Visible && string.IsNullOrWhiteSpace(ReasonForIgnoringCave);
        }

        private string GetInstituertAvTooltip()
        {
            // The requirement message wins over the ordinary validation text.
            return InstituertAvIsRequired ? I18N.S15ValidationErrorRefusjonRequiresIntituertAv : instituertAvValidationText;
        }

        /// <summary>
        /// The reimbursement basis chosen must be complete: § 2 needs a code, § 3 and occupational
        /// injury an application (found or being prepared), the H-prescription a diagnosis.
        /// </summary>
        private void UpdateIsRefusjonValid()
        {
            // No basis, or § 4, needs nothing more and is valid.
            bool valid;
            if (IsCheckedRefusjonsHjemmel2RadioButton)
            {
                valid = RefusjonskodeSelected != null;
            }
            else if (IsCheckedRefusjonsHjemmel3RadioButton)
            {
                valid = Selected3HelfoApplication != null || IsCheckedPrepareApplicationAndPrescription3 || IsCheckedFinishOnlyApplication3;
            }
            else if (IsCheckedRefusjonsHjemmelYrkesskadeButton)
            {
                valid = SelectedYrkesskadeHelfoApplication != null || IsCheckedPrepareApplicationAndPrescriptionYrkesskade || IsCheckedFinishOnlyApplicationYrkesskade;
            }
            else if (IsCheckedRefusjonsHjemmelHPrescriptionButton)
            {
                valid = SelectedDiagnosisForHPrescription != null;
            }
            else
            {
                valid = true;
            }

            IsRefusjonValid = valid;
        }

        /// <summary>
        /// A reimbursed prescription is valid a year; without reimbursement the item's own
        /// validity applies again.
        /// </summary>
        private void ExtendPrescriptionLifetimeBasedOnRefusjon()
        {
            // Skipped when the lifetime field is off, for a drug toxic for fertile women (kept to
            // a week) or while no initial lifetime is known.
            if (!IsMedicationLifetimeEnabled || IsToxicDrugForFertileWoman || initialMedicationLifetime == DateTime.MinValue)
            {
                return;
            }

            var oneYear = clock.Now.Date.AddYears(1);
            // With a basis chosen, an initial lifetime six months ahead becomes one year from
            // today; one two years ahead stays. With no basis the initial lifetime returns.
            MedicationLifetime = !IsCheckedRefusjonsHjemmelNoneRadioButton && initialMedicationLifetime < oneYear
                ? oneYear
                : initialMedicationLifetime;
        }

        /// <summary>
        /// An edit of an existing prescription needs a change reason once the dosing differs from
        /// the prescription's (new prescriptions and templates never do).
        /// </summary>
        private void MakeChangeReasonRequired()
        {
            // Null dosing texts count as empty, and case is ignored.
            ChangeReasonIsRequired = ChangeReasonVisibility == Visibility.Visible
                                     && (PrescriptionBeingEdited || IsRenewing)
                                     && !IsEditingTemplate && !IsCreatingNewTemplate
                                     && !string.Equals(DssnText ?? string.Empty, originalDssnText ?? string.Empty, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A locked prescription (the pharmacy may not substitute or split it) can be set only on
        /// an electronic prescription; templates keep what they hold.
        /// </summary>
        private void SetLockedPrescriptionStatus(bool isTemplate)
        {
            // Templates may always hold a lock; otherwise only an electronic or printout
            // prescription can, and the lock is cleared for the others.
            CanLockedPrescription = isTemplate || PrescriptionTypeIsErpUrp;
            if (!CanLockedPrescription)
            {
                LockedPrescription = false;
            }
        }

        /// <summary>
        /// The discharge date is asked for in a hospital while the patient is admitted.
        /// </summary>
        private bool ShowDischargeDate()
        {
            // Needs a hospital organisation, a patient and an admission time, and never applies to
            // templates.
            return !IsCreatingNewTemplate && !IsEditingTemplate
                   && configurationService.LocalOrganizationIsHospital()
                   && Context != null && Context.Patient != null
                   && Context.AdmissionDateTime.HasValue;
        }

        /// <summary>
        /// The organisations a hospital prescription may be issued by: the departments of the
        /// local hierarchy, the user's own preselected.
        /// </summary>
        private void GetOrganizationList()
        {
            // A request already running is not started again; the flag is cleared in the
            // callback's finally.
            if (initializingOrganizationList)
            {
                return;
            }

            initializingOrganizationList = true;
            // FilterOrgListByNodeType chooses whether departments or organisations are fetched.
            organizationHierarchyService.GetByType(FilterOrgListByNodeType ? NodeType.Department : NodeType.Organization, null, null, result =>
            {
                try
                {
                    // A missing result gives an empty list.
                    var nodes = result != null && result.Value != null ? result.Value : new List<OrganizationHierarchy>();
                    OrganizationList = new ObservableCollection<OrgItemInfo>(flattener.Flatten(nodes));
                    var preferred = Context != null && Context.User != null && Context.User.Preferences != null ? Context.User.Preferences.DefaultOrganization : null;
                    // The user's default organisation is chosen when listed; else the only entry
                    // when there is exactly one; else the earlier selection is kept.
                    SelectedOrganization = OrganizationList.FirstOrDefault(x => preferred.HasValue && x.Id == preferred.Value)
                                           ?? (OrganizationList.Count == 1 ? OrganizationList[0] : SelectedOrganization);
                }
                finally
                {
                    initializingOrganizationList = false;
                }
            });
        }

        #endregion

        #region Medication search from the form

        /// <summary>
        /// Lets the user pick another medication for the prescription (alternatives to an item
        /// no longer in FEST): the search leaves out the prescription's own treatment.
        /// </summary>
        public void OpenS11(Guid historyGroupId)
        {
            // The prescription's own history group is left out, so its treatment is not in the
            // current medications given to the search.
            var others = CurrentMedications != null ? CurrentMedications.Where(x => x.HistoryGroupId != historyGroupId).ToList() : null;
            // The search opens with the current item's description.
            var result = s11MedicationSearchPresenter.ShowS11InNormalMode(S15PrescribableItem != null ? S15PrescribableItem.MedicationDescriptionString : null, true, IsVaccine, others, true);
            // A cancelled search returns null and leaves the form unchanged.
            if (result != null)
            {
                ProcessSearchResult(result);
            }
        }

        /// <summary>
        /// Puts the medication chosen in the search in place of the form's item; what the user
        /// filled in (use, dosing text, dates, comment) stays.
        /// </summary>
        public void ProcessSearchResult(S11MedicationSearchPresenterResult searchResult)
        {
            if (searchResult == null)
            {
                return;
            }

            // Warnings are replaced only when the search gives some, so earlier warnings stay
            // otherwise.
            if (searchResult.MedicationWarnings != null)
            {
                MedicationWarnings = searchResult.MedicationWarnings;
            }

            // Replaced even when the search chose no kortdose.
            KortDoseSelectedByMedicationSearch = searchResult.SelectedDose;

            // As in InitializeByPreparation, the preparation is kept in preparationCopy. Each
            // branch sets the item, which fires the item callback; with nothing chosen the item
            // stays.
            if (searchResult.SelectedPreparation != null)
            {
                preparationCopy = searchResult.SelectedPreparation;
                S15PrescribableItem = new S15Preparation(searchResult.SelectedPreparation);
            }
            else if (searchResult.SelectedFreeTextMedication != null)
            {
                S15PrescribableItem = new S15Legemiddel(searchResult.SelectedFreeTextMedication.LegemiddelMerkevare, null, searchResult.SelectedFreeTextMedication.Id);
            }
            else if (searchResult.SelectedLegemiddel != null)
            {
                S15PrescribableItem = new S15Legemiddel(searchResult.SelectedLegemiddel);
            }

            if (!string.IsNullOrEmpty(KortDoseSelectedByMedicationSearch) && KortdoseList != null)
            {
                // Here only the kortdose text is matched, not the coded value as in
                // PostInitialize.
                var searched = KortdoseList.OfType<S15KortdoseItem>().FirstOrDefault(x => x.Item.Kortdose == KortDoseSelectedByMedicationSearch);
                if (searched != null)
                {
                    KortdoseSelected = searched;
                }
            }

            // Refreshed explicitly, since unchanged warnings fire no callback.
            UpdateCaveState();
            CalculateDerivableQuantities(true);
        }

        #endregion

        #region Saving

        /// <summary>
        /// Saves the prescription as the form holds it, with the ward (the organisation the
        /// prescription is issued by) left at its default: the one chosen, else the user's own.
        /// Used where prescriptions are made without the form being shown (a protocol's
        /// prescriptions).
        /// </summary>
        public void SaveWithDefaultWardOption(bool createMorePrescriptions)
        {
            // A default is filled in only when nothing is chosen and the list has entries: the
            // user's default organisation, else the first.
            if (SelectedOrganization == null && OrganizationList != null && OrganizationList.Any())
            {
                var preferred = Context != null && Context.User != null && Context.User.Preferences != null ? Context.User.Preferences.DefaultOrganization : null;
                SelectedOrganization = OrganizationList.FirstOrDefault(x => preferred.HasValue && x.Id == preferred.Value) ?? OrganizationList[0];
            }

            Save(createMorePrescriptions);
        }

        /// <summary>
        /// A new template only hands its data back; a prescription is stored: an edit of the
        /// current prescription changes it, anything else creates a new one (in the old one's
        /// history chain when there is one).
        /// </summary>
        private void Save(bool createMorePrescriptions)
        {
            // Built before the template check, so a new template gets the same data a prescription
            // would save.
            var data = CreatePrescriptionData();
            CreateMorePrescriptions = createMorePrescriptions;

            if (IsCreatingNewTemplate)
            {
                NewTemplatePrescriptionData = data;
                return;
            }

            // Guid.Empty stands for no patient; ChangeVibitem then gets null.
            var patientId = Context != null && Context.Patient != null ? Context.Patient.Id : Guid.Empty;
            // Discontinuation ids are sent only when SaveDiscontinuationIds is set, taken from the
            // previously discontinued warnings.
            var discontinuationIds = SaveDiscontinuationIds && MedicationWarnings != null
                ? MedicationWarnings.OfType<PreviouslyDiscontinuedWarning>().Select(x => x.DiscontinuationId).ToList()
                : new List<Guid>();

            // An edit (of a prescription, or of a template: no patient) changes the item in place.
            if (PrescriptionBeingEdited && !IsRenewing && currentVibItemId != Guid.Empty)
            {
                // The edited item's id is also reported as the replaced one.
                NewPrescription = vibService.ChangeVibitem(currentVibItemId, data, discontinuationIds, patientId != Guid.Empty ? (Guid?)patientId : null);
                ReplacedPrescriptionId = currentVibItemId;
            }
            else
            {
                // Renewals and new prescriptions go here. Recall is asked for only when possible
                // and not prevented.
                var link = vibService.CreateNewVibItem(patientId, data, discontinuationIds, !preventRecall && canRecall, linkToLocalBeforePersisting);
                NewPrescription = link != null ? link.NewItem : null;
                // The old item's id is taken from OldItemId, else from OldItem; no link gives no
                // ids.
                ReplacedPrescriptionId = link != null ? (link.OldItemId ?? (link.OldItem != null ? (Guid?)link.OldItem.VibItemId : null)) : null;
            }

            // Reached only after a service call returns, so the template path above leaves
            // Cancelled untouched.
            Cancelled = false;
        }

        private MedicationPrescriptionData CreatePrescriptionData()
        {
            var kortdose = KortdoseSelected as S15KortdoseItem;
            var byPackages = PakningVisible == Visibility.Visible;

            var properties = new PrescriptionProperties
            {
                Indikasjon = Indication,
                BegrunnelseGeneriskBytte = GenericSubstitutionText,
                VarerTill = EstimatedEndDate,
                InstitutedBy = InstitutedBy != null ? InstitutedBy.CreateForVib() : null,
                Dssn = DssnText,
                ShortDosing = kortdose != null ? kortdose.Item.ShortDose : null,
                IsKortdoseFromFest = kortdose != null && kortdose.Item.IsKortdoseFromFest,
                DoseUnit = kortdose != null && kortdose.Item.DoseUnit != null && !string.IsNullOrEmpty(kortdose.Item.DoseUnit.V)
                    ? kortdose.Item.DoseUnit
                    : (S15PrescribableItem != null ? S15PrescribableItem.DoseUnit : null),
                ForholdsregelVedInntak = ForholdsRegelVedInntakSelected != null && ForholdsRegelVedInntakSelected.Item != null
                    ? new CodedValueOrFreeText((CodedValue)ForholdsRegelVedInntakSelected.Item)
                    : (string.IsNullOrWhiteSpace(ForholdsRegelVedInntakText) ? null : new CodedValueOrFreeText(ForholdsRegelVedInntakText)),
                IsLocked = LockedPrescription,
                RefKode = IsCheckedRefusjonsHjemmelHPrescriptionButton
                    ? SelectedDiagnosisForHPrescription
                    : (IsCheckedRefusjonsHjemmel2RadioButton && RefusjonskodeSelected != null ? (CodedValue)RefusjonskodeSelected.Refusjonskode : null),
                FreeTextMedicationId = S15PrescribableItem != null ? S15PrescribableItem.FreeTextMedicationId : null,
                PreparationId = S15PrescribableItem != null ? S15PrescribableItem.PreparationId : null,
                FestId = S15PrescribableItem != null ? S15PrescribableItem.FestId : null,
                ReasonForIgnoringCaveWarning = SelectedMedicationHasCaveWarnings ? ReasonForIgnoringCave : null,
                DeliveryMode = SelectedDeliveryMode,
                Diagnosis = SelectedDiagnosis,
                ConfirmedIsNotFertile = IsNotFertileWomanChecked
            };

            var data = new MedicationPrescriptionData
            {
                PrescriptionProperties = properties,
                PrescriptionType = GetPrescriptionTypeToSave(),
                PatientGender = Context != null && Context.Patient != null && Context.Patient.Patient != null ? (CsGenderEnum?)Context.Patient.Patient.Gender : null,
                ValidDuration = IsMedicationLifetimeEnabled && MedicationLifetime > clock.Now.Date ? MedicationLifetime.Date - clock.Now.Date : TimeSpan.Zero,
                Refusionshjemmel = GetRefusjonshjemmelToSave(),
                Refusionskode = properties.RefKode,
                PrescribeInNameOfDoctor = PrescribeInNameOfDoctor,
                NumberOfPackages = byPackages && !PrescriptionTypeIsLibOnly ? AntallSelected : null,
                PrescribeAmount = !byPackages && !PrescriptionTypeIsLibOnly && MengdeSelected.HasValue
                    ? new PQ { V = MengdeSelected, U = SelectedMedication != null ? SelectedMedication.Description : null }.Untyped
                    : null,
                Note = Comment,
                DischargeDate = DischargeDateVisibility == Visibility.Visible ? DischargeDate : null,
                FirstDeliveryDate = FirstDeliveryDate,
                Prescriber = IsPrescriberNotNeeded() ? null : SelectedPrescriber,
                HelfoApplicationId = IsCheckedRefusjonsHjemmel3RadioButton && Selected3HelfoApplication != null
                    ? Selected3HelfoApplication.ApplicationId
                    : (IsCheckedRefusjonsHjemmelYrkesskadeButton && SelectedYrkesskadeHelfoApplication != null ? SelectedYrkesskadeHelfoApplication.ApplicationId : null),
                OldVibItemId = currentVibItemId,
                TreatmentStop = StopDate ?? DateTime.MinValue,
                TreatmentStopReason = StopDate.HasValue ? StopReasonText : null,
                TreatmentStart = TreatmentStartDate ?? DateTime.MinValue,
                Application = Application,
                Use = UseIsFixed ? Legemiddelbruk.Fast : UseIsCourse ? Legemiddelbruk.Kur : UseIsAsNeeded ? Legemiddelbruk.VedBehov : null,
                AllowedReUseCount = ReIteration,
                GenericSubstitutionNotAllowed = !IsCheckedGenericSubstitutionCheckBox,
                SimpleDose = DssnTextWithForholdsRegel,
                ReasonForDrugAuthorizationRequest = S15PrescribableItem != null && S15PrescribableItem.RequiresDrugAuthorization ? DrugAuthorizationRequestReason : null,
                SendApplicationDirectlyToSlv = S15PrescribableItem != null && S15PrescribableItem.SendDrugAuthorizationDirectlyToSlv,
                GuardianAccessReservation = GuardianAccessReservation,
                ChangeReason = ChangeReasonText,
                AdvancedStructuredDosing = StructuredDosing,
                RemoveStructuredDosing = StructuredDosing == null,
                LinkMedicineToKortdose = ShouldLinkKortdoseToMedicine,
                DisableAutomaticCalculations = !AutomaticCalculationsAreOn,
                IsAntiCoagulant = IsInAKMode,
                UndoParentVibItemId = UndoParentVibItemId
            };

            if (S15PrescribableItem != null)
            {
                data.PrescribableItem = S15PrescribableItem.PrescribableObject;
            }

            if (IsInAKMode)
            {
                // INR levels that do not convert become 0, missing dates become today, and the INR
                // may stay null.
                data.AntiCoagulantDosingProperties = new AntiCoagulantDosingProperties
                {
                    AnbInrNivaInitial = AKAnbInrNibaInitial.ToDecimal() ?? 0,
                    AnbInrNivaFinal = AKAnbInrNibaFinal.ToDecimal() ?? 0,
                    DosingDate = AKDosingDato ?? clock.Today,
                    ControlDate = AKNesteKontroll ?? clock.Today,
                    Commentary = AKKommentar,
                    Inr = AKInr.ToDecimal(),
                    DateCurrentInrControl = AKInrControlDate,
                    DateNextInrControl = AKNesteInrKontroll
                };
            }

            return data;
        }

        private CodedString GetPrescriptionTypeToSave()
        {
            // Types are checked in order: registration only, fax, phone; anything else is saved as
            // the electronic or printout variant.
            if (PrescriptionTypeIsLibOnly)
            {
                return PrescriptionType.RegistrationOnly;
            }

            if (PrescriptionTypeIsFrp)
            {
                return PrescriptionType.FaxPrescription;
            }

            if (PrescriptionTypeIsTrp)
            {
                return PrescriptionType.PhonePrescription;
            }

            // An electronic/printout prescription keeps the variant it had.
            return originalPrescriptionType == PrescriptionType.ElectronicPrescription || originalPrescriptionType == PrescriptionType.PrintoutPrescription
                ? originalPrescriptionType
                : PrescriptionType.ElectronicOrPrintoutPrescription;
        }

        private CodedValue GetRefusjonshjemmelToSave()
        {
            // The first checked basis wins; none checked saves no basis.
            if (IsCheckedRefusjonsHjemmel2RadioButton) return ReimbursementBasisOfMedicalReasons.ReimbursementBasis2;
            if (IsCheckedRefusjonsHjemmel3RadioButton) return ReimbursementBasisOfMedicalReasons.ReimbursementBasis3;
            if (IsCheckedRefusjonsHjemmel4RadioButton) return ReimbursementBasisOfMedicalReasons.ReimbursementBasis4;
            if (IsCheckedRefusjonsHjemmelYrkesskadeButton) return ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade;
            if (IsCheckedRefusjonsHjemmelHPrescriptionButton) return ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept;
            return null;
        }

        #endregion
    }
}
