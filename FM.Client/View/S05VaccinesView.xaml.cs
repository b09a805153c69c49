/*
 * Code-behind for the vaccines screen: it hands the two data grids to its view model, then
 * forwards Return key presses, grid selection changes, grid mouse capture and activation to that
 * view model. Each handler except the tooltip one reads the view model from DataContext and does
 * nothing when it is not an S05VaccinesViewModel.
 */
using System.Windows;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
  /// <summary>
  /// Interaction logic for S05VaccinesView.xaml
  /// </summary>
  public partial class S05VaccinesView : IWantToBeNotifiedWhenActivated
  {
    public S05VaccinesView()
    {
      this.InitializeComponent();
      
      // The grids are handed over only if DataContext is already set once InitializeComponent
      // returns; a DataContext assigned later leaves VibDatagrid and RfDatagrid unset.
      var vm = this.DataContext as S05VaccinesViewModel;
      if (vm != null)
      {
        vm.VibDatagrid = this.vaccineDatagrid;
        vm.RfDatagrid = this.rfDatagrid;
      }
      AccessKeyManager.Register("X", this.DeleteVibItem);
    }

    /// <summary>
    /// Method called if keydown on searchtext
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SearchMedicineByText_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Return)
      {
        var vm = this.DataContext as S05VaccinesViewModel;
        if (vm != null)
        {
          // Return with an empty or null search string does not search.
          if (!string.IsNullOrEmpty(vm.MedicationSearchString))
          {
            vm.SearchVaccine();
          }
        }
      }
    }

    void DatagridSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      var grid = sender as System.Windows.Controls.DataGrid;
      if (grid == null) return;
      var vm = this.DataContext as S05VaccinesViewModel;
      if (vm == null) return;
      // The grid's Name lets the view model tell the two grids apart.
      vm.ExpandSelectedLine(e.AddedItems, e.RemovedItems, grid.Name);
    }

    private void Datagrid_OnGotMouseCapture(object sender, MouseEventArgs e)
    {
      if (!(sender is System.Windows.Controls.DataGrid)) return;
      var viewModel = this.DataContext as S05VaccinesViewModel;
      // Capturing the mouse on a grid reports that grid's Name as the focused one.
      viewModel?.SetFocusedDataGrid(((System.Windows.Controls.DataGrid)sender).Name);
    }

    public void OnActivate()
    {
      var vm = this.DataContext as S05VaccinesViewModel;
      vm?.OnActivate();
    }

    private void ForceTargetUpdateOnToolTipOpening(object sender, System.Windows.Controls.ToolTipEventArgs e)
    {
      TargetUpdater.ForceTargetUpdateOnToolTip(sender);
    }
  }
}
