/*
 * Formats a nullable DateTime as a short date through I18NProperties and returns an empty string
 * for null; converting back is not supported and throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using FM.Common.Framework.I18N;

namespace FM.FhirDataExporter.VisualHelpers.Converters
{
    public class DateTimeToShortDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is neither a DateTime nor null makes this cast throw
            // InvalidCastException.
            if (((DateTime?)value).HasValue)
            {
                return I18NProperties.Instance.ShortDate(((DateTime?)value).Value);
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
