/*
 * Turns an integer into its Norwegian word for 0 through 24, the range covered by the lookup list;
 * any other value, including negatives, comes back as plain digits.
 */
using System.Collections.Generic;

namespace FM.Core.Businesslogic
{
    public class NumberToTextConverter
    {
        private static readonly List<string> NumbersAsText = new List<string> { "null", "én", "to", "tre", "fire", "fem", "seks", "sju", "åtte", "ni", "ti", "elleve", "tolv", "tretten", "fjorten", "femten", "seksten", "sytten", "atten", "nitten", "tjue", "tjueen", "tjueto", "tjuetre", "tjuefire" };

        public string Convert(int number)
        {
            // The list index is the number itself, so 7 maps to "sju", while 25 or -1 falls
            // through to ToString().
            if (number >= 0 && number < NumbersAsText.Count)
            {
                return NumbersAsText[number];
            }

            return number.ToString();
        }
    }
}
