/*
 * A control with no behaviour of its own; its look comes from the default style keyed to its type.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMEBEX.Client.Components
{
    public class ToolbarSeparator : Control
    {
        static ToolbarSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarSeparator), new FrameworkPropertyMetadata(typeof(ToolbarSeparator)));
        }

    }
}
