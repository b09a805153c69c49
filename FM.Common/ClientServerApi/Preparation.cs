using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// A pharmacy preparation (a mixture made up at the pharmacy) kept in the institution's own
    /// register: its name, package, form and ingredients, and the structured mixture record that is
    /// prescribed from it.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LegemiddelMerkevarePreparationItem))]
    [KnownType(typeof(LegemiddelpakningPreparationItem))]
    [KnownType(typeof(LegemiddelVirkestoffPreparationItem))]
    [KnownType(typeof(VirkestoffPreparationItem))]
    [KnownType(typeof(FreeTextMedicationPreparationItem))]
    [KnownType(typeof(OtherPreparationItem))]
    public class Preparation
    {
        public Preparation()
        {
            Items = new List<IPreparationItem>();
        }

        /// <summary>
        /// Guid.Empty until the preparation is stored.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Instructions { get; set; }

        [DataMember]
        public double? PackageSize { get; set; }

        [DataMember]
        public string PackageUnit { get; set; }

        [DataMember]
        public CodedValue Form { get; set; }

        [DataMember]
        public CodedValue PreparationType { get; set; }

        /// <summary>
        /// A copy made for one prescription, not an entry of the register list.
        /// </summary>
        [DataMember]
        public bool IsPrescriptionCopy { get; set; }

        /// <summary>
        /// The name already states the amounts or strengths, so FullName does not add them.
        /// </summary>
        [DataMember]
        public bool NameIncludesAmountOrStrength { get; set; }

        /// <summary>
        /// The name already lists the ingredients, so FullName does not add them.
        /// </summary>
        [DataMember]
        public bool NameIncludesIngredients { get; set; }

        /// <summary>
        /// False once the preparation is deleted from the register (it can be undeleted).
        /// </summary>
        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// The organization that owns the preparation; null for one made by a user for own use.
        /// </summary>
        [DataMember]
        public Guid? OrganizationId { get; set; }

        [DataMember]
        public Guid? UserId { get; set; }

        [DataMember]
        public IList<IPreparationItem> Items { get; set; }

        /// <summary>
        /// The structured mixture record is not a data contract, so it travels as raw XML.
        /// </summary>
        [DataMember]
        private XElement LegemiddelblandingXml
        {
            get { return Legemiddelblanding?.Untyped; }
            set { Legemiddelblanding = value == null ? null : (Legemiddelblanding)value; }
        }

        public Legemiddelblanding Legemiddelblanding { get; set; }

        /// <summary>
        /// The name as prescribed: the name, followed by the ingredients with their amounts unless
        /// the name already holds them, e.g. "Hydrokortisonkrem Hydrokortison 1 g, Krembase ad 100 g".
        /// </summary>
        public string FullName
        {
            get
            {
                if (NameIncludesIngredients)
                {
                    return NameIncludesAmountOrStrength || PackageSize == null ? Name : $"{Name} {PackageSizeText}";
                }

                var ingredients = string.Join(", ", (Items ?? Enumerable.Empty<IPreparationItem>())
                    .Select(item => NameIncludesAmountOrStrength ? item.Name : $"{item.Name} {item.AmountText(PackageSize, PackageUnit)}".Trim())
                    .Where(text => !string.IsNullOrWhiteSpace(text)));

                return string.IsNullOrEmpty(ingredients) ? Name : $"{Name} {ingredients}";
            }
        }

        /// <summary>
        /// The instructions for the pharmacy: one line per ingredient with its amount and strength,
        /// then the preparation's own instructions.
        /// </summary>
        public string FullInstructions
        {
            get
            {
                var lines = (Items ?? Enumerable.Empty<IPreparationItem>())
                    .Select(item => string.Join(" ", new[] { item.Name, item.StrengthText(PackageSize, PackageUnit), item.AmountText(PackageSize, PackageUnit) }
                        .Where(text => !string.IsNullOrWhiteSpace(text))))
                    .Where(line => !string.IsNullOrWhiteSpace(line))
                    .ToList();

                if (!string.IsNullOrWhiteSpace(Instructions))
                {
                    lines.Add(Instructions);
                }

                return string.Join(Environment.NewLine, lines);
            }
        }

        private string PackageSizeText => $"{PackageSize} {PackageUnit}".Trim();
    }
}
