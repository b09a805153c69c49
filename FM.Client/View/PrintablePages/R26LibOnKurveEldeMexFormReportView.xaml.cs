/*
 * Code-behind for the printable LibOnKurve EldeMex form report page; it only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R26LibOnKurveEldeMexFormReportView.xaml
    /// </summary>
    public partial class R26LibOnKurveEldeMexFormReportView : UserControl
    {
        public R26LibOnKurveEldeMexFormReportView()
        {
            InitializeComponent();
        }
    }
}
