/*
 * Tests whether one sequence is a sub-collection of another.
 */
using System.Collections.Generic;

namespace FM.Common.Utilities
{
    public interface IEnumerableExtensions
    {
        bool IsSubCollectionOf<T>(IEnumerable<T> source, IEnumerable<T> collection);
    }
}
