/*
 * Code-behind for the printable AK journal report page; it only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace FM.Client.View.PrintablePages
{
    /// <summary>
    /// Interaction logic for R25AkJournalReportView.xaml
    /// </summary>
    public partial class R25AkJournalReportView : UserControl
    {
        public R25AkJournalReportView()
        {
            InitializeComponent();
        }
    }
}
