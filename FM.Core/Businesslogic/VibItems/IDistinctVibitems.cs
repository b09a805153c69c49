/*
 * Declares FilterEquivalentItems, which maps one VibItem list to another.
 */
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.VibItems
{
    public interface IDistinctVibitems
    {
        IList<VibItem> FilterEquivalentItems(IList<VibItem> vibItems);
    }
}
