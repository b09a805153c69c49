/*
 * Supplies the text shown in the R07 Fenbenor report through one-way value converters. One
 * converter numbers each prescription by its reference number, and another builds a footnote
 * listing every reference number. Both read the same referenceNumbers list through a ViewModel
 * dependency property that the constructor fills from the DataContext, so a prescription's number
 * matches its footnote entry. The remaining converters join prescription text fields or add a
 * prefix to the Hpr and telephone values. R10VibStatusReportFenbenorView only loads its XAML.
 */
using System;
using System.Globalization;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Printing;
using System.Windows;
using System.Windows.Data;
using System.Windows.Automation.Peers;
using System.Linq;

namespace FM.Client.View
{
    public partial class R07VibReportFenbenorView
    {
        public R07VibReportFenbenorView()
        {
            // The converters are fetched from the view's resources and given the view model after
            // InitializeComponent; if DataContext is not an R07VibReportFenbenorViewModel at this
            // point, they get null and produce empty strings.
            InitializeComponent();
            ((R07RefNumberIndexConverterFenbenor)Resources["RefNumberIndexConverterFenbenor"]).ViewModel = this.DataContext as R07VibReportFenbenorViewModel;
            ((R07RefNumberFootnoteConverterFenbenor)Resources["RefNumberFootnoteConverterFenbenor"]).ViewModel = this.DataContext as R07VibReportFenbenorViewModel;
        }
    }


    /// <summary>
    /// Converts a Prescription to the 1-based position of its ReferenceNumber in
    /// ViewModel.referenceNumbers. For example, list [A, B] and ReferenceNumber B give 2, and a
    /// number missing from the list gives IndexOf -1 plus 1, so 0. Any other value, an empty
    /// ReferenceNumber or a missing ViewModel gives an empty string.
    /// </summary>
    public class R07RefNumberIndexConverterFenbenor : DependencyObject, IValueConverter
    {
        public R07VibReportFenbenorViewModel ViewModel
        {
            get { return (R07VibReportFenbenorViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var prescription = value as Prescription;
            string result = string.Empty;
            if (null != prescription && !string.IsNullOrEmpty(prescription.ReferenceNumber) && ViewModel != null)
            {
                result = (ViewModel.referenceNumbers.IndexOf(prescription.ReferenceNumber) + 1).ToString();
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way only; binding back throws.
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Registered as a dependency property so the converter's view model is stored through
        /// GetValue and SetValue like any other dependency property.
        /// </summary>
        public static DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel",
                typeof(R07VibReportFenbenorViewModel), typeof(R07RefNumberIndexConverterFenbenor));

    }

    public class R07RefNumberFootnoteConverterFenbenor : DependencyObject, IValueConverter
    {
        public R07VibReportFenbenorViewModel ViewModel
        {
            get { return (R07VibReportFenbenorViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;
            // Ignores the bound value; with referenceNumbers [A, B] it returns Referansenummer: 1)
            // A, 2) B. and an empty list or a missing ViewModel gives an empty string.
            if (ViewModel != null && ViewModel.referenceNumbers.Any())
            {
                result = "Referansenummer: ";
                for (var i = 0; i < ViewModel.referenceNumbers.Count; i++)
                {
                    result += i == 0 ? "" : ", ";
                    result += (i + 1) + ") " + ViewModel.referenceNumbers[i];
                }
                result += ".";
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public static DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel",
                typeof(R07VibReportFenbenorViewModel), typeof(R07RefNumberFootnoteConverterFenbenor));
    }

    /// <summary>
    /// Joins the trimmed Bruksomrade and ForholdsregelVedInntak, skipping blank fields; when only
    /// Bruksomrade is present, the result ends in a line break.
    /// </summary>
    public class R07LibDescriptionFormatterConverterFenbenor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var prescription = value as Prescription;
            string result = string.Empty;
            if (null != prescription)
            {

                // The check and the text appended are both Bruksomrade. A line break
                // separates it from the intake precaution that follows.
                if (!string.IsNullOrWhiteSpace(prescription.Bruksomrade))
                {
                    result += prescription.Bruksomrade.Trim();
                    result += "\n";
                }

                if (!string.IsNullOrWhiteSpace(prescription.ForholdsregelVedInntak))
                {
                    result += prescription.ForholdsregelVedInntak.Trim();
                }
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class R07DoctorHprFormatterConverterFenbenor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;
            var hprNumber = value as string;
            // A blank or non-string value gives an empty string, so the Hpr nr label never appears
            // without a number.
            if (!string.IsNullOrWhiteSpace(hprNumber))
            {
                result = "Hpr nr " + hprNumber;
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class R07TelephoneNumberFormatterConverterFenbenor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;
            var telephoneNumber = value as string;
            // Same rule as the Hpr converter: a blank or non-string value gives an empty string
            // instead of a bare Tlf prefix.
            if (!string.IsNullOrWhiteSpace(telephoneNumber))
            {


                result = "Tlf " + telephoneNumber;
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Interaction logic for R10VibStatusReportFenbenorView.xaml
    /// </summary>
    public partial class R10VibStatusReportFenbenorView
    {
        public R10VibStatusReportFenbenorView()
        {
            InitializeComponent();
        }
    }
}
