/*
 * Code-behind for the printable BehovLibOnKurve EldeMex form report page; it only loads the XAML
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R27BehovLibOnKurveEldeMexFormReportView.xaml
    /// </summary>
    public partial class R27BehovLibOnKurveEldeMexFormReportView : UserControl
    {
        public R27BehovLibOnKurveEldeMexFormReportView()
        {
            InitializeComponent();
        }
    }
}
