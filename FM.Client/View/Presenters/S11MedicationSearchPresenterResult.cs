/*
 * Holds, read-only, what the user chose in the medication search; the presenter builds it once, on
 * close. The helper predicates report which kind of selection is present. Name picks a display
 * name, preferring a preparation, then a free-text medication, then the grid item.
 * HasFormStrengthVirkestoffDosingCompatiblity compares the chosen item with the search result item
 * the search started from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.ViewModel.HelperClasses.S11;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    public class S11MedicationSearchPresenterResult
    {
        public Virkestoff SelectedVirkestoff { get; private set; }
        public LegemiddelMerkevare SelectedLegemiddelMerkevare { get; private set; }
        public DataGridItem SelectedItem { get; private set; }
        public IOppfLegemiddel SelectedLegemiddel { get; private set; }
        public IList<KortdoseAndDoseUnit> SelectedItemKortdoses { get; private set; }
        public string SelectedDose { get; private set; }
        /// <summary>
        /// Not null when built by the presenter, which substitutes an empty collection for a
        /// missing one.
        /// </summary>
        public MedicationWarnings MedicationWarnings { get; private set; }
        /// <summary>
        /// True only if the previously-discontinued popup was shown; the presenter returns a result
        /// in that case only after acceptance.
        /// </summary>
        public bool MedicationWarningsHaveBeenShown { get; private set; }
        public bool ShouldNewFreetextMedicationBePrescribed { get; private set; }
        public Preparation SelectedPreparation { get; private set; }
        public FreeTextMedication SelectedFreeTextMedication { get; private set; }
        public Guid SelectedTemplateId { get; private set; }
        public bool IsDefinedAsAnticoagulant { get; private set; }
        public MedicineSearchResultItem CurrentMedicineSearchResultItem { get; private set; }

        public S11MedicationSearchPresenterResult(
            Virkestoff selectedVirkestoff,
            LegemiddelMerkevare selectedLegemiddelMerkevare,
            DataGridItem selectedItem,
            IOppfLegemiddel selectedLegemiddel,
            string selectedDose,
            IList<KortdoseAndDoseUnit> selectedItemKortdoses,
            MedicationWarnings medicationWarnings,
            bool warningsHaveBeenShown,
            bool shouldNewFreetextMedicationBePrescribed,
            Preparation selectedPreparation,
            FreeTextMedication selectedFreeTextMedication,
            Guid selectedTemplateId,
            bool isDefinedAsAnticoagulant,
            MedicineSearchResultItem currentMedicineSearchResultItem)
        {
            this.SelectedVirkestoff = selectedVirkestoff;
            this.SelectedLegemiddelMerkevare = selectedLegemiddelMerkevare;
            this.SelectedItem = selectedItem;
            this.SelectedLegemiddel = selectedLegemiddel;
            this.SelectedDose = selectedDose;
            this.SelectedItemKortdoses = selectedItemKortdoses;
            this.MedicationWarnings = medicationWarnings;
            this.MedicationWarningsHaveBeenShown = warningsHaveBeenShown;
            this.ShouldNewFreetextMedicationBePrescribed = shouldNewFreetextMedicationBePrescribed;
            this.SelectedPreparation = selectedPreparation;
            this.SelectedFreeTextMedication = selectedFreeTextMedication;
            this.SelectedTemplateId = selectedTemplateId;
            this.IsDefinedAsAnticoagulant = isDefinedAsAnticoagulant;
            this.CurrentMedicineSearchResultItem = currentMedicineSearchResultItem;
        }

        /// <summary>
        /// True when the first line of both dose forms is equal and both active-ingredient lists
        /// have the same length and, position by position, the same VirkestoffId and Strength.
        /// Order matters: ingredients [A,B] against [B,A] give false. A missing item, form or
        /// ingredient list also gives false.
        /// </summary>
        public Boolean HasFormStrengthVirkestoffDosingCompatiblity
        {
            get
            {
                var hasCompatibleDoseForm = false;

                var newMed = this.SelectedItem == null ? null : this.SelectedItem.Item;
                var currentItem = this.CurrentMedicineSearchResultItem;

                // The characters of Environment.NewLine are the separators, so only text before
                // the first CR or LF is compared. For example, "Tablett\r\nfilmdrasjert" is cut to
                // "Tablett" and matches a current form of "Tablett".
                var newMedForm = newMed != null && newMed.Form != null ? newMed.Form.Split(Environment.NewLine.ToCharArray()).FirstOrDefault() : null;
                var currentMedForm = currentItem != null && currentItem.Form != null ? currentItem.Form.Split(Environment.NewLine.ToCharArray()).FirstOrDefault() : null;

                // The null checks on the forms also guarantee that newMed and currentItem are not
                // null inside this block.
                if (currentMedForm != null && newMedForm != null && newMedForm == currentMedForm)
                {
                    if (newMed.ActiveIngredients != null
                        && currentItem.ActiveIngredients != null
                        && newMed.ActiveIngredients.Count == currentItem.ActiveIngredients.Count)
                    {
                        var hasCompatibleDose = true;

                        for (var i = 0; i < newMed.ActiveIngredients.Count; i++)
                        {
                            if (newMed.ActiveIngredients[i].VirkestoffId != currentItem.ActiveIngredients[i].VirkestoffId
                                || newMed.ActiveIngredients[i].Strength != currentItem.ActiveIngredients[i].Strength)
                            {
                                hasCompatibleDose = false;
                                break;
                            }
                        }

                        hasCompatibleDoseForm = hasCompatibleDose;
                    }
                }

                return hasCompatibleDoseForm;
            }
        }

        public Boolean IsPreparationSelected()
        {
            return this.SelectedPreparation != null;
        }

        public Boolean IsFreeTextMedicationSelected()
        {
            return this.SelectedFreeTextMedication != null;
        }

        public Boolean IsLegemiddelSelected()
        {
            return this.SelectedLegemiddel != null;
        }

        public Boolean IsTemplateSelected()
        {
            // A template counts as selected whenever the id is anything other than Guid.Empty.
            return this.SelectedTemplateId != Guid.Empty;
        }

        public Boolean IsNothingSelected()
        {
            // Checks the four kinds of selection through their own predicates; SelectedItem itself
            // is not consulted.
            return !IsPreparationSelected() && !IsFreeTextMedicationSelected() && !IsLegemiddelSelected() && !IsTemplateSelected();
        }

        /// <summary>
        /// Returns the preparation name first, then the free-text medication's NavnFormStyrke, and
        /// otherwise the grid item's name. On that last path SelectedItem must be set, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public String Name
        {
            get
            {
                if (IsPreparationSelected())
                {
                    return this.SelectedPreparation.Name;
                }

                if (IsFreeTextMedicationSelected())
                {
                    // The free-text medication's LegemiddelMerkevare must be set for this line to
                    // succeed.
                    return this.SelectedFreeTextMedication.LegemiddelMerkevare.NavnFormStyrke;
                }

                return this.SelectedItem.Name;
            }
        }
    }

}
