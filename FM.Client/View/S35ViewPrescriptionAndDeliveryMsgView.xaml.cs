/*
 * Connects the view model's message HTML and public HTML to two embedded browser controls and
 * keeps the tree view selection in step with the view model. Whenever Html or PublicHtml changes,
 * a callback reloads the matching browser. The tree's selection is copied back to the view model
 * as a MessageNode. Both browsers are disposed when the view unloads.
 */
namespace FM.Client.View
{
    using System;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;

    using FM.Client.ViewModel;
    using FM.Common.DataModel;

    public partial class S35ViewPrescriptionAndDeliveryMsgView
    {
        public S35ViewPrescriptionAndDeliveryMsgView()
        {
            InitializeComponent();

            // DataContext is read straight after InitializeComponent, so the callbacks are wired
            // only when the XAML sets the context; a context assigned later gets no callbacks.
            var vm = DataContext as S35ViewPrescriptionAndDeliveryMsgViewModel;
            if (vm != null)
            {
                // Blank or whitespace HTML is replaced by an empty document, so the browser is
                // cleared rather than left showing the previous message.
                vm.CallbackFor(x => x.Html).Is(
                    () => messageView.NavigateToString(string.IsNullOrWhiteSpace(vm.Html) ? "<html></html>" : vm.Html));
                vm.CallbackFor(x => x.PublicHtml).Is(
                    () => publicMessageView.NavigateToString(string.IsNullOrWhiteSpace(vm.PublicHtml) ? "<html></html>" : vm.PublicHtml));
            }

            Unloaded += (sender, args) => messageView.Dispose();
            Unloaded += (sender, args) => publicMessageView.Dispose();
        }

        private void TreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var vm = DataContext as S35ViewPrescriptionAndDeliveryMsgViewModel;
            if (vm != null)
            {
                // A selected item that is not a MessageNode sets SelectedNode to null.
                vm.SelectedNode = e.NewValue as MessageNode;
            }
        }

        private void TreeViewLoaded(object sender, RoutedEventArgs e)
        {
            var treeView = sender as TreeView;
            if (treeView != null && treeView.Items.Count > 0)
            {
                try
                {
                    // If the first item's container has not been generated yet, the result is null
                    // and nothing is selected.
                    var item = treeView.ItemContainerGenerator.ContainerFromIndex(0) as TreeViewItem;
                    if (item != null)
                    {
                        item.Focus();
                        item.IsSelected = true;

                        // Calls TreeViewItem's non-public Select method with true through
                        // reflection; the empty catch below discards any exception, including one
                        // from a missing method.
                        var mi = typeof(TreeViewItem).GetMethod("Select", BindingFlags.NonPublic | BindingFlags.Instance);
                        mi.Invoke(item, new object[] { true });
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
