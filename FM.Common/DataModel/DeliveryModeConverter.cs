/*
 * Converts DeliveryModes values to single-character codes and back, and looks up display and
 * tooltip text for them. ToChar and FromChar share the four constants, so each known mode
 * round-trips through its letter. Unknown input falls back to null in ToChar and to Undefined in
 * FromChar, so Undefined becomes null and returns as Undefined. The text lookups read from one
 * shared I18NProperties instance and return null for modes that have no text.
 */
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Converts <code>DeliveryMode</code> to and from <code>char</code>.
    ///
    /// Associated with enumeration RT108.
    /// </summary>
    public static class DeliveryModeConverter
    {
        /// <summary>
        /// Captured once when the class is first used; every text lookup below reads from this same
        /// instance.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// ToChar and FromChar both switch on these constants, so changing a letter here changes
        /// both directions at once.
        /// </summary>
        private const char Dosett = 'D';
        private const char Multidose = 'M';
        private const char NeitherPlo = 'L';
        private const char NeitherPasient = 'A';

        public static char? ToChar(DeliveryModes modes)
        {
            // Stays null for any mode outside the four cases, Undefined included, so callers must
            // handle a null code.
            char? modeChar = null;

            switch (modes)
            {
                case DeliveryModes.Dosett:
                    modeChar = Dosett;
                    break;

                case DeliveryModes.Multidose:
                    modeChar = Multidose;
                    break;

                case DeliveryModes.NeitherPlo:
                    modeChar = NeitherPlo;
                    break;

                case DeliveryModes.NeitherPatient:
                    modeChar = NeitherPasient;
                    break;
            }

            return modeChar;
        }

        public static DeliveryModes FromChar(char? modeChar)
        {
            // Returned for a null code and for any unmatched letter; matching is case-sensitive,
            // so 'd' yields Undefined rather than Dosett.
            var delMode = DeliveryModes.Undefined;

            switch (modeChar)
            {
                case Dosett:
                    delMode = DeliveryModes.Dosett;
                    break;

                case Multidose:
                    delMode = DeliveryModes.Multidose;
                    break;

                case NeitherPlo:
                    delMode = DeliveryModes.NeitherPlo;
                    break;

                case NeitherPasient:
                    delMode = DeliveryModes.NeitherPatient;
                    break;
            }

            return delMode;
        }

        /// <summary>
        /// Used for giving Delivery mode as a string in other parts of application
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>Delivery mode as a string</returns>
        public static string TranslatedValue(DeliveryModes? mode)
        {
            // A null or Undefined mode falls to the default and yields null, not an empty string.
            switch (mode)
            {
                case DeliveryModes.Dosett:
                    return I18N.DeliveryModeDosett;

                case DeliveryModes.Multidose:
                    return I18N.DeliveryModeMultyDose;

                case DeliveryModes.NeitherPlo:
                    return I18N.DeliveryModeNeitherPLO;

                case DeliveryModes.NeitherPatient:
                    return I18N.DeliveryModeNeitherPatient;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns tooltip string for delivery mode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string GetToolTipString(DeliveryModes mode)
        {
            // Only the two Neither modes have tooltip text; Dosett, Multidose and Undefined return
            // null.
            switch (mode)
            {
                case DeliveryModes.NeitherPlo:
                    return I18N.DeliveryModeTooltipPLO;

                case DeliveryModes.NeitherPatient:
                    return I18N.DeliveryModeTooltipPatient;

                default:
                    return null;
            }
        }
    }
}
