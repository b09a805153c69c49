using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// This page is a newly created page modeled off views found under FM.Client.View. Everything is setup to be consistent with
    /// existing patterns that are under implementation.
    /// 
    /// To fully comprehend the architectural patterns used read up on the following:
    /// 1. Implementing back and next navigation controls.
    /// 2. Accessing global page state    
    /// </summary>
    public partial class S39MessageOverviewView : UserControl
    {
        //This is review member filed, any members or temp data placeholders not sent to the view model are placed here...
        private bool dateColumnPressed = false;

        /// <summary>
        /// Sorting and double-click handling are wired to the handlers below from XAML.
        /// </summary>
        public S39MessageOverviewView()
        {
            //Plugs in the generated member fields and augments the visual tree. Sets the page up!!
            InitializeComponent();
        }

        /// <summary>
        /// This code gets around the known behaviour of the datagird where we have to double click on a row. The 
        /// mouse down events never reach the row definitions since the cell eates the event and consumes it.        
        /// 
        /// With this change general users are aware that to navigate the list you just need double click any where
        /// on the list NOT ONLY within the datagridrowpresenter.
        /// </summary>
        private void GridPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks outside a data cell, such as on headers or scrollbars, do not open
            // details.
            if ( !VisualHelper.WasDataGridCellClicked(e)) 
                return;
            
            var viewModel = (DataContext as S39MessageOverviewViewModel);
            
            //After much debate it is agreed that the user should be able to double click to goto nav to the next page.
            if (viewModel != null && viewModel.CanShowDetails)
            {
                viewModel.ShowDetails();
            }
        }

        /// <summary>
        /// A plain click on a non-date column replaces the sort with that column, with the date
        /// ascending as a tiebreaker. A Shift-click or a click on the date column falls through to
        /// the DataGrid's own multi-column sort.
        /// </summary>
        private void DataGridSorting(object sender, DataGridSortingEventArgs e)
        {
            // This branch is taken when the clicked column is not the date column and Shift is not
            // held.
            if (DateColumn != e.Column && !((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift))
            {
                dateColumnPressed = false;
                // Only the first sort description decides the toggle. Any extra Shift-added sorts
                // are dropped by the Clear below.
                if (MessagesDataGrid.Items.SortDescriptions.Count > 0)
                {
                    SortDescription currentSortDescription = MessagesDataGrid.Items.SortDescriptions[0];
                    MessagesDataGrid.Items.SortDescriptions.Clear();
                    if (currentSortDescription.PropertyName.Equals(e.Column.SortMemberPath))
                    {
                        // Clicking the same column again flips its direction.
                        ListSortDirection direction = (currentSortDescription.Direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending);
                        e.Column.SortDirection = direction;
                        MessagesDataGrid.Items.SortDescriptions.Add(new SortDescription(currentSortDescription.PropertyName, direction));
                    }
                    else
                    {
                        MessagesDataGrid.Items.SortDescriptions.Add(new SortDescription(e.Column.SortMemberPath, ListSortDirection.Ascending));
                        e.Column.SortDirection = ListSortDirection.Ascending;
                    }

                    // The date is always added last, so rows with equal keys keep a stable date
                    // order.
                    MessagesDataGrid.Items.SortDescriptions.Add(new SortDescription(DateColumn.SortMemberPath, ListSortDirection.Ascending));
                }
                else
                {
                    MessagesDataGrid.Items.SortDescriptions.Add(new SortDescription(e.Column.SortMemberPath, ListSortDirection.Ascending));
                    e.Column.SortDirection = ListSortDirection.Ascending;
                }
                DateColumn.SortDirection = ListSortDirection.Ascending;
                // Marking the event handled stops the DataGrid from applying its default sort over
                // this one.
                e.Handled = true;
            }
            else
            {
                if (DateColumn.SortMemberPath.Equals(e.Column.SortMemberPath))
                {
                    // Once set, this flag stays true until the next plain click on a non-date
                    // column resets it.
                    dateColumnPressed = true;
                }
                int datecolumnSortDescriptionPosition = -1;

                for (int i = 0; i < MessagesDataGrid.Items.SortDescriptions.Count; i++)
                {
                    if (MessagesDataGrid.Items.SortDescriptions[i].PropertyName.Equals(DateColumn.SortMemberPath))
                    {
                        datecolumnSortDescriptionPosition = i;
                        break;
                    }
                }

                // For a Shift-click on another column, the implicit date tiebreaker is removed
                // first so it does not outrank the new column. The date sort is kept if the user
                // chose the date column explicitly.
                if (datecolumnSortDescriptionPosition != -1 && !dateColumnPressed)
                {
                    MessagesDataGrid.Items.SortDescriptions.RemoveAt(datecolumnSortDescriptionPosition);
                    DateColumn.SortDirection = null;
                }
            }
        }
    }
}
