/*
 * Code-behind for R32DynamicReportView that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
    public partial class R32DynamicReportView: UserControl
    {
        public R32DynamicReportView()
        {
            InitializeComponent();
        }
    }
}
