/*
 * Lets XAML hide an Expander's arrow and header chrome by setting a bool attached property. A
 * change of the property goes through OnHideExpanderVisibilityChanged, which applies the value at
 * once if the expander is loaded and otherwise on its Loaded event. UpdateExpanderVisibility then
 * walks fixed positions in the expander's visual tree: it collapses the shapes and decorators
 * beside the header content, widens that content, disables the toggle button and adjusts borders
 * and margins.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;

namespace FM.Client.View.HelperClasses
{
    public class HideGroupExpanderAttachedProperties
    {
        /// <summary>
        /// Defaults to false, and the change callback runs only when the effective value changes,
        /// so setting false on a fresh expander does nothing.
        /// </summary>
        public static readonly DependencyProperty HideExpanderVisibilityProperty =
    DependencyProperty.RegisterAttached("HideExpanderArrow", typeof(bool),
        typeof(HideGroupExpanderAttachedProperties), new UIPropertyMetadata(false, OnHideExpanderVisibilityChanged));

        [AttachedPropertyBrowsableForType(typeof(Expander))]
        public static bool GetHideExpanderVisibility(DependencyObject obj)
        {
            return (bool)obj.GetValue(HideExpanderVisibilityProperty);
        }

        [AttachedPropertyBrowsableForType(typeof(Expander))]
        public static void SetHideExpanderVisibility(DependencyObject obj, bool value)
        {
            obj.SetValue(HideExpanderVisibilityProperty, value);
        }

        private static void OnHideExpanderVisibilityChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // The direct cast means the property may only be set on an Expander; the browsable
            // attributes advertise it for that type alone.
            var expander = (Expander)o;
            // The handler captures the value from this change, so a deferred update applies the
            // value that was set here.
            var handler = new RoutedEventHandler((x, y) => UpdateExpanderVisibility(expander, (bool)e.NewValue));

            // Template children exist only once the element is loaded, so the update runs now when
            // possible and is otherwise deferred to Loaded.
            if (expander.IsLoaded)
            {
                expander.Loaded -= handler;
                UpdateExpanderVisibility(expander, (bool)e.NewValue);
            }
            else
            {
                expander.Loaded += handler;
            }
        }

        private static void UpdateExpanderVisibility(Expander expander, bool hide)
        {
            // Follows the first child five levels down to reach a Grid; if that element is not a
            // Grid or has no children, nothing below is changed.
            var grid = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(expander, 0), 0), 0), 0), 0) as Grid;
            if (grid == null || grid.Children == null || grid.Children.Count == 0)
                return;

            foreach (var item in grid.Children)
            {
                if(item is Ellipse)
                {
                    ((Ellipse)item).Visibility = hide ? Visibility.Collapsed : Visibility.Visible;
                }
                else if (item is System.Windows.Shapes.Path)
                {
                    ((System.Windows.Shapes.Path)item).Visibility = hide ? Visibility.Collapsed : Visibility.Visible;
                }
                else if (item is Decorator) 
                {
                    ((Decorator)item).Visibility = hide ? Visibility.Collapsed : Visibility.Visible;
                }
                else if(item is ContentPresenter)
                {
                    ((ContentPresenter)item).SetValue(Grid.ColumnProperty, hide ? 0 : 1);
                    ((ContentPresenter)item).SetValue(Grid.ColumnSpanProperty, hide ? 2 : 1);
                    ((ContentPresenter)item).SetValue(FrameworkElement.MarginProperty, hide ? new Thickness(0) : new Thickness(4, 0, 0, 0));
                    ((ContentPresenter)item).SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                }
            }

            var toggleButton = VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(VisualTreeHelper.GetChild(expander, 0), 0), 0) as ToggleButton;
            if (toggleButton != null)
            {
                // Disabled while hidden, so clicking the header no longer toggles the expander.
                toggleButton.IsEnabled = !hide;
                toggleButton.Margin = hide ? new Thickness(1) : new Thickness(0);
            }

            // These border changes run whether the flag is true or false.
            expander.BorderThickness = new Thickness(0, 0, 0, 5);
            ((Border)VisualTreeHelper.GetChild(expander, 0)).BorderThickness = new Thickness(0);

            var groupItem = (VisualTreeHelper.GetParent(expander) as GroupItem);
            var drp = (VisualTreeHelper.GetParent(VisualTreeHelper.GetParent(expander)) as DataGridRowsPresenter);
            // The extra right and bottom margin applies only when hiding and when this expander's
            // GroupItem is the first child of the DataGridRowsPresenter.
            if (hide && drp != null && drp.Children != null && drp.Children.Count > 0 && drp.Children[0] == groupItem)
            {
                expander.Margin = new Thickness(0, 0, 3, 8);
            }
        }
    }
}
