/*
 * One-way WPF binding converter that maps a prescription's single-letter Bruk code to the DN text
 * of the matching Legemiddelbruk entry.
 */
using System;
using System.Windows.Data;
using FM.Common.ClientServerApi.Printing;
using static FM.Common.DataModel.CodingSystems;
using System.Globalization;
using FM.Common.DataModel;

namespace FM.Client.View
{
    public class R10BrukValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var libRx = value as LibPrescription;
            string brukText = string.Empty;

            // Null values, non-prescription objects and blank codes all yield an empty string,
            // never null.
            if (libRx != null && !string.IsNullOrWhiteSpace(libRx.Bruk))
            {
                // Only these four uppercase letters match, so "f" or any other code leaves the
                // text empty.
                switch (libRx.Bruk)
                {
                    case "F":
                        brukText = Legemiddelbruk.Fast.DN;
                        break;
                    case "K":
                        brukText = Legemiddelbruk.Kur.DN;
                        break;
                    case "V":
                        brukText = Legemiddelbruk.Vaksine.DN;
                        break;
                    case "B":
                        brukText = Legemiddelbruk.VedBehov.DN;
                        break;
                }
            }

            return (brukText);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any write-back throws, so a two-way binding fails when the target changes.
            throw new NotSupportedException();
        }
    }
}
