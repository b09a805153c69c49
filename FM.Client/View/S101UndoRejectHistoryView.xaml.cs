/*
 * Code-behind for a user control that turns a double-click on a data grid cell into a details
 * request to its view model.
 */
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S101UndoRejectHistoryView.xaml
    /// </summary>
    public partial class S101UndoRejectHistoryView : UserControl
    {
        public S101UndoRejectHistoryView()
        {
            InitializeComponent();
        }

        private void GridPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!VisualHelper.WasDataGridCellClicked(e))
            {
                return;
            }

            // If the DataContext is not an S101UndoRejectHistoryViewModel, the cast gives null and
            // the double-click does nothing.
            var model = DataContext as S101UndoRejectHistoryViewModel;
            model?.ShowDetails();
        }
    }
}
