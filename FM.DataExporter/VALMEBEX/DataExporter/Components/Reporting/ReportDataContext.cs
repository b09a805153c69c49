namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System.Collections;

    /// <summary>
    /// A section's items bind through this object: PageItems holds the items of one page, and
    /// ParentDataContext gives access to the report-level data.
    /// </summary>
    public class ReportDataContext
    {
        /// <summary>
        /// Gets or sets the report parent data context.
        /// When defininf a new data context then store the main one for further processing.
        /// </summary>
        public object ParentDataContext { get; set; }

        /// <summary>
        /// Gets or sets the page items. this is to create a data context for the items to plug their dependencies. 
        /// Since the values will be changed, the item should registered for changes.
        /// Shouldn't be registered only if the item is added or removed.
        /// </summary>
        public IList PageItems { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is first page.
        /// True if is the first page, otherwise false.
        /// </summary>
        public bool IsFirstPage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// True if is the last page of the report, otherwise false.
        /// </summary>
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets the actual page number.
        /// </summary>
        public int PageNumber { get; set; }

        /// <summary>
        /// Gets or sets the total document pages.
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// Gets or sets the section name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDataContext" /> class.
        /// </summary>
        /// <param name="parentDataContext">Context of the parent data.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="items">The items.</param>
        /// <param name="name">Name of the section.</param>
        public ReportDataContext(object parentDataContext, int pageNumber, IList items, string name)
        {
            this.IsLastPage = false;
            this.IsFirstPage = false;
            this.PageNumber = pageNumber;
            this.ParentDataContext = parentDataContext;
            this.PageItems = items;
            this.Name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportDataContext" /> class.
        /// </summary>
        /// <param name="parentDataContext">Context of the parent data.</param>
        /// <param name="items">The items.</param>
        /// <param name="name">Name of the section.</param>
        public ReportDataContext(object parentDataContext, IList items, string name)
        {
            // This constructor leaves PageNumber at 0, and ItemsControlSection uses it for every
            // page.
            this.IsLastPage = false;
            this.IsFirstPage = false;
            this.ParentDataContext = parentDataContext;
            this.PageItems = items;
            this.Name = name;
        }
    }
}
