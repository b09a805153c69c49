namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// The samstemming list's filter options as IFilterSamstemmingLibItems.Filter takes them
    /// (S09's two check boxes "hide recalled" and "hide fully delivered" combined): 1 hides
    /// recalled rows, 2 only discarded ones, 3 recalled and fully delivered rows, 4 fully
    /// delivered rows.
    /// </summary>
    public static class SamstemmingLibPairFilterCriterion
    {
        public const int RecalledFilter = 1;
        public const int Unfiltered = 2;
        public const int RecalledFullyDeliveredFilter = 3;
        public const int FullyDeliveredFilter = 4;
    }
}
