/*
 * Code-behind that gives the history data grid to S04PrescriptionHistoryViewModel and forwards
 * selection changes, group header clicks, activation and tooltip opening to it. Each handler
 * fetches the view model from DataContext anew and does nothing while it is absent.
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
    /// Interaction logic for S04PrescriptionHistoryView.xaml
    /// </summary>
    public partial class S04PrescriptionHistoryView : IWantToBeNotifiedWhenActivated
    {
        public S04PrescriptionHistoryView()
        {
            InitializeComponent();

            S04PrescriptionHistoryViewModel vm = this.DataContext as S04PrescriptionHistoryViewModel;
            if (vm != null)
            {
                vm.VibDatagrid = historyLibDatagrid;
            }
            // Ties access key X to the element named DeleteVibItem, so pressing the key invokes
            // that element.
            AccessKeyManager.Register("X", DeleteVibItem);
        }

        private void DatagridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            S04PrescriptionHistoryViewModel vm = this.DataContext as S04PrescriptionHistoryViewModel;
            if (vm == null) return;

            // This view has a single grid, so an empty string is passed where the other view
            // passes the grid's Name.
            vm.ExpandSelectedLine(e.AddedItems, e.RemovedItems, string.Empty);
        }

        public void OnActivate()
        {
            S04PrescriptionHistoryViewModel vm = this.DataContext as S04PrescriptionHistoryViewModel;
            vm?.OnActivate();
        }

        private void GroupHeader_MouseClick(object sender, MouseButtonEventArgs e)
        {
            S04PrescriptionHistoryViewModel vm = this.DataContext as S04PrescriptionHistoryViewModel;
            vm?.GroupHeaderClick(sender);
        }

        private void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }
    }
}
