/*
 * Checks that every element of source has an equal element somewhere in collection, using each
 * source item's Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.Utilities
{
    public class EnumerableExtensions : IEnumerableExtensions
    {
        public bool IsSubCollectionOf<T>(IEnumerable<T> source, IEnumerable<T> collection)
        {
            return Compare(source, collection, (x, y) => x.Equals(y));
        }

        private bool Compare<T>(IEnumerable<T> source, IEnumerable<T> collection, Func<T, T, bool> func)
        {
            // The non-short-circuit & keeps scanning after a miss. An empty source gives true, and
            // duplicates are not counted, so [1,1] counts as a subcollection of [1].
            return source.Aggregate(true, (current, item) => collection.Any(x => func(item, x)) & current);
        }
    }
}
