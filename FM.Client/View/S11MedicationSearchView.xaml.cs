/*
 * Code-behind for a medication search view. The constructor focuses the search box, takes its view
 * model from DataContext and makes a button open a context menu of external information sources.
 * It also registers CreateExternalInformationSourcesMenu with the view model's callback for its
 * Hyperlinks property, so menu items are built from that list. Clicking a menu item finds the
 * hyperlink by the Id kept in the item's Tag and asks the view model to open it. Grid handlers
 * turn a cell double-click into a selection, resize the condition group box, and set
 * CanDefaultSort on sort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using FM.Common.DataModel;

namespace FM.Client.View
{
    public partial class S11MedicationSearchView
    {
        private readonly S11MedicationSearchViewModel viewModel;

        public S11MedicationSearchView()
        {
            this.InitializeComponent();
            System.Windows.Input.FocusManager.SetFocusedElement(this, SearchText);

            // DataContext is read once, after InitializeComponent; the field is null if it is not
            // this view model type, and then no callback is registered.
            viewModel = DataContext as S11MedicationSearchViewModel;

            ExternalInformationSources.Click += (obj, args) =>
            {
                ExternalInformationSourcesMenu.PlacementTarget = this;
                ExternalInformationSourcesMenu.IsOpen = true;

                // Marking the click handled stops it from bubbling to parent elements.
                args.Handled = true;
            };

            viewModel?.CallbackFor<IList<Hyperlink>>(x => x.Hyperlinks).Is(CreateExternalInformationSourcesMenu);
        }

        private void CreateExternalInformationSourcesMenu()
        {
            // Each item keeps the hyperlink's Guid Id in Tag so the click handler can find the
            // hyperlink again.
            var menuItems = viewModel.Hyperlinks.Select(x => new MenuItem { Header = x.Name, Tag = x.Id })
                .ToList();

            menuItems.ForEach(menuItem => menuItem.SetBinding(IsEnabledProperty, "CanViewHyperlink"));
            menuItems.ForEach(menuItem => menuItem.Click += HyperlinkClicked);
            // Items are appended to whatever the menu already holds, so every call adds another
            // set.
            menuItems.ForEach(menuItem => ExternalInformationSourcesMenu.Items.Add(menuItem));
        }

        private void HyperlinkClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null) return;
            // Tag is unboxed as a Guid; if no hyperlink with that Id is left in the list,
            // FirstOrDefault gives null and that is passed on.
            var hyperlink = viewModel.Hyperlinks.FirstOrDefault(x => x.Id == (Guid) menuItem.Tag);
            viewModel.OpenHyperlink(hyperlink);
        }

        private void GridPreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-clicks that do not land on a data grid cell, as judged by VisualHelper, are
            // ignored.
            if (!VisualHelper.WasDataGridCellClicked(e)) return;

            if ((viewModel != null) && viewModel.CanSelect)
            {
                viewModel.Select();
            }
        }

        private void MedicineDataGridSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Constrain height of condition group box, so it does not grow out of the view
            double conditionGroupBoxHeight = this.ConditionGroupBox.ActualHeight;
            double reimbursmentUserGroupBoxHeight = this.ReimbursmentsUserGroupBox.ActualHeight;
            // Example: heights 300 and 100 give a minimum of 100 and a maximum of 200.
            this.ConditionGroupBox.MinHeight = (conditionGroupBoxHeight + reimbursmentUserGroupBoxHeight) / 4;
            this.ConditionGroupBox.MaxHeight = (conditionGroupBoxHeight + reimbursmentUserGroupBoxHeight) / 2;
        }

        private void MedicineDataGridSorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            // DataContext is read again here instead of using the field.
            var viewModel = this.DataContext as S11MedicationSearchViewModel;
            if (viewModel != null)
            {
                viewModel.CanDefaultSort = true;
            }
        }
    }
}
