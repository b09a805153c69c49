using FM.Core.Repositories.HpRegistryWebService;

namespace FM.Core.Repositories
{
    /// <summary>
    /// One page of a search in the health personnel register: the persons found and the paging figures
    /// HpRegistryWebServiceImpl logs.
    /// </summary>
    public class HprSearchResult
    {
        public HprSearchResult(int totalNumberOfResults, int pageSize, int currentPage, long searchTimeInMilliseconds, Person[] personer)
        {
            TotalNumberOfResults = totalNumberOfResults;
            PageSize = pageSize;
            CurrentPage = currentPage;
            SearchTimeInMilliseconds = searchTimeInMilliseconds;
            Personer = personer;
        }

        public int TotalNumberOfResults { get; set; }
        public int PageSize { get; set; }
        public int CurrentPage { get; set; }
        public long SearchTimeInMilliseconds { get; set; }
        public Person[] Personer { get; set; }
    }
}
