using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Sybevel
{
    internal static class Utils
    {
        /// <summary>
        /// One alternation over word lists, each list matching consecutive tokens (TokenHelpers.TRP
        /// per word, one whitespace between). The words are regex fragments and are not escaped.
        /// Longer lists come first so alternation prefers the longest entry. An empty list gives a
        /// pattern that never matches.
        /// </summary>
        internal static string CreateWordListPattern(List<List<string>> tokenizedWords)
        {
            List<List<string>> words = tokenizedWords.Where(w => w.Count > 0).OrderByDescending(w => w.Count).ToList();
            if (words.Count == 0)
            {
                return "(?!)";
            }
            return "(" + string.Join("|", words.Select(w => "(" + string.Join(@"\s", w.Select(TokenHelpers.TRP).ToArray()) + ")").ToArray()) + ")";
        }

        /// <summary>
        /// Number of single-character insertions, deletions and substitutions that turn s into t.
        /// </summary>
        internal static int LevenshteinDistance(string s, string t)
        {
            int[] previous = new int[t.Length + 1];
            int[] current = new int[t.Length + 1];
            for (int j = 0; j <= t.Length; j++)
            {
                previous[j] = j;
            }
            for (int i = 1; i <= s.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= t.Length; j++)
                {
                    int cost = s[i - 1] == t[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return previous[t.Length];
        }
    }

    /// <summary>
    /// A StringWriter that reports UTF-8, so an XML declaration written through it says utf-8.
    /// </summary>
    internal class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }

    internal static class StringExtensions
    {
        internal static bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
