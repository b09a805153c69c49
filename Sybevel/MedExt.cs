/*
 * Turns free medication text into medications and merges them with the medications listed in an
 * input XML document, returning the merged result as an XML string. Each public entry point runs
 * the same pipeline. The tokenizer's output goes to SentenceSplitter.split, and each sentence is
 * cut down to its token strings. PLOMessageType picks a layout code from those strings,
 * MedicationParser.Parse extracts medications using that code, and medicationLiBMerger.Merge pairs
 * them with the LiB medications before MergeResults serializes everything. MergedMedications and
 * ExtractedMedication hold and write out the pairs, PatternDosage builds regular expression text
 * for dosage values and units, and SentenceSplitter groups typed tokens into sentences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace Sybevel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through IMedExt, and the
    /// fixed Guid gives the COM class a stable identifier.
    /// </summary>
    [Guid("EDD373B3-9E33-4A23-9A15-68535EFA382E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class MedExt : IMedExt
    {
        /// <summary>
        /// These two instances are shared by every call on this object instead of being created per
        /// call.
        /// </summary>
        private SentenceSplitter sentenceSplitter = new SentenceSplitter();
        private MedicationLiBMerger medicationLiBMerger = new MedicationLiBMerger();
        /// <summary>
        /// PLOMessageType compares whole sentences against these lists with SequenceEqual. That
        /// comparison is ordinal and case-sensitive, so a sentence must equal a list token for
        /// token, in the same order.
        /// </summary>
        private List<string> ploMatchSentence1 = new List<string> { "Atc" };
        private List<string> ploMatchSentence2 = new List<string> { "Bruk", "og", "dosering" };
        private List<string> ploMatchSentence3 = new List<string> { "Start", "og", "slutt" };
        private List<string> plo2MatchSentence1 = new List<string> { "Start", "Sep", ".", "Navn", "Form", "Sterke", "Forordning", "Dosering", "Merknad" };
        /// <summary>
        /// Match is not anchored, so this finds a date such as 2015-03-07 anywhere inside a token.
        /// IgnoreCase has no effect on these digit-only characters.
        /// </summary>
        private Regex plo3DateRe = new Regex("20\\d\\d-[01]\\d-[0-3]\\d",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        // Called from the native interface
        public string mergeLiBWithText(
            string xml,
            string medicationText,
            string festVersion = null)
        {
            // Only the exact, case-sensitive value "hdir" sets the flag; null or any other value
            // leaves it false. The flag reaches ToXMLString only on success, because both error
            // paths pass false.
            bool festHDIRRMV = false;

            if (festVersion == "hdir")
            {
                festHDIRRMV = true;
            }

            string mergeResults = "";
            // Declared outside the try so that both catch blocks can report whatever sentences
            // were built before the failure. If the input XML fails first, the list is still
            // empty, because splitting has not run yet.
            List<List<string>> sentences = new List<List<string>>();

            try
            {
                LiB lib = new LiB(xml);
                List<List<List<string>>> sentenceLists = sentenceSplitter.split(UtilsFactory.tokenizer.tokenize(medicationText, false, false, true));

                foreach (List<List<string>> sentenceList in sentenceLists)
                {
                    // Keeps only the token text at index 0 and drops the type tag. For example,
                    // the pairs [text "Atc", tag T] become the sentence ["Atc"].
                    sentences.Add((from s in sentenceList select s[0]).ToList());
                }
                // The steps run in this order: the layout code is computed from the sentences,
                // Parse uses it, and the parsed medications are merged with the LiB medications.
                // The result is wrapped with a success flag of true and an empty message.
                mergeResults = new MergeResults(
                    medicationLiBMerger.Merge(lib.LiBMedications,
                    MedicationParser.Parse(sentences, PLOMessageType(sentences))),
                    sentences, 
                    true, "").ToXMLString(festHDIRRMV);
            }
            catch (XmlException e)
            {
                // XmlException is caught before the general Exception, which would otherwise
                // absorb it. Both handlers return an empty match list, the sentences built so far,
                // a false flag and a message prefixed by the kind of failure.
                mergeResults = new MergeResults(new MergedMedications(), sentences, false, "Illegal input XML: " + e.Message).ToXMLString(false);
            }
            catch (Exception e)
            {
                mergeResults = new MergeResults(new MergedMedications(), sentences, false, "Something unexpected happened: " + e.Message).ToXMLString(false);
            }
            return mergeResults;
        }

        /// <summary>
        /// Scans the sentences in order and returns at the first index where a type matches; at
        /// each index, type 1 is tested before 2 and 3. Type 1 needs the three ploMatchSentence
        /// lists on consecutive sentences, and type 2 needs a sentence equal to plo2MatchSentence1.
        /// Type 3 needs a single-token sentence containing a date, followed by a non-empty sentence
        /// ending in ")". Zero is returned when nothing matches, which includes an empty list.
        /// </summary>
        private int PLOMessageType(List<List<string>> sentences)
        {
            for (int i = 0; i < sentences.Count; i++)
            {
                if (sentences[i].SequenceEqual(ploMatchSentence1))
                {
                    // The i + 2 bound keeps the lookahead inside the list when "Atc" is one of the
                    // last two sentences. In that case the scan falls through to the type 2 and
                    // type 3 tests at the same index.
                    if (i + 2 < sentences.Count &&
                        sentences[i + 1].SequenceEqual(ploMatchSentence2) &&
                        sentences[i + 2].SequenceEqual(ploMatchSentence3))
                    {
                        return 1;
                    }
                }
                if (sentences[i].SequenceEqual(plo2MatchSentence1))
                {
                    return 2;
                }
                // Example: the sentences [["2015-03-07"], ["a", "b", ")"]] return 3 at index 0.
                if (sentences[i].Count == 1 && plo3DateRe.Match(sentences[i][0]).Success)
                {
                    // The Count > 0 guard is needed because reading index Count - 1 of an empty
                    // sentence would throw.
                    if (i + 1 < sentences.Count && sentences[i + 1].Count > 0)
                    {
                        // An empty next sentence does not match type 3.
                        if (sentences[i + 1][sentences[i + 1].Count - 1] == ")")
                        {
                            return 3;
                        }
                    }
                }
            }
            return 0;
        }

        // Called from the native interface
        public string mergeLiBWithTextSX(
            string xml,
            string medicationText,
            string festVersion = null)
        {
            // Runs the normal merge, then rewrites the resulting XML as text, so it depends on the
            // exact tag spelling that MergeResults produces.
            string xmlString = mergeLiBWithText(xml, medicationText, festVersion);

            // Adds the vi: prefix to listed element names in both opening and closing tags, so
            // <status> becomes <vi:status> and </status> becomes </vi:status>. The lookahead
            // requires the name to be followed only by optional spaces, an optional "/" and ">".
            // Tags with attributes, or with unlisted names, are left unchanged.
            xmlString = Regex.Replace(xmlString, "(\\</?)(?=(atcCode|dosageValue|dosageUnit|endPos|epjId|frequency|inputTextRTFMarkup|inputText|libOverlap|matches|matchConfidence|matchItem|matchType|medicationText|medicationLiB|medication|statusText|startPos|status) */?\\>)", "$1vi:");
            // Runs after the renaming because it looks for the already prefixed name. Every
            // attribute-free libOverlap opening tag gets the xmlns:vi declaration, so the prefixed
            // names inside it resolve.
            xmlString = Regex.Replace(xmlString, "(\\<vi:libOverlap)\\>", "$1 xmlns:vi=\"http://www.sybevel.no/epjloeftet/output/2012/10/10\">");
            return xmlString;
        }
        // Called from the native interface
        public string mergeLiBWithTextAlt(
            string xml,
            string medicationText,
            string festVersion = null)
        {
            // The caller's festVersion is ignored: "hdir" is always passed, so the flag is set and
            // the vi: prefixes are applied.
            return mergeLiBWithTextSX(xml, medicationText, "hdir");
        }
        // Called from the native interface
        public bool addNewMedication(string medicationName)
        {
            // An empty name is rejected before it reaches the parser. Any exception thrown while
            // adding is reported as false.
            if (medicationName.Length == 0) return false;
            try
            {
                return MedicationParser.AddCustomMedication(medicationName, "");
            }
            catch (Exception) { return false; }
        }

        public bool removeNewMedication(string medicationName)
        {
            // Mirrors addNewMedication: an empty name returns false, and an exception during
            // removal becomes false.
            if (medicationName.Length == 0) return false;
            try
            {
                return MedicationParser.RemoveCustomMedication(medicationName, "");
            }
            catch (Exception) { return false; }
        }

        public string[] dumpNewMedications()
        {
            // Unlike add and remove, this method and restoreNewMedications have no exception
            // handling, so parser exceptions reach the caller.
            return MedicationParser.DumpCustomMedications();
        }

        public bool restoreNewMedications(string[] medicationNames)
        {
            return MedicationParser.RestoreCustomMedications(medicationNames);
        }

        /// <summary>
        /// Splits and parses the text with layout code 0 and no LiB merge. It returns one list of
        /// eight strings per medication, in this order: name, start, end, unit, value, dosage
        /// start, dosage end, frequency. The unit comes before the value. Positions are the raw
        /// StartPos and EndPos, without the TotalPos offset that ToXML adds.
        /// </summary>
        public List<List<string>> testExtraction(string medicationText)
        {
            List<List<string>> sentences = new List<List<string>>();
            List<List<List<string>>> sentenceLists = sentenceSplitter.split(UtilsFactory.tokenizer.tokenize(medicationText, false, false, true));

            foreach (List<List<string>> sentenceList in sentenceLists)
            {
                sentences.Add((from s in sentenceList select s[0]).ToList());
            }

            List<ExtractedMedication> extMed = MedicationParser.Parse(sentences, 0);

            List<List<string>> returnString = new List<List<string>>();

            foreach (ExtractedMedication e in extMed)
            {
                returnString.Add(new List<string> {e.Name, 
                                                    e.StartPos.ToString(),
                                                    e.EndPos.ToString(),
                                                    e.DosageUnit,
                                                    e.DosageValue,
                                                    e.DosageStartPos.ToString(),
                                                    e.DosageEndPos.ToString(),
                                                    e.Frequency});
            }

            return returnString;
        }

        public string getModifiedText(string medicationText)
        {
            List<List<string>> sentences = new List<List<string>>();
            // An XML document with an empty lib root gives the merge no LiB medications to pair
            // with.
            LiB liB = new LiB("<?xml version=\"1.0\"?><lib xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"></lib>");
            List<List<List<string>>> sentenceLists = sentenceSplitter.split(UtilsFactory.tokenizer.tokenize(medicationText, false, false, true));

            foreach (List<List<string>> sentenceList in sentenceLists)
            {
                sentences.Add((from s in sentenceList select s[0]).ToList());
            }

            // Uses layout code 0 regardless of the text's layout and returns only the inputTextRTF
            // property of the result.
            return new MergeResults(
                    medicationLiBMerger.Merge(liB.LiBMedications,
                    MedicationParser.Parse(sentences, 0)),
                    sentences,
                    true, "").inputTextRTF;
        }

        public List<string> tokenize(string medicationText)
        {
            // Uses the same three flag values as the merge pipeline, but returns only token
            // strings, without types.
            return UtilsFactory.tokenizer.tokenizeWithoutType(medicationText, false, false, true);
        }

        public string getVersion()
        {
            // The version is a fixed string.
            return "1.39";
        }
    }

    /// <summary>
    /// Holds the ordered merge pairs. A list passed to the constructor is kept by reference, so
    /// AddPair also grows the caller's list, and getPairs returns that same live list.
    /// </summary>
    class MergedMedications
    {
        private List<MergedMedicationPair> mergedMedicationPairs;

        internal MergedMedications(
            List<MergedMedicationPair> mergedMedicationPairs = null)
        {
            if (mergedMedicationPairs == null)
            {
                this.mergedMedicationPairs = new List<MergedMedicationPair>();
            }
            else
            {
                this.mergedMedicationPairs = mergedMedicationPairs;
            }
        }

        internal void AddPair(
            LiBMedication liBMedication,
            ExtractedMedication extractedMedication)
        {
            mergedMedicationPairs.Add(new MergedMedicationPair(liBMedication, extractedMedication));
        }

        internal void AddPair(
            MergedMedicationPair mergedMedicationPair)
        {
            mergedMedicationPairs.Add(mergedMedicationPair);
        }

        internal List<MergedMedicationPair> getPairs()
        {
            return mergedMedicationPairs;
        }

        /// <summary>
        /// Builds a matches element with one matchItem per pair, in list order. Each item holds
        /// medicationText, then medicationLiB, then matchType as the enum's integer value, then a
        /// fixed matchConfidence of 100. medicationLiB is left out only when discardEmptyElements
        /// is true and the LiB medication reports IsEmpty.
        /// </summary>
        internal XElement ToXML(bool discardEmptyElements = false)
        {
            XElement matchesElem = new XElement("matches");
            XElement pairElem;
            foreach (MergedMedicationPair p in this.mergedMedicationPairs)
            {
                pairElem = new XElement("matchItem");
                pairElem.Add(p.ExtractedMedication.ToXML("medicationText"));
                if (!(discardEmptyElements && p.LiBMedication.IsEmpty()))
                {
                    pairElem.Add(p.LiBMedication.ToXML("medicationLiB"));
                }
                pairElem.Add(new XElement("matchType", (int)p.MatchType));
                pairElem.Add(new XElement("matchConfidence", 100));
                matchesElem.Add(pairElem);
            }
            return matchesElem;
        }
    }

    /// <summary>
    /// A medication found in the text, together with its position. Both dosage positions default to
    /// -1 when not given, and totalPos is an offset that ToXML adds to the start and end.
    /// </summary>
    class ExtractedMedication : Medication
    {
        private int line;
        private int startPos, endPos;
        private int totalPos;
        private int dosageStartPos, dosageEndPos;

        internal ExtractedMedication(
            string name,
            string atcCode,
            int line,
            int startPos,
            int endPos,
            int totalPos = 0,
            string dosageValue = "",
            string dosageUnit = "",
            string frequency = "",
            int dosageStartPos = -1,
            int dosageEndPos = -1) :
                base(name, atcCode, dosageValue, dosageUnit, frequency) //Calling base class Medication constructor
        {
            this.line = line;
            this.startPos = startPos;
            this.endPos = endPos;
            this.totalPos = totalPos;
            this.dosageStartPos = dosageStartPos;
            this.dosageEndPos = dosageEndPos;
        }

        /// <summary>
        /// Leaves every position at 0. ToXML writes an empty element whenever Name is null.
        /// </summary>
        internal ExtractedMedication()
        {

        }
        internal int Line { get { return line; } }
        internal int StartPos { get { return startPos; } }
        internal int EndPos { get { return endPos; } }
        internal int TotalPos
        {
            get
            {
                return totalPos;
            }
        }
        internal int DosageStartPos { get { return dosageStartPos; } }
        internal int DosageEndPos { get { return dosageEndPos; } }

        internal override XElement ToXML(string elemName = "medicationText")
        {
            if (Name == null)
            {
                return new XElement(elemName);
            }
            else
            {
                // Written positions are absolute: for example, startPos 4 with totalPos 120 is
                // written as 124. Line and the dosage positions are not written.
                return new XElement(elemName,
                new XElement("medication", Name),
                new XElement("atcCode", ATCCode),
                new XElement("dosageValue", DosageValue),
                new XElement("dosageUnit", DosageUnit),
                new XElement("frequency", Frequency),
                new XElement("startPos", startPos + totalPos),
                new XElement("endPos", endPos + totalPos));
            }
        }

        /// <summary>
        /// Equality requires the base Medication to be equal and Line, StartPos, EndPos and
        /// TotalPos to match. The dosage positions are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            ExtractedMedication item = obj as ExtractedMedication;
            return (base.Equals(obj) &&
                item.Line == Line &&
                item.StartPos == StartPos &&
                item.EndPos == EndPos &&
                item.TotalPos == TotalPos);
        }

        public override string ToString()
        {
            // For example, name N, value 500, unit mg and frequency f give <N|500|mg|f>.
            return string.Format("<{0}|{1}|{2}|{3}>", Name, DosageValue, DosageUnit, Frequency);
        }
    }

    /// <summary>
    /// Builds regular expression source strings by concatenation. Static fields are initialized in
    /// textual order, so each pattern must be declared after the patterns it uses. A field
    /// referenced before its initializer has run is still null, and concatenation treats that null
    /// as an empty string.
    /// </summary>
    static class PatternDosage
    {
        /// <summary>
        /// Four alternatives, each made of whitespace-separated parts. The first is a number, "/"
        /// or "og", and another number. The second is a fraction, "-" and a fraction. The third is
        /// a fraction followed by up to two more fractions, each joined by -, + or /. The fourth is
        /// an optional number followed by a range.
        /// </summary>
        internal static string dosageValuePattern =
                string.Join("|",
                TokenHelpers.TRP(ExtDigit.DIGIT_PATTERN) + @"\s" + TokenHelpers.TRP(@"(/|og)") + @"\s" + TokenHelpers.TRP(ExtDigit.DIGIT_PATTERN),
                ExtDigit.DIGIT_FRACTION_PATTERN + @"\s" + TokenHelpers.TRP(@"\-") + ExtDigit.DIGIT_FRACTION_PATTERN,
                ExtDigit.DIGIT_FRACTION_PATTERN + @"(\s" + TokenHelpers.TRP(@"[\-\+/]") + @"\s" + ExtDigit.DIGIT_FRACTION_PATTERN + "){0,2}",
                @"(" + TokenHelpers.TRP(ExtDigit.DIGIT_PATTERN) + @"\s)?" + ExtDigit.DIGIT_RANGE);

        /// <summary>
        /// A listed dosage unit, or a single m, u or µ optionally followed by g or l as a separate
        /// part.
        /// </summary>
        private static string dosageUnitInnerPattern = @"(" + string.Join("|",
            TokenHelpers.TRP(ExtDosageUnit.DOSAGE_UNIT_PATTERN),
            TokenHelpers.TRP("[muµ]") + @"(\s" + TokenHelpers.TRP("[gl]") + ")?") + ")";

        /// <summary>
        /// The same as the inner pattern above, but built on the restricted unit list.
        /// </summary>
        private static string dosageUnitInnerRestrictedPattern = @"(" + string.Join("|",
            TokenHelpers.TRP(ExtDosageUnit.DOSAGE_UNIT_RESTRICTED_PATTERN),
            TokenHelpers.TRP("[muµ]") + @"(\s" + TokenHelpers.TRP("[gl]") + ")?") + ")";

        // Can be used "alone"
        private static string dosageUnitBasePattern =
            @"(" +
            string.Join("|",
            dosageUnitInnerPattern +
            @"(\s" + TokenHelpers.TRP(@"(/|pe?r)") + @"\s" + dosageUnitInnerPattern + ")?") + ")";

        /// <summary>
        /// Unlike the unrestricted base pattern, which accepts "/", "per" or "pr" between two
        /// units, this one accepts only "/".
        /// </summary>
        private static string dosageUnitBaseRestrictedPattern =
            @"(" +
            string.Join("|",
            dosageUnitInnerRestrictedPattern +
            @"(\s" + TokenHelpers.TRP(@"/") + @"\s" + dosageUnitInnerRestrictedPattern + ")?") + ")";

        /// <summary>
        /// A base unit, optionally followed by "per dose", an IE_PATTERN match, or one of the
        /// listed short forms with an optional period. string.Join is given a single value here, so
        /// it returns that value unchanged.
        /// </summary>
        internal static string dosageUnitPattern =
            string.Join("|", dosageUnitBasePattern +
                @"(\s(" + TokenHelpers.TRP(@"per") + @"\s" + TokenHelpers.TRP(@"dose") + "|" +
                          TokenHelpers.TRP(ExtDosageUnit.IE_PATTERN) + "|" +
                          TokenHelpers.TRP(@"(he?|li|b[er]?|c[adlrou]?|n[beai]?|o|fe?|m[gno]|a[glrs]|s[eicr]?|pd?|kr?|t[ic]|v|z[nr]|g[ae]|r[buh]|y)\.?") +

                          @"))?");

        /// <summary>
        /// The same optional tail as dosageUnitPattern, attached to the restricted base unit.
        /// </summary>
        internal static string dosageUnitRestrictedPattern = string.Join("|",
        dosageUnitBaseRestrictedPattern +
            @"(\s(" + TokenHelpers.TRP(@"per") + @"\s" + TokenHelpers.TRP(@"dose") + "|" +
                      TokenHelpers.TRP(ExtDosageUnit.IE_PATTERN) + "|" +
                      TokenHelpers.TRP(@"(he?|li|b[er]?|c[adlrou]?|n[beai]?|o|fe?|m[gno]|a[glrs]|s[eicr]?|pd?|kr?|t[ic]|v|z[nr]|g[ae]|r[buh]|y)\.?") +
              @"))?");

        /// <summary>
        /// A lone ".", "-" or ":" part, or the three-part sequence x, a number, stk.
        /// </summary>
        internal static string dosageNoisePattern =
            @"(" +
            string.Join("|",
            TokenHelpers.TRP(@"[\.\-\:]"),
            TokenHelpers.TRP(@"x") + @"\s" + TokenHelpers.TRP(@"\d+") + @"\s" + TokenHelpers.TRP(@"stk")) + ")";

        /// <summary>
        /// Anchored from start to end, with named groups DOSAGE_VALUE and DOSAGE_UNIT separated by
        /// whitespace. The line breaks and indentation in the template become pattern text. It
        /// therefore matches as laid out only under RegexOptions.IgnorePatternWhitespace, where
        /// that layout is ignored and \s still matches.
        /// </summary>
        internal static string dosagePattern =
            string.Format(CultureInfo.InvariantCulture, @"^
                    (?<DOSAGE_VALUE>
                        {0}
                    )
                    (
                        \s
                        (?<DOSAGE_UNIT>
                            {1}
                        )
                    )
                $",
                    dosageValuePattern,
                    dosageUnitPattern,
            TokenHelpers.TRP(@"[()]"));
    }

    /// <summary>
    /// Groups tokens into sentences. Each token is a list holding the text at index 0 and the type
    /// tag at index 1.
    /// </summary>
    class SentenceSplitter
    {
        /// <summary>
        /// Matches any token containing CRLF; a lone LF does not match. MULTIPLE_NEWLINES_RE needs
        /// the whole token to be two or more CRLF pairs.
        /// </summary>
        private static Regex NEWLINE_RE = new Regex(@"(\r\n)");
        private static Regex MULTIPLE_NEWLINES_RE = new Regex(@"^(\r\n){2,}$");
        /// <summary>
        /// Matches a capitalized word, whitespace, another word and a colon, or any word followed
        /// by a colon and whitespace, as in "Note: ". Each word needs at least two characters.
        /// </summary>
        private static Regex NEWSENTENCE = new Regex("([A-Z])\\w+\\s+([a-zA-Z])\\w+[\\:]|([a-zA-Z])\\w+[\\:]\\s");
        private static string[] QUOTE_START_CHARS = new string[] { "-", "–" };
        private static string[] PUNCTUATION = new string[] { ".", "!", "?" };

        // This function does not use any of the group types (e.g. ALPHA, DIGIT etc).
        internal List<List<List<string>>> alternativeSplit(
            List<List<string>> tokens,
            bool includeMultipleNewlines = true)
        {
            // Sentences are closed by a token that consists only of newlines, and by ".", "!" or
            // "?", which stays as the sentence's last token. With includeMultipleNewlines, the
            // newline token is kept at the end of the sentence it closes.
            List<List<string>> sentence = new List<List<string>>();
            List<List<List<string>>> sentences = new List<List<List<string>>>();

            bool newStart = true;

            foreach (List<string> taggedToken in tokens)
            {
                string token = taggedToken[0]; 
                string tokenType = taggedToken[1]; 

                if (MULTIPLE_NEWLINES_RE.Match(token).Success)
                {
                    if (sentence.Count > 0)
                    {
                        if (includeMultipleNewlines)
                        {
                            sentence.Add(new List<string> { token, tokenType });
                        }
                        sentences.Add(sentence);
                        sentence = new List<List<string>>();
                    }
                    else if (includeMultipleNewlines)
                    {
                        // I don't think we should need an else with an if here.
                        // If we have multiple newlines at the start of the document
                        // (Sentences = []) we shouldn't really add to the sentences...
                        // The logic should never reach this point though...
                        if (sentences.Count > 0)
                        {
                            sentences[sentences.Count - 1].Add(new List<string> { token, tokenType });
                        }
                        else
                        {
                            // A newline block before any sentence becomes a sentence of its own.
                            sentences = new List<List<List<string>>> { new List<List<string>> { new List<string> { token, tokenType } } };
                        }
                    }

                    newStart = true;
                    continue;
                }

                if (sentence.Count > 0 && newStart && (char.IsUpper(token[0]) || QUOTE_START_CHARS.Any(c => c == token)))
                {
                    sentences.Add(sentence);
                    sentence = new List<List<string>>();
                }

                sentence.Add(new List<string> { token, tokenType });

                if (sentence.Count > 0 && PUNCTUATION.Any(c => c == token))
                {
                    sentences.Add(sentence);
                    sentence = new List<List<string>>();
                }
                else if (sentence.Count == 1 && char.IsLower(token[0]) && 
                    sentences.Count > 0 && sentences[sentences.Count - 1][sentences[sentences.Count - 1].Count-1][0] == "?")
                {
                    // OK, so, this part of the selection is for lower cased words...
                    // If we have a lowercased word check if the last word in
                    // the list is a begin quote char.
                    // If it is, we continue merging the new word and the
                    // last to define a sentence.
                    // We do this because in: AB (E?tikk: Blabla)
                    // we don't want "(E?tikk" to be it's own token,
                    // we rather want it together with it's pair: Blabla)
                    List<List<string>> newSentence = sentence.ToList();
                    // A one-token sentence starting in lowercase, right after a sentence ending in
                    // "?", is appended back onto that sentence. For example, ["Is", "it", "?"]
                    // followed by "yes" becomes one sentence. GetRange then builds a new list
                    // without the reopened sentence.
                    sentence = sentences[sentences.Count - 1];
                    sentence.AddRange(newSentence);
                    sentences = sentences.GetRange(0, sentences.Count - 1);
                }
                newStart = false;
            }

            if (sentence.Count > 0)
            {
                sentences.Add(sentence);
            }
            // Empty sentences are dropped here, so the result never contains an empty sentence.
            return sentences.Where(s => s.Count > 0).ToList();
        }

        internal List<List<string>> alternativeSplitWithoutType(
            List<List<string>> tokens)
        {
            List<List<string>> taggedSplit = new List<List<string>>();
            // Uses the default includeMultipleNewlines = true, so newline tokens that close a
            // sentence remain in the output.
            foreach (List<List<string>> s in alternativeSplit(tokens))
            {
                taggedSplit.Add((from j in s select j[0]).ToList());
            }
            return taggedSplit;
        }


        internal List<List<List<string>>> split(
            List<List<string>> tokens)
        {
            List<List<List<string>>> sentences = new List<List<List<string>>>();
            List<List<string>> sentence = new List<List<string>>();

            // Token texts other than NEWLINE-tagged ones are joined with leading commas: tokens a
            // and b give ",a,b". The NEWSENTENCE test runs on that joined string and chooses
            // between the two splitting modes below.
            string s = tokens.Where(t => t[1] != "NEWLINE").Aggregate("", (current, t) => current + "," + t[0]);

            if ( NEWSENTENCE.Match(s).Success )
            {
                for (int i = 0; i < tokens.Count; i++)
                {
                    string token = tokens[i][0];
                    string tokenType = tokens[i][1];

                    // In this mode, a newline ends the sentence only when the next token's text
                    // itself matches NEWSENTENCE; other newlines are dropped. A newline that is
                    // the last token fails the bound and falls to the branches below, where it is
                    // appended like any text.
                    if ( NEWLINE_RE.Match(token).Success && i < tokens.Count - 1 )
                    {
                        string nextToken = tokens[i + 1][0];
                        if ( NEWSENTENCE.Match(nextToken).Success )
                        {
                            sentences.Add(sentence);
                            sentence = new List<List<string>>();
                        }
                    } else if ( sentence.Any() )
                    {
                        // Every later token is appended, after a space, to the text of the
                        // sentence's first token, so each sentence holds one element carrying the
                        // whole run and the first token's tag. That element is a new list built
                        // below, so the input tokens are not changed.
                        sentence[0][0] += ' ' + token;
                    } else 
                    {
                        sentence.Add(new List<string> { token, tokenType });
                    }
                }
            }
            else
            {
                foreach (List<string> token_type in tokens)
                {
                    var token = token_type[0];
                    var tokenType = token_type[1];

                    // In this mode, every CRLF-containing token closes the sentence and is
                    // dropped. Unlike alternativeSplit, empty sentences are kept, so two newline
                    // tokens in a row leave an empty sentence between them.
                    if (NEWLINE_RE.Match(token).Success)
                    {
                        sentences.Add(sentence);
                        sentence = new List<List<string>>();
                        continue;
                    }

                    sentence.Add(new List<string> { token, tokenType });
                }
            }

            // Text after the last newline still forms a final sentence. A trailing newline adds no
            // further empty sentence, because the sentence it opens stays empty.
            if (sentence.Count > 0)
            {
                sentences.Add(sentence);
            }

            return sentences;
        }

        internal List<List<string>> splitWithoutType(List<List<string>> tokens)
        {
            List<List<string>> taggedSplit = new List<List<string>>();
            // Applies the same token-text reduction that MedExt does, keeping index 0 of each
            // token.
            foreach (List<List<string>> s in split(tokens))
            {
                taggedSplit.Add((from j in s select j[0]).ToList());
            }
            return taggedSplit;
        }
    }
}
