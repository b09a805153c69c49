/*
 * Wraps an IPreparationItem as a bindable row for one ingredient, turning its numeric amount and
 * strength into current-culture strings and raising change notifications for the display texts
 * that depend on them. The first constructor builds a new item from search-result data by mapping
 * the search type to a concrete item class. The second constructor wraps an existing item. Amount
 * and strength share the item's single Unit field, and each unit getter shows it only while the
 * other value is unset. Package size and unit live only on this wrapper and feed AmountText,
 * StrengthText and the calculated amount. SetAmountAndStrengthInfo fills all of these in one call.
 */
using System;
using System.Globalization;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S14
{
    public class PreparationViewItem : ViewModelBase<PreparationViewItem>
    {
        /// <summary>
        /// The wrapped item: every property except GroupHeader, PackageSize and PackageUnit reads
        /// and writes through it, so it must be non-null before any of them is used.
        /// </summary>
        private IPreparationItem item;

        public PreparationViewItem(string medicineId, string name, MedicineSearchResultItemType? itemType, bool isActiveIngredient, string groupHeader, bool isAd, bool isQs, CodedString reseptGruppe)
        {
            this.groupHeader = groupHeader;
            // A null or unlisted search type ends up as an OtherPreparationItem, which ignores
            // medicineId.
            item = CreatePreparationItem(ConvertMedicineType(itemType), medicineId, name, isActiveIngredient, isAd, isQs, reseptGruppe);
        }

        public PreparationViewItem(IPreparationItem preparationItem, string groupHeader)
        {
            this.groupHeader = groupHeader;
            item = preparationItem;
        }

        /// <summary>
        /// Internal bridge between search-result types and the concrete item classes; each member
        /// has its own branch in CreatePreparationItem.
        /// </summary>
        private enum PreparationItemTypes
        {
            LegemiddelMerkevare,
            Legemiddelpakning,
            LegemiddelVirkestoff,
            Virkestoff,
            FreeTextMedication,
            FreeTextItem
        }

        /// <summary>
        /// Null and any value not listed here fall through to FreeTextItem rather than throwing.
        /// </summary>
        private static PreparationItemTypes ConvertMedicineType(MedicineSearchResultItemType? itemType)
        {
            switch (itemType)
            {
                case MedicineSearchResultItemType.Merkevare:
                    return PreparationItemTypes.LegemiddelMerkevare;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    return PreparationItemTypes.Legemiddelpakning;
                case MedicineSearchResultItemType.VirkestoffIMerkevare:
                    return PreparationItemTypes.LegemiddelVirkestoff;
                case MedicineSearchResultItemType.VirkestoffIVirkestoff:
                    return PreparationItemTypes.Virkestoff;
                case MedicineSearchResultItemType.FreeText:
                    return PreparationItemTypes.FreeTextMedication;
                default:
                    return PreparationItemTypes.FreeTextItem;
            }
        }

        /// <summary>
        /// Stores medicineId in the id field specific to the chosen class, then sets the shared
        /// fields on every branch. For FreeTextMedication, Guid.Parse throws if medicineId is null
        /// or not a GUID. The default branch fires only for a value outside the six enum members.
        /// </summary>
        private static IPreparationItem CreatePreparationItem(PreparationItemTypes itemType, string medicineId, string name, bool isActiveIngredient, bool isAd, bool isQs, CodedString reseptGruppe)
        {
            IPreparationItem preperation;
            switch (itemType)
            {
                case PreparationItemTypes.FreeTextItem:
                    preperation = new OtherPreparationItem();
                    break;
                case PreparationItemTypes.FreeTextMedication:
                    preperation = new FreeTextMedicationPreparationItem { FreeTextMedicationId = Guid.Parse(medicineId) };
                    break;
                case PreparationItemTypes.LegemiddelMerkevare:
                    preperation = new LegemiddelMerkevarePreparationItem { LegemiddelMerkevareId = medicineId };
                    break;
                case PreparationItemTypes.LegemiddelVirkestoff:
                    preperation = new LegemiddelVirkestoffPreparationItem { LegemiddelVirkestoffId = medicineId };
                    break;
                case PreparationItemTypes.Legemiddelpakning:
                    preperation = new LegemiddelpakningPreparationItem { Varenummer = medicineId };
                    break;
                case PreparationItemTypes.Virkestoff:
                    preperation = new VirkestoffPreparationItem { VirkestoffId = medicineId };
                    break;
                default:
                    throw new ArgumentException($"Unknown preparation item type [{itemType}]");
            }
            preperation.Name = name;
            preperation.IsActiveIngredient = isActiveIngredient;
            preperation.IsAd = isAd;
            preperation.IsQs = isQs;
            preperation.ReseptGruppe = reseptGruppe;
            // Every item built here starts with Guid.Empty as its Id, whatever medicineId was.
            preperation.Id = Guid.Empty;
            return preperation;
        }

        public IPreparationItem Item
        {
            get
            {
                return item;
            }
            // Replacing the item changes every item-backed value at once, so each one is
            // re-announced; GroupHeader and the package values are kept on the wrapper and stay as
            // they are.
            set
            {
                item = value;
                RaisePropertyChanged(x => x.Name);
                RaisePropertyChanged(x => x.Strength);
                RaisePropertyChanged(x => x.StrengthUnit);
                RaisePropertyChanged(x => x.Amount);
                RaisePropertyChanged(x => x.AmountUnit);
                RaisePropertyChanged(x => x.ReseptGruppe);
                RaisePropertyChanged(x => x.IsActiveIngredient);
                RaisePropertyChanged(x => x.IngredientIsAd);
                RaisePropertyChanged(x => x.IngredientIsQs);
                RaisePropertyChanged(x => x.AmountText);
                RaisePropertyChanged(x => x.StrengthText);
            }
        }

        public string Name
        {
            get { return item.Name; }
            set
            {
                item.Name = value;
                RaisePropertyChanged(x => x.Name);
            }
        }

        public string Strength
        {
            // Null when no strength is stored, so a binding shows an empty field rather than a
            // zero.
            get { return item.Strength?.ToString(CultureInfo.CurrentCulture); }
            set
            {
                // Text that fails to parse, including null or empty, clears the strength to null
                // instead of throwing. With a comma-decimal culture, "2,5" is stored as 2.5.
                item.Strength = double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out double doubleValue) ? doubleValue : new double?();
                RaisePropertyChanged(x => x.Strength);
                RaisePropertyChanged(x => x.StrengthText);
            }
        }

        public string StrengthUnit
        {
            // Returns null while an amount is stored, because the shared Unit then belongs to the
            // amount.
            get { return item.Amount.HasValue ? null : item.Unit; }
            set
            {
                // Writes the same Unit field that AmountUnit reads.
                item.Unit = value;
                RaisePropertyChanged(x => x.StrengthUnit);
                RaisePropertyChanged(x => x.StrengthText);
            }
        }

        public string Amount
        {
            get { return item.Amount?.ToString(CultureInfo.CurrentCulture); }
            set
            {
                item.Amount = double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out var doubleValue) ? doubleValue : new double?();
                RaisePropertyChanged(x => x.Amount);
                RaisePropertyChanged(x => x.AmountText);
            }
        }

        public string AmountUnit
        {
            // Mirror of StrengthUnit: hidden while a strength is stored.
            get { return item.Strength.HasValue ? null : item.Unit; }
            set
            {
                item.Unit = value;
                RaisePropertyChanged(x => x.AmountUnit);
                RaisePropertyChanged(x => x.AmountText);
            }
        }

        public CodedString ReseptGruppe
        {
            get { return item.ReseptGruppe; }
            set
            {
                item.ReseptGruppe = value;
                RaisePropertyChanged(x => x.ReseptGruppe);
            }
        }

        public bool IsActiveIngredient
        {
            get { return item.IsActiveIngredient; }
            set
            {
                item.IsActiveIngredient = value;
                RaisePropertyChanged(x => x.IsActiveIngredient);
                RaisePropertyChanged(x => x.AmountText);
                RaisePropertyChanged(x => x.StrengthText);
            }
        }

        public bool IngredientIsAd
        {
            get { return item.IsAd; }
            set
            {
                item.IsAd = value;
                RaisePropertyChanged(x => x.IngredientIsAd);
            }
        }

        public bool IngredientIsQs
        {
            get { return item.IsQs; }
            set
            {
                item.IsQs = value;
                RaisePropertyChanged(x => x.IngredientIsQs);
            }
        }

        /// <summary>
        /// Held on the wrapper rather than the item, so replacing Item leaves it unchanged.
        /// </summary>
        private string groupHeader;
        public string GroupHeader
        {
            get { return groupHeader; }
            set
            {
                groupHeader = value;
                RaisePropertyChanged(x => x.GroupHeader);
            }
        }

        /// <summary>
        /// Chooses between a locally built string and the item's own AmountText, depending on
        /// whether an amount was typed and on the ad/qs flags.
        /// </summary>
        public string AmountText
        {
            get
            {
                string packageUnitValue = PackageUnit ?? string.Empty;
                string amountUnitValue = AmountUnit ?? string.Empty;

                if (string.IsNullOrEmpty(Amount) && !IngredientIsAd && !IngredientIsQs)
                {
                    // No amount was typed, so the amount is calculated from strength and package
                    // size. A percentage unit is swapped for the package unit. A null calculation
                    // interpolates as an empty string, leaving just the unit.
                    return $"{GetAmountEnteredOrCalculated()} {(!amountUnitValue.Contains("%") ? amountUnitValue : packageUnitValue)}";
                }
                else
                {
                    // The item formats the text itself. It gets the calculated amount when the
                    // package unit is a percentage, otherwise the package size, with 0 if none is
                    // set.
                    return item.AmountText(packageUnitValue.Contains("%") ? GetAmountEnteredOrCalculated() : PackageSize ?? 0, packageUnitValue);
                }
            }
        }

        public string StrengthText
        {
            get
            {
                string packageUnitValue = PackageUnit ?? string.Empty;
                string strengthUnitValue = StrengthUnit ?? string.Empty;
                // Without a typed strength, or for ad/qs ingredients, the item formats the text
                // from package size (0 if unset) and package unit.
                if (string.IsNullOrEmpty(Strength) || IngredientIsAd || IngredientIsQs)
                {
                    return Item.StrengthText(PackageSize ?? 0, packageUnitValue);
                }
                else if (strengthUnitValue.Contains("%")) // strength is given as a percentage, just show the percentage, ignoring the package size
                {
                    return $"{Strength} {strengthUnitValue}";
                }
                else // strength is given as mg/tablett for example, show this with the package size aswell to get a readable format
                {
                    return $"{Strength} {strengthUnitValue}/{packageUnitValue}";
                }
            }
        }

        /// <summary>
        /// Package size is not stored on the item; it is used only for display texts and the amount
        /// calculation.
        /// </summary>
        private double? packageSize;
        public double? PackageSize
        {
            get { return packageSize; }
            set
            {
                packageSize = value;
                // Both texts depend on package size, so both are refreshed together with Strength.
                RaisePropertyChanged(x => x.Strength);
                RaisePropertyChanged(x => x.StrengthText);
                RaisePropertyChanged(x => x.AmountText);
            }
        }

        private string packageUnit;
        public string PackageUnit
        {
            get { return packageUnit; }
            set
            {
                // Both texts read the package unit, so both are refreshed along with Strength.
                packageUnit = value;
                RaisePropertyChanged(x => x.Strength);
                RaisePropertyChanged(x => x.StrengthText);
                RaisePropertyChanged(x => x.AmountText);
            }
        }

        /// <summary>
        /// Prefers a typed amount. Otherwise it derives one from strength times package size,
        /// dividing by 100 for a percentage unit. For example, strength 5 with unit "%" and package
        /// size 200 gives 5*200/100 = 10, while strength 5 with unit "mg" and package size 20 gives
        /// 100.
        /// </summary>
        public double? GetAmountEnteredOrCalculated()
        {
            // Parses with the current culture, matching how the Amount getter formats the number,
            // so a value round-trips through the string.
            if (float.TryParse(Amount, out float amount))
            {
                //just return what the user entered
                return amount;
            }
            else if (double.TryParse(Strength, out double strength) && PackageSize != null)
            { 
                // compute a value based on strength and the package size
                return (StrengthUnit ?? string.Empty).Contains("%") ? strength * PackageSize.Value / 100 : strength * PackageSize.Value;
            }
            else
            {
                // Neither a parsable amount nor a strength together with a package size exists, so
                // there is nothing to report.
                return null;
            }
        }

        /// <summary>
        /// An amount wins over a strength and the other value is cleared. If both are null, the
        /// stored amount and strength are left as they were.
        /// </summary>
        public void SetAmountAndStrengthInfo(string amount, string strength, string unit, double? packageSize, string packageUnit)
        {
            if (amount != null)
            {
                Amount = amount;
                Strength = null;
            }
            else if (strength != null)
            {
                Amount = null;
                Strength = strength;
            }
            // Both setters write the same Unit; calling both raises the notifications for each
            // unit and text property.
            AmountUnit = unit;
            StrengthUnit = unit;
            // Package values are assigned last, so their notifications refresh the texts after
            // amount, strength and unit are all in place.
            PackageUnit = packageUnit;
            PackageSize = packageSize;
        }
    }
}
