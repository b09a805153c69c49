/*
 * Code-behind for a WPF user control whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R18LibOnKurveSolvivanFormReportView : UserControl
    {
        public R18LibOnKurveSolvivanFormReportView()
        {
            this.InitializeComponent();
        }
    }
}
