using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public class PrescribeProtocolResults
    {
        public IEnumerable<LibItemInfo> Templates { get; set; }

        public CodedString PrescriptionType { get; set; }

        /// <summary>
        /// Null and an empty sequence are both treated as empty, so callers need not check
        /// Templates for null first.
        /// </summary>
        public bool IsEmpty { get { return Templates == null || !Templates.Any(); } }

        /// <summary>
        /// Returns a new enumeration with all items in <see cref="Templates"/> except <paramref name="libItemInfo"/>
        /// </summary>
        public IEnumerable<LibItemInfo> GetComplement(LibItemInfo libItemInfo)
        {
            // Templates may be a deferred query, so the result is re-evaluated on each
            // enumeration; libItemInfo must not be null when Templates has items.
            return IsEmpty ? Enumerable.Empty<LibItemInfo>() : Templates.Where(t => t.VibItemId != libItemInfo.VibItemId);
        }
    }
}
