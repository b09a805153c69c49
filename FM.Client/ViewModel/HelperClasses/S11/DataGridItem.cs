/*
 * Wraps one medicine search result as a grid row. The constructor copies the display fields,
 * decides which kind of result the item is, and turns each dosing entry into a clickable
 * DataGridItemDosage. Clicking a dosage goes through its ClickCommand to DoseringClicked on the
 * row, which hands the dosage to the actionExecuted callback from the owner. The warning text is
 * rebuilt from the item each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S11
{
    public class DataGridItem : ViewModelBase<DataGridItem>
    {
        private readonly List<DataGridItemDosage> dosering;
        private readonly Action<DataGridItemDosage> doseringClicked;
        private readonly Action<DataGridItemDosage> actionExecuted;
        private readonly I18NProperties i18N;
        private bool tdl;
        private readonly bool isVilkarOfType10;

        private readonly ICaveTooltipDecorator caveTooltipDecorator;

        public MedicineSearchResultItem Item { get; private set; }
        public bool IsLegemiddelMerkevare { get; private set; }
        public bool IsLegemiddelPakning { get; private set; }
        public bool IsLegemiddelVirkestoff { get; private set; }
        public bool IsVirkestoff { get; private set; }
        public bool IsPreparation { get; private set; }
        public bool IsFreeTextMedication { get; private set; }
        public bool IsInternallist { get; private set; }
        public string NavnFormStyrke { get; private set; }
        public string Name { get; private set; }
        public string Strength { get; private set; }
        public string Form { get; private set; }
        public bool I { get; private set; }
        public string Virkestoff { get; private set; }
        public string Atc { get; private set; }
        public string Mengde { get; private set; }
        public CodedValue DosingUnit { get; set; }
        public bool KeyboardShortcutsEnabled { get; set; }
        public string VilkarIconTooltip { get; set; }

        public DataGridItem(MedicineSearchResultItem item, Action<DataGridItemDosage> actionExecuted, I18NProperties i18N, ICaveTooltipDecorator caveTooltipDecorator)
        {
            this.caveTooltipDecorator = caveTooltipDecorator;
            Item = item;
            IsInternallist = SearchResultTypeFilter.IsInternalListHit(item);

            // Internal-list hits are classified by TemplateType and all other hits by Type; each
            // flag is true only for its own enum value.
            if (IsInternallist)
            {
                IsLegemiddelMerkevare = item.TemplateType == MedicineSearchResultItemType.LegemiddelMerkevare;
                IsLegemiddelPakning = item.TemplateType == MedicineSearchResultItemType.LegemiddelPakning;
                IsLegemiddelVirkestoff = item.TemplateType == MedicineSearchResultItemType.LegemiddelVirkestoff;
                IsVirkestoff = item.TemplateType == MedicineSearchResultItemType.Virkestoff;
                IsFreeTextMedication = item.TemplateType == MedicineSearchResultItemType.FreeTextMedication;
                IsPreparation = item.TemplateType == MedicineSearchResultItemType.Preparation;
            }
            else
            {
                IsLegemiddelMerkevare = item.Type == MedicineSearchResultItemType.LegemiddelMerkevare;
                IsLegemiddelPakning = item.Type == MedicineSearchResultItemType.LegemiddelPakning;
                IsLegemiddelVirkestoff = item.Type == MedicineSearchResultItemType.LegemiddelVirkestoff;
                IsVirkestoff = item.Type == MedicineSearchResultItemType.Virkestoff;
                IsFreeTextMedication = item.Type == MedicineSearchResultItemType.FreeTextMedication;
                IsPreparation = item.Type == MedicineSearchResultItemType.Preparation;
            }

            
            Name = item.Name;
            NavnFormStyrke = item.NameFormStrength;
            Strength = item.Strength;
            Form = item.Form;
            Virkestoff = item.ActiveIngredient;
            Atc = item.AtcCode;
            Mengde = item.Amount;
            dosering = new List<DataGridItemDosage>();
            // Must be assigned before PopulateDosering, which hands this delegate to every dosage;
            // if the order were swapped, the dosages would receive null.
            doseringClicked = (DoseringClicked);
            this.actionExecuted = actionExecuted;
            this.i18N = i18N;
            Tdl = item.Tdl;
            isVilkarOfType10 = item.IsVilkarOfType10;

            PopulateDosering();
            VilkarIconTooltip = item.VilkarIconTooltip;
            if (item.DosingUnit != null)
            {
                // Copies the unit into a new CodedValue, mapping Dn onto DN; with no unit on the
                // item, DosingUnit stays null.
                DosingUnit = new CodedValue
                {
                    V = item.DosingUnit.V,
                    S = item.DosingUnit.S,
                    DN = item.DosingUnit.Dn
                };
            }
            // Shortcuts are on only for one to four dosages, so zero dosages or five dosages turn
            // them off.
            KeyboardShortcutsEnabled = dosering.Count > 0 && dosering.Count <= 4;
        }

        private void PopulateDosering()
        {
            // Keeps the order of Item.Dosing, and every dosage gets the same click delegate.
            foreach (var kortdoseAndDoseUnit in Item.Dosing)
            {
                dosering.Add(new DataGridItemDosage(kortdoseAndDoseUnit.ShortDose, kortdoseAndDoseUnit.DoseUnit, doseringClicked));
            }
        }

        public void DoseringClicked(DataGridItemDosage dosage)
        {
            // Forwards the clicked dosage to the owner's callback unchanged.
            actionExecuted(dosage);
        }

        public bool Tdl
        {
            get { return tdl; }
            set
            {
                tdl = value;
                // Raises a change for Tdl so the view updates when the value is set after
                // construction.
                RaisePropertyChanged(x => x.Tdl);
            }
        }
        public List<DataGridItemDosage> Dosering
        {
            get { return dosering; }
        }

        public bool HasCaveWarning
        {
            get { return Item.HasCaveWarning; }
        }

        /// <summary>
        /// Suppressed whenever a cave warning exists, so a row flags at most one of these two
        /// warnings.
        /// </summary>
        public bool HasDoubleMedicationWarning =>
            !HasCaveWarning && Item.HasDoubleMedicationWarning;

        public string WarningText
        {
            get
            {
                // Blank and repeated names are dropped, so ["X", "X", " "] becomes a single X;
                // with no names left, the double medication part stays empty.
                var doubleMedicationNames = Item.DoubleMedicationNames.Distinct().Where(name => !String.IsNullOrWhiteSpace(name)).ToList();
                var doubleMedicationWarning = doubleMedicationNames.Any() ? i18N.S11DataGridItemDoubleMedicationTooltip(string.Join(",", doubleMedicationNames)) : string.Empty;
                var cavewarning = caveTooltipDecorator.GenerateCaveTooltip(Item.CaveItems, I18N.UiCaveTooltipFixedText);

                // Puts the cave text on the first line and the double medication text on the
                // second. Trim removes the separating newline when either part is empty. A blank
                // result is returned as null.
                var warning = $"{cavewarning}\n{doubleMedicationWarning}".Trim();

                return !String.IsNullOrWhiteSpace(warning) ? warning : null;
            }
        }

        public Visibility VilkarOfType10Visibility
        {
            // Visible only when the item's IsVilkarOfType10 was set at construction; the flag is
            // read once and kept.
            get { return isVilkarOfType10 ? Visibility.Visible : Visibility.Collapsed; }
        }
    }

    /// <summary>
    /// One dose option of a row. Its setters raise change notifications, and ClickCommand passes
    /// this instance to the delegate given at construction.
    /// </summary>
    public class DataGridItemDosage : ViewModelBase<DataGridItemDosage>
    {
        private CodedValue shortDose;
        private CodedValue doseUnit;
        private string tooltip;
        private string caveWarningText;
        private readonly Action<DataGridItemDosage> clickAction;

        public CodedValue ShortDose
        {
            get { return shortDose; }
            set
            {
                shortDose = value; RaisePropertyChanged(x => x.ShortDose);
            }
        }
        public CodedValue DoseUnit
        {
            get { return doseUnit; }
            set
            {
                doseUnit = value; RaisePropertyChanged(x => x.DoseUnit);
            }
        }
        public string Tooltip
        {
            get { return tooltip; }
            set
            {
                tooltip = value; RaisePropertyChanged(x => x.Tooltip);
            }
        }
        public string CaveWarningText
        {
            get { return caveWarningText; }
            set
            {
                caveWarningText = value; RaisePropertyChanged(x => x.CaveWarningText);
            }
        }
        public System.Windows.Input.ICommand ClickCommand
        {
            // Runs the stored click action with this dosage; for rows built by DataGridItem, that
            // action is DoseringClicked.
            get { return Command.Is(() => clickAction(this)); }
        }

        public DataGridItemDosage(CodedValue shortDose, CodedValue doseUnit, Action<DataGridItemDosage> clickAction)
        {
            // The fields are set directly, so construction raises no change notifications.
            this.shortDose = shortDose;
            this.doseUnit = doseUnit;
            this.clickAction = clickAction;
        }
    }
}
