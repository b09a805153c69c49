namespace FM.Core.Framework
{
    /// <summary>
    /// The names of the SQL parameters that page a query (OFFSET @offset ROWS FETCH NEXT @fetch ROWS
    /// ONLY, or ROW_NUMBER between @length and @last), as PaginationStrategy adds them.
    /// </summary>
    public static class SqlConstants
    {
        public const string PageOffset = "@offset";

        public const string PageFetch = "@fetch";

        public const string PageLast = "@last";

        public const string PageLength = "@length";
    }
}
