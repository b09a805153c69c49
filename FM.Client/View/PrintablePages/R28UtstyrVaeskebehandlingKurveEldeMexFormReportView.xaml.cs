/*
 * Code-behind for the printable UtstyrVaeskebehandlingKurve EldeMex form report page; it only
 * loads the XAML layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R28UtstyrVaeskebehandlingKurveEldeMexFormReportView.xaml
    /// </summary>
    public partial class R28UtstyrVaeskebehandlingKurveEldeMexFormReportView : UserControl
    {
        public R28UtstyrVaeskebehandlingKurveEldeMexFormReportView()
        {
            InitializeComponent();
        }
    }
}
