/*
 * Pairs medications from a LiB list with extracted medications and returns the pairs as a
 * MergedMedications. Every LiB and extracted combination whose ATC codes match or whose names
 * overlap becomes a candidate, scored by edit distance. Candidates are then taken greedily from
 * the lowest score, and each medication is used at most once. The output lists the LiB items in
 * input order, with unmatched ones paired to an empty ExtractedMedication, and then each unmatched
 * extracted item paired to an empty LiBMedication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Sybevel
{
    internal class MedicationLiBMerger
    {
        /// <summary>
        /// CompareMedications looks these up by reflection on both medication types and casts the
        /// values to String, so each name must exist as a string property. The order also fixes the
        /// order of the fields in the joined comparison strings.
        /// </summary>
        private String[] PROPERTY_NAMES = new string[] { "Name", "DosageValue", "DosageUnit", "Frequency" };
        /// <summary>
        /// One scored pairing; a lower Rank means the two medications are more alike.
        /// </summary>
        private struct MatchCandidate
        {
            internal Int32 Rank;
            internal ExtractedMedication ExtractedMedication;
            internal LiBMedication LiBMedication;
            internal MatchCandidate(Int32 rank, ExtractedMedication extractedMedication, LiBMedication libMedication)
            {
                Rank = rank;
                ExtractedMedication = extractedMedication;
                LiBMedication = libMedication;
            }
        }

        /// <summary>
        /// OrderBy is stable, so candidates with equal rank keep the order in which they were
        /// generated: LiB outer, extracted inner. Example: LiB A and B, extracted X, where A–X
        /// scores 3 and B–X scores 1; B takes X, and A is output with an empty extracted
        /// medication.
        /// </summary>
        internal MergedMedications Merge(List<LiBMedication> libMedications, List<ExtractedMedication> extractedMedications)
        {
            MergedMedications mergedMedications = new MergedMedications(null);

            List<MatchCandidate> candidates = new List<MatchCandidate>();
            // Both dictionaries serve as sets of medications already used. Key equality is
            // whatever the medication types define, so two items that count as equal keys can be
            // matched only once between them.
            Dictionary<ExtractedMedication, bool> _extractedMedicationsPaired = new Dictionary<ExtractedMedication, bool>();
            Dictionary<LiBMedication, MergedMedicationPair> _libMedicationMap = new Dictionary<LiBMedication, MergedMedicationPair>();

            foreach (LiBMedication libMedication in libMedications)
            {
                foreach (ExtractedMedication extractedMedication in extractedMedications)
                {
                    if (IsNameOverlap(libMedication, extractedMedication))
                    {
                        candidates.Add(new MatchCandidate(CompareMedications(libMedication, extractedMedication), extractedMedication, libMedication));
                    }
                }
            }

            // Greedy assignment: a pair is taken only if neither side has been claimed by a
            // better-ranked candidate.
            foreach (MatchCandidate candidate in candidates.OrderBy(o => o.Rank))
            {
                if (!_extractedMedicationsPaired.ContainsKey(candidate.ExtractedMedication) && !_libMedicationMap.ContainsKey(candidate.LiBMedication))
                {
                    _libMedicationMap[candidate.LiBMedication] = new MergedMedicationPair(candidate.LiBMedication, candidate.ExtractedMedication);
                    _extractedMedicationsPaired[candidate.ExtractedMedication] = true;
                }
            }

            // Iterating the original list, not the map, keeps the output in LiB input order.
            foreach (LiBMedication libMedication in libMedications)
            {
                if (_libMedicationMap.ContainsKey(libMedication))
                {
                    mergedMedications.AddPair(_libMedicationMap[libMedication]);
                }
                else
                {
                    mergedMedications.AddPair(libMedication, new ExtractedMedication());
                }
            }

            // Extracted medications that no candidate claimed are appended after all LiB entries.
            foreach (ExtractedMedication extractedMedication in extractedMedications)
            {
                if (!_extractedMedicationsPaired.ContainsKey(extractedMedication))
                {
                    mergedMedications.AddPair(new LiBMedication(), extractedMedication);
                }
            }

            return mergedMedications;
        }

        /// <summary>
        /// Equal non-empty ATC codes count as a match on their own. Otherwise only the shorter name's token
        /// count is compared, so "Paracet" overlaps "Paracet mixtur" while "Paracet" and "Pinex" do
        /// not.
        /// </summary>
        private Boolean IsNameOverlap(Medication med1, Medication med2)
        {
            if (!String.IsNullOrEmpty(med1.ATCCode) && med1.ATCCode.ToLower() == med2.ATCCode.ToLower())
            {
                return true;
            }
            // Split() with no arguments cuts on any whitespace and keeps empty entries, so leading
            // or doubled spaces produce empty tokens that must line up as well.
            string[] tokens1 = med1.Name.Split();
            string[] tokens2 = med2.Name.Split();

            for (int i = 0, nrTokensToMatch = Math.Min(tokens1.Length, tokens2.Length); i < nrTokensToMatch; i++)
            {
                if (tokens1[i].ToLower() != tokens2[i].ToLower())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the Levenshtein distance over Name, DosageValue, DosageUnit and Frequency joined
        /// in that order. Each pair of values is padded to equal length so that a difference in one
        /// field does not shift the others. With equal non-empty ATC codes Name and Frequency are left out,
        /// so only the dose decides the rank.
        /// </summary>
        private Int32 CompareMedications(Medication libMed, Medication extMed)
        {
            StringBuilder compString1 = new StringBuilder();
            StringBuilder compString2 = new StringBuilder();
            foreach (string property in PROPERTY_NAMES)
            {
                if ((property == "Name" || property == "Frequency") && !String.IsNullOrEmpty(libMed.ATCCode) && libMed.ATCCode.ToLower() == extMed.ATCCode.ToLower())
                {
                    // Just ignore.
                }
                else
                {
                    // Each property value is read by reflection, including non-public properties,
                    // run through the shared tokenizer and rejoined with single spaces before the
                    // two sides are compared.
                    string s1 = String.Join(" ",
                        UtilsFactory.tokenizer.tokenizeWithoutType(
                            (String)libMed.GetType().GetProperty(
                                property, 
                                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy
                                ).GetValue(libMed, null), 
                            false, false, true
                            ).ToArray()
                        );

                    String s2 = String.Join(" ",
                        UtilsFactory.tokenizer.tokenizeWithoutType(
                            (String)extMed.GetType().GetProperty(
                                property, 
                                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy
                                ).GetValue(extMed, null), 
                            false, false, true
                            ).ToArray()
                        );

                    // Example: names of length 3 and 5 are both padded to 5, so the DosageValue
                    // text starts at index 5 in both strings.
                    int maxLen = Math.Max(s1.Length, s2.Length);

                    compString1.Append(s1.PadRight(maxLen));
                    compString2.Append(s2.PadRight(maxLen));
                }
            }

            // A result of 0 means the padded strings are identical; Merge sorts candidates by this
            // value in ascending order.
            return Utils.LevenshteinDistance(compString1.ToString(), compString2.ToString());
        }

        /// <summary>
        /// Returns the name's leading-token prefixes from longest to shortest: "a b c" gives "a b
        /// c", "a b" and "a". Splitting is on single spaces only, and an empty name gives one empty
        /// string.
        /// </summary>
        private List<string> GenerateAlternativeRepresentations(String name)
        {
            List<string> names = new List<string>();
            StringBuilder tokens = new StringBuilder();

            string[] tokensArray = name.Split(' ');

            for (int i = tokensArray.Length; i >= 1; i--)
            {
                foreach (string t in tokensArray.Take(i))
                {
                    if (tokens.Length > 0)
                    {
                        tokens.Append(" ");
                    }
                    tokens.Append(t);
                }
                names.Add(tokens.ToString());
                // Clears the builder so the next, shorter prefix starts from scratch.
                tokens.Length = 0;
            }
            return names;
        }
    }
}
