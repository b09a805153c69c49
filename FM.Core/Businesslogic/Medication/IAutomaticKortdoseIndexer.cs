/*
 * Reports whether kortdose reindexing is needed and reindexes only then.
 */
namespace FM.Core.Businesslogic.Medication
{
    public interface IAutomaticKortdoseIndexer
    {
        bool IsReindexNeeded { get; }

        bool ReIndexIfNeeded();
    }
}
