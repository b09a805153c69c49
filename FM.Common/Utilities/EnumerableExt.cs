/*
 * LINQ-style helpers: wrap one item as a one-element sequence, keep the first element for each
 * key, and split a sequence into lists of a fixed size.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.Utilities
{
    public static class EnumerableExt
    {
        public static IEnumerable<T> ToEnumerable<T>(this T item)
        {
            yield return item;
        }
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, System.Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seenKeys = new HashSet<TKey>();
            // Where runs lazily but seenKeys is created once per call, so the keys persist:
            // enumerating the result a second time yields nothing.
            return source.Where(element => seenKeys.Add(keySelector(element)));
        }
        public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> source, int chunksize)
        {
            // Each chunk is copied with ToList before the next MoveNext, because GetChunk advances
            // the same shared enumerator; [1,2,3,4,5] with size 2 gives [1,2], [3,4], [5].
            using (var enumerator = source.GetEnumerator())
                while (enumerator.MoveNext())
                    yield return GetChunk(enumerator, chunksize).ToList();
        }

        private static IEnumerable<T> GetChunk<T>(IEnumerator<T> enumerator, int chunkSize)
        {
            // Yields Current first because the caller has already moved to it; a chunkSize of 0 or
            // less still yields one element per chunk.
            do yield return enumerator.Current;
            while (--chunkSize > 0 && enumerator.MoveNext());
        }
    }
}
