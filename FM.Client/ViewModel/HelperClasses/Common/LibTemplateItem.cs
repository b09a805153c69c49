/*
 * Display model for one medication line in a template or prescription view. It is built either
 * from a LibItemInfo passed to the base class, or from MedicationPrescriptionData plus a
 * medication service. With the first constructor, Item is the backing store for the interaction
 * and warning flags, whose setters write through to Item and raise change notifications.
 * GetPropertyString and GetUsage accept either source and test Item and prescriptionData for null
 * in each condition, so one helper serves both constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class LibTemplateItem : BaseTemplateItem<LibItemInfo>
    {
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        /// <summary>
        /// Backing field for HasDoubleMedicationWarning, the only warning flag not stored on Item.
        /// </summary>
        private bool hasDoubleMedicationWarning;

        public LibTemplateItem(LibItemInfo item, I18NProperties i18N, bool expanded = false, bool isChecked = true, Action<Guid> showWarningsClicked = null, ICaveTooltipDecorator caveTooltipDecorator = null)
            : base(item, i18N, expanded, isChecked, showWarningsClicked)
        {
            this.caveTooltipDecorator = caveTooltipDecorator;
            
            // True when generic substitution is blocked, the item is locked or guardian access is
            // reserved, the same three cases GetPropertyString lists. Example:
            // CanGenericSubstitute true, IsLocked false and no reservation gives !(true && true)
            // || false = false.
            HasProperties = !(Item.CanGenericSubstitute && !Item.IsLocked) || Item.GuardianAccessReservation;
            // Passing null makes the helpers read only Item.
            PropertyString = GetPropertyString(null);
            Usage = GetUsage(null);
            Dosering = Item.Dosering;
            NavnFormStyrke = Item.NavnFormStyrke;
            AtcCode = Item.AtcCode;
            Bruksomrade = Item.Bruksomrade;
            ReitUtl = Item.ReitUtl;
            Indication = Item.Indication;
            Virkestoff = Item.Virkestoff;
            PackageInformation = Item.PackageInformation;
            // The refusjon reference is shortened by the viewer helper, and leading '§' characters
            // are trimmed. Null becomes an empty string.
            Refusjonshjemmel = Item.Refusjonshjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(Item.Refusjonshjemmel).TrimStart('§') : string.Empty;
            RefusjonKode = Item.RefusjonKode;
            Scope = Item.Scope;
            // A double-medication warning is kept only when the item has no cave.
            HasDoubleMedicationWarning = !Item.HasCave && Item.HasDoubleMedicationWarning;
            AtcLevelForDoubleMedicationTooltip = Item.AtcLevelForDoubleMedicationTooltip;
        }

        /// <summary>
        /// Builds the display from prescription data alone. Expanded is forced on, and
        /// Refusjonshjemmel, RefusjonKode, Scope and the double-medication flag are not set here.
        /// </summary>
        public LibTemplateItem(MedicationPrescriptionData prescriptionData, I18NProperties i18N, IWcfMedicationService medicationService, string packageNotSpecifiedValue)
            : base(i18N)
        {
            Expanded = true;
            // The same rule as the first constructor, with GenericSubstitutionNotAllowed taking
            // the place of !CanGenericSubstitute.
            HasProperties = !(!prescriptionData.GenericSubstitutionNotAllowed && !prescriptionData.PrescriptionProperties.IsLocked) || prescriptionData.GuardianAccessReservation;
            PropertyString = GetPropertyString(prescriptionData);
            Usage = GetUsage(prescriptionData);
            Dosering = prescriptionData.SimpleDose;
            NavnFormStyrke = prescriptionData.PrescribableItem.NavnFormStyrke();
            AtcCode = prescriptionData.PrescribableItem.AtcCode();
            Bruksomrade = prescriptionData.Application;
            // Example: an allowed reuse count of 2 gives "2/" followed by the localized UiNo text.
            ReitUtl = string.Format("{0}/{1}", prescriptionData.AllowedReUseCount, i18N.UiNo);
            Indication = prescriptionData.PrescriptionProperties.Indikasjon;
            Virkestoff = prescriptionData.PrescribableItem.ActiveIngredientsDescription(prescriptionData.PrescriptionProperties.PreparationId, medicationService);
            // Needs the not-specified unit value to tell package amounts without a known unit
            // apart.
            PackageInformation = GetPackageInformation(prescriptionData, packageNotSpecifiedValue);
        }

        public bool HasProperties { get; private set; }
        public string PropertyString { get; private set; }
        public string Usage { get; private set; }
        public string Dosering { get; private set; }
        public string NavnFormStyrke { get; private set; }
        public string AtcCode { get; private set; }
        public string Bruksomrade { get; private set; }
        public string ReitUtl { get; private set; }
        public string Indication { get; private set; }
        public string Virkestoff { get; private set; }
        public string PackageInformation { get; private set; }
        public string Refusjonshjemmel { get; private set; }
        public string RefusjonKode { get; private set; }
        /// <summary>
        /// Also raises HasWarnings, because that property is computed from this flag.
        /// </summary>
        public bool HasDoubleMedicationWarning
        {
            get { return hasDoubleMedicationWarning; }
            set 
            {
                hasDoubleMedicationWarning = value;
                OnPropertyChanged("HasDoubleMedicationWarning");
                OnPropertyChanged("HasWarnings");
            }
        }
                
        public bool HasCaveWarning { get { return Item.HasCave; } }
        public bool HasRedInteraction { get { return Item.HasRedInteraction; } set { Item.HasRedInteraction = value; OnPropertyChanged("HasRedInteraction"); OnPropertyChanged("HasWarnings"); } }
        public bool HasOrangeInteraction { get { return Item.HasOrangeInteraction; } set { Item.HasOrangeInteraction = value; OnPropertyChanged("HasOrangeInteraction"); OnPropertyChanged("HasWarnings");} }
        public bool HasGreenInteraction { get { return Item.HasGreenInteraction; } set { Item.HasGreenInteraction = value; OnPropertyChanged("HasGreenInteraction"); OnPropertyChanged("HasWarnings"); } }
        public bool InteractionsUnknown { get { return Item.InteractionsUnknown; } set { Item.InteractionsUnknown = value; OnPropertyChanged("InteractionsUnknown"); } }
        public bool InteractionsUnknownPreparationItems { get { return Item.InteractionsUnknownPreparationItems; } set { Item.InteractionsUnknownPreparationItems = value; OnPropertyChanged("InteractionsUnknownPreparationItems"); } }
        public int? AtcLevelForDoubleMedicationTooltip { get; set; }


        public bool HasSlvWarning { get { return Item.HasSlvWarning; } set { Item.HasSlvWarning = value; OnPropertyChanged("HasSlvWarning"); OnPropertyChanged("HasWarnings");} }
        /// <summary>
        /// Computed on each read with no backing field, so it can only refresh in the view when a
        /// flag's setter raises its change.
        /// </summary>
        public bool HasWarnings { get { return HasCaveWarning || HasRedInteraction || HasOrangeInteraction || HasGreenInteraction || InteractionsUnknown || InteractionsUnknownPreparationItems || HasDoubleMedicationWarning || HasSlvWarning; } }
        
        /// <summary>
        /// Null when no decorator was given. Otherwise the decorator builds the text from
        /// Item.CaveItems and the fixed localized lead text.
        /// </summary>
        public string CaveToolTip 
        { 
            get 
            {
                if (caveTooltipDecorator != null)
                {
                    return caveTooltipDecorator.GenerateCaveTooltip(Item.CaveItems, I18N.UiCaveTooltipFixedText);
                }
                else
                {
                    return null;
                }
            } 
        }

        /// <summary>
        /// Reads the ATC level from Item, not from this class's AtcLevelForDoubleMedicationTooltip
        /// property. The level-specific text is used only when a level is present.
        /// </summary>
        public string DoubleMedicationToolTip
        {
            get
            {
                return Item.AtcLevelForDoubleMedicationTooltip.HasValue ? I18N.S01To05DoubleMedicationOnAtcTooltip(Item.AtcLevelForDoubleMedicationTooltip) : I18N.S01To05DoubleMedicationNonOnAtcTooltip;
            }
        }

        public List<string> InteractsGreenAgainst { get; set; }

        public List<string> InteractsOrangeAgainst { get; set; }

        public List<string> InteractsRedAgainst { get; set; }

        /// <summary>
        /// Collects up to three localized labels from whichever source is non-null and joins them
        /// with ", ". Example: an item that cannot be generically substituted and is locked gives
        /// the two labels as "A, B". No match gives an empty string.
        /// </summary>
        private string GetPropertyString(MedicationPrescriptionData prescriptionData)
        {
            var result = new List<string>();
            if ((Item != null && !Item.CanGenericSubstitute) || (prescriptionData != null && prescriptionData.GenericSubstitutionNotAllowed))
            {
                result.Add(I18N.S62GenericSubstNotAllowed);
            }
            if ((Item != null && Item.IsLocked) || (prescriptionData != null && prescriptionData.PrescriptionProperties.IsLocked))
            {
                result.Add(I18N.S62LockedPrescriptions);
            }
            if ((Item != null && Item.GuardianAccessReservation) || (prescriptionData != null && prescriptionData.GuardianAccessReservation))
            {
                result.Add(I18N.S62GuardianAccessReservation);
            }

            return string.Join(", ", result.ToArray());
        }

        /// <summary>
        /// Maps usage code F, B or K, or the matching Legemiddelbruk value, to a localized label.
        /// The checks run in order, so a later match overwrites an earlier one. An unknown code
        /// gives an empty string.
        /// </summary>
        private string GetUsage(MedicationPrescriptionData prescriptionData)
        {
            var result = string.Empty;
            if ((Item != null && Item.Bruk == "F") || (prescriptionData != null && prescriptionData.Use == CodingSystems.Legemiddelbruk.Fast))
            {
                result = I18N.S15FixedUse;
            }
            if ((Item != null && Item.Bruk == "B") || (prescriptionData != null && prescriptionData.Use == CodingSystems.Legemiddelbruk.VedBehov))
            {
                result = I18N.S15AsNeededUse;
            }
            if ((Item != null && Item.Bruk == "K") || (prescriptionData != null && prescriptionData.Use == CodingSystems.Legemiddelbruk.Kur))
            {
                result = I18N.S15Course;
            }
            return result;
        }

        /// <summary>
        /// Brand, active-substance and mixture items with an amount show value and unit, for
        /// example V 100 and U ml giving "100 ml". Packages show a count times their contents. Any
        /// other type, or a missing amount, gives an empty string.
        /// </summary>
        private string GetPackageInformation(MedicationPrescriptionData prescriptionData, string packageNotSpecifiedValue)
        {
            var result = string.Empty;
            var prescribableObject = prescriptionData.PrescribableItem;
            if ((prescribableObject is FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare || prescribableObject is FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff || prescribableObject is FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding) && prescriptionData.PrescribeAmount != null)
            {
                // A direct cast, so an amount that is not a PQ throws InvalidCastException.
                var amount = (FM.Common.DataModel.Stds.PQ)prescriptionData.PrescribeAmount;
                result = amount.V + " " + amount.U;
            }
            else if (prescribableObject is FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning)
            {
                var prescribablePackage = prescribableObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning;
                // When AmountInPackages carries the not-specified unit, it is shown as count x V
                // U. Otherwise the package's Pakningsinfo is formatted, falling back to
                // PakningsinfoResept and then to "1 " plus the not-specified value. Example: 2
                // packages with no package info give "2 x 1 " followed by that value.
                result = prescriptionData.PrescriptionProperties.AmountInPackages != null && prescriptionData.PrescriptionProperties.AmountInPackages.U == packageNotSpecifiedValue ? prescriptionData.NumberOfPackages + " x " + prescriptionData.PrescriptionProperties.AmountInPackages.V + " " + prescriptionData.PrescriptionProperties.AmountInPackages.U : prescriptionData.NumberOfPackages + " x " + (prescribablePackage.Pakningsinfo.Any() ? PakningsInfoFormatter.AsString(prescribablePackage.Pakningsinfo) : prescribablePackage.PakningsinfoResept.Any() ? PakningsInfoFormatter.AsString(prescribablePackage.PakningsinfoResept) : "1 " + packageNotSpecifiedValue);

            }
            return result;
        }
    }
}
