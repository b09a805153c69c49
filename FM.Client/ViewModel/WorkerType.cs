/*
 * Lists worker kinds whose implicit values run from Antall = 0 to Other = 5 in the order declared.
 */
namespace FM.Client.ViewModel
{
    public enum WorkerType
    {
        Antall,
        CalculateDosing,
        MatchDssnWithKortdose,
        Mengde,
        Reit,
        Other
    }
}
