/*
 * Page position and size for a paged report, as three unchecked integers taken exactly as the
 * sender sets them.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.DynamicReports
{
    // Holds the info of the pagination-collection
    [DataContract]
    public class ReportPagingInfo
    {
        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public int TotalPages { get; set; }

        [DataMember]
        public int RowsPerPage { get; set; }
    }
}
