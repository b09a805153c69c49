using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Provides values that are the same and NOT the same for ICave
    /// </summary>
    public class AtcCaveComparer : IEqualityComparer<IAtcCave>
    {
        /// <summary>
        /// CaveGroupId is ignored, so two entries with the same code and text count as duplicates
        /// even when their groups differ. Null arguments throw.
        /// </summary>
        public bool Equals(IAtcCave x, IAtcCave y)
        {
            return x.AtcCode == y.AtcCode && x.CaveText == y.CaveText;
        }

        public int GetHashCode(IAtcCave obj)
        {
            // Uses only the fields that Equals compares. A null AtcCode or CaveText throws.
            return (obj.AtcCode.GetHashCode() +
                    obj.CaveText.GetHashCode()).GetHashCode();
        }
    }
}
