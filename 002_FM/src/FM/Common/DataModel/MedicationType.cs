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
        // Members the callers in the other parts name (appended; values follow on in declared order).
        FreeTextMedication,
        FreeTypeMedication,
        GenericMedication,
        LEGEMIDDELPAKNING,
        LEGEMIDDEL_MERKEVARE,
        LEGEMIDDEL_VIRKESTOFF,
        LegemiddelMerkevare,
        LegemiddelPakning,
        LegemiddelVirkestoff,
        Legemiddelpakning,
        LegemiddelpakningMedReseptFormat,
        LocalMedicationCombination,
        Merkevarelegemiddel,
        None,
        OppfLegemiddelMerkevare,
        OppfLegemiddelPakning,
        OppfLegemiddelVirkestoff,
        Pakningslegemiddel,
        Preparation,
        PrescribableMedication,
        ProductGroup,
        SubstancePrescribableMedication,
        Virkestofflegemiddel,
        SubstanceWithSubstitutionAllowed,
        ProprietaryMedicinalProduct,
        Package,
        FreetextDrug,
        Brand,
        Pack,
        ActiveIngredient,
        Unknown,
        AnyDrug,
    }
}
