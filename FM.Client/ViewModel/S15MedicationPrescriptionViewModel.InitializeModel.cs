/*
 * Sets up the prescription view model's form state: default check boxes and reimbursement choices,
 * warning banners driven by MedicationWarnings, dates taken from the injected clock, delivery
 * modes, diagnosis and the AK weekly dosing grid. InitFields sets plain flags first and then calls
 * the helper initializers in a fixed order, ending with InitAutomaticCalculations so the
 * reimbursement radio state it reads is already in place. The AK helpers share seven per-day value
 * strings, per-day visibility and enabled flags for two calendar rows, and the AKWeek1/AKWeek2
 * labels. InitializeAkMode fills values from existing dosings, UpdateAkDailyDosingsVisibility
 * decides which day cells show for the seven days from AKDosingDato, and both then call
 * UpdateAkValues. The string "?" marks a day whose dose is unknown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.S91;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using VALMEBEX.Common.Utilities;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel :
        ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>,
        IPopupViewModel,
        IContextChangeParticipant
    {
        /// <summary>
        /// Order matters here: TreatmentStartDate is set before InitializeAkMode, which reads it,
        /// and the reimbursement radios and AutomaticCalculationsAreOn are set before
        /// InitAutomaticCalculations, which reads them.
        /// </summary>
        private void InitFields() {
            UseKortdoseDssn = true;

            IsEnabledPrescriptionType = true;
            SetPrescriptionTypesEnabled(true);
            IsCheckedGenericSubstitutionCheckBox = true;
            // The "none" reimbursement option starts checked and the other options are cleared
            // below; for prescription groups A and B this makes InitAutomaticCalculations turn
            // automatic calculations off and disable them.
            IsCheckedRefusjonsHjemmelNoneRadioButton = true;

            IsCheckedRefusjonsHjemmel2RadioButton = false;
            IsCheckedRefusjonsHjemmel3RadioButton = false;
            IsCheckedRefusjonsHjemmelYrkesskadeButton = false;
            IsCheckedRefusjonsHjemmel4RadioButton = false;

            IsCheckedPrepareApplicationAndPrescription3 = true;
            IsCheckedPrepareApplicationAndPrescriptionYrkesskade = true;

            InteractionsVisibility = Visibility.Hidden;

            // Each banner is Visible only when MedicationWarnings is non-null and holds at least
            // one warning of its kind; a null list hides every banner.
            SlvWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is SlvWarning)
                ? Visibility.Hidden
                : Visibility.Visible;

            // This banner catches every warning that is neither Cave, interaction nor Slv, and
            // uses Collapsed rather than Hidden, so in WPF it takes no layout space when absent.
            MedicationWarningVisibility = MedicationWarnings != null &&
                MedicationWarnings.Any(
                    x => !(x is CaveWarning) &&
                        !(x is InteractionWarningBase) &&
                        !(x is SlvWarning))
                ? Visibility.Visible
                : Visibility.Collapsed;

            CaveWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is CaveWarning)
                ? Visibility.Hidden
                : Visibility.Visible;

            // InteractionsUnknownWarning has its own banner, apart from the three severity banners
            // below.
            InteractionUnknownWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is InteractionsUnknownWarning)
                ? Visibility.Hidden
                : Visibility.Visible;

            // The green, orange and red banners each look for an InteractionWarning of one
            // severity: A_VELG, B_KONTROLLER and C_UNNGA. A list holding a single B_KONTROLLER
            // warning shows only the orange banner.
            GreenInteractionWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is InteractionWarning && (x as InteractionWarning).Severity == InteractionWarning.InteractionSeverity.A_VELG)
                ? Visibility.Hidden
                : Visibility.Visible;

            OrangeInteractionWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is InteractionWarning && (x as InteractionWarning).Severity == InteractionWarning.InteractionSeverity.B_KONTROLLER)
                ? Visibility.Hidden
                : Visibility.Visible;

            RedInteractionWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is InteractionWarning && (x as InteractionWarning).Severity == InteractionWarning.InteractionSeverity.C_UNNGA)
                ? Visibility.Hidden
                : Visibility.Visible;

            DoubleMedicationWarningVisibility = MedicationWarnings == null || !MedicationWarnings.Any(x => x is DoubleMedicationWarning)
                ? Visibility.Hidden
                : Visibility.Visible;

            // Shown only when the local organization is a hospital and neither a new nor an
            // existing template is being worked on.
            ReseptIssuedByVisibility = configurationService.LocalOrganizationIsHospital() && !IsCreatingNewTemplate && !IsEditingTemplate
                ? Visibility.Visible
                : Visibility.Hidden;

            TreatmentStartDateEnabled = true;
            SimpleStructuredDosing = new ObservableCollection<SimpleStructuredDose>();
            // When renewing or editing, the start date is left null; otherwise it defaults to
            // today from the clock.
            TreatmentStartDate = IsRenewing || PrescriptionBeingEdited ? null : (DateTime?)clock.Today;

            Register3HelfoAnswerVisibility = Visibility.Collapsed;
            RegisterYrkesskadeHelfoAnswerVisibility = Visibility.Collapsed;

            IsEnabledPrepareApplicationAndPrescription3 = false;
            IsEnabledFinishOnlyApplication3 = false;

            IsEnabledPrepareApplicationAndPrescriptionYrkesskade = false;
            IsEnabledFinishOnlyApplicationYrkesskade = false;

            IsEnabledPrepareApplicationAndPrescriptionYrkesskade = false;
            IsEnabledFinishOnlyApplicationYrkesskade = false;

            // Manual Helfo registration is allowed only after the applications have been refreshed
            // and only for an S15Legemiddel item.
            CanRegisterManualHelfoApplicationData3 = HaveHelfoAppsBeenRefreshed && S15PrescribableItem is S15Legemiddel;
            CanRegisterManualHelfoApplicationDataYrkesskade = HaveHelfoAppsBeenRefreshed && S15PrescribableItem is S15Legemiddel;

            // The callback passed here writes every new InstitutedBy value into InstituertAv.
            InstitutedBy.Initialize(null, newValue => InstituertAv = newValue);

            // Only prescription group V changes this visibility; for any other item it is left as
            // it was.
            if (S15PrescribableItem is S15Legemiddel && ((S15Legemiddel)S15PrescribableItem).Reseptgruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
            {
                ReimbursementVisibility = Visibility.Collapsed;
            }

            DischargeDateVisibility = ShowDischargeDate()
                ? Visibility.Visible
                : Visibility.Hidden;

            // The temporary discharge date starts at today.
            dischargeDateTemp = clock.Today;
            CalculateVarerTillOrAmount = true;

            FirstDeliveryDateVisibility = IsCreatingNewTemplate || IsEditingTemplate
                ? Visibility.Hidden
                : Visibility.Visible;

            // Initialiser struktur til simpel dosering
            InitializeSimpleStructuredDosing();

            // Initialiser struktur til avansert dosering
            InitAdvancedStructuredDosing();

            // Initialiser leveringsformer
            InitializeDeliveryModes();

            // Runs after the delivery modes, so the diagnosis is restored from
            // prescriptionProperties once the rest of the form is set.
            InitializeSelectedDiagnosis();

            AutomaticCalculationsAreOn = true;

            // Called without a VibItem, so in AK mode it takes the new-dosing branch.
            InitializeAkMode();

            UpdatePrescriber();

            // Both flags are true here, so outside groups A and B automatic calculations stay
            // enabled and on.
            InitAutomaticCalculations(true, true);
        }

        /// <summary>
        /// The result depends on prescription group and reimbursement choice. For groups A and B
        /// with "none" checked, calculations are turned off and disabled. For groups A and B
        /// otherwise, the enabled flag and isOn both become
        /// IsCheckedRefusjonsHjemmelNoneRadioButtonOld OR enable. For other groups, enabled simply
        /// follows enable. Example: group C, isOn false, enable true, currently on: enabled becomes
        /// true, then the check below switches calculations off.
        /// </summary>
        private void InitAutomaticCalculations(bool isOn, bool enable)
        {
            if (MedicationClassification == CodingSystems.PrescriptionGroup.ReseptGruppeA.V ||
                MedicationClassification == CodingSystems.PrescriptionGroup.ReseptGruppeB.V)
            {
                if (IsCheckedRefusjonsHjemmelNoneRadioButton)
                {
                    AutomaticCalculationsAreEnabled = AutomaticCalculationsAreOn = false;
                }
                else
                {
                    // Example: old "none" flag false and enable false gives enabled false and isOn
                    // false; since enabled is false, the block below leaves
                    // AutomaticCalculationsAreOn unchanged.
                    AutomaticCalculationsAreEnabled = isOn = IsCheckedRefusjonsHjemmelNoneRadioButtonOld | enable;
                }
            }
            else
            {
                AutomaticCalculationsAreEnabled = enable;
            }

            // The XOR is true only when the current state differs from isOn, so the setter runs
            // only when the state actually changes.
            if (AutomaticCalculationsAreEnabled && AutomaticCalculationsAreOn ^ isOn)
            {
                AutomaticCalculationsAreOn = isOn;
            }
        }

        /// <summary>
        /// When prescriptionProperties is null, SelectedDiagnosis keeps whatever value it had.
        /// </summary>
        private void InitializeSelectedDiagnosis() {
            if (prescriptionProperties != null) {
                SelectedDiagnosis = prescriptionProperties.Diagnosis;
            }
        }

        /// <summary>
        /// Depends on storedForms, which InitializeDeliveryModes loads. While the delivery modes
        /// are visible but initialization has not completed, the current selection is left
        /// untouched. A null anywhere in the medication chain, or a short form V that matches no
        /// stored form, leads to cross-dose pack.
        /// </summary>
        private void SetDefaultDeliveryMode() {
            if (DeliveryModesVisibility == Visibility.Visible) {
                //Avoid default setting the form selection before the medication has initialized properly
                if (InitializationHasCompleted) {
                    if (SelectedMedication != null && SelectedMedication.PrescribableItem != null &&
                        SelectedMedication.PrescribableItem.LegemiddelformKort != null &&
                        storedForms.Any(f => f.V == SelectedMedication.PrescribableItem.LegemiddelformKort.V)) {
                        SelectedDeliveryMode = DeliveryModes.ORIGINAL_PACK;
                    } else {
                        //Not stored in the same form as prescribed
                        SelectedDeliveryMode = DeliveryModes.CROSS_DOSE_PACK;
                    }
                }
            } else {
                SelectedDeliveryMode = DeliveryModes.NO_VALUE;
            }
        }

        private void InitializeDeliveryModes() {
            // Stored forms are loaded even when the delivery modes are hidden, so
            // SetDefaultDeliveryMode can compare against them later.
            storedForms = configurationService.GetStoredForms();

            if (DeliveryModesVisibility == Visibility.Visible) {
                // Four choices are offered; only compounded and cross-dose pack carry a tooltip.
                DeliveryModesComboList = new ObservableCollection<ComboBoxValueItem<DeliveryModes>>
                {
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.ORIGINAL_PACK, DeliveryModeConverter.TranslatedValue(DeliveryModes.ORIGINAL_PACK)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.PRESCRIPTION, DeliveryModeConverter.TranslatedValue(DeliveryModes.PRESCRIPTION)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.COMPOUNDED, DeliveryModeConverter.TranslatedValue(DeliveryModes.COMPOUNDED), DeliveryModeConverter.GetToolTipString(DeliveryModes.COMPOUNDED)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.CROSS_DOSE_PACK, DeliveryModeConverter.TranslatedValue(DeliveryModes.CROSS_DOSE_PACK), DeliveryModeConverter.GetToolTipString(DeliveryModes.CROSS_DOSE_PACK))
                };

                // Cross-dose pack is the starting selection; SetDefaultDeliveryMode may change it
                // to original pack once initialization has completed.
                SelectedDeliveryMode = DeliveryModes.CROSS_DOSE_PACK;
            } else {
                SelectedDeliveryMode = DeliveryModes.NO_VALUE;
            }
        }

        /// <summary>
        /// Builds the package amount text only for items that are a package, and only from package
        /// entries whose EnhetPakning equals codingSystems.PackageSizeUnit.S. Each matching entry's
        /// text is appended with no separator between entries. The result is empty when the item is
        /// not a package or no entry matches.
        /// </summary>
        private string GetMengdeStr() {
            var mengdeStr = string.Empty;
            if (S15PrescribableItem.IsLegemiddelPakning)
            {
                foreach (var pakningsinfo in S15PrescribableItem.PackageInfo)
                {
                    if (pakningsinfo.EnhetPakning == codingSystems.PackageSizeUnit.S)
                    {
                        // Empty when the package Mengde is 1; otherwise the package size text is
                        // used.
                        var virkestoffSum = pakningsinfo.Mengde == 1 ? string.Empty : pakningsinfo.Pakningsstr;
                        // Each component becomes "{Antall} x {Mengde.V} {Mengde.U}
                        // {Pakningstype.DN}", leaving out the count prefix when Antall is null and
                        // skipping components with no type or amount. Example: Antall 2, V 10, U
                        // "ml", DN "vial" gives "2 x 10 ml vial". The parts are joined with the
                        // localized "and" word, with a space on each side.
                        var pakninger = pakningsinfo.Pakningskomponent.Select(komponent => new { komponent, antall = komponent.Antall.HasValue ? string.Format("{0} x ", komponent.Antall) : string.Empty })
                        .Where(a => a.komponent.Pakningstype != null && a.komponent.Mengde != null)
                        .Select(a => string.Format("{0}{1} {2} {3}", a.antall, a.komponent.Mengde.V, a.komponent.Mengde.U, a.komponent.Pakningstype.DN))
                        .ToList();

                        // When the size text is blank, the unit name goes in with its first letter
                        // upper-cased. EnhetPakning.DN must be non-empty here, since
                        // Substring(0,1) throws on an empty string.
                        if (string.IsNullOrWhiteSpace(virkestoffSum))
                        {
                            // Upper case Enhetspakning ex: æske --> Æske
                            var enhet = pakningsinfo.EnhetPakning.DN.Substring(0,1).ToUpper() + pakningsinfo.EnhetPakning.DN.Substring(1);
                            mengdeStr += I18N.S15MengdeStr(virkestoffSum, enhet, string.Join(string.Format(" {0} ", I18N.UiAnd), pakninger));
                            mengdeStr.Trim();
                        }
                        else
                        {
                            mengdeStr += I18N.S15MengdeStr(virkestoffSum, pakningsinfo.EnhetPakning.DN, string.Join(string.Format(" {0} ", I18N.UiAnd), pakninger));
                        }
                    }
                }
            }

            return mengdeStr;
        }

        /// <summary>
        /// True when there is no stop date or the stop date is more than five days away. Example: a
        /// stop date five days after today gives 5, which is not greater than 5, so false; six days
        /// gives true. Any time part of StopDate also counts toward TotalDays.
        /// </summary>
        private bool ShouldWeekDoseBeEnabled()
        {
            return !StopDate.HasValue || (StopDate.Value - clock.Today).TotalDays > 5;
        }

        /// <summary>
        /// Acts only in AK mode; otherwise it just hides the journal. It makes sure a
        /// StructuredDosing exists, with an empty dosing list and tablet as the default unit. With
        /// no vibItem it sets up a fresh one-row week dated today. With a vibItem it restores
        /// dates, INR values and comments from its AntiCoagulantDosingProperties and fills the day
        /// values from doserings.
        /// </summary>
        private void InitializeAkMode(VibItem vibItem = null, IEnumerable<Dosering> doserings = null)
        {
            if (IsInAKMode)
            {
                if (StructuredDosing == null)
                {
                    StructuredDosing = new AdvancedStructuredDosingInfo
                    {
                        Doserings = new List<Dosering>(),
                        DoseUnit = codingSystems.DoseringEnhet.Tablett
                    };
                }

                // Vis alle dagene
                AKManWeek1Visibility =
                AKTirsWeek1Visibility =
                AKOnsWeek1Visibility =
                AKTorsWeek1Visibility =
                AKFreWeek1Visibility =
                AKLorWeek1Visibility =
                AKSonWeek1Visibility = Visibility.Visible;

                // Énable all days
                AKManEnabled =
                    AKTirsEnabled =
                    AKOnsEnabled =
                    AKTorsEnabled =
                    AKFreEnabled =
                    AKLorEnabled =
                    AKSonEnabled = true;

                // The week dose is enabled only when the stop date leaves more than five days.
                AKUkeDoseEnabled = ShouldWeekDoseBeEnabled();

                if (vibItem == null)
                {
                    // Nye doseringer: Skjul den andre raden
                    CanRepeatAkDosing = true;
                    // A new AK dosing repeats by default.
                    IsCheckedRepeatAkDosing = true;

                    // Only the week-2 row and its Monday-to-Saturday cells are collapsed here;
                    // this set of cells has no week-2 Sunday.
                    AKWeek2Visibility =
                        AKManWeek2Visibility =
                        AKTirsWeek2Visibility =
                        AKOnsWeek2Visibility =
                        AKTorsWeek2Visibility =
                        AKFreWeek2Visibility =
                        AKLorWeek2Visibility = Visibility.Collapsed;

                    AKDosingDato = clock.Today;
                    AKInrControlDate = clock.Today;
                }
                else
                {
                    // Redigering av dosering eller resepten: Viser doseringen i kalender og velger dager
                    isUpdatingAkDosingPartial = true;

                    // When editing, a stored dosing date other than DateTime.MinValue is kept.
                    // Otherwise a treatment start later than now is used, or else now. Example: a
                    // new prescription starting tomorrow gets tomorrow.
                    AKDosingDato = PrescriptionBeingEdited && vibItem.AntiCoagulantDosingProperties != null && vibItem.AntiCoagulantDosingProperties.DosingDate != DateTime.MinValue
                        ? vibItem.AntiCoagulantDosingProperties.DosingDate
                        : (TreatmentStartDate.HasValue && TreatmentStartDate.Value > clock.Now ? TreatmentStartDate : clock.Now);

                    // When editing, the stored INR is rounded to one decimal, so 2.46 becomes
                    // "2.5", using the current culture's number format. A missing INR becomes "?".
                    // When not editing, the value is null.
                    AKInr = PrescriptionBeingEdited
                        ? vibItem.AntiCoagulantDosingProperties == null || !vibItem.AntiCoagulantDosingProperties.Inr.HasValue
                            ? "?"
                            : Math.Round(vibItem.AntiCoagulantDosingProperties.Inr.Value, 1).ToString()
                        : null;

                    // When not editing, or when no AntiCoagulantDosingProperties exist, the
                    // current INR control date defaults to today.
                    AKInrControlDate =
                        PrescriptionBeingEdited && vibItem.AntiCoagulantDosingProperties != null
                            ? vibItem.AntiCoagulantDosingProperties.DateCurrentInrControl
                            : clock.Today;

                    // The next INR control date is kept only when editing and a value is stored;
                    // otherwise it is cleared.
                    AKNesteInrKontroll = PrescriptionBeingEdited && vibItem.AntiCoagulantDosingProperties != null
                                    && vibItem.AntiCoagulantDosingProperties.DateNextInrControl != null
                        ? (DateTime?)vibItem.AntiCoagulantDosingProperties.DateNextInrControl.Value
                        : null;

                    // Comment and target INR levels are copied whenever the properties exist,
                    // whether or not a prescription is being edited.
                    if (vibItem.AntiCoagulantDosingProperties != null)
                    {
                        AKKommentar = vibItem.AntiCoagulantDosingProperties.Commentary;
                        AKAnbInrNibaInitial = Math.Round(vibItem.AntiCoagulantDosingProperties.AnbInrNivaInitial, 1).ToString();
                        AKAnbInrNibaFinal = Math.Round(vibItem.AntiCoagulantDosingProperties.AnbInrNivaFinal, 1).ToString();
                    }

                    if (doserings != null)
                    {
                        // Every day starts as "?" (unknown), or as "" when renewing; any day that
                        // no dosing below names keeps that value.
                        AKManValue =
                        AKTirsValue =
                        AKOnsValue =
                        AKTorsValue =
                        AKFreValue =
                        AKLorValue =
                        AKSonValue = IsRenewing ? "" : "?";

                        // Each fixed-time dose with a non-null amount is written to every weekday
                        // in its FasteUkedager. A later dose for the same weekday overwrites an
                        // earlier one. Example: an amount of 2.5 on Monday and Thursday sets
                        // AKManValue and AKTorsValue to "2.5".
                        foreach (var dosering in doserings)
                        {
                            foreach (var doseFastTidspunkt in dosering.DoseFastTidspunkt)
                            {
                                var mengde = doseFastTidspunkt.Mengde.V;
                                if (mengde != null)
                                {
                                    foreach (var cs in doseFastTidspunkt.FastDose.FasteUkedager)
                                    {
                                        if (cs.V == CodingSystems.WeekDays.Monday.V)
                                        {
                                            AKManValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Tuesday.V)
                                        {
                                            AKTirsValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Wednesday.V)
                                        {
                                            AKOnsValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Thursday.V)
                                        {
                                            AKTorsValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Friday.V)
                                        {
                                            AKFreValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Saturday.V)
                                        {
                                            AKLorValue = mengde.ToString();
                                        }
                                        else if (cs.V == CodingSystems.WeekDays.Sunday.V)
                                        {
                                            AKSonValue = mengde.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        // isUpdatingAkDosingPartial, set before the dosing date above, is cleared
                        // here only when doserings is given; with null doserings it stays set.
                        isUpdatingAkDosingPartial = false;
                    }

                    // Repeat is checked only when no visible day holds "?" and either there are no
                    // dosings or the last one has no Sluttidspunkt. Example: a final dosing with
                    // an end time leaves repeat unchecked.
                    IsCheckedRepeatAkDosing = !HasUnspecifiedAkDosing() && (doserings == null || doserings.Count() == 0 || doserings.Last().Sluttidspunkt == null);

                    // Passes updateAllCalendarDays as false after the day values are filled.
                    UpdateAkValues(updateAllCalendarDays: false);

                    if (IsRenewing)
                    { // Resetter alle doseringene til "" hvis redigerer i resept-tilstandar renew
                        // When renewing, this runs after UpdateAkValues and sets the remaining
                        // days to "".
                        SetAllRemainingDaysWithValue("");
                    }
                }
            }
            else
            {
                // Outside AK mode, the journal is the only thing this method hides.
                AKJournalVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Returns a command that asks the AK journal presenter to show the dosing history.
        /// </summary>
        public ICommand OpenAkHistorikkClick {
            get {
                return Command.Is(OpenAkHistorikk);
            }
        }

        private void OpenAkHistorikk() {
            akJournalHistoricPresenter.ShowAkJournal();
        }

        /// <summary>
        /// A null entry changes nothing. Each day with no value in the journal entry becomes "?".
        /// Change notifications are raised once, after all seven days are set.
        /// </summary>
        public void PopulateAkValuesFromJournal(AntiCoagulantJournalEntry entry)
        {
            if (entry != null)
            {
                AKManValue = entry.AKManValue.HasValue ? entry.AKManValue.Value.ToString() : "?";
                AKTirsValue = entry.AKTirsValue.HasValue ? entry.AKTirsValue.Value.ToString() : "?";
                AKOnsValue = entry.AKOnsValue.HasValue ? entry.AKOnsValue.Value.ToString() : "?";
                AKTorsValue = entry.AKTorsValue.HasValue ? entry.AKTorsValue.Value.ToString() : "?";
                AKFreValue = entry.AKFreValue.HasValue ? entry.AKFreValue.Value.ToString() : "?";
                AKLorValue = entry.AKLorValue.HasValue ? entry.AKLorValue.Value.ToString() : "?";
                AKSonValue = entry.AKSonValue.HasValue ? entry.AKSonValue.Value.ToString() : "?";
                RaiseAkDayDosingPropertyChange();
            }
        }


        private bool AtLeastOneAkDosingIsSpecified()
        {
            return (AKManWeek1Visibility == Visibility.Visible || AKManWeek2Visibility == Visibility.Visible) && AKManValue.ToDouble().HasValue && AKManEnabled ||
                  (AKTirsWeek1Visibility == Visibility.Visible || AKTirsWeek2Visibility == Visibility.Visible) && AKTirsValue.ToDouble().HasValue && AKTirsEnabled ||
                  (AKOnsWeek1Visibility == Visibility.Visible || AKOnsWeek2Visibility == Visibility.Visible) && AKOnsValue.ToDouble().HasValue && AKOnsEnabled ||
                  (AKTorsWeek1Visibility == Visibility.Visible || AKTorsWeek2Visibility == Visibility.Visible) && AKTorsValue.ToDouble().HasValue && AKTorsEnabled ||
                  (AKFreWeek1Visibility == Visibility.Visible || AKFreWeek2Visibility == Visibility.Visible) && AKFreValue.ToDouble().HasValue && AKFreEnabled ||
                  (AKLorWeek1Visibility == Visibility.Visible || AKLorWeek2Visibility == Visibility.Visible) && AKLorValue.ToDouble().HasValue && AKLorEnabled ||
                  AKSonWeek1Visibility == Visibility.Visible && AKSonValue.ToDouble().HasValue && AKSonEnabled;
        }

        /// <summary>
        /// True when any visible day holds exactly "?"; an empty string, or a "?" in a hidden cell,
        /// does not count.
        /// </summary>
        private bool HasUnspecifiedAkDosing()
        {
            return (AKManWeek1Visibility == Visibility.Visible || AKManWeek2Visibility == Visibility.Visible) && AKManValue == "?" ||
                   (AKTirsWeek1Visibility == Visibility.Visible || AKTirsWeek2Visibility == Visibility.Visible) && AKTirsValue == "?" ||
                   (AKOnsWeek1Visibility == Visibility.Visible || AKOnsWeek2Visibility == Visibility.Visible) && AKOnsValue == "?" ||
                   (AKTorsWeek1Visibility == Visibility.Visible || AKTorsWeek2Visibility == Visibility.Visible) && AKTorsValue == "?" ||
                   (AKFreWeek1Visibility == Visibility.Visible || AKFreWeek2Visibility == Visibility.Visible) && AKFreValue == "?" ||
                   (AKLorWeek1Visibility == Visibility.Visible || AKLorWeek2Visibility == Visibility.Visible) && AKLorValue == "?" ||
                   AKSonWeek1Visibility == Visibility.Visible && AKSonValue == "?";
        }

        /// <summary>
        /// Rebuilds the two-row AK calendar for the seven days from AKDosingDato. The next control
        /// date is set 14 days after the dosing date, or after now, with blockCalculations raised
        /// only around that assignment. Every cell and both week labels are then cleared before the
        /// layout is rebuilt.
        /// </summary>
        private void UpdateAkDailyDosingsVisibility()
        {
            blockCalculations = true;
            AKNesteKontroll = AKDosingDato.HasValue ? AKDosingDato.Value.AddDays(14) : clock.Now.AddDays(14);
            blockCalculations = false;

            // Skjul begge radane første
            AKWeek2Visibility = AKManWeek2Visibility = AKTirsWeek2Visibility =
                AKOnsWeek2Visibility = AKTorsWeek2Visibility = AKFreWeek2Visibility =
                AKLorWeek2Visibility = AKSonWeek1Visibility = AKLorWeek1Visibility =
                AKFreWeek1Visibility = AKTorsWeek1Visibility = AKOnsWeek1Visibility =
                AKTirsWeek1Visibility = AKManWeek1Visibility = Visibility.Collapsed;

            // Set all weeks to null first
            AKWeek1 = AKWeek2 = null;

            // Week 1 is labelled from the dosing date's week number. A start on any day other than
            // Monday spills into a second row, labelled with the week number seven days later.
            if (AKDosingDato.HasValue)
            {
                AKWeek1 = I18N.S15AKWeekNumber(WeekOfYearHelper.GetWeekOfYear(AKDosingDato.Value));

                // Hvis doseringa starter mandag visast einaste rad
                if (AKDosingDato.Value.DayOfWeek != DayOfWeek.Monday)
                {
                    // Starter ein ikkje på mandag vis den andre raden
                    AKWeek2Visibility = Visibility.Visible;
                    AKWeek2 = I18N.S15AKWeekNumber(WeekOfYearHelper.GetWeekOfYear(AKDosingDato.Value.AddDays(7)));
                }

                // Walks seven consecutive days and moves to row 2 after a Sunday. Example: a
                // Wednesday start puts Wednesday to Sunday in row 1 and Monday and Tuesday in row
                // 2. A Monday start keeps all seven days in row 1.
                int week = 1;
                for (int i = 0; i < 7; i++)
                {
                    var currDate = AKDosingDato.Value.AddDays(i);

                    // Visin alle dagane før eventuell stoppdato
                    SetDayVisibility(currDate, week, true);

                    // Forutsetningane sjekkar om ein er på andre raden når ein får søndag
                    if (currDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        week = 2;
                    }
                }
            }
            else
            {
                // Ingen startdato: vis alle dagane i første rad
                AKLorWeek1Visibility =
                    AKSonWeek1Visibility =
                    AKFreWeek1Visibility =
                    AKTorsWeek1Visibility =
                    AKOnsWeek1Visibility =
                    AKTirsWeek1Visibility =
                    AKManWeek1Visibility = Visibility.Visible;
            }

            // Skjul alle etter stopp-datoen hvis ein sluttar i løpet av doseringsfristen
            if (StopDateIsWithinAkDosing())
            {
                // Repeats the same row-switching walk to hide the cells that fall after the stop
                // date. This branch reads AKDosingDato.Value and StopDate.Value, so both must be
                // set. Example: a Wednesday start with a Friday stop hides Saturday and Sunday in
                // row 1 and Monday and Tuesday in row 2.
                int week = 1;
                for (int i = 0; i < 7; i++)
                {
                    var currDate = AKDosingDato.Value.AddDays(i);

                    if (currDate.Date > StopDate.Value.Date) // Set visibility for days after stop date
                    {
                        SetDayVisibility(currDate, week, false);
                    }

                    // Forutsetningane sjekkar om ein er på andre raden når ein får søndag
                    if (currDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        week = 2;
                    }
                }
            }

            // The day values are recalculated for the new layout before the change notifications
            // are raised.
            UpdateAkValues(updateAllCalendarDays: false);
            RaiseAkDayDosingPropertyChange();
        }
    }
}
