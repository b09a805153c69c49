/*
 * Plain data object handed to header, footer and item templates: the page's items plus the
 * surrounding data context, the section name and page position flags.
 */
using System.Collections;

namespace VALMEBEX.Client.Components.Reporting
{
    public class ReportDataContext
    {
        public object ParentDataContext { get; set; }

        public IList PageItems { get; set; }

        public bool IsFirstPage { get; set; }

        public bool IsLastPage { get; set; }

        public int PageNumber { get; set; }

        public int PageCount { get; set; }

        public string Name { get; set; }

        public ReportDataContext(object parentDataContext, int pageNumber, IList items, string name)
        {
            IsLastPage = false;
            IsFirstPage = false;

            PageNumber =pageNumber;
            ParentDataContext = parentDataContext;
            PageItems = items;
            Name = name;
        }

        /// <summary>
        /// This overload leaves PageNumber and PageCount at 0; callers that need them set them
        /// afterwards, as ReportSection.Render does with an initializer.
        /// </summary>
        public ReportDataContext(object parentDataContext, IList items, string name)
        {
            IsLastPage = false;
            IsFirstPage = false;

            ParentDataContext = parentDataContext;
            PageItems = items;
            Name = name;
        }
    }
}
