/*
 * Holds five templates for printable prescription and delivery rows, with and without a group
 * header. It also has a helper that tells whether the row's enclosing ItemsControl holds exactly
 * one item.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Client.View.HelperClasses;

namespace FM.Client.View
{
    public class PrintableRowTemplateSelector : DataTemplateSelector
    {
        public DataTemplate PrescriptionTemplate { get; set; }
        public DataTemplate PrescriptionWithGroupHeaderTemplate { get; set; }
        public DataTemplate GroupHeaderOnlyTemplate { get; set; }
        public DataTemplate DeliveryRowTemplate { get; set; }
        public DataTemplate DeliveryRowWithGroupHeaderTemplate { get; set; }
    
        /// <summary>
        /// Walks up from the container to the nearest ItemsControl ancestor. It returns true only
        /// when that control holds exactly one item. With no ancestor, or with zero or two or more
        /// items, it returns false.
        /// </summary>
        private static bool GetItemsControlIsFirst(DependencyObject container)
        {
            var result = false;
            var itemsControl = VisualHelper.FindAncestor<ItemsControl>(container);
            if (itemsControl != null)
            {
               result = (itemsControl.HasItems && itemsControl.Items.Count == 1);
            }
            return result;
        }
    }
}
