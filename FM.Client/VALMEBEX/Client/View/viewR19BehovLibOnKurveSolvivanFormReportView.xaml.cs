/*
 * Code-behind for a WPF user control; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R19BehovLibOnKurveSolvivanFormReportView : UserControl
    {
        public R19BehovLibOnKurveSolvivanFormReportView()
        {
            this.InitializeComponent();
        }
    }
}
