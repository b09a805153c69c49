/*
 * Code-behind for a report view that only loads its XAML layout.
 */
namespace FM.Client.View
{
    public partial class R13BehovLibOnKurveFormReportView
    {
        public R13BehovLibOnKurveFormReportView()
        {
            InitializeComponent();
        }
    }
}
