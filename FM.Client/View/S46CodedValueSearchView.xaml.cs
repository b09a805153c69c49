using System.Windows;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Display and select or cancel S46CodedValueSearch.
    /// If content is changed corresponding ViewModel must be changed as well.
    /// </summary>
    public partial class S46CodedValueSearchView
    {
        /// <summary> Create the view and claim input focus. </summary>
        public S46CodedValueSearchView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, SearchText);
        }

        private void GridPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double clicks that VisualHelper does not report as a data grid cell click are
            // ignored.
            if (!VisualHelper.WasDataGridCellClicked(e)) return;
            var viewModel = DataContext as S46CodedValueSearchViewModel;
            // Ok is called only when CanOk allows it, so a double click obeys the same condition.
            if (viewModel != null && viewModel.CanOk)
            {
                viewModel.Ok();
            }
        }
    }
}
