using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// One hit of a medication search (FEST drug, package, substance, free-text medication,
    /// preparation or template), as shown in the search list. The server fills the search data;
    /// the cave and double-medication checkers add their warnings before it is sent.
    /// </summary>
    [DataContract]
    public class MedicineSearchResultItem
    {
        private List<string> doubleMedicationNames = new List<string>();

        /// <summary>
        /// The FEST id of the drug, or the id of the free-text medication or preparation.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string ItemId { get; set; }

        [DataMember]
        public MedicineSearchResultItemType Type { get; set; }

        /// <summary>
        /// The kind of medication a template prescribes; null for other hits.
        /// </summary>
        [DataMember]
        public MedicineSearchResultItemType? TemplateType { get; set; }

        [DataMember]
        public string NameFormStrength { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public string Strength { get; set; }

        [DataMember]
        public string ActiveIngredient { get; set; }

        [DataMember]
        public IList<MedicationSearchResultActiveIngredient> ActiveIngredients { get; set; }

        [DataMember]
        public string AtcCode { get; set; }

        [DataMember]
        public string Amount { get; set; }

        [DataMember]
        public IList<KortdoseAndDoseUnit> Dosing { get; set; }

        [DataMember]
        public MedicationSearchResultCv DosingUnit { get; set; }

        [DataMember]
        public DateTime? DeRegisterDate { get; set; }

        [DataMember]
        public bool IsVilkarOfType10 { get; set; }

        [DataMember]
        public string VilkarIconTooltip { get; set; }

        [DataMember]
        public bool IsOpioid { get; set; }

        /// <summary>
        /// True when the patient has been prescribed this medication before.
        /// </summary>
        [DataMember]
        public bool Tdl { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public double PackageSizeForSorting { get; set; }

        [DataMember]
        public string MedicationFormForSorting { get; set; }

        /// <summary>
        /// The organization unit a local item (template, free text, preparation) belongs to.
        /// </summary>
        [DataMember]
        public Guid? OrganizationUnit { get; set; }

        [DataMember]
        public Guid? ItemUserId { get; set; }

        [DataMember]
        public bool HasCaveWarning { get; set; }

        [DataMember]
        public IList<CaveResultItem> CaveItems { get; set; }

        [DataMember]
        public bool HasDoubleMedicationWarning { get; set; }

        /// <summary>
        /// Names of the current medications this hit doubles; never null, so the checker can add
        /// to it.
        /// </summary>
        [DataMember]
        public List<string> DoubleMedicationNames
        {
            get { return this.doubleMedicationNames ?? (this.doubleMedicationNames = new List<string>()); }
            set { this.doubleMedicationNames = value; }
        }
    }
}
