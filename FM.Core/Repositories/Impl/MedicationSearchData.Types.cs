namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// The kinds of row in the medication search index, as the one-letter codes its ItemType column holds
    /// (WcfMedicationSearchService.ConvertItemType reads the same letters).
    /// </summary>
    public partial class MedicationSearchData
    {
        public enum MedicationSearchDataType
        {
            Substance = 'V',
        }
    }
}
