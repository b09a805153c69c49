/*
 * Code-behind that links the XAML data grids to the S03FibViewModel taken from DataContext and
 * forwards grid events to it. The constructor hands both grids to the view model and binds an
 * access key. After that, mouse capture reports which grid is in use by its Name, selection
 * changes ask the view model to expand lines, and activation and tooltip opening are passed on.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.HelperClasses;

// ReSharper disable once CheckNamespace
namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S03FibView.xaml
    /// </summary>
    public partial class S03FibView : IWantToBeNotifiedWhenActivated
    {
        public S03FibView()
        {
            InitializeComponent();

            // DataContext is read straight after InitializeComponent, so only a view model
            // assigned by the XAML itself is seen here; without one the grids are never handed
            // over.
            S03FibViewModel vm = this.DataContext as S03FibViewModel;
            if (vm != null)
            {
                vm.VibDatagrid = FibDatagrid;
                vm.RfDatagrid = RfDatagrid;
            }
            AccessKeyManager.Register("X", DeleteVibItem);
        }

        private void Datagrid_OnGotMouseCapture(object sender, MouseEventArgs e)
        {
            if (!(sender is DataGrid)) return;

            S03FibViewModel vm = this.DataContext as S03FibViewModel;
            if (vm != null)
            {
                vm.SetFocusedDataGrid(((DataGrid)sender).Name);
            }
        }

        public void OnActivate()
        {
            S03FibViewModel vm = this.DataContext as S03FibViewModel;
            if (vm != null)
            {
                vm.OnActivate();
            }
        }

        private void DatagridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(sender is DataGrid)) return;

            S03FibViewModel vm = this.DataContext as S03FibViewModel;
            if (vm != null)
            {
                vm.ExpandSelectedLine(e.AddedItems, e.RemovedItems, ((DataGrid)sender).Name);
            }
        }

        private void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }
    }
}
