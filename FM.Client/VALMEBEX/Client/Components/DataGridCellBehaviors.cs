/*
 * Attached brush properties for a DataGridCell that, when changed, create one behavior object per
 * cell and keep it in a hidden attached property. The behavior repaints the cell background and
 * border whenever the cell is selected or unselected, and whenever the owning DataGrid gains or
 * loses keyboard focus. It picks the focused or not-focused brush for this. A left mouse press
 * focuses the cell and selects either the cell or its row, depending on the grid's SelectionUnit.
 * The grid is found lazily by walking up the visual tree and is cached in a field that the click
 * and repaint paths share.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMEBEX.Client.Components
{
    public class DataGridCellBehaviors
    {
        /// <summary>
        /// Null until FindDataGridIfNeeded finds an ancestor DataGrid; once set, later searches
        /// stop at once.
        /// </summary>
        private DataGrid dataGrid;
        /// <summary>
        /// Holds the behavior instance for each cell, so AttachBehavior can tell whether the cell
        /// already has one and avoid wiring its events twice.
        /// </summary>
        private static readonly DependencyProperty BehaviorProperty =
            DependencyProperty.RegisterAttached("Behavior", typeof(DataGridCellBehaviors), typeof(DataGridCellBehaviors),
                new FrameworkPropertyMetadata(null));
        private static readonly DependencyProperty SelectedBackgroundWhenFocusedProperty =
            DependencyProperty.RegisterAttached("SelectedBackgroundWhenFocused", typeof(Brush),
                typeof(DataGridCellBehaviors), new FrameworkPropertyMetadata(null, AttachBehavior));
        public static void SetSelectedBackgroundWhenFocused(DataGridCell cell, Brush value)
        {
            cell.SetValue(SelectedBackgroundWhenFocusedProperty, value);
        }
        public static Brush GetSelectedBackgroundWhenFocused(DataGridCell cell)
        {
            return (Brush)cell.GetValue(SelectedBackgroundWhenFocusedProperty);
        }
        private static readonly DependencyProperty SelectedBackgroundWhenNotFocusedProperty =
            DependencyProperty.RegisterAttached("SelectedBackgroundWhenNotFocused", typeof(Brush),
                typeof(DataGridCellBehaviors), new FrameworkPropertyMetadata(null, AttachBehavior));
        public static void SetSelectedBackgroundWhenNotFocused(DataGridCell cell, Brush value)
        {
            cell.SetValue(SelectedBackgroundWhenNotFocusedProperty, value);
        }
        public static Brush GetSelectedBackgroundWhenNotFocused(DataGridCell cell)
        {
            return (Brush)cell.GetValue(SelectedBackgroundWhenNotFocusedProperty);
        }
        /// <summary>
        /// Change callback shared by both brush properties; any target that is not a DataGridCell
        /// throws.
        /// </summary>
        private static void AttachBehavior(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is DataGridCell))
                throw new Exception(string.Format("Cannot attach data grid cell behavior to control of type '{0}'",
                    d.GetType().Name));
            // Example: a style setting both brushes calls this twice, and the second call finds
            // the stored instance and creates nothing.
            if (d.GetValue(BehaviorProperty) == null)
                d.SetValue(BehaviorProperty, new DataGridCellBehaviors(d as DataGridCell));
        }
        /// <summary>
        /// Only event handlers are wired here; the instance stays reachable through the cell's
        /// attached property and its handler closures.
        /// </summary>
        private DataGridCellBehaviors(DataGridCell cell)
        {
            // update background color when selection changes
            cell.Selected += (obj, arg) => UpdateCellBackground(cell);
            cell.Unselected += (obj, arg) => UpdateCellBackground(cell);
            // handle cell mouse clicks to update selection and set focus to the cell          
            cell.PreviewMouseLeftButtonDown += (obj, arg) =>
            {
                // Editing or read-only cells get no forced focus or selection, so the default
                // mouse handling applies.
                if (cell.IsEditing || cell.IsReadOnly) return;
                if (!cell.IsFocused)
                    cell.Focus();
                FindDataGridIfNeeded(cell);
                // With FullRow selection the enclosing row is selected rather than the single
                // cell.
                if (dataGrid.SelectionUnit == DataGridSelectionUnit.FullRow)
                {
                    var row = FindVisualParent<DataGridRow>(cell);
                    if (row != null && !row.IsSelected)
                    {
                        row.IsSelected = true;
                    }
                }
                else
                {
                    if (!cell.IsSelected)
                        cell.IsSelected = true;
                }
            };
        }
        private void UpdateCellBackground(DataGridCell cell)
        {
            if (cell.IsSelected)
            {
                FindDataGridIfNeeded(cell);
                // The focus test is on the whole grid, not the cell, so every selected cell shares
                // one look while focus is anywhere inside the grid; an unset brush falls back to
                // transparent.
                var brush = (dataGrid != null && dataGrid.IsKeyboardFocusWithin)
                    ? GetSelectedBackgroundWhenFocused(cell)
                    : GetSelectedBackgroundWhenNotFocused(cell);
                cell.Background = brush ?? Brushes.Transparent;
            }
            else
            {
                cell.Background = Brushes.Transparent;
            }
            // The border takes the background brush, so a selected cell shows no separate border
            // colour.
            cell.BorderBrush = cell.Background;
        }
        private void FindDataGridIfNeeded(DataGridCell cell)
        {
            DependencyObject parent = cell;            
            // The assignment inside the condition moves one step up per pass; the loop ends when a
            // grid is cached or the root is passed.
            while (dataGrid == null && (parent = VisualTreeHelper.GetParent(parent)) != null)
            {                            
                dataGrid = parent as DataGrid;
                if (dataGrid != null)
                {
                    // One handler per behavior instance; it captures this cell so a grid focus
                    // change repaints it.
                    DependencyPropertyChangedEventHandler updateHandler = (obj, arg) =>
                        UpdateCellBackground(cell);
                    // Subscribe now if loaded, and on every Loaded, and always unsubscribe on
                    // Unloaded. A cell that is unloaded and loaded again subscribes again through
                    // the Loaded handler.
                    if (cell.IsLoaded)
                    {
                        dataGrid.IsKeyboardFocusWithinChanged += updateHandler;
                    }
                    cell.Loaded += (obj, arg) =>
                    {
                        // Removing before adding keeps a repeated Loaded from subscribing twice;
                        // removing a delegate that is not subscribed does nothing.
                        dataGrid.IsKeyboardFocusWithinChanged -= updateHandler;
                        dataGrid.IsKeyboardFocusWithinChanged += updateHandler;
                    };
                    cell.Unloaded += (obj, arg) =>
                    {
                        dataGrid.IsKeyboardFocusWithinChanged -= updateHandler;
                    };
                }                
            }
        }
        /// <summary>
        /// Checks the starting element itself first, and returns null once a parent is not a
        /// UIElement or the root is passed.
        /// </summary>
        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            var parent = element;
            while (parent != null)
            {
                var correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }
            return null;
        }
    }
}
