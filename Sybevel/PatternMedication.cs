/*
 * Builds the medication-name regular expression from names loaded by FEST.ReadFESTMedicationsFile
 * plus customMedicationNames. Refresh runs from the static constructor and can be called again; it
 * replaces every derived collection. For each name it emits an alternative for each leading-token
 * prefix and maps the prefix text to the name's dictionary value. MedicationPattern joins those
 * alternatives into a MEDICATION group followed by optional suffix words, so custom names must be
 * added before Refresh for them to be matched. Callers that hold references from an earlier
 * Refresh keep the old contents.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Sybevel
{
    internal static class PatternMedication
    {
        internal static Dictionary<String, String> medicationNames;
        /// <summary>
        /// When a custom name is also a FEST name, the FEST value is used.
        /// </summary>
        internal static Dictionary<String, String> customMedicationNames = new Dictionary<string, string>();

        /// <summary>
        /// StringDictionary stores its keys lower-cased, so lookups in both of these ignore case.
        /// </summary>
        internal static StringDictionary tokenizedMedicationNames;
        internal static StringDictionary tokenizedMedicationNamesLower;

        /// <summary>
        /// The first list holds regex alternatives and is re-sorted at the end of Refresh; the
        /// second holds the same prefixes as escaped plain text, left in generation order.
        /// </summary>
        internal static List<String> medicationNameTokens;
        internal static List<String> medicationNameTokensRaw;

        /// <summary>
        /// Names whose first token is in this list get no one-token prefix. List.Contains is
        /// case-sensitive, which is why both letter cases are listed.
        /// </summary>
        private static List<String> NOT_UNARY_MEDICATION_STARTS = new List<string>(
            new String[] { 
                "A", 
                "a", 
                "Alle", 
                "Armour", 
                "B", 
                "b", 
                "Beet", 
                "Bss", 
                "C", 
                "c", 
                "CRH", 
                "d", 
                "D", 
                "Faktor", 
                "Flow", 
                "Glukose", 
                "Hvit", 
                "Kan", 
                "Kombinasjoner", 
                "Levotyroksin", 
                "Medisinsk", 
                "NT", 
                "OFA", 
                "Red", 
                "Silver", 
                "SPT", 
                "Sterilt", 
                "Sterk", 
                "True", 
                "Vitamin"});

        /// <summary>
        /// Copied into medicationsNotApplicableForCorrection on every Refresh. StringDictionary
        /// keys ignore case, so two entries differing only in case would make Add throw.
        /// </summary>
        private static List<String> MEDICATIONS_NOT_APPLICABLE_FOR_CORRECTION = new List<string>(
            new String[] {
            "Adagen", 
            "allergo", 
            "allergy", 
            "alli", 
            "Artiss", 
            "A-vitamin", 
            "Balance", 
            "Burana", 
            "Diane", 
            "Emla", 
            "Eter", 
            "E-vitamin", 
            "Fase", 
            "Femar", 
            "Glukos", 
            "Kreon", 
            "Haldol", 
            "infeksjon", 
            "Lastin", 
            "Link", 
            "Marzine", 
            "Metex", 
            "Mobic", 
            "Pabal", 
            "Pinex", 
            "Prograf", 
            "Telfast", 
            "Termo", 
            "Velbe", 
            "Viagra", 
            "Videne", 
            "Viper", 
            "Visken", 
            "Vival", 
            "Samin", 
            "Yellox"});

        internal static StringDictionary medicationsNotApplicableForCorrection;

        static PatternMedication()
        {
            Refresh();
        }

        internal static void Refresh()
        {
            // A fresh dictionary each time keeps Add from hitting keys left over from the previous
            // Refresh.
            medicationsNotApplicableForCorrection = new StringDictionary();

            foreach (String medication in MEDICATIONS_NOT_APPLICABLE_FOR_CORRECTION)
            {
                medicationsNotApplicableForCorrection.Add(medication, null);
            }

            medicationNames = new Dictionary<string, string>();
            tokenizedMedicationNames = new StringDictionary();
            tokenizedMedicationNamesLower = new StringDictionary();

            FEST.ReadFESTMedicationsFile(medicationNames);

            String[] names = medicationNames.Keys.Select(o => o.ToString()).ToArray();

            // Add custom names.
            names = names.Concat(customMedicationNames.Keys.Select(o => o.ToString()).ToArray()).ToArray();

            // Sorting in descending order decides which name writes each shared prefix last at the
            // mapping step below. Example: for names "X Z" and "X Y", "X Z" comes first, so the
            // prefix "X" ends up mapped to the value of "X Y".
            Array.Sort(names);
            Array.Reverse(names);

            StringBuilder rawSB = new StringBuilder();
            StringBuilder rawTokenizedSB = new StringBuilder();

            medicationNameTokens = new List<string>();
            medicationNameTokensRaw = new List<string>();

            foreach (String name in names)
            {
                var tokenArray = name.Split(' ');
                // i counts down from the full token count to j. "p q r" yields "p q r", "p q" and
                // "p". If the first token is listed, the loop stops at two tokens, and a
                // single-token listed name produces nothing at all.
                for (int j = (NOT_UNARY_MEDICATION_STARTS.Contains(tokenArray[0]) ? 2 : 1), i = tokenArray.Length; i >= j; i--)
                {
                    rawSB.Append("(?:");
                    foreach (String t in tokenArray.Take(i))
                    {
                        // Before the first token the builder holds only "(?:", so a length over 3
                        // means a token is already in; the plain-text builder takes its space at
                        // the same points.
                        if (rawSB.Length > 3)
                        {
                            rawSB.Append(@"\s");
                            rawTokenizedSB.Append(" ");
                        }
                        rawSB.Append(TokenHelpers.TRP(Regex.Escape(t)));
                        rawTokenizedSB.Append(Regex.Escape(t));
                    }
                    rawSB.Append(")");

                    medicationNameTokens.Add(rawSB.ToString());
                    medicationNameTokensRaw.Add(rawTokenizedSB.ToString());

                    String s = rawTokenizedSB.ToString();

                    // When several names share a prefix, the one processed last overwrites the
                    // entry.
                    tokenizedMedicationNames[s] = medicationNames.ContainsKey(name) ? medicationNames[name] : customMedicationNames[name];
                    tokenizedMedicationNamesLower[s.ToLower()] = medicationNames.ContainsKey(name) ? medicationNames[name] : customMedicationNames[name];

                    rawSB.Length = 0;
                    rawTokenizedSB.Length = 0;
                }
            }

            // A regex alternation takes the first alternative that lets the whole match succeed,
            // so this descending order decides which name alternative is preferred in
            // MedicationPattern.
            medicationNameTokens.Sort();
            medicationNameTokens.Reverse();
        }

        /// <summary>
        /// The alternatives are joined on every call, so the result follows the latest Refresh.
        /// Placeholder {2} is the optional suffix word directly after the name, and {1} the
        /// optional method or increase phrase after it. Like the other patterns, the layout needs
        /// RegexOptions.IgnorePatternWhitespace.
        /// </summary>
        internal static String MedicationPattern()
        {
            return String.Format(CultureInfo.InvariantCulture, 
                @"
                    (?<MEDICATION>
                        {0}
                    )
                    (?:
                        \s
                        ({2})
                    )?
                    (
                        \s
                        (
                            {1}
                        )
                    )?
                ", 
                String.Join("|", medicationNameTokens.ToArray()), 
                String.Join("|", new String[] {
                    PatternMethod.methodPattern, 
                    @"(" + TokenHelpers.TRP(@"økes") + @"\s)?" + TokenHelpers.TRP(@"til")
                }), 
                String.Join("|", new String[] {
                    TokenHelpers.TRP(@"sa"), 
                    TokenHelpers.TRP(@":"),
                    TokenHelpers.TRP(@"2care4")
                }));
        }
    }
}
