/*
 * Tags which kind of medication backs an item, as read through the MedicationType property of
 * ILegemiddel and IVibItem.
 */
namespace FM.Common.DataModel
{
    /// <summary>
    /// Undefined is the zero value, so an unset field reads as Undefined.
    /// </summary>
    public enum MedicationType
    {
        Undefined,
        Pakning,
        Merkevare,
        Virkestoff,
        FreeText,
        Blanding,
        Med3Legemiddelblanding,
        Free,
        ElIkkevare,
        SubstanceWithSubstitutionAllowed,
        ProprietaryMedicinalProduct,
        Package,
        FreetextDrug,
        Preparation,
        Brand,
        Pack,
        ActiveIngredient,
        /// <summary>
        /// Unknown is 17, a value separate from both Undefined and None.
        /// </summary>
        Unknown,
        AnyDrug,
        LegemiddelVirkestoff,
        LegemiddelMerkevare,
        LegemiddelPakning,
        LegemiddelpakningMedReseptFormat,
        FreeTextMedication,
        ProductGroup,
        OppfLegemiddelMerkevare,
        OppfLegemiddelPakning,
        OppfLegemiddelVirkestoff,
        Legemiddelpakning,
        LEGEMIDDEL_MERKEVARE,
        LEGEMIDDEL_VIRKESTOFF,
        LEGEMIDDELPAKNING,
        Merkevarelegemiddel,
        Pakningslegemiddel,
        Virkestofflegemiddel,
        FreeTypeMedication,
        PrescribableMedication,
        GenericMedication,
        SubstancePrescribableMedication,
        LocalMedicationCombination,
        /// <summary>
        /// None is the last member, numbered 40 when counting on from Undefined at 0, so
        /// default(MedicationType) never equals None and a test for None does not catch an unset
        /// field.
        /// </summary>
        None
    }
}
