using System;
using System.Globalization;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// One ingredient of a pharmacy preparation: a medicine, a substance or free text, with its amount
    /// and strength. An "ad" ingredient fills the preparation up to the package size; a "q.s."
    /// ingredient is added in the quantity needed; neither has an amount or strength of its own.
    /// </summary>
    [DataContract]
    [KnownType(typeof(FreeTextMedicationPreparationItem))]
    [KnownType(typeof(LegemiddelMerkevarePreparationItem))]
    [KnownType(typeof(LegemiddelpakningPreparationItem))]
    [KnownType(typeof(LegemiddelVirkestoffPreparationItem))]
    [KnownType(typeof(VirkestoffPreparationItem))]
    [KnownType(typeof(OtherPreparationItem))]
    public abstract class PreparationItem : IPreparationItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public double? Amount { get; set; }

        [DataMember]
        public double? Strength { get; set; }

        [DataMember]
        public string Unit { get; set; }

        [DataMember]
        public bool IsActiveIngredient { get; set; }

        [DataMember]
        public bool IsAd { get; set; }

        [DataMember]
        public bool IsQs { get; set; }

        [DataMember]
        public CodedString ReseptGruppe { get; set; }

        /// <summary>"ad 100 ml", "q.s." or the amount with its unit ("5 g"); empty when no amount is known.</summary>
        public string AmountText(double? prescriptionPackageSize, string prescriptionPackageUnit)
        {
            if (IsAd)
            {
                return Join("ad " + Format(prescriptionPackageSize), prescriptionPackageUnit);
            }

            if (IsQs)
            {
                return "q.s.";
            }

            return Amount.HasValue ? Join(Format(Amount), Unit) : string.Empty;
        }

        /// <summary>
        /// The strength when it is given ("2 mg"), else the amount per package unit ("0,05 g/ml") when
        /// the package size is known; empty for ad and q.s. ingredients.
        /// </summary>
        public string StrengthText(double? prescriptionPackageSize, string prescriptionPackageUnit)
        {
            if (IsAd || IsQs)
            {
                return string.Empty;
            }

            if (Strength.HasValue)
            {
                return Join(Format(Strength), Unit);
            }

            if (Amount.HasValue && prescriptionPackageSize.HasValue && prescriptionPackageSize.Value > 0)
            {
                return Join(Format(Amount.Value / prescriptionPackageSize.Value), Unit) + "/" + prescriptionPackageUnit;
            }

            return string.Empty;
        }

        private static string Format(double? value)
        {
            return value.HasValue ? value.Value.ToString("0.###", CultureInfo.GetCultureInfo("nb-NO")) : string.Empty;
        }

        private static string Join(string value, string unit)
        {
            return string.IsNullOrEmpty(unit) ? value : value + " " + unit;
        }
    }

    public interface IOtherPreparationItem : IPreparationItem
    {
    }
}
