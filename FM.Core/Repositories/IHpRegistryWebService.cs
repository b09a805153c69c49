/*
 * Runs paged health person searches with an inactive flag and an optional profession filter, and
 * looks up details by integer id.
 */
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IHpRegistryWebService
    {
        HprSearchResult SearchForHelsePerson(
            string searchString,
            int pageSize,
            int page,
	        bool includeInactive,
            CodedString profession = null);

        /// <summary>
        /// Returns the same HprSearchResult type as the search.
        /// </summary>
        HprSearchResult GetDetails(int hprId);
    }
}
