/*
 * Maps a nullable bool to Visible for true, and to Collapsed for false or null. Converting back
 * yields true only for Visible, so Hidden also becomes false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FM.FhirDataExporter.VisualHelpers.Converters
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? nullableBool = (bool?) value;
            return nullableBool.HasValue && nullableBool.Value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Visibility) value == Visibility.Visible;
        }
    }
}
