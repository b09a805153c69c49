/*
 * A text column whose editing element drops any typed input that Convert.ToInt32 cannot parse, by
 * hooking PreviewTextInput each time a cell is prepared for editing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VALMEBEX.Client.Components
{
    public class DataGridNumericColumn : DataGridTextColumn
    {
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            editingElement.PreviewTextInput += OnPreviewTextInput;
            return base.PrepareCellForEdit(editingElement, editingEventArgs);
        }

        private static void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each input chunk is parsed alone: "7" passes, while "a" or "." throws and is
                // swallowed by marking the input handled.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
    }
}
