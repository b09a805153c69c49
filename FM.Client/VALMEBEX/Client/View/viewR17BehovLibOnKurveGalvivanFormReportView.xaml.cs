/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    public partial class R17BehovLibOnKurveGalvivanFormReportView : UserControl
    {
        public R17BehovLibOnKurveGalvivanFormReportView()
        {
            this.InitializeComponent();
        }
    }
}
