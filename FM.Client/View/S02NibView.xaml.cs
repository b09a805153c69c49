/*
 * Connects the two grids of the markup to an S02NibViewModel and passes the grids' events on to
 * it. The constructor hands both grids to the view model. Mouse capture and selection changes then
 * report the sender's Name, so the view model can tell the grids apart. Activation and tooltip
 * openings are forwarded too, and each handler does nothing when the data context is not an
 * S02NibViewModel.
 */
using FM.Client.ViewModel;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S02NibView.xaml
    /// </summary>
    public partial class S02NibView : IWantToBeNotifiedWhenActivated
    {
        public S02NibView()
        {
            InitializeComponent();
            // The data context is read right after InitializeComponent, so only one set in the
            // markup is found; a context assigned later leaves VibDatagrid and RfDatagrid unset.
            var viewModel = DataContext as S02NibViewModel;
            if (viewModel != null)
            {
                viewModel.VibDatagrid = this.NibDatagrid;
                viewModel.RfDatagrid = this.RfDatagrid;
            }
            AccessKeyManager.Register("X", DeleteVibItem);
        }


        private void Datagrid_OnGotMouseCapture(object sender, MouseEventArgs mouseEventArgs)
        {
            if (!(sender is DataGrid)) return;
            var viewModel = DataContext as S02NibViewModel;
            if (viewModel != null)
            {
                viewModel.SetFocusedDataGrid(((DataGrid)sender).Name);
            }
        }

        public void OnActivate()
        {
            var viewmodel = DataContext as S02NibViewModel;
            if (viewmodel != null)
            {
                viewmodel.OnActivate();
            }
        }

        private void DatagridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is DataGrid == false) return;
            var viewModel = DataContext as S02NibViewModel;
            if (viewModel != null)
            {
                viewModel.ExpandSelectedLine(e.AddedItems, e.RemovedItems, (sender as DataGrid).Name);
            }
        }

        private void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }
    }
}
