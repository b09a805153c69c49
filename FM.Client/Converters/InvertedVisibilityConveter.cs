/*
 * WPF value converter that turns Visible into Collapsed and every other Visibility value
 * (Collapsed or Hidden) into Visible; input that is not a Visibility is returned unchanged.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;

namespace FM.Client.Converters
{
    public class InvertedVisibilityConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility)
            {
                return ((Visibility) value) == Visibility.Visible? Visibility.Collapsed: Visibility.Visible;
            }	
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reusing Convert undoes Visible and Collapsed, but Hidden does not round-trip: it
            // converts to Visible and back to Collapsed.
            return Convert(value, targetType, parameter, culture);
        }
    }
}
