/*
 * Holds an immutable set of IDs and text for a Virkestoff cave, and a comparer that treats two
 * caves as equal when VirkestoffId, CaveText and GroupId match, ignoring CaveGroupId.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;

    using FM.Common.DataModel;

    public class VirkestoffCave : IVirkestoffCave, ICave
    {
        public string VirkestoffId { get; private set; }

        public Guid CaveGroupId { get; }

        public string CaveText { get; private set; }

        public string GroupId { get; private set; }

        public VirkestoffCave(string virkestoffId, string caveText, string groupdId, Guid caveGroupId)
        {
            this.VirkestoffId = virkestoffId;
            this.CaveText = caveText;
            this.GroupId = groupdId;
            this.CaveGroupId = caveGroupId;
        }
    }

    public class VirkestoffCaveComparer : IEqualityComparer<IVirkestoffCave>
    {
        public bool Equals(IVirkestoffCave x, IVirkestoffCave y)
        {
            return x.VirkestoffId == y.VirkestoffId && x.CaveText == y.CaveText && x.GroupId == y.GroupId;
        }
        public int GetHashCode(IVirkestoffCave obj)
        {
            // Adds the three string hashes, so each of the three properties must be non-null or
            // the call throws NullReferenceException.
            return (obj.VirkestoffId.GetHashCode() + obj.CaveText.GetHashCode() + obj.GroupId.GetHashCode()).GetHashCode();
        }
    }
}
