/*
 * Code-behind for a WPF user control whose constructor just loads its XAML.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R16LibOnKurveGalvivanFormReportView : UserControl
    {
        public R16LibOnKurveGalvivanFormReportView()
        {
            this.InitializeComponent();
        }
    }
}
