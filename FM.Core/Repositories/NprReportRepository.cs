/*
 * Declares a class holding three optional dates and a partial repository class that keeps the data
 * context provider passed to its constructor.
 */
using System;
using System.Transactions;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class M25DatesInfo
    {
        public DateTime? LastM251Date { get; set; }
        public DateTime? LastM252Date { get; set; }
        public DateTime? LastM253Date { get; set; }
    }

    public partial class NprReportRepository : INprReportRepository
    {
        /// <summary>
        /// Assigned only in the constructor, with no null check, so a null provider is stored as
        /// given.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;

        public NprReportRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }
    }
}
