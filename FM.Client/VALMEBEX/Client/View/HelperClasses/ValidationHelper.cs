using System.Text.RegularExpressions;
using System.Globalization;

namespace VALMEBEX.Client.View.HelperClasses
{
    public static class ValidationHelper
    {
        public static bool IsTextAllowedTime(string text, bool allowBlank = false)
        {
            // Throws on null text. Whitespace-only input counts as blank when blanks are allowed.
            if (text.Trim() == string.Empty && allowBlank)
            {
                return true;
            }

            // Checks characters only, so "99:99" and ":" pass; an empty string passes even when
            // allowBlank is false.
            Regex regex = new Regex("[^0-9:]+"); //regex that matches disallowed text
            return !regex.IsMatch(text);
        }

        public static bool IsTextAllowedPositiveNumbers(string text, bool allowBlank = false)
        {
            if (text.Trim() == string.Empty && allowBlank)
            {
                return true;
            }

            // The separator is inserted unescaped into a character class; more than one separator
            // and an empty string still pass.
            string pattern = string.Format("[^0-9{0}]", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator); //regex pattern including decimal separator depending on culture
            Regex regex = new Regex(pattern);
            return !regex.IsMatch(text);
        }

        public static bool IsTextAllowedNoLowerThanInteger(string text, int lowest = 0, bool allowBlank = false)
        {
            if (text.Trim() == string.Empty && allowBlank)
            {
                return true;
            }

            // Accepts one or two digits whose value is not lower than lowest. For example, with lowest 3
            // this accepts "5", "25" or "31" but rejects "2".
            string pattern = @"^([0-9]|[0-9][0-9])$"; //one or two digits
            Regex regex = new Regex(pattern);
            return regex.IsMatch(text) && int.Parse(text, CultureInfo.InvariantCulture) >= lowest;
        }

        public static bool IsTextAllowed(string text)
        {
            // Accepts digits only; an empty string passes and the length is not limited.
            Regex regex = new Regex("[^0-9]+"); //regex that matches disallowed text
            return !regex.IsMatch(text);
        }
    }
}
