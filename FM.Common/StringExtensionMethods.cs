namespace FM.Common
{
    using System;
    using System.Linq;

    /// <summary>
    /// Extends the <see cref="string"/>-class by adding new methods.
    /// </summary>
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Trancuates a string to the given number of characters.
        /// </summary>
        /// <param name="str">The string we trancuate.</param>
        /// <param name="maxLength">The length we trancuate the input string to.</param>
        /// <returns>The string sliced with a length maximized at the given length.</returns>
        public static string Truncate(this string str, int maxLength)
        {
            if (str != null)
            {
                // A negative maxLength makes Substring throw. When maxLength ≥ the length, the
                // whole string is returned, for example "abc" with 5 gives "abc".
                return str.Substring(0, Math.Min(maxLength, str.Length));
            }

            // Null input passes through as null rather than throwing.
            return null;
        }

        /// <summary>
        /// True when both texts hold the same words in the same order, however they are spaced or
        /// broken into lines (a text passed through another system may come back re-spaced). Null and
        /// blank count as no words.
        /// </summary>
        public static bool HasSameWords(this string str, string other)
        {
            var separators = new[] { ' ', '\t', '\r', '\n' };
            var words = (str ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            var otherWords = (other ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries);
            return words.Length == otherWords.Length && !words.Where((word, i) => word != otherWords[i]).Any();
        }
    }
}
