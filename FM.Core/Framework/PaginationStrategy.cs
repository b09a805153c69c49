using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace FM.Core.Framework
{
    public enum DBConnectionType
    {
        MSSQL = 1,
        MySQL
    }

    public class PaginationStrategy
    {
        public ushort PageSize { get; private set; }
        public uint PageNumber { get; private set; }

        public PaginationStrategy(ushort pageSize, uint pageNumber)
        {
            PageSize = pageSize;
            PageNumber = pageNumber;
        }

        public bool SortExpressionSet { get; set; }

        /// <summary>
        /// need to have order by if we are to use row_number,
        /// check if the sort is set from FMQuery.OrderBy
        /// we set ourselves if not
        /// </summary>
        /// <param name="sqlParameters">needed for SQL to intit our parameters @offset and @fetch</param>
        /// <returns>empty string if we have sort expression or order by from the other strategy (pagination after select)</returns>
        public string OrderByIfNoSortSet(List<IDbDataParameter> sqlParameters)
        {
            var p = sqlParameters.FirstOrDefault(_ => _.ParameterName == SqlConstants.PageOffset);
            if (p == null)
            {
                // Offset is the count of rows before the requested page: PageSize 20 and
                // PageNumber 3 give 40. PageNumber 0 makes the uint subtraction wrap, so pages
                // start at 1.
                sqlParameters.Add(new SqlParameter(SqlConstants.PageOffset, (long)(PageSize * (PageNumber - 1))));
                // One past the last row of the page: PageSize 20 and PageNumber 3 give 61.
                sqlParameters.Add(new SqlParameter(SqlConstants.PageLast, (long)(PageSize * PageNumber + 1)));
                sqlParameters.Add(new SqlParameter(SqlConstants.PageLength, (long)(PageSize * (PageNumber - 1))));
                sqlParameters.Add(new SqlParameter(SqlConstants.PageFetch, (int)PageSize));
            }
            else
            {
                // Reusing the list for another page only refreshes the offset value; the other
                // three parameters keep the values from the first call.
                p.Value = (long)(PageSize * (PageNumber - 1));
            }

            if (SortExpressionSet)
            {
                return "";
            }

            // ROW_NUMBER and OFFSET/FETCH need an ORDER BY, so without a sort expression the first
            // selected column is used.
            return " ORDER BY 1 ";
        }
    }
}
