/*
 * Code-behind for the printable BehovLibOnKurve SyraDex form report page; it only loads the XAML
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R30BehovLibOnKurveSyraDexFormReportView.xaml
    /// </summary>
    public partial class R30BehovLibOnKurveSyraDexFormReportView : UserControl
    {
        public R30BehovLibOnKurveSyraDexFormReportView()
        {
            InitializeComponent();
        }
    }
}
