/*
 * Code-behind for a library view with two data grids (a library grid and an "rf" grid) and a
 * reference to an S01LibViewModel taken from the DataContext. The constructor gives the view model
 * both grids, and mouse capture on a grid tells the view model which grid has focus. OnActivate
 * activates the view model, caches its IsPloInstallation flag and subscribes the undo button and
 * Unloaded handlers, which Unloaded removes again. On PLO installations, column header clicks add
 * or remove grouping by "DeliveryModeSorting" on the grid's ListCollectionView and mirror that
 * state in the view model's GroupLibByDeliveryMode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using FM.Client.ViewModel;
using FM.Client.View.HelperClasses;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Data;
using FM.Client.Components;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    public partial class S01LibView : IWantToBeNotifiedWhenActivated
    {
        /// <summary>
        /// Copied from the view model in OnActivate; until then it is false, so the header click
        /// handlers do nothing.
        /// </summary>
        private bool isPloInstallation;

        public S01LibView()
        {
            InitializeComponent();
            // The view model only gets the grids if the DataContext is already an S01LibViewModel
            // once InitializeComponent returns.
            if (this.DataContext is S01LibViewModel viewModel)
            {
                viewModel.VibDatagrid = libDatagrid;
                viewModel.RfDatagrid= rfDatagrid;
            }
            // Registers "X" as an access key for the DeleteVibItem element.
            AccessKeyManager.Register("X", DeleteVibItem);
        }

        /// <summary>
        /// Called from OnActivate; S01LibViewUnloaded undoes these subscriptions through
        /// ReleaseHandlers.
        /// </summary>
        public void CreateHandlers()
        {
            UndoItemButton.Click += UndoItemButtonClickHandler;
            Unloaded            += S01LibViewUnloaded;
        }

        private void S01LibViewUnloaded(object sender, RoutedEventArgs e)
        {
            ReleaseHandlers();
        }

        public void ReleaseHandlers()
        {
            UndoItemButton.Click -= UndoItemButtonClickHandler;
            Unloaded            -= S01LibViewUnloaded;
        }

        private void Datagrid_OnGotMouseCapture(object sender, MouseEventArgs e)
        {
            // Only DataGrid senders count, because the grid's Name is what identifies it to the
            // view model.
            if (!(sender is DataGrid)) return;
            
            S01LibViewModel viewModel = this.DataContext as S01LibViewModel;
            viewModel?.SetFocusedDataGrid(((DataGrid)sender).Name);
        }
        
        public void OnActivate()
        {
            if (this.DataContext is S01LibViewModel viewModel)
            {
                viewModel.OnActivate();
                // Cached here so the header click handlers can check it without going back to the
                // view model.
                isPloInstallation = viewModel.IsPloInstallation;
                CreateHandlers();
            }
        }

        private void UndoItemButtonClickHandler(object obj, RoutedEventArgs args)
        {
            // Anchors the undo menu to this view before opening it.
            UndoItemMenu.PlacementTarget = this;
            UndoItemMenu.IsOpen          = true;
            // Marks the click as handled so it stops bubbling once the menu is open.
            args.Handled                 = true;
        }

        private void ForceTargetUpdateOnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            TargetUpdater.ForceTargetUpdateOnToolTip(sender);
        }
       
        private void DeliveryModeHeaderClick(object sender, RoutedEventArgs e)
        {
            if (isPloInstallation)
            {
                if (sender is DataGridColumnHeader columnHeader)
                {
                    var dataGrid       = VisualHelper.FindAncestor<DataGrid>(columnHeader);
                    var collectionView = dataGrid?.Items.SourceCollection as ListCollectionView;
                    if (collectionView?.GroupDescriptions != null)
                    {
                        // True only when no PropertyGroupDescription on "DeliveryModeSorting"
                        // exists yet, so repeated clicks never add it twice.
                        bool noDeliveryModeSortByOtherName = collectionView.GroupDescriptions.OfType<PropertyGroupDescription>()
                                                                           .All(gd => gd.PropertyName != "DeliveryModeSorting");
                        if (noDeliveryModeSortByOtherName)
                        {
                            // Inserting at index 0 makes delivery mode the outermost grouping
                            // level, e.g. groups [A] become [DeliveryModeSorting, A].
                            collectionView.GroupDescriptions?.Insert(0, new PropertyGroupDescription("DeliveryModeSorting"));

                            if (base.DataContext is S01LibViewModel viewModel)
                            {
                                viewModel.GroupLibByDeliveryMode = true;
                            }
                        }
                    }
                }
            }
        }

        private void NotDeliveryModeHeaderClick(object sender, RoutedEventArgs e)
        {
            if (isPloInstallation)
            {
                if (sender is DataGridColumnHeader columnHeader)
                {
                    var dataGrid         = VisualHelper.FindAncestor<DataGrid>(columnHeader);
                    var collectionView   = dataGrid?.Items.SourceCollection as ListCollectionView;
                    if (collectionView?.GroupDescriptions != null)
                    {
                        // Takes the first delivery-mode description; when none exists, nothing
                        // changes and the view model flag is left alone.
                        var deliveryModeGroupByName = collectionView.GroupDescriptions.OfType<PropertyGroupDescription>()
                                                                    .FirstOrDefault(gd => gd.PropertyName == "DeliveryModeSorting");
                        if (deliveryModeGroupByName != null)
                        {
                            collectionView.GroupDescriptions.Remove(deliveryModeGroupByName);

                            if (base.DataContext is S01LibViewModel viewModel)
                            {
                                viewModel.GroupLibByDeliveryMode = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
