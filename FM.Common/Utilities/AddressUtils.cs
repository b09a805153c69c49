/*
 * Shortens a street address longer than 30 characters, trying to keep the house number intact by
 * trimming only the text before the first run of digits. Input of 30 characters or fewer is
 * returned unchanged.
 */
using System.Text.RegularExpressions;

namespace FM.Common.Utilities
{
    public static class AddressUtils
    {
        public static string GetStreetAddress(string streetAddress)
        {
            var streetValue = streetAddress;
            if (streetValue.Length > 30)
            {
                // Evaluate number index of 1st integer in streetNumber
                var numberPattern = new Regex(@"\d+");
                var numberResult = numberPattern.Match(streetValue);
                if (numberResult.Success)
                {
                    // Shortened street value \\ Number in street address string
                    var streetValueShort = streetValue.Substring(0, numberResult.Index);
                    var numberResultShort = streetValue.Substring(numberResult.Index);
                    // The 29 leaves room for the joining space. For example, a 3-character tail
                    // such as "12B" gives limit 26, and 26 + 1 + 3 = 30 characters. The floor of 1
                    // keeps at least one leading character.
                    var limit = 29 - (numberResultShort.Length);
                    if (limit < 1)
                    {
                        limit = 1;
                    }

                    streetValue = string.Format("{0} {1}", streetValueShort.Substring(0, System.Math.Min(streetValueShort.Length, limit)), numberResultShort);
                }

                // This final cut covers the no-digit case and a number tail too long to fit.
                streetValue = streetValue.Substring(0, System.Math.Min(streetValue.Length, 30));
            }

            return streetValue;
        }
    }
}
