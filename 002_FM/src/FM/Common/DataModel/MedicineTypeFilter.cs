namespace FM.Common.DataModel
{
    /// <summary>
    /// Filters a medication search by opioid status.
    /// </summary>
    public enum MedicineTypeFilter
    {
        AllMedications,
        ExcludeOpioids,
        OnlyOpioids,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        OpioidsAndVaccines,
        Others,
        // Other names the callers use for members above (same value).
        All = AllMedications,
        Opioids = OnlyOpioids,
        NotOpioids = ExcludeOpioids, 
    }
}
