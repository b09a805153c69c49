using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using VALMEBEX.Client.View.HelperClasses;
using VALMEBEX.Client.ViewModel;
using System.Collections.Generic;
using System.Linq;
using FM.Client.View.HelperClasses;

namespace VALMEBEX.Client.View
{
    public partial class S61OrganizationHierarchyView : UserControl
    {
        public S61OrganizationHierarchyView()
        {
            InitializeComponent();

            // The view model comes from the DataContext set in XAML, so it exists only after
            // InitializeComponent; if none is set, the child view models are not wired up.
            S61OrganizationHierarchyViewModel viewModel = DataContext as S61OrganizationHierarchyViewModel;
            if (viewModel != null)
            {
                // need to set child viewmodels
                viewModel.ManageTemplates = manageTemplates.ManagePrescriptionTemplateList;
                // Each child view owns its view model, and the parent receives references to them
                // rather than creating its own.
                viewModel.ManageProtocols = manageProtocols.ManagePrescriptionProtocols;
                viewModel.ManagePrescriptionTypes = managePrescriptionTypes.ManageDefaultPrescriptionTypes;
                viewModel.ManagePreparations = managePreparations.ManagePreparationList;
                viewModel.ManageFreeText = manageFreeText.ManageFreeTextMedication;
            }
        }


        /// <summary>
        /// Searches the realized visual tree, so a selected item whose container has not been
        /// generated is not found and nothing scrolls.
        /// </summary>
        private void OrgHierTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // bring the selected tree item into view
            IList<TreeViewItem> listAll = VisualHelper.FindChildren<TreeViewItem>(OrgHierTreeView);
            TreeViewItem selected = listAll.FirstOrDefault(x => x.IsSelected);
            if (selected != null)
            {
                selected.BringIntoView();
            }
        }

        /// <summary>
        /// Runs once when the tab control loads; tabs hidden by the current role must not stay
        /// selected.
        /// </summary>
        private void SelectFirstVisibleOnTabControlLoaded(object sender, RoutedEventArgs e)
        {
            TabControl tabControl = sender as TabControl;

            if(tabControl != null)
            {
                // hook up selected item to the visual change of all tab items (when switching roles)
                foreach (TabItem tab in tabControl.Items)
                {
                    // The handler captures this tab control, and these subscriptions are never
                    // removed.
                    tab.IsVisibleChanged += (iSender, ev) => SelectFirstVisibleOnTabItemVisibilityChanged(iSender, ev, tabControl);
                }

                // make sure the selected item, which is set by default if nothing is wrong with the view model, is visible, otherwise find a visible one
                TabItem selectedTabItem = tabControl.SelectedItem as TabItem;

                // A null selection is left alone; only a selected but hidden tab is replaced by
                // the first visible one.
                if(selectedTabItem != null && !selectedTabItem.IsVisible)
                {
                    foreach (TabItem tab in tabControl.Items)
                    {
                        if(tab.IsVisible)
                        {
                            tabControl.SelectedItem = tab;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the current selection if it is still visible, otherwise moves to the first visible
        /// tab; if every tab is hidden, the selection is unchanged.
        /// </summary>
        private static void SelectFirstVisibleOnTabItemVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e, Selector tabControl)
        {
            TabItem tabItem = sender as TabItem;

            if(tabControl != null && tabItem != null)
            {
                // check all for a visible and selected item. Prefer selected ones, but select the visible subpart if nothing else
                foreach (TabItem tab in tabControl.Items)
                {
                    if(tab.IsVisible && tab.IsSelected)
                    {
                        tabControl.SelectedItem = tab;
                        return;
                    }
                }

                foreach (TabItem tab in tabControl.Items)
                {
                    if(tab.IsVisible)
                    {
                        tabControl.SelectedItem = tab;
                        break;
                    }
                }
            }
        }
    }
}
