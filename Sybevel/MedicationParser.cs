using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sybevel
{
    /// <summary>
    /// Finds the medications named in tokenized sentences, each with the dosage (value and unit)
    /// written right after it and the frequency written later in the same sentence. A sentence is
    /// matched as its tokens in Token.Describe form joined by single spaces, which is the form the
    /// Pattern* classes are written for. A misspelt name is read as the closest known name
    /// (Correct).
    /// </summary>
    internal static class MedicationParser
    {
        private const RegexOptions PATTERN_OPTIONS = RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
        /// <summary>
        /// Longest token span tried as a dosage, e.g. "1 / 2 - 1 1 / 2 tablett" is 8 tokens.
        /// </summary>
        private const int MAX_DOSAGE_TOKENS = 9;

        private static Regex medicationRe;
        private static HashSet<string> oneWordNames;
        private static List<string> correctableNames;
        private static Regex dosageRe = new Regex(PatternDosage.dosagePattern, PATTERN_OPTIONS);
        private static Regex frequencyRe = new Regex(@"^" + PatternFrequency.frequencyPattern + @"(?=\s|$)", PATTERN_OPTIONS);
        private static Regex durationRe = new Regex(@"^" + PatternDuration.DurationIgnorePattern() + @"(?=\s|$)", PATTERN_OPTIONS);
        /// <summary>
        /// What may stand between a medication and its dosage: a dosage form, a packaging word, an
        /// "( ingredient )", or noise such as "." "-" ":" "x 20 stk".
        /// </summary>
        private static Regex noiseRe = new Regex(@"^(" + String.Join("|", new string[] { PatternMethod.methodPattern, PatternPackaging.PackagingPattern(), PatternIngredient.IngredientPattern(), PatternDosage.dosageNoisePattern }) + @")(?=\s|$)", PATTERN_OPTIONS);
        private static Regex ingredientRe = new Regex(PatternIngredient.IngredientPattern(), PATTERN_OPTIONS);

        /// <summary>
        /// For message type 0 (free text) every medication found is returned. The PLO layouts
        /// (types 1 to 3) hold one list entry per line, so only the first medication of each
        /// sentence is taken there. A name inside "( ingredient )" is the content of the medication
        /// before it and is not taken on its own.
        /// </summary>
        internal static List<ExtractedMedication> Parse(List<List<string>> sentences, int messageType)
        {
            if (medicationRe == null)
            {
                medicationRe = new Regex(PatternMedication.MedicationPattern(), PATTERN_OPTIONS);
                oneWordNames = new HashSet<string>(
                    PatternMedication.medicationNameTokensRaw.Where(n => !n.Contains(" ")).Select(Regex.Unescape),
                    StringComparer.OrdinalIgnoreCase);
                correctableNames = oneWordNames.Where(n => !PatternMedication.medicationsNotApplicableForCorrection.ContainsKey(n)).OrderBy(n => n).ToList();
            }

            List<ExtractedMedication> medications = new List<ExtractedMedication>();
            int totalPos = 0;

            for (int line = 0; line < sentences.Count; line++)
            {
                // In the splitter's header mode a sentence entry holds several words joined by
                // spaces; each word is matched as a token of its own, and positions are reported as
                // the entry's index, the position MergeResults marks up.
                List<int> entryOf = new List<int>();
                List<string> described = new List<string>();
                for (int entry = 0; entry < sentences[line].Count; entry++)
                {
                    foreach (string word in sentences[line][entry].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        described.Add(new Token(Correct(word), line, described.Count).Describe());
                        entryOf.Add(entry);
                    }
                }
                string sentence = String.Join(" ", described.ToArray());

                HashSet<int> ingredientPositions = new HashSet<int>();
                foreach (Match m in ingredientRe.Matches(sentence))
                {
                    foreach (Token t in Tokens(m.Value))
                    {
                        ingredientPositions.Add(t.Pos);
                    }
                }

                List<Match> found = medicationRe.Matches(sentence).Cast<Match>()
                    .Where(m => !ingredientPositions.Contains(Tokens(m.Groups["MEDICATION"].Value)[0].Pos))
                    .ToList();
                if (messageType != 0)
                {
                    found = found.Take(1).ToList();
                }

                for (int i = 0; i < found.Count; i++)
                {
                    List<Token> nameTokens = Tokens(found[i].Groups["MEDICATION"].Value);
                    // The stretch that belongs to this medication ends where the next one starts.
                    int end = i + 1 < found.Count ? Tokens(found[i + 1].Value)[0].Pos : described.Count;
                    int pos = Tokens(found[i].Value).Last().Pos + 1;

                    string dosageValue = "", dosageUnit = "", frequency = "";
                    int dosageStartPos = -1, dosageEndPos = -1;

                    // The dosage follows the medication, after any noise.
                    while (pos < end)
                    {
                        for (int length = Math.Min(MAX_DOSAGE_TOKENS, end - pos); length >= 2 && dosageStartPos < 0; length--)
                        {
                            Match d = dosageRe.Match(Join(described, pos, length));
                            if (d.Success)
                            {
                                dosageValue = Text(d.Groups["DOSAGE_VALUE"].Value);
                                dosageUnit = Text(d.Groups["DOSAGE_UNIT"].Value);
                                dosageStartPos = pos;
                                dosageEndPos = pos + length - 1;
                            }
                        }
                        if (dosageStartPos >= 0)
                        {
                            pos = dosageEndPos + 1;
                            break;
                        }
                        Match noise = noiseRe.Match(Join(described, pos, end - pos));
                        if (!noise.Success)
                        {
                            break;
                        }
                        pos += Tokens(noise.Value).Count;
                    }

                    // The frequency may come anywhere later in the stretch; a duration such as
                    // "i 5 dager" is passed over whole, so its time word is not taken as one.
                    while (pos < end)
                    {
                        string rest = Join(described, pos, end - pos);
                        Match f = frequencyRe.Match(rest);
                        if (f.Success)
                        {
                            frequency = Text(f.Groups["FREQUENCY"].Value);
                            break;
                        }
                        Match duration = durationRe.Match(rest);
                        pos += duration.Success ? Tokens(duration.Value).Count : 1;
                    }

                    string name = String.Join(" ", nameTokens.Select(t => t.Text).ToArray());
                    string atcCode = PatternMedication.tokenizedMedicationNames[String.Join(" ", nameTokens.Select(t => Regex.Escape(t.Text)).ToArray())] ?? "";

                    medications.Add(new ExtractedMedication(
                        name, atcCode, line,
                        entryOf[nameTokens.First().Pos], entryOf[nameTokens.Last().Pos], totalPos,
                        dosageValue, dosageUnit, frequency,
                        dosageStartPos < 0 ? -1 : entryOf[dosageStartPos], dosageEndPos < 0 ? -1 : entryOf[dosageEndPos]));
                }

                totalPos += sentences[line].Count;
            }

            return medications;
        }

        /// <summary>
        /// A word that is no medication name but lies within a small edit distance of a one-word
        /// name (or a name's first word) is read as that name: one edit for words up to 7 letters,
        /// two for longer ones, the closest name first. Words under 4 letters are left as they
        /// are, and no word is turned into one of PatternMedication's names not applicable for
        /// correction, which lie too close to everyday words.
        /// </summary>
        private static string Correct(string word)
        {
            if (word.Length < 4 || !word.All(char.IsLetter) || oneWordNames.Contains(word))
            {
                return word;
            }
            int allowed = word.Length <= 7 ? 1 : 2;
            List<WordWeightPair> candidates = new List<WordWeightPair>();
            foreach (string name in correctableNames)
            {
                if (Math.Abs(name.Length - word.Length) <= allowed)
                {
                    int distance = Utils.LevenshteinDistance(word.ToLower(), name.ToLower());
                    if (distance <= allowed)
                    {
                        candidates.Add(new WordWeightPair(distance, name));
                    }
                }
            }
            if (candidates.Count == 0)
            {
                return word;
            }
            candidates.Sort();
            return candidates[0].word;
        }

        /// <summary>
        /// The tokens of a matched stretch of described tokens.
        /// </summary>
        private static List<Token> Tokens(string described)
        {
            return described.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Token.Parse).ToList();
        }

        private static string Text(string described)
        {
            return String.Join(" ", Tokens(described).Select(t => t.Text).ToArray());
        }

        private static string Join(List<string> described, int start, int count)
        {
            return String.Join(" ", described.GetRange(start, count).ToArray());
        }

        /// <summary>
        /// Adds a name to the custom medications and rebuilds the name tables. False when the name
        /// is already known.
        /// </summary>
        internal static bool AddCustomMedication(string name, string atcCode)
        {
            if (PatternMedication.medicationNames.ContainsKey(name) || PatternMedication.customMedicationNames.ContainsKey(name))
            {
                return false;
            }
            PatternMedication.customMedicationNames[name] = atcCode;
            Refresh();
            return true;
        }

        /// <summary>
        /// Removes a custom medication. False when it was not one.
        /// </summary>
        internal static bool RemoveCustomMedication(string name, string atcCode)
        {
            if (!PatternMedication.customMedicationNames.Remove(name))
            {
                return false;
            }
            Refresh();
            return true;
        }

        internal static string[] DumpCustomMedications()
        {
            return PatternMedication.customMedicationNames.Keys.ToArray();
        }

        /// <summary>
        /// Replaces the custom medications with the given names (as dumped before).
        /// </summary>
        internal static bool RestoreCustomMedications(string[] names)
        {
            PatternMedication.customMedicationNames.Clear();
            foreach (string name in names)
            {
                PatternMedication.customMedicationNames[name] = "";
            }
            Refresh();
            return true;
        }

        private static void Refresh()
        {
            PatternMedication.Refresh();
            medicationRe = null;
        }
    }
}
