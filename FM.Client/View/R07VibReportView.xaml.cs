/*
 * Code-behind for a report preview whose value converters turn prescription and doctor data into
 * display strings for its bindings. The constructor hands the view's R07VibReportViewModel to the
 * two reference-number converters held in the view's resources, so numbered markers and the
 * footnote come from the same ordered referenceNumbers list. The other three converters are
 * stateless: each formats one value and returns an empty string when there is nothing to show, so
 * blank parts print as nothing.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Printing;

namespace FM.Client.View
{
    /// <summary>
    /// This page is a newly created page that designed and implemented just like every other page it has follwing functionality
    ///  1. Is a print preview page. Any logic to alter the print preview is here as opposed to a recording tool like MS expression blend
    ///  2. Sets a custom data provider to considered the passed in data context.     
    /// </summary>
    public partial class R07VibReportView : UserControl
    {
        /// <summary>
        /// Runs after InitializeComponent so the resources exist; if DataContext is not an
        /// R07VibReportViewModel yet, both converters get null and return empty strings.
        /// </summary>
        public R07VibReportView()
        {
            //Plugs in the generated member fields and augments the visual tree. Sets the page up!!
            InitializeComponent();

            ((R07RefNumberIndexConverter) Resources["RefNumberIndexConverter"]).ViewModel = DataContext as R07VibReportViewModel;
            ((R07RefNumberFootnoteConverter) Resources["RefNumberFootnoteConverter"]).ViewModel = DataContext as R07VibReportViewModel;
        }
    }

    /// <summary>
    /// The below classes are specific to R07VibReportView
    /// </summary>
    public class R07RefNumberIndexConverter : DependencyObject, IValueConverter
    {
        /// <summary>
        /// A dependency property, so the view model can be set in code or bound on the resource.
        /// </summary>
        public static DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(R07VibReportViewModel), typeof(R07RefNumberIndexConverter));

        public R07VibReportViewModel ViewModel
        {
            get { return (R07VibReportViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// Gives a prescription its one-based position in the view model's reference list, or an
        /// empty string if the prescription, its number or the view model is missing.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Prescription prescription = value as Prescription;
            var refIndex = string.Empty;

            if (prescription != null && !string.IsNullOrEmpty(prescription.ReferenceNumber) && ViewModel != null)
            {
                // IndexOf returns -1 for a number not in the list, so such a prescription shows
                // "0".
                refIndex = (ViewModel.referenceNumbers.IndexOf(prescription.ReferenceNumber) + 1).ToString();
            }

            return refIndex;
        }

        /// <summary>
        /// Bindings using these converters must be one-way; any write-back throws.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    public class R07RefNumberFootnoteConverter : DependencyObject, IValueConverter
    {
        public static DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(R07VibReportViewModel), typeof(R07RefNumberFootnoteConverter));

        public R07VibReportViewModel ViewModel
        {
            get { return (R07VibReportViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        /// <summary>
        /// Ignores the bound value and builds the footnote from the view model alone.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var refNumbers = string.Empty;
            
            if (ViewModel != null && ViewModel.referenceNumbers.Any())
            {
                refNumbers = "Referansenummer: ";

                // With references X and Y the result is "Referansenummer: 1) X, 2) Y.", matching
                // the positions the index converter prints.
                for (int i = 0; i < ViewModel.referenceNumbers.Count; i++)
                {
                    refNumbers += (i == 0 ? "" : ", ");
                    refNumbers += (i+1).ToString();
                    refNumbers += ") ";
                    refNumbers += ViewModel.referenceNumbers[i];
                }
                refNumbers += ".";
            }

            return refNumbers;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    public class R07LibDescriptionFormatterConverter : IValueConverter
    {
        /// <summary>
        /// Joins the trimmed Bruksomrade and Dssn text, in that order, skipping either one when it
        /// is blank.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Prescription prescription = value as Prescription;
            var formattedLibDescription = string.Empty;

            if (prescription != null)
            {
                //used to not show empty lines if no text was found
                //first step is given display order. Second is check available info for display.
                if (!string.IsNullOrWhiteSpace(prescription.Bruksomrade))
                {
                    formattedLibDescription += prescription.Bruksomrade.Trim();
                    // The newline is added only after a non-blank Bruksomrade, so a missing one
                    // leaves no empty first line; a blank Dssn still leaves this trailing newline.
                    formattedLibDescription += "\n";
                }
                if (!string.IsNullOrWhiteSpace(prescription.Dssn))
                {
                    formattedLibDescription += prescription.Dssn.Trim();      
                }                
            }

            return formattedLibDescription;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    public class R07DoctorHprFormatterConverter : IValueConverter
    {
        /// <summary>
        /// Prefixes a non-blank string with "Hpr nr "; whitespace, null or a non-string value gives
        /// an empty string.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var hprFormated = string.Empty;
            var hpr = value as string;

            if (string.IsNullOrWhiteSpace(hpr) == false)
            {
                hprFormated = "Hpr nr " + hpr;
            }

            return hprFormated;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    public class R07TelephoneNumberFormatterConverter : IValueConverter
    {
        /// <summary>
        /// Prefixes a non-blank string with "Tlf "; whitespace, null or a non-string value gives an
        /// empty string.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var telNrFormated = string.Empty;
            var telNr = value as string;

            if (string.IsNullOrWhiteSpace(telNr) == false)
            {
                telNrFormated = "Tlf " + telNr;
            }

            return telNrFormated;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
