/*
 * Filter choices for medicine lists by opioid and vaccine status; All and AllMedications are
 * distinct values.
 */
namespace FM.Common.DataModel
{
    public enum MedicineTypeFilter
    {
        AllMedications,
        ExcludeOpioids,
        OnlyOpioids,
        All,
        Undefined,
        Opioids,
        NotOpioids,
        OpioidsAndVaccines,
        Others 
    }
}
