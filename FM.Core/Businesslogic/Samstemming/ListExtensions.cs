using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// AddRange for the IList-typed item lists of samstemming items (HistoryItems and the match lists), which need
    /// not be List&lt;T&gt;.
    /// </summary>
    internal static class ListExtensions
    {
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            if (list is List<T> concrete)
            {
                concrete.AddRange(items);
                return;
            }

            foreach (var item in items)
            {
                list.Add(item);
            }
        }
    }
}
