/*
 * Builds a cache of type T and checks an existing one's validity.
 */
namespace FM.Core.Businesslogic.Medication.Caching
{
    public interface ICacheBuilder<T> where T : ICache
    {
        T BuildCache();

        bool IsCacheValid(T cache);
    }
}
