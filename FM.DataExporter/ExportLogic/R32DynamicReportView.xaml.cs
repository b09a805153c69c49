using System.Windows.Controls;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// The report layout ReportsPrintoutExport binds to its R32DynamicReportViewModel.
    /// </summary>
    public partial class R32DynamicReportView : UserControl
    {
        public R32DynamicReportView()
        {
            InitializeComponent();
        }
    }
}
