/*
 * Fetches new reference numbers for one Institution, returning nothing.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.RefNumbers
{
    public interface IFetchNewReferenceNumbers
    {
        void Fetch(Institution institution);
    }
}
