using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sybevel
{
    /// <summary>
    /// Splits free text into tokens, each with its type: NEWLINE, SPACE, DATE, DIGIT, ALPHA,
    /// ALNUM (letters and digits together, e.g. "2care4", "3x2") or PUNCT (one character
    /// that is no letter, digit or white space, e.g. "." "-" "(").
    /// Every line break (CRLF, LF or CR) becomes one NEWLINE token "\r\n", which the sentence
    /// splitter's newline pattern expects.
    /// </summary>
    internal class Tokenizer
    {
        private const string NEWLINE = "\r\n";
        private Regex tokenRe;

        /// <param name="options">Options for the token pattern.</param>
        /// <param name="keepNumbersWhole">Decimal numbers ("2,5", "0.125") and dates ("2019-01-15",
        /// "15.01.2019") stay one token instead of being split at their separators.</param>
        /// <param name="splitLettersFromDigits">Letters and digits written together ("500mg") become
        /// separate tokens.</param>
        internal Tokenizer(RegexOptions options, bool keepNumbersWhole, bool splitLettersFromDigits)
        {
            List<string> alternatives = new List<string> { @"(?<NEWLINE>\r\n|\n|\r)", @"(?<SPACE>[^\S\r\n]+)" };
            if (keepNumbersWhole)
            {
                alternatives.Add(@"(?<DATE>\d{4}-\d\d-\d\d|\d\d\.\d\d\.\d{4})(?!\w)");
                alternatives.Add(@"(?<DIGIT>\d+[\,\.]\d{1,4})(?!\w)");
            }
            if (splitLettersFromDigits)
            {
                alternatives.Add(@"(?<DIGIT>\d+)");
                alternatives.Add(@"(?<ALPHA>[^\W\d]+)");
            }
            else
            {
                alternatives.Add(@"(?<DIGIT>\d+)(?!\w)");
                alternatives.Add(@"(?<ALPHA>[^\W\d]+)(?!\w)");
                alternatives.Add(@"(?<ALNUM>\w+)");
            }
            alternatives.Add(@"(?<PUNCT>[^\w\s])");
            tokenRe = new Regex(string.Join("|", alternatives.ToArray()), options);
        }

        private static readonly string[] TYPES = new string[] { "NEWLINE", "SPACE", "DATE", "DIGIT", "ALPHA", "ALNUM", "PUNCT" };

        /// <summary>
        /// Returns [token, type] pairs in text order.
        /// </summary>
        /// <param name="lowerCase">Tokens are returned in lower case.</param>
        /// <param name="includeSpaces">White space between tokens is returned as SPACE tokens.</param>
        /// <param name="includeNewlines">Line breaks are returned as NEWLINE tokens.</param>
        internal List<List<string>> tokenize(string text, bool lowerCase, bool includeSpaces, bool includeNewlines)
        {
            List<List<string>> tokens = new List<List<string>>();
            foreach (Match m in tokenRe.Matches(text))
            {
                string type = TYPES.First(t => m.Groups[t].Success);
                string token = m.Value;
                if (type == "NEWLINE")
                {
                    if (!includeNewlines) continue;
                    token = NEWLINE;
                }
                else if (type == "SPACE" && !includeSpaces)
                {
                    continue;
                }
                tokens.Add(new List<string> { lowerCase ? token.ToLower() : token, type });
            }
            return tokens;
        }

        internal List<string> tokenizeWithoutType(string text, bool lowerCase, bool includeSpaces, bool includeNewlines)
        {
            return tokenize(text, lowerCase, includeSpaces, includeNewlines).Select(t => t[0]).ToList();
        }
    }
}
