/*
 * Code-behind that gives libDatagrid initial focus, hands that grid to an
 * S87SelectFromPrescriptionListViewModel DataContext, and forces binding updates when tooltips
 * open.
 */
using System.Windows.Controls;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    public partial class S87SelectFromPrescriptionListView
    {
        public S87SelectFromPrescriptionListView()
        {
            InitializeComponent();

            System.Windows.Input.FocusManager.SetFocusedElement(this, libDatagrid);

            // Only a DataContext already set at construction, such as one from XAML, receives the
            // grid.
            if (this.DataContext is S87SelectFromPrescriptionListViewModel vm)
                vm.LibDatagrid = libDatagrid;
        }
        void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }
    }
}
