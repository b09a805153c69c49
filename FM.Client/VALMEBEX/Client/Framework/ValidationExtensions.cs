/*
 * Defines IconMargin, an attached string property that any UIElement can carry, with the static
 * Get and Set pair WPF expects; its default is null.
 */
using System.Windows;

namespace VALMEBEX.Client.Framework
{
    public class ValidationExtensions
    {
        public static readonly DependencyProperty IconMarginProperty =
            DependencyProperty.RegisterAttached("IconMargin", typeof(string), typeof(ValidationExtensions),
                new PropertyMetadata(null));

        public static void SetIconMargin(UIElement element, string value)
        {
            element.SetValue(IconMarginProperty, value);
        }

        public static string GetIconMargin(UIElement element)
        {
            return (string)element.GetValue(IconMarginProperty);
        }
    }
}
