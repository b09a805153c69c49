/*
 * Searches the WPF visual tree up or down from a given element for elements of a requested type,
 * optionally matched by name or by reference. Upward searches follow VisualTreeHelper.GetParent.
 * Downward searches recurse depth-first over the children in index order, so the first match is
 * the first one in that order. The two click checks run the upward search from a mouse event's
 * original source.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace FM.Client.View.HelperClasses
{
    public static class VisualHelper
    {
        /// <summary>
        /// Checks the element itself before its parents, and returns null as soon as a parent is
        /// not a UIElement, since the cast fails there.
        /// </summary>
        public static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while(parent != null)
            {
                var correctlyTyped = parent as T;
                if(correctlyTyped != null)
                {
                    return correctlyTyped;
                }

                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }
            return null;
        }

        public static bool WasDataGridCellClicked(MouseButtonEventArgs e)
        {
            // Cells sit inside a DataGridCellsPresenter, so a click on a column header or an empty
            // grid area gives false, as does a null event or a source that is not a UIElement.
            return e != null && e.OriginalSource != null && e.OriginalSource is UIElement && FindVisualParent<DataGridCellsPresenter>(e.OriginalSource as UIElement) != null;
        }

        public static bool WasListBoxItemClicked(MouseButtonEventArgs e)
        {
            return e != null && e.OriginalSource != null && e.OriginalSource is UIElement && FindVisualParent<ListBoxItem>(e.OriginalSource as UIElement) != null;
        }

        /// <summary>
        /// Finds an ancestor of given type
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject current) where T : DependencyObject
        {
            // Unlike the other overloads, this one starts at the parent, so current itself is
            // never returned even when it is a T.
            current = VisualTreeHelper.GetParent(current);
            while (current != null)
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            return null;
        }
        public static T FindAncestor<T>(this DependencyObject current, T lookupItem) where T : DependencyObject
        {
            while (current != null)
            {
                // Matches by reference, so the result is lookupItem itself when it is current or
                // one of its ancestors, and null otherwise.
                if (current is T && current == lookupItem)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            };
            return null;
        }

        public static T FindAncestor<T>(this DependencyObject current, string parentName) where T : DependencyObject
        {
            while (current != null)
            {
                // With a null or empty name, the first T at or above current is returned;
                // otherwise the element must also be a FrameworkElement with exactly that Name.
                if (!string.IsNullOrEmpty(parentName))
                {
                    var frameworkElement = current as FrameworkElement;
                    if ((current is T) && frameworkElement != null && frameworkElement.Name == parentName)
                    {
                        return (T)current;
                    }
                }
                else if (current is T)
                {
                    return (T)current;
                }

                current = VisualTreeHelper.GetParent(current);
            };
            return null;
        }
 
        public static T FindChild<T>(this DependencyObject parent, string childName) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            T foundChild = null;

            var childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                var typedChild = child as T;
                if (typedChild == null)
                {
                    // A child that is not a T is searched beneath, and the first match from that
                    // subtree ends the loop.
                    foundChild = FindChild<T>(child, childName);

                    if (foundChild != null) break;
                }
                else
                {
                    if (!string.IsNullOrEmpty(childName))
                    {
                        var frameworkElement = child as FrameworkElement;

                        if (frameworkElement != null && frameworkElement.Name == childName)
                        {
                            foundChild = (T)child;
                            break;
                        }
                        else
                        {
                            // A T whose Name differs is not returned but is still searched
                            // beneath, so a nested element of the same type can match by name.
                            foundChild = FindChild<T>(child, childName);
                            if (foundChild != null) break;
                        }
                    }
                    else
                    {
                        // With no name given, the first T met in depth-first order is the result.
                        foundChild = (T)child;
                        break;
                    }
                }
            }

            return foundChild;
        }

        public static T FindChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            T foundChild = null;

            var childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                var typedChild = child as T;
                if (typedChild == null)
                {
                    foundChild = FindChild<T>(child);

                    if (foundChild != null) break;
                }
                else
                {
                    // Descent stops at the first T, so a T nested under it is never reached by
                    // this overload.
                    foundChild = (T)child;
                    break;
                }
            }

            return foundChild;
        }

        public static IList<T> FindChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            List<T> children = new List<T>();

            if (parent == null)
            {
                // A null parent gives null rather than an empty list; recursive calls always pass
                // a non-null child, so they always return a list.
                return null;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                var correctlyTypedChild = child as T;
                if (correctlyTypedChild != null)
                {
                    children.Add(correctlyTypedChild);
                }

                // Recursion runs for every child, matched or not, so a T nested inside another T
                // is collected too, with the parent listed before its descendants.
                children.AddRange(child.FindChildren<T>());
            }

            // Distinct keeps the first occurrence of each element, which preserves that order.
            return children.Distinct().ToList();
        }
    }
}
