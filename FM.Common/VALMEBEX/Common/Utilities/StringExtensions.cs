/*
 * Converts text to a nullable double or decimal. It returns null instead of throwing when the text
 * is null, blank or not a number in the current culture's format.
 */
namespace VALMEBEX.Common.Utilities
{
    public static class StringExtensions
    {
        public static double? ToDouble(this string str)
        {
            // Whitespace-only input returns null before any parsing is tried.
            if (string.IsNullOrWhiteSpace(str))
            {
                return null;
            }

            double parsedResult;
            if (double.TryParse(str, out parsedResult))
            {
                return parsedResult;
            }

            return null;
        }

        public static decimal? ToDecimal(this string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return null;
            }

            decimal parsedResult;
            if (decimal.TryParse(str, out parsedResult))
            {
                return parsedResult;
            }

            return null;
        }
    }
}
