namespace FM.Client.ViewModel.HelperClasses.S50
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Markup;

    using FM.Common.DataModel.Warnings;
    using FM.Common.Framework.I18N;
    using I18NProperties = FM.Client.ViewModel.I18NProperties;

    /// <summary>
    /// Helper class to translate OutdatedRefusjonWarning.ReasonType enum
    /// </summary>
    [ValueConversion(typeof(OutdatedRefusjonWarning.ReasonType), typeof(string))]
    public class OutdatedRefusjonWarningReasonTypeTranslator : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// The I18N.
        /// </summary>
        public static I18NProperties i18N = null;

        /// <summary>
        /// Converts reasonType to string.
        /// </summary>
        /// <param name="value">Reason type.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Returns message to be shown for this reasonType.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be this enum type, because a null or any other type throws when cast.
            // The static i18N must be set before use.
            var reasonType = (OutdatedRefusjonWarning.ReasonType)value;
            return TranslateReason(reasonType);
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Always null.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
 
        private string TranslateReason(OutdatedRefusjonWarning.ReasonType reasonType)
        {
            switch (reasonType)
            {
                case OutdatedRefusjonWarning.ReasonType.RefCodeInvalid:
                    return i18N.S50OutdatedRefusjonRefCodeInvalid;
                case OutdatedRefusjonWarning.ReasonType.ConditionNotMet:
                    return i18N.S50OutdatedRefusjonConditionNotMet;
                case OutdatedRefusjonWarning.ReasonType.NewConditionAdded:
                    return i18N.S50OutdatedRefusjonNewConditionAdded;
                case OutdatedRefusjonWarning.ReasonType.ConditionRemoved:
                    return i18N.S50OutdatedRefusjonConditionRemoved;
                case OutdatedRefusjonWarning.ReasonType.M12Expired:
                    return i18N.S50OutdatedRefusjonM12Expired;
                case OutdatedRefusjonWarning.ReasonType.DifferentSystemRefusjon:
                    return i18N.S50OutdatedRefusjonDifferentCodingSystem;
            }

            // Unmatched reasons reuse the generic unknown-reason text from the other translator.
            return i18N.S50OutdatedFestUnknownReason;
        }

        /// <summary>
        /// Provide value for xaml reference.
        /// </summary>
        /// <param name="serviceProvider">Provider.</param>
        /// <returns>
        /// Returns a new instance.
        /// </returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each XAML use gets its own converter instance; all instances share the static
            // translations.
            return new OutdatedRefusjonWarningReasonTypeTranslator();
        }
    }
}
