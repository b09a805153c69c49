/*
 * Code-behind for the printable UtstyrVaeskebehandling SyraDex form report page; it only loads the
 * XAML layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R31UtstyrVaeskebehandlingSyraDexFormReportView.xaml
    /// </summary>
    public partial class R31UtstyrVaeskebehandlingSyraDexFormReportView : UserControl
    {
        public R31UtstyrVaeskebehandlingSyraDexFormReportView()
        {
            InitializeComponent();
        }
    }
}
