/*
 * Code-behind for the reimbursement code search view. It puts keyboard focus on the search box at
 * construction, and it confirms the view model's selection when a grid cell is double-clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;
using FM.Client.View.HelperClasses;

namespace VALMEBEX.Client.View
{
    public partial class S42Reimbursement3aSearchView : UserControl
    {
        public S42Reimbursement3aSearchView()
        {
            InitializeComponent();
            // Makes SearchText the focused element within this control's focus scope, so typing
            // goes straight into the search box.
            FocusManager.SetFocusedElement(this, SearchText);
        }
        
        void ReimbursementCodePreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks that do not land on a data grid cell are ignored.
            if (!VisualHelper.WasDataGridCellClicked(e))
            {
                return;
            }
            var viewModel = DataContext as S42Reimbursement3aSearchViewModel;
            // CanOk is true only while SelectedItem is non-null, so a double-click with no
            // selection does nothing.
            if (viewModel!=null && viewModel.CanOk)
            {
                viewModel.Ok();
            }
        }
    }
}
