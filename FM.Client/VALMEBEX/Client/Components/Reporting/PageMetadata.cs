/*
 * Defines an empty class deriving from DependencyObject, so it gains WPF property-system support
 * but adds no members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace VALMEBEX.Client.Components.Reporting
{
    public class PageMetadata : DependencyObject
    {
    }
}
