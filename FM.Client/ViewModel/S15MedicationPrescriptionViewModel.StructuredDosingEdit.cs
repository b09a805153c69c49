/*
 * Opens the structured-dose editor and applies the dosing it returns to the prescription view
 * model. It also keeps the kortdose selection, dates, stop date and simple-dosing state consistent
 * with that dosing. EditStructuredDosing drives the flow: it may link or register a kortdose,
 * hands the dosing to InitAdvancedStructuredDosing, reselects the kortdose and finally
 * recalculates quantities. The flags blockCalculations, preventStructuredDosingChange,
 * stopDateChangedByDosing and isDoseChanging are set around property assignments and read
 * elsewhere in the class. TryMatchDssnWithKortdose selects the kortdose whose dosage text equals
 * DssnText and always ends by refreshing the alternative-text checkbox through
 * UpdateAlternativeDssn.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using StructureMap;
using System.Xaml;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using LEGEMIDDEL = FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Nothing changes when the editor returns null. Otherwise it links or creates a kortdose
        /// if allowed, applies the dosing, selects that kortdose and recalculates derived
        /// quantities exactly once at the end.
        /// </summary>
        public void EditStructuredDosing()
        {

            // The editor gets current medications that are in Vib, minus the item being edited
            // (currentVibItemId). It gets null when CurrentMedications is null, and the selected
            // kortdose's item or null.
            AdvancedStructuredDosingInfo newDosing = this.structuredDoseEditor.Open(
                this.S15PrescribableItem,
                this.MedicationWarnings,
                this.StructuredDosing,
                this.CurrentMedications != null
                    ? this.CurrentMedications.Where(m => m.InVib && m.VibItemId != this.currentVibItemId).ToList()
                    : null,
                this.KortdoseList,
                this.KortdoseSelected != null ? this.KortdoseSelected.Item : null);

            // Suppresses derived-quantity recalculation while the new dosing, kortdose and dates
            // are applied one by one; it is cleared inside the non-null branch, and a cancelled
            // editor (null) does not set it.
            blockCalculations = newDosing != null;

            S15KortdoseComboboxItem createdKortdosePresentation = null;

            if (newDosing != null)
            {
                // Kortdose handling needs a dosing with at least one entry and a user allowed to
                // create custom kortdoses. Otherwise only the dosing itself is applied below.
                if (newDosing.Doserings.Any() && this.checkUserPrivilege.CanCreateCustomKortDoses(this.Context.User))
                {
                    // Kortdose must be created.
                    
                    MedicationType medicationType;
                    // The first matching flag wins, so an item flagged as both brand and pack is
                    // linked as Brand.
                    if (S15PrescribableItem.IsLegemiddelMerkevare) medicationType = MedicationType.Brand;
                    else if (S15PrescribableItem.IsLegemiddelPakning) medicationType = MedicationType.Pack;
                    else if (S15PrescribableItem.IsLegemiddelVirkestoff) medicationType = MedicationType.ActiveIngredient;
                    else if (S15PrescribableItem.IsFreeTextMedication) medicationType = MedicationType.FreeText;
                    else if (S15PrescribableItem.IsPreparation) medicationType = MedicationType.Preparation;
                    else medicationType = MedicationType.Unknown;
                    
                    // An existing kortdose picked in the editor is linked to this medicine with
                    // its own dose unit instead of registering a new one.
                    if (newDosing.KortdoseToLinkToMedicine != null)
                    {
                        this.kortdoseService.AddMedicationLink(
                            newDosing.KortdoseToLinkToMedicine.Id,
                            medicationType,
                            this.S15PrescribableItem.Id,
                            newDosing.KortdoseToLinkToMedicine.DoseUnit);

                        // The list is reloaded so the new link appears. First below needs the
                        // linked id to be in the reloaded list, or it throws.
                        LoadKortdoses();

                        createdKortdosePresentation = this.KortdoseList.OfType<S15KortdoseItem>().First(x => x.Item.Id == newDosing.KortdoseToLinkToMedicine.Id);

                    }
                    else if (newDosing.ShowS72)
                    {
                        // Opens the kortdose registration dialog pre-filled with the dosing. A
                        // null result means nothing was registered, and no kortdose is then
                        // selected.
                        var kortdoseAdded = 
                            this.s72AddKortdosePresenter.ShowInRegisterModeWithStructuredDosing(
                                newDosing, 
                                this.S15PrescribableItem.MedicationDescriptionString, 
                                this.S15PrescribableItem.Id,
                                medicationType);

                        if (kortdoseAdded != null)
                        {
                            LoadKortdoses();

                            createdKortdosePresentation = this.KortdoseList.OfType<S15KortdoseItem>().First(x => x.Item.Id == kortdoseAdded.Id);
                        }

                    }
                }

                this.NotToBeCombinedWithOtherMeds = newDosing.NotToBeCombinedWithOtherMedications;

                this.InitAdvancedStructuredDosing(newDosing);
                
                if (createdKortdosePresentation != null)
                {
                    // While isDoseChanging is true, TryMatchDssnWithKortdose skips its matching.
                    // Selecting the kortdose here therefore does not re-derive the dosing that was
                    // just applied.
                    this.isDoseChanging = true;
                    this.KortdoseSelected = createdKortdosePresentation;
                    this.isDoseChanging = false;
                }

                // Cleared only now, after dosing, kortdose and dates are all in place, so the
                // recalculation sees the final state.
                this.blockCalculations = false;

                CalculateDerivableQuantities(true, false);
            }
        }

        /// <summary>
        /// Has no effect in AK mode. A null dosing or one with no entries clears structured dosing
        /// and resets the simple-dosing state.
        /// </summary>
        private void InitAdvancedStructuredDosing(AdvancedStructuredDosingInfo aSDosing = null)
        {
            if (this.IsInAKMode)
                return;

           // An empty Doserings counts the same as null, so IsAdvancedStructuredDosing needs at
           // least one entry.
           this.StructuredDosing = aSDosing != null && aSDosing.Doserings.Any() ? aSDosing : null;
           
            this.IsAdvancedStructuredDosing = this.StructuredDosing != null;
            
            this.AdvancedStructuredDosingButtonCaption = this.IsAdvancedStructuredDosing
                        ? I18N.S15EditStructuredDosing
                        : I18N.S15CreateStructuredDosing;

            if (IsAdvancedStructuredDosing)
            {
              

                // Set only around the two date assignments, which both take the start time of the
                // first dosing entry.
                this.preventStructuredDosingChange = true;

                // The first delivery date is overwritten only when it already has a value. An
                // empty one stays empty.
                if (this.FirstDeliveryDate.HasValue)
                {
                    this.FirstDeliveryDate = this.StructuredDosing.Doserings.First().Starttidspunkt.ToDateTime();   
                }                
                if (this.TreatmentStartDateEnabled)
                {
                    this.TreatmentStartDate = this.StructuredDosing.Doserings.First().Starttidspunkt.ToDateTime();                    
                }

                this.preventStructuredDosingChange = false;

                // The advanced dosing is valid as simple dosing only if the conversion returns
                // something with at least one entry that has a dose.
                var simpleStructuredDoses = this.structuredDosageConverter.ConvertToSimpleDosing(
                    this.StructuredDosing.Doserings, GetRelativeDateForSsd());

                this.IsDosingValidAsSimpleStructuredDosing = simpleStructuredDoses != null &&
                                                             simpleStructuredDoses.Any(x => x.HasDose);
                if (this.IsDosingValidAsSimpleStructuredDosing)
                {
                    this.InitializeSimpleStructuredDosing(simpleStructuredDoses);
                    this.SimpleDosingUnavailableToolTip = null;
                }
                else
                {
                    InitializeSimpleStructuredDosing(null);
                    this.SimpleDosingUnavailableToolTip = I18N.S15SimpleDosingUnavailable;
                }

                var includesStop = this.StructuredDosingHasEndDate(aSDosing);

                
                // A dosing with an end takes the stop date from the last entry's end time.
                // Vaccines keep their own stop date.
                if (includesStop && !this.IsVaccine && aSDosing.Doserings.Any())
                {
                    
                    this.SetStopDateByDosing(aSDosing.Doserings.Last().Sluttidspunkt); 
                }
                else if (!includesStop && this.StopDate.HasValue)
                {
                    // With no end in the dosing, an existing stop date is kept only for a course
                    // or as-needed use and cleared otherwise.
                    this.StopDate = (UseIsCourse || UseIsAsNeeded) ? this.StopDate : null; // Ensure that all stop dates that are not a course are removed.
                }
            }
            else
            {
                // Without advanced dosing, simple dosing is reset and no "unavailable" tooltip is
                // shown.
                InitializeSimpleStructuredDosing(null);

                this.IsDosingValidAsSimpleStructuredDosing = false;
                this.SimpleDosingUnavailableToolTip = null;
            }
        }


        /// <summary>
        /// Sets the stop date to match the current structured dosing, with both change flags raised
        /// for the whole update.
        /// </summary>
        private void UpdateValuesForSimpleStructuredDosing()
        {
            preventStructuredDosingChange = stopDateChangedByDosing = true;

            // When editing a template, the stop date always comes from the dosing's last entry.
            // This needs StructuredDosing to have at least one entry.
            if ((this.StructuredDosingHasEndDate() && IsVaccine == false) || IsEditingTemplate) // If kort dose has end date, we should set stop date by the structured dose
            {
                this.SetStopDateByDosing(this.StructuredDosing.Doserings.Last().Sluttidspunkt);
            }
            else if ((this.UseIsCourse || this.UseIsAsNeeded) && this.StopDate != null)
            {
                //If there's no end date for structured dosing and user have had set a Stopdate, we should then refresh the dosing using the stopdate
                this.SynchSDbyStopDate();
            }
            else
            {
                this.StopDate = null; //This should happen if the sd has no end date and the user has not specified one.
            }

            this.preventStructuredDosingChange = this.stopDateChangedByDosing = false;
        }

        private void TryMatchDssnWithKortdose()
        {
            // While another dose change is under way, matching is skipped, but the
            // alternative-text checkbox is still refreshed.
            if (isDoseChanging == false)
            {
                // Matching runs only if precautions may go with structured dosing or no precaution
                // text has been entered.
                if (this.AllowForholdsregelWithStructuredDosing || String.IsNullOrWhiteSpace(this.ForholdsRegelVedInntakText))
                {
                    try
                    {
                        isDoseChanging = true;

                        // Fallback selection: the list's first entry if any real kortdose exists,
                        // else the first blank line, else null.
                        S15KortdoseComboboxItem selectedKortDoseItem = this.KortdoseList.OfType<S15KortdoseItem>().Any() ? this.KortdoseList.First() : (this.KortdoseList.OfType<S15KortdoseBlankLine>().Any() ? this.KortdoseList.OfType<S15KortdoseBlankLine>().First() : null);
                        if (string.IsNullOrEmpty(this.DssnText) == false)
                        {
                            // Locate a matching S15KortdoseItem in the list of Kortdoses, if it is present in the list.                      
                            var matchingKortdoseToDssn = (from kortDoseListItem in this.KortdoseList.OfType<S15KortdoseItem>()
                                let kortdoseDssn = GetKortdoseForDssn(kortDoseListItem.Item.ShortDose)
                                where kortDoseListItem.Item.ShortDose.V != null && !string.IsNullOrEmpty(kortdoseDssn) && this.DssnText == kortdoseDssn
                                select kortDoseListItem).FirstOrDefault();

                            // A match replaces the fallback, and its dosing, with the current
                            // dose-by values, becomes the advanced dosing.
                            if (matchingKortdoseToDssn != null)
                            {
                                selectedKortDoseItem = matchingKortdoseToDssn;

                                var sd = structuredDosageConverter.Convert(selectedKortDoseItem.Item);
                                if (sd != null)
                                {
                                    sd.DoseBy = this.doseby;
                                    sd.DoseByComment = this.DoseByComment;
                                }

                                this.InitAdvancedStructuredDosing(sd);
                            }
                        }

                        // The fallback is assigned even when DssnText is empty or no kortdose
                        // matches.
                        this.KortdoseSelected = selectedKortDoseItem;
                    }
                    finally
                    {
                        // Once read-only, the text box stays read-only. It becomes read-only when
                        // a real kortdose is selected and the dosage text is not blank.
                        IsDssnTextBoxReadOnly = IsDssnTextBoxReadOnly || (KortdoseSelected is S15KortdoseItem && !string.IsNullOrWhiteSpace(this.DssnText));
                        // Reset in finally so a failure during selection does not leave matching
                        // permanently disabled.
                        isDoseChanging = false;

                    }

                    // When selecting a kortdose, the change reason switches to the original change reason, and we can't keep track of the text we originally had to determine
                    // if the change reason should be required. This needs to be done last, to match the user with the original state of the dssn-text.
                    if (String.Compare(this.DssnText, this.originalDssnText, true) != 0)
                    {
                        // The comparison ignores case, so "1 tablett" against an original "1
                        // Tablett" does not make a change reason required.
                        this.MakeChangeReasonRequired();
                    }
                }
            }

            UpdateAlternativeDssn();
        }

        private void UpdateAlternativeDssn()
        {
            // The checkbox shows only when an alternative text exists and differs from DssnText,
            // ignoring case under the current culture.
            if (AlternativeDssnText != null && String.Compare(this.DssnText, this.AlternativeDssnText, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase) != 0)
            {
                AltDssnCheckboxVisibility = Visibility.Visible;
                AlternativeDssnTextTooltip = I18N.S15MatchKortdoseAndStructuredDoseTooltip(AlternativeDssnText);

            }
            else
            {
                AltDssnCheckboxVisibility = Visibility.Collapsed;
                AlternativeDssnTextTooltip = null;
            }
        }
    }
}
