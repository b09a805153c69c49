/*
 * Code-behind for a search-by-indication view that gives the search box keyboard focus at startup
 * and turns a double-click on a data grid cell into a selection on the view model, when it allows
 * one.
 */
using System.Windows.Input;

using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S12MedicationSearchByIndicationView.xaml
    /// </summary>
    public partial class S12MedicationSearchByIndicationView
    {
        public S12MedicationSearchByIndicationView()
        {
            this.InitializeComponent();
            System.Windows.Input.FocusManager.SetFocusedElement(this, this.SearchText);
        }

        private void GridPreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-clicks outside a data grid cell are ignored.
            if (!VisualHelper.WasDataGridCellClicked(e)) return;

            var viewModel = this.DataContext as S12MedicationSearchByIndicationViewModel;
            if ((viewModel != null) && viewModel.CanSelect)
            {
                viewModel.Select();
            }
        }
    }
}
