/*
 * Connects the previous-prescriptions view to its view model. The constructor hands both data
 * grids to the view model, and selection changes are forwarded so the view model can expand the
 * newly added items. A double-click on a data grid cell calls the view model's Select.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Display previous prescriptions.
    /// </summary>
    public partial class S53PreviousPrescriptionsView
    {
        /// <summary> Create the view and move the input focus to the libDatagrid. </summary>
        public S53PreviousPrescriptionsView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, libDatagrid);
            var viewModel = DataContext as S53PreviousPrescriptionsViewModel;
            if (viewModel != null)
            {
                // Both grids reach the view model only if the DataContext is already that view
                // model at construction; otherwise this constructor does not pass them on.
                viewModel.LibDatagrid = libDatagrid;
                viewModel.VaccinationDataGrid = vaccinationDatagrid;
            }
        }

        private void DatagridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(sender is DataGrid)) return;
            var viewModel = DataContext as S53PreviousPrescriptionsViewModel;
            if (viewModel != null)
            {
                viewModel.ExpandSelectedLine(e.AddedItems);
            }
        }

        private void GridPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks that the helper does not report as landing on a cell, or that come
            // from a sender other than a DataGrid, are ignored.
            if (!VisualHelper.WasDataGridCellClicked(e)) return;
            if (!(sender is DataGrid)) return;
            var viewModel = DataContext as S53PreviousPrescriptionsViewModel;
            if (viewModel != null)
            {
                if (viewModel.CanSelect)
                {
                    // Select runs only while CanSelect allows it.
                    viewModel.Select();
                }
            }
        }

        private void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }

    }
}
