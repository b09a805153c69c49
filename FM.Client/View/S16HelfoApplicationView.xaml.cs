/*
 * Code-behind for a form whose grid lists previous treatments: it puts the right cell into edit
 * mode when a row appears, opens combo box drop-downs on load and launches opioid links. Loading a
 * row sets a flag, and the next loaded reason text block clears it. If any previous medicine still
 * lacks a reason, it then finds the reason cell of the last row and starts editing it. That lookup
 * goes through GetRow, GetCell and GetVisualChild, which scroll virtualized containers into view
 * when they do not exist yet. The opioid button rebuilds its context menu from the view model's
 * hyperlinks on every click.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common.DataModel;

namespace FM.Client.View
{
	/// <summary>
	/// Interaction logic for S16HelfoApplicationView.xaml
	/// </summary>
	public partial class S16HelfoApplicationView
	{
		/// <summary>
		/// Set by every row load and cleared by the first reason text block load after it, so the
		/// edit-starting logic runs once per row load rather than once per text block.
		/// </summary>
		private bool triggerCellEditing;

		public S16HelfoApplicationView()
		{
			InitializeComponent();
			FocusManager.SetFocusedElement(this, InstitutedByTextBox);
		}

		/// <summary>
		/// Finds the row, then the cells presenter inside its visual tree, then the cell at the
		/// column index; returns null when the row or presenter cannot be obtained or the cell is
		/// still not realized.
		/// </summary>
		public DataGridCell GetCell(int row, int column)
		{
			var rowContainer = GetRow(row);
			if (rowContainer != null)
			{
				var presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
				if (presenter == null)
				{
					// A freshly realized row may not have applied its template yet, so the
					// presenter is absent until ApplyTemplate builds the visual tree.
					rowContainer.ApplyTemplate();
					presenter = GetVisualChild<DataGridCellsPresenter>(rowContainer);
				}
				if (presenter == null)
				{
					return null;
				}

				// Try to get the cell but it may possibly be virtualized
				var cell = (DataGridCell) presenter.ItemContainerGenerator.ContainerFromIndex(column);
				if (cell == null)
				{
					// Now try to bring into view and retreive the cell
					PreviousTreatmentsGrid.ScrollIntoView(rowContainer, PreviousTreatmentsGrid.Columns[column]);
					cell = (DataGridCell) presenter.ItemContainerGenerator.ContainerFromIndex(column);
				}
				return cell;
			}

			return null;
		}

		/// <summary>
		/// The index must be a valid item index, since Items[index] is read whenever no container
		/// exists.
		/// </summary>
		private DataGridRow GetRow(int index)
		{
			var row = (DataGridRow) PreviousTreatmentsGrid.ItemContainerGenerator.ContainerFromIndex(index);
			if (row == null)
			{
				// May be virtualized, bring into view and try again
				PreviousTreatmentsGrid.ScrollIntoView(PreviousTreatmentsGrid.Items[index]);
				row = (DataGridRow) PreviousTreatmentsGrid.ItemContainerGenerator.ContainerFromIndex(index);
			}
			return row;
		}

		/// <summary>
		/// Depth-first search that tests each child before descending into it and returns the first
		/// match, or null when none of the descendants is a T.
		/// </summary>
		static T GetVisualChild<T>(DependencyObject parent) where T : Visual
		{
			T child = default(T);

			var numVisuals = VisualTreeHelper.GetChildrenCount(parent);
			for (int i = 0; i < numVisuals; i++)
			{
				var v = (Visual) VisualTreeHelper.GetChild(parent, i);
				child = v as T ?? GetVisualChild<T>(v);

				if (child != null)
				{
					break;
				}
			}

			return child;
		}

		private void PreviousTreatmentsGridLoadingRow(object sender, DataGridRowEventArgs e)
		{
			triggerCellEditing = true;
		}

		private void ReasonTextBlockLoaded(object sender, RoutedEventArgs e)
		{
			if (!triggerCellEditing)
			{
				return;
			}

			triggerCellEditing = false;

			var viewModel = DataContext as S16HelfoApplicationViewModel;
			// Targets column 1 of the last item, so this assumes the row that lacks a reason is
			// the last one.
			if (viewModel != null && viewModel.PreviousMedicines.Any(x => !x.HasReason))
			{
				var cell = GetCell(PreviousTreatmentsGrid.Items.Count - 1, 1);
				if (cell != null)
				{
					cell.Focus();
					cell.IsEditing = true;
				}
			}
		}

		private void ComboBoxLoaded(object sender, RoutedEventArgs e)
		{
			var vm = DataContext as S16HelfoApplicationViewModel;
			// The drop-down opens only when the view model allows it, so the list shows as soon as
			// the combo box appears.
			if (vm != null && vm.AllowComboboxDropDown)
			{
				if (sender is ComboBox cmb)
				{
					cmb.IsDropDownOpen = true;
				}
			}
		}

		/// <summary>
		/// Built fresh on each call so the menu reflects the current hyperlinks; with no view model
		/// it is empty. Each foreach iteration captures its own calc, so every item opens its own
		/// URL.
		/// </summary>
		private ContextMenu BuildOpiodMenu()
		{
			var vm = DataContext as S16HelfoApplicationViewModel;

			var menu = new ContextMenu();
			if (vm != null)
			{
				foreach (var calc in vm.OpioidHyperlinks)
				{
					menu.Items.Add(new MenuItem
					{
						Header = calc.Name,
						Command = new Command(() => Process.Start(new ProcessStartInfo(calc.Url)), true)
					});
				}
			}

			return menu;
		}

		private void OpioidButton_OnClick(object sender, RoutedEventArgs e)
		{
			var button = sender as Button;
			// The menu is replaced only if the button already has a context menu; a button without
			// one does nothing.
			if (button?.ContextMenu != null)
			{
				button.ContextMenu = BuildOpiodMenu();
				button.ContextMenu.IsOpen = true; 
			}
		}

		private void OpenSingleLink(object sender, RoutedEventArgs e)
		{
			var vm = DataContext as S16HelfoApplicationViewModel;
			// Only the first link is opened, and nothing happens when the list is empty.
			if (vm?.OpioidHyperlinks.Any() == true)
			{
				Process.Start(new ProcessStartInfo(vm.OpioidHyperlinks.First().Url));
			}
		}
	}
}
