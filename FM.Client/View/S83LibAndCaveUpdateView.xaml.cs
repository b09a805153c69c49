/*
 * Code-behind for the update view whose handlers act on rows bound to MultidoseVibItemViewer. A
 * row button either opens its context menu, for a new item whose operation has not executed, or
 * runs the item's remote operation at once. Choosing the add-AK menu entry, or executing an item
 * that can be anticoagulant, tells the view model how to treat remote AK prescriptions with that
 * item's Id. A size handler keeps an adorner border as wide as its grid.
 */
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S83;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S83LibAndCaveUpdateView.xaml
    /// </summary>
    public partial class S83LibAndCaveUpdateView : UserControl
    {
        public S83LibAndCaveUpdateView ()
        {
            InitializeComponent ();
        }

        /// <summary>Execute external operation.</summary>
        private void ExecuteExternalOperation ( object sender, RoutedEventArgs e )
        {
            var button = sender as Button;
            if ( button != null )
            {
                var item = button.DataContext as MultidoseVibItemViewer;             
				var model = DataContext as S83LibAndCaveUpdateViewModel;
                // A new, not yet executed item offers a choice from the context menu instead of
                // running at once.
                if ( model != null && item != null && item.RemoteItem != null && item.RemoteItem.Item != null && !item.RemoteItem.Item.ExecuteOperation && item.RemoteItem.Item.Operation == Common.DataModel.MultidoseVibItemOperations.New )
                {
                    button.ContextMenu.IsEnabled = true;
                    // PlacementTarget and Bottom make the menu open directly under the clicked
                    // button.
                    button.ContextMenu.PlacementTarget = button;
                    button.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    button.ContextMenu.IsOpen = true;
                }
                else if ( item != null && item.RemoteItem != null )
                {
                    // Every other row that has a remote part executes immediately, with the button
                    // passed to Execute.
                    item.RemoteItem.Execute ( button );

					// After an anticoagulant-capable item executes, the view model resets the
					// remote AK prescriptions to import for that Id.
					if ( item.RemoteItem.Item.CanBeAnticoagulant == true )
					{
						model.ResetRemoteAkPrescriptionsToBeImported( item.RemoteItem.Item.Id );
					}
                }
            }
        }

        /// <summary>Execute add AK operation.</summary>
        private void ExecuteAddAkOperation ( object sender, RoutedEventArgs e )
        {
            var button = sender as MenuItem;
            if ( button != null )
            {
                var dataItem = button.DataContext as MultidoseVibItemViewer;
                var viewModel = DataContext as S83LibAndCaveUpdateViewModel;
                // Same condition as the button handler, so the entry only acts on items for which
                // that menu was opened.
                if ( viewModel != null && dataItem != null && dataItem.RemoteItem != null && dataItem.RemoteItem.Item != null && !dataItem.RemoteItem.Item.ExecuteOperation && dataItem.RemoteItem.Item.Operation == Common.DataModel.MultidoseVibItemOperations.New )
                {
                    viewModel.NotAllowOtherRemoteAkPrescriptionsToBeImported( dataItem.RemoteItem.Item.Id );
                }
            }
        }

        /// <summary>Adjust the width of the adorner border to the width of the grid.</summary>
        private void ExternalCaveGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var grid = sender as DataGrid;
            if (grid != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(grid);
                var border = VisualHelper.FindChild<Border>(layer);
                // Width is set only when it differs in either direction; for example, a 300-wide
                // border under a 420-wide grid becomes 420.
                if (border != null && (border.ActualWidth < grid.ActualWidth || border.ActualWidth > grid.ActualWidth))
                {
                    border.Width = grid.ActualWidth;
                }
            }
        }
    }
}
