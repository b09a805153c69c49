/*
 * Code-behind for the printable LibOnKurve SyraDex form report page; it only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R29LibOnKurveSyraDexFormReportView.xaml
    /// </summary>
    public partial class R29LibOnKurveSyraDexFormReportView : UserControl
    {
        public R29LibOnKurveSyraDexFormReportView()
        {
            InitializeComponent();
        }
    }
}
