/*
 * Selects entries from sequences of typeEnkeltoppforingFest-derived records by status and
 * timestamp, and collects entities fetched one id at a time. The helpers share no state and can be
 * called in any order.
 */
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Repositories
{
    public class FestEntityRepositoryBase
    {
        #region -- protected methods ------------------
        /// <summary>
        /// The first Active item wins; otherwise the item with the latest Tidspunkt, keeping the
        /// earlier one on ties. Empty input gives null.
        /// </summary>
        protected T GetActiveOrNewestInactive<T>(IEnumerable<T> items)
            where T : typeEnkeltoppforingFest
        {
            T temp = null;
            foreach (T item in items)
            {
                if (item.Status == Oppforingsstatus.Active)
                    return item;
                if (temp == null)
                    temp = item;
                else if (temp.Tidspunkt < item.Tidspunkt)
                    temp = item;
            }
            return temp;
        }

        protected IEnumerable<T> GetActive<T>(IEnumerable<T> items)
            where T : typeEnkeltoppforingFest
        {
            // Keeps only the first Active item per Id, and runs lazily, only as the caller
            // enumerates.
            var ids = new HashSet<string>();
            foreach (T o in items)
            {
                if (o.Status == Oppforingsstatus.Active && !ids.Contains(o.Id) )
                {
                    ids.Add(o.Id);
                    yield return o;
                }
            }
        }

        protected IEnumerable<TFestEntity> GetMulti<TFestEntity, TIdType>(IEnumerable<TIdType> ids, System.Func<TIdType, TFestEntity> getMethod)
            where TFestEntity : class
        {
            var retVal = new List<TFestEntity>();
            foreach (TIdType id in ids)
            {
                TFestEntity p = getMethod(id);
                // Null lookups are dropped, so the result can be shorter than ids.
                if (p != null)
                    retVal.Add(p);
            }
            return retVal;
        }
        #endregion
    }
}
