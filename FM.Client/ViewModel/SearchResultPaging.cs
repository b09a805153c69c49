/*
 * Holds the paging state of a search result: the current page, the page size, the total number of
 * results and whether the content is local. All four values are stored as given, with no checks,
 * and can't be changed afterwards.
 */
namespace FM.Client.ViewModel
{
    public class SearchResultPaging
    {
        public int CurrentPage { get; }
        public int PageSize { get; }
        public int TotalNumberOfResults { get; }
        public bool IsLocalContent { get; }

        public SearchResultPaging(int currentPage, int pageSize, int totalNumberOfResults, bool isLocalContent)
        {
            CurrentPage = currentPage;
            PageSize = pageSize;
            TotalNumberOfResults = totalNumberOfResults;
            IsLocalContent = isLocalContent;
        }
    }
}
