using FM.Core.Repositories.AdressRegisterWebService;

namespace FM.Core.Repositories
{
    /// <summary>
    /// One page of a search in the address register: the communication parties found and the paging figures
    /// AddressregisterWebServiceImpl logs.
    /// </summary>
    public class AddressregisterSearchResult
    {
        public AddressregisterSearchResult(int totalNumberOfResults, int pageSize, int currentPage, long searchTimeInMilliseconds, CommunicationParty[] results)
        {
            TotalNumberOfResults = totalNumberOfResults;
            PageSize = pageSize;
            CurrentPage = currentPage;
            SearchTimeInMilliseconds = searchTimeInMilliseconds;
            Results = results;
        }

        public int TotalNumberOfResults { get; set; }
        public int PageSize { get; set; }
        public int CurrentPage { get; set; }
        public long SearchTimeInMilliseconds { get; set; }
        public CommunicationParty[] Results { get; set; }
    }

    /// <summary>
    /// The details of one communication party, and how long the register took to give them.
    /// </summary>
    public class AddressregisterItemDetail
    {
        public AddressregisterItemDetail(long searchTimeInMilliseconds, CommunicationParty detail)
        {
            SearchTimeInMilliseconds = searchTimeInMilliseconds;
            Detail = detail;
        }

        public long SearchTimeInMilliseconds { get; set; }
        public CommunicationParty Detail { get; set; }
    }
}
