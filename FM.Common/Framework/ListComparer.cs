/*
 * Extension that tells whether two lists hold equal items in the same order.
 */
namespace FM.Common.Framework
{
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	[SuppressMessage("ReSharper", "StyleCop.SA1649", Justification = "A local extension.")]
	public static class ListComparer
	{
		public static bool ListEquals<T>(this IList<T> list1, IList<T> list2)
		{
			if (list1.Count != list2.Count)
			{
				return false;
			}
			// Items at the same index are compared with the default equality comparer and the scan
			// stops at the first mismatch, so [1,2] against [2,1] gives false.
			var anyDifference = list1.Where((t, i) => !EqualityComparer<T>.Default.Equals(t, list2[i])).Any();
			return !anyDifference;
		}
	}
}
