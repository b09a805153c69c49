namespace FM.Core.Repositories.Impl
{
    using System.Data.Linq;

    /// <summary>
    /// The tables of the dynamic reports (their entity classes use the sorted strengths and the
    /// dose converter).
    /// </summary>
    public partial class FmDataContextBase
    {
        public Table<DynamicReportsViewEntity> DynamicReportsViewEntities => GetTable<DynamicReportsViewEntity>();

        public Table<PredefinedReportColumnEntity> PredefinedReportColumnEntities => GetTable<PredefinedReportColumnEntity>();
    }
}
