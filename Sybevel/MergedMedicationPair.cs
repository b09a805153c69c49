/*
 * Works out how closely one medication record agrees with an extracted medication record, and
 * stores the result as combined MatchType flags. The static constructor turns three synonym tables
 * (number words, unit patterns and dosing frequencies) into anchored regexes once for the type.
 * Each pair's constructor then compares name, dosage value, dosage unit and frequency through
 * IsSynonymTo. Two values agree when their tokenized forms are equal, or when both fully match the
 * same synonym entry. After construction the pair only exposes the two records and the flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sybevel
{
    internal struct MergedMedicationPair
    {
        /// <summary>
        /// Each entry pairs a digit string with its Norwegian word forms; since the regexes are
        /// anchored, "3" and "tre" both match "(3|tre)", while "13" matches only "(13|tretten)".
        /// </summary>
        private static List<string> DOSAGE_VALUE_SYNONYMS = new List<string>                
                {
                    "(1|e(n|tt))",
                    "(2|to)",
                    "(3|tre)",
                    "(4|fire)",
                    "(5|fem)",
                    "(6|seks)",
                    "(7|s(yv|ju))",
                    "(8|åtte)",
                    "(9|ni)",
                    "(10|ti)",
                    "(11|el(le)?ve)",
                    "(12|tolv)",
                    "(13|tretten)",
                    "(14|fjorten)",
                    "(15|femten)",
                    "(16|seksten)",
                    "(17|s[øy]tten)",
                    "(18|atten)",
                    "(19|nitten)",
                    "(20|t(jue|yve))",
                    "(30|tre(tti|dve))",
                    "(40|førti)",
                    "(50|femti)",
                    "(60|seksti)",
                    "(70|s[øy]tti)",
                    "(80|åtti)",
                    "(90|nitti)",
                    "(100|hundre)"
                };
        /// <summary>
        /// Prefixed units are listed before the bare base units; the order only decides which entry
        /// is tried first, because IsSynonymTo returns at the first entry both texts match.
        /// </summary>
        private static List<string> DOSAGE_UNIT_SYNONYMS = new List<string>
                {
                    ExtDosageUnit.MICRO_PATTERN + ExtDosageUnit.GRAM_PATTERN,
                    ExtDosageUnit.MILLI_PATTERN + ExtDosageUnit.GRAM_PATTERN,
                    ExtDosageUnit.NANO_PATTERN + ExtDosageUnit.GRAM_PATTERN,
                    ExtDosageUnit.MICRO_PATTERN + ExtDosageUnit.LITER_PATTERN,
                    ExtDosageUnit.MILLI_PATTERN + ExtDosageUnit.LITER_PATTERN,
                    ExtDosageUnit.NANO_PATTERN + ExtDosageUnit.LITER_PATTERN,
                    ExtDosageUnit.GRAM_PATTERN,
                    ExtDosageUnit.LITER_PATTERN,
                    ExtDosageUnit.IE_PATTERN,
                    ExtDosageUnit.PERCENT_PATTERN,
                    ExtDosageUnit.DROP_PATTERN,
                    ExtDosageUnit.UNIT_PATTERN,
                    ExtDosageUnit.INHALATION_PATTERN,
                    ExtDosageUnit.CAPSULE_PATTERN,
                    ExtDosageUnit.TABLET_PATTERN
                };
        /// <summary>
        /// Entries overlap: "x 1" matches both the daglig entry and the morgen entry, yet "daglig"
        /// and "morgen" share no entry, so they are not synonyms of each other.
        /// </summary>
        private static List<string> FREQUENCY_SYNONYMS = new List<string>
                {
                    "(vesp(er|\\.)|aften)",
                    "(1 )?(x 1|daglig)",
                    "((1 ?)?x 1|1 \\+ 0 \\+ 0|morgen)",
                    "(0 \\+ 0 \\+ 1|kveld)",
                    "(1 )?x 2",
                    "(1 )?x 3",
                    "(1 )?x 4"
                };
        /// <summary>
        /// Filled by the static constructor from the string lists above, in the same order.
        /// </summary>
        private static List<Regex> DOSAGE_VALUE_SYNONYMS_RE;
        private static List<Regex> DOSAGE_UNIT_SYNONYMS_RE;
        private static List<Regex> FREQUENCY_SYNONYMS_RE;

        /// <summary>
        /// Static field initializers run before this body, so the string lists are already filled
        /// here; wrapping each pattern in ^ and $ means only a whole normalized text can match.
        /// </summary>
        static MergedMedicationPair()
        {
            DOSAGE_VALUE_SYNONYMS_RE = new List<Regex>();
            DOSAGE_UNIT_SYNONYMS_RE = new List<Regex>();
            FREQUENCY_SYNONYMS_RE = new List<Regex>();

            foreach (string _DOSAGE_UNIT in DOSAGE_VALUE_SYNONYMS)
            {
                DOSAGE_VALUE_SYNONYMS_RE.Add(new Regex("^" + _DOSAGE_UNIT + "$"));
            }

            foreach (string _DOSAGE_UNIT in DOSAGE_UNIT_SYNONYMS)
            {
                DOSAGE_UNIT_SYNONYMS_RE.Add(new Regex("^" + _DOSAGE_UNIT + "$"));
            }

            foreach (string _FREQUENCY in FREQUENCY_SYNONYMS)
            {
                FREQUENCY_SYNONYMS_RE.Add(new Regex("^" + _FREQUENCY + "$"));
            }
        }

        private LiBMedication libMedication;
        private ExtractedMedication extractedMedication;
        private MatchType matchType;

        internal MergedMedicationPair(LiBMedication libMedication, ExtractedMedication extractedMedication)
        {
            this.libMedication = libMedication;
            this.extractedMedication = extractedMedication;
            this.matchType = MatchType.NoMatch;

            // The name flag only requires both names to be present; the name texts are not
            // compared here.
            if (libMedication.Name != null && extractedMedication.Name != null)
            {
                matchType |= MatchType.NameMatch;
            }

            // A failed comparison ORs in 0 and leaves the flags unchanged, so the final value is
            // the union of every field that agreed.
            matchType |= IsSynonymTo(libMedication.DosageValue, extractedMedication.DosageValue, DOSAGE_VALUE_SYNONYMS_RE) ? MatchType.DosageValueMatch : 0;
            matchType |= IsSynonymTo(libMedication.DosageUnit, extractedMedication.DosageUnit, DOSAGE_UNIT_SYNONYMS_RE) ? MatchType.DosageUnitMatch : 0;
            matchType |= IsSynonymTo(libMedication.Frequency, extractedMedication.Frequency, FREQUENCY_SYNONYMS_RE) ? MatchType.FrequencyMatch : 0;
        }

        /// <summary>
        /// Both inputs are tokenized and rejoined with single spaces, and that joined form is what
        /// the equality test and the regexes see.
        /// </summary>
        private bool IsSynonymTo(string text1, string text2, List<Regex> synonymRegexps)
        {
            // fornorm tekst for å best sammenligne tall mot tekst, spesielt jo mot jO
            if (text1 != null)
            {
                text1 = String.Join(" ", UtilsFactory.tokenizer.tokenizeWithoutType(text1, false, false, true).ToArray());
            }
            if (text2 != null) {
                text2 = String.Join(" ", UtilsFactory.tokenizer.tokenizeWithoutType(text2, false, false, true).ToArray());
            }

            if (text1 == text2) return true; // inkl begge null
            // her er det en eller begge null. Hvis en av dem er null, returner false.
            if (text1 == null || text2 == null) return false;
            // her er begge ikke null.
            foreach (Regex synonymRegexp in synonymRegexps)
            {
                // Both texts must match the same entry: with the value table, "3" and "tre" both
                // match ^(3|tre)$ and give true, while "3" and "4" never share an entry and fall
                // through to false.
                if (synonymRegexp.Match(text1).Success && synonymRegexp.Match(text2).Success)
                {
                    return true;
                }
            }

            return false;
        }

        internal LiBMedication LiBMedication
        {
            get { return libMedication; }
        }

        internal ExtractedMedication ExtractedMedication
        {
            get { return extractedMedication; }
        }

        internal MatchType MatchType
        {
            get { return matchType; }
        }
    }
}
