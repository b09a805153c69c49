/*
 * Code-behind for a WPF user control whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R14LibOnKurveQuarinixFormReportView : UserControl
    {
        public R14LibOnKurveQuarinixFormReportView()
        {
            this.InitializeComponent();
        }
    }
}
