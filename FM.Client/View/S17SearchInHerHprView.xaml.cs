/*
 * Code-behind for a search view whose results grid takes part in sorting and selection. A
 * value-changed handler on the grid's ItemsSource treats each new source as a finished search and,
 * if the view model asks for it, marks the fourth column as sorted descending. Double-clicking a
 * cell selects the row through the view model. Sorting is handed to the view model, which reorders
 * the data and reports the direction back to the column. The handler added in the constructor is
 * removed when the view unloads.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
	/// <summary>
	/// Interaction logic for S17SearchInHerHprView.xaml
	/// </summary>
	public partial class S17SearchInHerHprView
	{
		public S17SearchInHerHprView()
		{
			InitializeComponent();
			FocusManager.SetFocusedElement(this, this.SearchString);

			// Lets the view react each time ItemsSource is replaced, which has no ordinary event
			// on DataGrid.
			var dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(DataGrid));
			if (null != dependencyPropertyDescriptor)
			{
				dependencyPropertyDescriptor.AddValueChanged(ResultsGrid, SearchEnded);
			}

			Unloaded += S17SearchInHerHprViewUnLoad;
		}

		/// <summary>
		/// The property descriptor holds the handler registration, which keeps this view reachable
		/// until it is removed here.
		/// </summary>
		private void S17SearchInHerHprViewUnLoad(object sender, RoutedEventArgs e)
		{
			Unloaded -= S17SearchInHerHprViewUnLoad;

			var dependencyPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ItemsControl.ItemsSourceProperty, typeof(DataGrid));
			if (null == dependencyPropertyDescriptor)
			{
				return;
			}
			dependencyPropertyDescriptor.RemoveValueChanged(ResultsGrid, SearchEnded);
		}

		private void SearchEnded(object sender, EventArgs e)
		{
			var viewModel = DataContext as S17SearchInHerHprViewModel;
			// The count check guarantees that Columns[3] exists. Setting SortDirection only shows
			// the arrow; it does not reorder items.
			if (viewModel?.SetDefaultSorting == true && ResultsGrid.Items.Count > 0 && ResultsGrid.Columns.Count > 3)
			{
				ResultsGrid.Columns[3].SortDirection = ListSortDirection.Descending;
			}
		}

		private void GridPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Only double clicks that VisualHelper reports as landing on a cell go on to
			// selection.
			if (!HelperClasses.VisualHelper.WasDataGridCellClicked(e)) { return; }

			var viewModel = DataContext as S17SearchInHerHprViewModel;
			if (viewModel?.CanSelect == true)
			{
				viewModel.Select();
			}
		}

		private void OnSortingDataGrid(object sender, DataGridSortingEventArgs e)
		{
			var viewModel = DataContext as S17SearchInHerHprViewModel;
			if (viewModel != null)
			{
				// Marking the event handled stops the grid's own sort, so the view model's
				// ordering is the only one. Its direction is then copied to the column so the
				// arrow matches.
				e.Handled = true;

				viewModel.SortItemSource(e.Column.SortMemberPath);
				e.Column.SortDirection = viewModel.SortDirection;
			}
		}
	}
}
