/*
 * Turns an OutdatedFestRecordWarning.ReasonType into the text shown for it in WPF bindings. XAML
 * can use the class as a converter resource or inline as a markup extension, since ProvideValue
 * hands back a new instance. Convert unboxes the bound value and passes it to TranslateReason,
 * which picks one property of the shared static i18N object. ConvertBack returns null, so the
 * class only suits one-way bindings. The I18NProperties alias makes i18N the client view-model
 * type, and it must be assigned before the first conversion.
 */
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
    /// Helper class to translate OutdatedFestRecordWarning.ReasonType enum
    /// </summary>
    [ValueConversion(typeof(OutdatedFestRecordWarning.ReasonType), typeof(string))]
    public class OutdatedFestRecordWarningReasonTypeTranslator : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// The I18N.
        /// </summary>
        public static I18NProperties i18N = null;

        /// <summary>
        /// Converts reasonType to string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Culture for translate.</param>
        /// <returns>Returns message to be shown for this reasonType.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast needs a boxed ReasonType or its underlying integer type; a null or
            // any other type throws here instead of yielding text.
            var reasonType = (OutdatedFestRecordWarning.ReasonType)value;
            // For example, a bound InactiveLegemiddel comes back as the
            // S50OutdatedFestMedicationUnregistered text of i18N.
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
            // No text is ever turned back into a ReasonType, so a binding that writes back gets
            // null rather than an enum value.
            return null;
        }

        /// <summary>
        /// Each call reads the static i18N at that moment, so replacing the shared object changes
        /// the text for all instances on their next conversion. A null i18N throws on every path,
        /// the fallback included.
        /// </summary>
        private string TranslateReason(OutdatedFestRecordWarning.ReasonType reasonType)
        {
            switch (reasonType)
            {
                // Each case returns a different i18N property, and the message names do not always
                // match the enum names, as with DatoTypicalDurationOutdated below. Check both
                // names when adding a case.
                case OutdatedFestRecordWarning.ReasonType.VarselFritekstAddedToMedication:
                    return i18N.S50OutdatedFestConditionAdded;
                case OutdatedFestRecordWarning.ReasonType.VarselFritekstRemovedFromMedication:
                    return i18N.S50OutdatedFestConditionRemoved;
                case OutdatedFestRecordWarning.ReasonType.VarselFritekstNotFulfilledByMedication:
                    return i18N.S50OutdatedFestConditionNotMet;
                case OutdatedFestRecordWarning.ReasonType.InactiveLegemiddel:
                    return i18N.S50OutdatedFestMedicationUnregistered;
                case OutdatedFestRecordWarning.ReasonType.DatoUpToDateIsNotCurrent:
                    return i18N.S50OutdatedFestMedicationOutdated;
                case OutdatedFestRecordWarning.ReasonType.DatoTypicalDurationOutdated:
                    return i18N.S50OutdatedFestHandelsvareOutdated;
                case OutdatedFestRecordWarning.ReasonType.SalgsdatoErIkkeAktiv:
                    return i18N.S50OutdatedFestMedicationTemporarilyNotAvailable;
                case OutdatedFestRecordWarning.ReasonType.VarselFritekstAddedToFestMedication:
                    return i18N.S50OutdatedFestSlvVarslingAdded;
                case OutdatedFestRecordWarning.ReasonType.VirkestoffAtcKodeDddIeeChanged:
                    return i18N.S50OutdatedFestAtcCodeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.LegemiddelNavnFormStyrkeChanged:
                    return i18N.S50OutdatedFestNavnFormStyrkeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.LegemiddelForkskrivingsMaateChanged:
                    return i18N.S50OutdatedFestReseptGruppeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.LegemiddelFormAKortChanged:
                    return i18N.S50OutdatedFestLegemiddelFormKortHasChanged;
                case OutdatedFestRecordWarning.ReasonType.LegemiddelPreparatTypeKodeChanged:
                    return i18N.S50OutdatedFestPreparatTypeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.ForhandsregelIntakeMerknadChanged:
                    return i18N.S50OutdatedFestForhandsregelInntakNoLongerValid;
                case OutdatedFestRecordWarning.ReasonType.FellesKortTekstDosering:
                    return i18N.S50OutdatedFestKortDoseNoLongerValid;
                case OutdatedFestRecordWarning.ReasonType.MerkevareVarenavnChanged:
                    return i18N.S50OutdatedFestMerkevareVarenavnHasChanged;
                case OutdatedFestRecordWarning.ReasonType.MerkevareSortertVirkestoffMedStyrkeChanged:
                    return i18N.S50OutdatedFestMerkevareSortertVirkestoffMedStyrkeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.MerkevareReferanseVirkestoffChanged:
                    return i18N.S50OutdatedFestMerkevareRefVirkestoffHasChanged;
                case OutdatedFestRecordWarning.ReasonType.MerkevareReseptGyldighetChanged:
                    return i18N.S50OutdatedFestMerkevareReseptGyltighetHasChanged;
                case OutdatedFestRecordWarning.ReasonType.VirkestoffSortertVirkestoffMedStyrkeChanged:
                    return i18N.S50OutdatedFestVirkestoffSortertVirkestoffMedStyrkeHasChanged;
                case OutdatedFestRecordWarning.ReasonType.PakningPakningsInfoChanged:
                    return i18N.S50OutdatedFestPakningPakningsInfoHasChanged;
                // Every case returns directly, so no case falls through to the next one or to the
                // fallback below.
                case OutdatedFestRecordWarning.ReasonType.PakningPakningsTypeIkkeRegistrert:
                    return i18N.S50OutdatedFestPakningIsNotRegisteredInDatabase;
            }

            // Any value without a case, including integers cast outside the enum's defined
            // members, gets the unknown-reason text rather than an exception.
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
            // Each XAML use gets its own converter, and instances share no state except the static
            // i18N.
            return new OutdatedFestRecordWarningReasonTypeTranslator();
        }
    }
}
