/*
 * Code-behind for the printable mini dosett report page; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R24NormalMiniDosettReportView.xaml
    /// </summary>
    public partial class R24NormalMiniDosettReportView : UserControl
    {
        public R24NormalMiniDosettReportView()
        {
            InitializeComponent();
        }
    }
}
