/*
 * A BindingList that sorts itself in place by a named property of T, provided that property's type
 * implements IComparable. Otherwise a sort request leaves the order unchanged.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Valmebex.Common
{
    public class SortableBindingList<T> : BindingList<T>
    {
        public SortableBindingList()
        {
            AllowEdit = true;
            AllowNew = true;
            AllowRemove = true;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            PropertyInfo propInfo = typeof(T).GetProperty(prop.Name);
            if (typeof(IComparable).IsAssignableFrom(propInfo.PropertyType))
            {
                // Bubble sort: each outer pass moves the largest value (or the smallest, when
                // descending) up to position i by swapping neighbours. Equal values keep their
                // relative order, and each swap goes through the indexer, which raises list-change
                // notifications.
                for (int i = Count - 1; i > 0; i--)
                {
                    for (int j = 0; j < i; j++)
                    {
                        object valueJ = propInfo.GetValue(this[j], null);
                        object valueJplus1 = propInfo.GetValue(this[j+1], null);

                        if ((direction == ListSortDirection.Ascending && ((IComparable)valueJ).CompareTo(valueJplus1) > 0) ||
                            (direction == ListSortDirection.Descending && ((IComparable)valueJplus1).CompareTo(valueJ) > 0))
                        {
                            T temp = this[j];
                            this[j] = this[j + 1];
                            this[j + 1] = temp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returning true lets bound controls offer sorting and route requests to ApplySortCore.
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }
    }
}
