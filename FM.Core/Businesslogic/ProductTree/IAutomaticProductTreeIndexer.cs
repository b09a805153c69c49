/*
 * Reports whether the product tree needs reindexing and reindexes if so, returning a bool.
 */
namespace FM.Core.Businesslogic.ProductTree
{
    public interface IAutomaticProductTreeIndexer
    {
        bool IsReindexNeeded { get; }

        bool ReIndexIfNeeded();
    }
}
