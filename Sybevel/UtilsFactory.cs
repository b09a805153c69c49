/*
 * Builds the regular-expression text and lookup tables used to find numbers, ranges, dose
 * frequencies, times of day, weekdays, medication names and administration methods in Norwegian
 * medication text. Most patterns match text in which each token has been serialized by
 * Token.Describe as "±line:pos:text±" and tokens are separated by single whitespace characters;
 * TokenHelpers.TRP wraps a pattern so it matches one such serialized token. FEST fills
 * caller-supplied collections from embedded resource files. PatternMethod loads the method list
 * once, in its static constructor, and turns it into a single pattern. All pattern strings are
 * static and are built when their class is first used.
 */
namespace Sybevel {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Holds one shared Tokenizer that the static constructor creates before the field is first
    /// read.
    /// </summary>
    internal static class UtilsFactory {

        internal static Tokenizer tokenizer;

        static UtilsFactory() {
            tokenizer = new Tokenizer(RegexOptions.IgnoreCase | RegexOptions.Multiline, true, false);
        }

    }

    /// <summary>
    /// Static field initializers run in textual order, and each later pattern concatenates the
    /// earlier ones, so DIGIT_PATTERN must stay first; if it were moved below, the concatenations
    /// would see null, which C# string concatenation treats as empty text.
    /// </summary>
    internal static class ExtDigit {

        /// <summary>
        /// Matches an integer with an optional decimal part of one to four digits after a comma or
        /// period, or the ½ sign; for example "12", "2,5" and "0.125" all match.
        /// </summary>
        internal static string DIGIT_PATTERN = @"(\d+([\,\.]\d{1,4})?|½)";
        /// <summary>
        /// Adds Norwegian number words and ordinals, and digits followed by a period such as "2.";
        /// this is not a verbatim string, so "\\." reaches the regex as an escaped period.
        /// </summary>
        internal static string DIGIT_ORD_PATTERN = @"(" + DIGIT_PATTERN + "|[eéè]n|to|tre|fire|fem|seks|syv|åtte|ni|ti|første|an(dre|nen)|tredje|fjerde|femte|sjette|syvende|åttende|niende|tiende|[1-9]+\\.)";
        /// <summary>
        /// Matches one number token, optionally followed by a "/" token and a second number token,
        /// with an optional leading part of the same form followed by a "-" token; serialized
        /// tokens "1 - 2", "1 / 2" and "1 / 2 - 3" all match, each token separated by one
        /// whitespace character.
        /// </summary>
        internal static string DIGIT_RANGE = @"(" + TokenHelpers.TRP(DIGIT_ORD_PATTERN) + @"(\s" + TokenHelpers.TRP(@"/") + @"\s" + TokenHelpers.TRP(DIGIT_ORD_PATTERN) + @")?\s" + TokenHelpers.TRP(@"\-") + @"\s)?" + TokenHelpers.TRP(DIGIT_ORD_PATTERN) + @"(\s" + TokenHelpers.TRP(@"/") + @"\s" + TokenHelpers.TRP(DIGIT_ORD_PATTERN) + @")?";
        /// <summary>
        /// Same form as a range's single side, but each side may only be a plain number or ½, not a
        /// word or ordinal.
        /// </summary>
        internal static string DIGIT_FRACTION_PATTERN = TokenHelpers.TRP(DIGIT_PATTERN) + @"(\s" + TokenHelpers.TRP(@"/") + @"\s" + TokenHelpers.TRP(DIGIT_PATTERN) + @")?";

    }

    internal static class ExtFrequency {

        /// <summary>
        /// Returns a bare alternation with no enclosing group, so if it is concatenated with other
        /// pattern text the | would also split that neighbouring text.
        /// </summary>
        internal static string JoinedPatterns() {
            return string.Join(@"|", new string[] { FREQUENCY_PATTERN_1, FREQUENCY_PATTERN_2 });
        }


        /// <summary>
        /// Matches two to four single digits joined by - or +, for example "1-0-1" or "1+1+1+1";
        /// unlike the ExtDigit patterns it is not wrapped in TokenHelpers.TRP.
        /// </summary>
        internal static string FREQUENCY_PATTERN_1 = @"\d[-+]\d([-+]\d){0,2}";
        /// <summary>
        /// Matches forms such as "3x2" or "x2"; the x is case-sensitive unless the regex is run
        /// with IgnoreCase.
        /// </summary>
        internal static string FREQUENCY_PATTERN_2 = @"(\d)?x\d";

    }

    internal static class PatternMethod {

        /// <summary>
        /// The field initializer runs before the static constructor body, so this list already
        /// exists when ReadMethodsFile fills it.
        /// </summary>
        private static List<List<string>> tokenizedMethodNames = new List<List<string>>();
        /// <summary>
        /// Set once by the static constructor and read-only in practice afterwards.
        /// </summary>
        internal static string methodPattern;

        static PatternMethod() {
            // The list must be filled before the pattern is built, because CreateMethodPattern
            // reads it.
            FEST.ReadMethodsFile(tokenizedMethodNames);
            methodPattern = CreateMethodPattern();
        }

        private static string CreateMethodPattern() {
            return Utils.CreateWordListPattern(tokenizedMethodNames);
        }

    }

    /// <summary>
    /// A piece of text with the line and position it came from, which can be written as
    /// "±line:pos:text±" and read back with Parse.
    /// </summary>
    internal struct Token {

        /// <summary>
        /// Start and end marks are the same character; Parse uses only the first character of
        /// TOKEN_START to split.
        /// </summary>
        internal static string TOKEN_START = "±";
        internal static string TOKEN_END = "±";
        internal static string TOKEN_SEPARATOR = ":";
        
        string text;
        int line;
        int pos;

        internal Token(string text, int line, int pos) {
            this.text = text;
            this.line = line;
            this.pos = pos;
        }

        internal string Describe() {
            return Token.TOKEN_START + line + Token.TOKEN_SEPARATOR + pos + Token.TOKEN_SEPARATOR + text + Token.TOKEN_END;
        }

        /// <summary>
        /// Tracing "±3:7:mg±": splitting on "±" gives "", "3:7:mg", "", and element 1 is then split
        /// into at most three parts, "3", "7" and "mg". The limit of three keeps any ":" inside the
        /// text, but text containing "±" would be cut short. Non-numeric line or pos values make
        /// Convert.ToInt32 throw.
        /// </summary>
        internal static Token Parse(string reprText) {
            string[] c = reprText.Split(TOKEN_START.ToCharArray()[0])[1].Split(TOKEN_SEPARATOR.ToCharArray(), 3);
            return new Token(c[2], Convert.ToInt32(c[0]), Convert.ToInt32(c[1]));
        }
        
        internal string Text { get { return text; } }
        internal int Line { get { return line; } }
        internal int Pos { get { return pos; } }

    }

    internal static class TokenHelpers {

        /// <summary>
        /// TRP("/") returns "\±\d+:\d+:/\±", matching any serialized token whose text is exactly
        /// "/". The argument is inserted without an added group, so a top-level | inside it would
        /// split the whole token pattern; the callers here pass grouped patterns or ones without
        /// alternation.
        /// </summary>
        internal static string TRP(string regexpPattern) {
            return @"\" + Token.TOKEN_START + @"\d+" + Token.TOKEN_SEPARATOR + @"\d+" + Token.TOKEN_SEPARATOR + regexpPattern + @"\" + Token.TOKEN_END;
        }
    }

    /// <summary>
    /// Loads embedded resource files into caller-supplied collections and adds spelling variants,
    /// so that names written in several ways map to the same value.
    /// </summary>
    internal class FEST {
        /// <summary>
        /// Regex alternatives are tried left to right at each position, so a longer entry that
        /// starts with the same text as a shorter one must be listed before it to win.
        /// </summary>
        private static Regex MEDICATION_TRANSLATE_RE = new Regex(@"(acetylsalisylsyre actavis|actavis|autohaler|calcigran|diskus|\ med\ |lansoprazol|natriumklorid|nycoplus|retard|/hydroklortiazid actavis|tamsulosin hexal|vitamin)", RegexOptions.IgnoreCase | RegexOptions.None);
        /// <summary>
        /// Case-sensitive; matches two or more capitalised word parts written together, such as
        /// "AbcDef".
        /// </summary>
        private static Regex MEDICATION_EXPAND_RE = new Regex(@"([A-ZÆØÅ]+[a-zæøå]{2,})([A-ZÆØÅ]+[a-zæøå]{2,})+");
        /// <summary>
        /// Matches two parts of four or more characters that are neither spaces nor hyphens, joined
        /// by a hyphen, where the second part may also be just "3".
        /// </summary>
        private static Regex MEDICATION_HYPHEN_RE = new Regex(@"([^\s\-]{4,})\-(3|[^\s\-]{4,})");
        private static Regex METHOD_TRANSLATE_RE = new Regex(@"(brusetablett|depottablett|dispergerbar\ tablett|enterotablett|dråper|granulat|tablett\ med\ modifisert\ frisetting|tablett|kapsler|kapsel med modifisert frisetting|kapsel|konsentrat til infusjonsvæske|intravenøst|inhalasjonsaerosol|inhalasjonspulver|inhalasjonsvæske|inhalasjon|injeksjon(svæske)?(, suspensjon)?|liniment,\ oppløsning|infusjon|\ med\ |mikstur|modifisert|munnspray|per\ os|perioperativ|pulver til mikstur|salve|smeltetablett|subcutant|sublingvaltablett|\ til\ |tyggegummi|tyggetablett|vaginaltablett|øyedråper|øyegel)", RegexOptions.IgnoreCase | RegexOptions.None);
        private static Regex MEDICATION_IGNORE_RE = new Regex("(ikke relevant)", RegexOptions.IgnoreCase | RegexOptions.None);

        /// <summary>
        /// Each non-empty resource line must hold a name and an atc value separated by a tab. Each
        /// kept name is stored under itself and with two injection suffixes, then under rewritten,
        /// split and de-hyphenated variants. The dictionary indexer overwrites existing keys, so
        /// the last write for a duplicate name wins.
        /// </summary>
        internal static void ReadFESTMedicationsFile(System.Collections.Generic.Dictionary<string, string> medicationNames) {
            // The resource must be embedded under exactly this name; otherwise the stream is null
            // and the StreamReader constructor throws.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Sybevel.Resources.20190115_fest.txt");
            StreamReader sr = new StreamReader(stream);
            string l = sr.ReadLine();
            while (l != null) {
                if (l.Length > 0) {
                    // A line without a tab leaves parts with one element, and parts[1] then throws
                    // IndexOutOfRangeException.
                    string[] parts = l.Split('\t');
                    string preName = parts[0];
                    string atc = parts[1];
                    if (!MEDICATION_IGNORE_RE.Match(preName).Success) {
                        medicationNames[preName] = atc;
                        medicationNames[preName + "-injeksjoner"] = atc;
                        medicationNames[preName + " - injeksjoner"] = atc;

                        // Exchange substrings
                        if (MEDICATION_TRANSLATE_RE.Match(preName).Success) {
                            // The matched text is lower-cased before the switch, so "Vitamin" and
                            // "VITAMIN" both reach the "vitamin" case; every alternative in the
                            // regex has a case, so each match is replaced.
                            preName = MEDICATION_TRANSLATE_RE.Replace(preName, m => {
                                string s = m.ToString().ToLower();
                                switch (s)
                                {
                                    case "acetylsalisylsyre actavis": return ("acetylsalisylsyre act");
                                    case "actavis": return ("actav");
                                    case "autohaler": return ("inhalator");
                                    case "calcigran": return ("calcigran tabl");
                                    case "diskus": return ("disc.");
                                    case "/hydroklortiazid actavis": return (" / hct act .");
                                    case "lansoprazol": return ("lanzoprasol");
                                    case " med ": return (" m/ ");
                                    case "natriumklorid": return ("nacl");
                                    case "nycoplus": return ("nyco pluss");
                                    case "retard": return ("ret");
                                    case "tamsulosin hexal": return ("tamsulosin hex");
                                    case "vitamin": return ("vit.");
                                }
                                return s;
                            });
                            // The rewritten name is stored as an extra key, and preName keeps the
                            // rewritten form, so the splitting and hyphen steps below work on that
                            // form.
                            medicationNames[preName] = atc;
                        }

                        // Expand words joined together from name
                        if (MEDICATION_EXPAND_RE.Match(preName).Success) {
                            // Regex.Split puts captured groups into the result, so "AbcDef" splits
                            // into "", "Abc", "Def", ""; the empty entries are removed and "Abc
                            // Def" is stored.
                            List<string> parts2 = new List<string>(MEDICATION_EXPAND_RE.Split(preName));
                            parts2.RemoveAll(StringExtensions.IsNullOrWhiteSpace);
                            medicationNames[String.Join(@" ", parts2.ToArray())] = atc;
                        }

                        // Create names without hyphen
                        if (MEDICATION_HYPHEN_RE.Match(preName).Success) {
                            // "abcd-efgh" splits into "", "abcd", "efgh", "" and is stored as
                            // "abcd efgh"; "abcd-3" becomes "abcd 3".
                            List<string> parts2 = new List<string>(MEDICATION_HYPHEN_RE.Split(preName));
                            parts2.RemoveAll(StringExtensions.IsNullOrWhiteSpace);
                            medicationNames[String.Join(@" ", parts2.ToArray())] = atc;
                        }
                    }
                }
                l = sr.ReadLine();
            }
            sr.Close();
            // Not in FEST, but frequently registered
            medicationNames[@"Betolac mixtur"] = "";
            // These extra names, with the one above, map to an empty string because no atc value
            // is known for them.
            medicationNames[@"Nevropro"] = "";
            medicationNames[@"Calogen"] = "";
            medicationNames[@"Calogen jordbær"] = "";
            medicationNames[@"Omega-3"] = "";
            medicationNames[@"Omega 3"] = "";
            medicationNames[@"Omega - 3"] = "";
            medicationNames[@"Nycoplus høy omega - 3 500"] = "";
            medicationNames[@"Zink"] = "";
            medicationNames[@"A Vitamin"] = "";
            medicationNames[@"B Vitamin"] = "";
            medicationNames[@"C Vitamin"] = "";
            medicationNames[@"D Vitamin"] = "";
            medicationNames[@"Ernæringsdrikk"] = "";
            // Alternative spellings not handled by FEST
            if (medicationNames.ContainsKey("Albyl-E")) {
                // Each alias block copies the value of a base name only if that name was loaded
                // from the resource, so a missing base name adds no aliases; keys are compared
                // with whatever comparer the caller's dictionary uses.
                medicationNames["Albyl- E"] = medicationNames["Albyl-E"];
                medicationNames["Albyl -E"] = medicationNames["Albyl-E"];
                medicationNames["Albyl - E"] = medicationNames["Albyl-E"];
                medicationNames["Albyl_E"] = medicationNames["Albyl-E"];
            }
            if (medicationNames.ContainsKey("OxyContin")) {
                medicationNames["Oksycontin"] = medicationNames["OxyContin"];
            }
            if (medicationNames.ContainsKey("Vitamin B12")) {
                medicationNames["Vitamin B-12"] = medicationNames["Vitamin B12"];
                medicationNames["Vitamin-B 12"] = medicationNames["Vitamin B12"];
                medicationNames["Vit. B12"] = medicationNames["Vitamin B12"];
                medicationNames["B12"] = medicationNames["Vitamin B12"];
                medicationNames["B-12"] = medicationNames["Vitamin B12"];
            }
            if (medicationNames.ContainsKey("Vitamin B1")) {
                medicationNames["Vitamin B-1"] = medicationNames["Vitamin B1"];
                medicationNames["Vitamin-B 1"] = medicationNames["Vitamin B1"];
                medicationNames["B1"] = medicationNames["Vitamin B1"];
                medicationNames["B-1"] = medicationNames["Vitamin B1"];
            }
            if (medicationNames.ContainsKey("Vitamin B6")) {
                medicationNames["Vitamin B-6"] = medicationNames["Vitamin B6"];
                medicationNames["Vitamin-B 6"] = medicationNames["Vitamin B6"];
                medicationNames["B6"] = medicationNames["Vitamin B6"];
                medicationNames["B-6"] = medicationNames["Vitamin B6"];
            }
            if (medicationNames.ContainsKey("Vitamin D3")) {
                medicationNames["Vitamin D-3"] = medicationNames["Vitamin D3"];
                medicationNames["Vitamin-D 3"] = medicationNames["Vitamin D3"];
                medicationNames["D-3"] = medicationNames["Vitamin D3"];
                medicationNames["D3"] = medicationNames["Vitamin D3"];
            }
            if (medicationNames.ContainsKey("Casodex")) {
                medicationNames["Casodex Orifarm"] = medicationNames["Casodex"];
            }
            if (medicationNames.ContainsKey("Brulidine")) {
                medicationNames["Brulidlin"] = medicationNames["Brulidine"];
            }
            if (medicationNames.ContainsKey("Laxoberal")) {
                medicationNames["Laxoberaldråper"] = medicationNames["Laxoberal"];
                medicationNames["Laksoberal"] = medicationNames["Laxoberal"];
            }
            if (medicationNames.ContainsKey("Nycoplus B-Tonin")) {
                medicationNames["B-Tonin"] = medicationNames["Nycoplus B-Tonin"];
            }
            if (medicationNames.ContainsKey("Nycoplus Ferro-Retard")) {
                medicationNames["Nycoplus Ferro-Ret"] = medicationNames["Nycoplus Ferro-Retard"];
            }
            if (medicationNames.ContainsKey("Nycoplus B12-vitamin")) {
                medicationNames["Nycoplus B-vitamin"] = medicationNames["Nycoplus B12-vitamin"];
            }
            if (medicationNames.ContainsKey("Nycoplus D-vitamin")) {
                medicationNames["Nyco Pluss D-vitamin"] = medicationNames["Nycoplus D-vitamin"];
            }
            if (medicationNames.ContainsKey("Simvastatin")) {
                medicationNames["Simvastatin Ratiopharm"] = medicationNames["Simvastatin"];
                medicationNames["Simvastatin Ratio"] = medicationNames["Simvastatin"];
            }
            if (medicationNames.ContainsKey("Lisinopril")) {
                medicationNames["Lisinopril ratio tab"] = medicationNames["Lisinopril"];
            }
            if (medicationNames.ContainsKey("Rivotril")) {
                medicationNames["Rivotril Orifarm"] = medicationNames["Rivotril"];
            }
            if (medicationNames.ContainsKey("Ipratropiumbromid")) {
                medicationNames["Ipratropium"] = medicationNames["Ipratropiumbromid"];
            }
            if (medicationNames.ContainsKey("Nitrolingual")) {
                medicationNames["Nitrospray"] = medicationNames["Nitrolingual"];
                medicationNames["Nitrolingual spray"] = medicationNames["Nitrolingual"];
            }
            if (medicationNames.ContainsKey("Methyl Folate")) {
                medicationNames["Folate"] = medicationNames["Methyl Folate"];
            }
            if (medicationNames.ContainsKey("Ultibro Breezhaler")) {
                medicationNames["Ultibro inhalator"] = medicationNames["Ultibro Breezhaler"];
                medicationNames["Ultibro BH"] = medicationNames["Ultibro Breezhaler"];
            }
            if (medicationNames.ContainsKey("Selo-Zok")) {
                medicationNames["Selo - Zok"] = medicationNames["Selo-Zok"];
            }
            if (medicationNames.ContainsKey("Methylprednisolone Orion")) {
                medicationNames["Methylrepdnisolon Orion"] = medicationNames["Methylprednisolone Orion"];
            }
            if (medicationNames.ContainsKey("Voltaren")) {
                medicationNames["Volatren"] = medicationNames["Voltaren"];
            }
            if (medicationNames.ContainsKey("Mucomyst")) {
                medicationNames["Mycomust"] = medicationNames["Mucomyst"];
            }
            if (medicationNames.ContainsKey("Plavix")) {
                medicationNames["Plaviks"] = medicationNames["Plavix"];
            }
            if (medicationNames.ContainsKey("Carvedilol Hexal")) {
                medicationNames["Carvedilol Tab Hexal"] = medicationNames["Carvedilol Hexal"];
            }
            if (medicationNames.ContainsKey("Nitroglycerin Nycomed")) {
                medicationNames["Nitro"] = medicationNames["Nitroglycerin Nycomed"];
            }
            if (medicationNames.ContainsKey("Loratadin")) {
                medicationNames["Loratadin Sandoz"] = medicationNames["Loratadin"];
            }
            if (medicationNames.ContainsKey("Risperidon")) {
                medicationNames["Risperidon Actavis"] = medicationNames["Risperidon"];
            }
            if (medicationNames.ContainsKey("Nicotinell")) {
                medicationNames["Nictonelle"] = medicationNames["Nicotinell"];
            }
        }

        /// <summary>
        /// Reads a format where a line in double quotes sets the current name and each following
        /// unquoted line is mapped to that name. Lines before the first quoted line are skipped
        /// because preName is still empty.
        /// </summary>
        internal static void ReadFESTMedicationsFileOld(Dictionary<string, string> medicationNames) {
            // The resource must be embedded under exactly this name; otherwise the stream is null
            // and the StreamReader constructor throws.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Sybevel.Resources.meds_fest_23_v2.txt");
            StreamReader sr = new StreamReader(stream);
            string l = sr.ReadLine();
            string preName = "";
            while (l != null) {
                if (l.Length > 0) {
                    if (l.StartsWith("\"") && l.EndsWith("\"")) {
                        preName = l.Substring(1, l.Length - 2);
                    } else if (preName.Length > 0) {
                        medicationNames[l] = preName;
                    }
                    // Only "diskus" and " med " get a new spelling, and other matches are only
                    // lower-cased. A changed line is not stored here: it becomes l again, so the
                    // next pass stores it under the same name and retries the translation. The
                    // reader advances only when translation changes nothing; for example "X
                    // Diskus" is stored, then "X disc.", and then the next line is read.
                    if (!l.StartsWith("\"") && MEDICATION_TRANSLATE_RE.Match(l).Success) {
                        string translated = MEDICATION_TRANSLATE_RE.Replace(l, m => {
                            string s = m.ToString().ToLower();
                            switch (s) {
                                case "diskus": return("disc.");
                                case " med ": return(" m/ ");
                            }
                            return s;
                        });
                        l = translated != l ? translated : sr.ReadLine();
                    } else {
                        l = sr.ReadLine();
                    }
                } else {
                    l = sr.ReadLine();
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Turns each non-empty line into a list of regex fragments, one list per method name,
        /// which PatternMethod later combines into one pattern.
        /// </summary>
        internal static void ReadMethodsFile(List<List<string>> tokenizedMethodNames) {
            // The resource must be embedded under exactly this name; otherwise the stream is null
            // and the StreamReader constructor throws.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Sybevel.Resources.med_forskrivningsmetoder.txt");
            StreamReader sr = new StreamReader(stream);
            string l = sr.ReadLine();
            while (l != null) {
                if (l.Length > 0) {
                    // Lower case the input and replace substrings
                    l = l.ToLower();
                    // Each known method word is replaced by a pattern that also accepts
                    // abbreviations and misspellings. For example, "Pulver til mikstur" is
                    // lower-cased and matched as one whole alternative, which gives "pulv(er)? til
                    // mikst(ur)?".
                    l = METHOD_TRANSLATE_RE.Replace(l, m => {
                        string s = m.ToString();
                        switch (s) {
                            case "øyegel":                          return @"øyegel\.?";
                            case "øyedråper":                       return @"øyedr(åper?|\.)?";
                            case "vaginaltablett":                  return @"vagi?(nal| )ta?bl?(ett?(er)?)?\.?";
                            case "tyggetablett":                    return @"tygge[t ]+a?bl?(ett?(er)?)?\.?";
                            case "tyggegummi":                      return @"tyggegum(mi)?( med lakrissmak)?";
                            case "tablett med modifisert frisetting": return @"tab(lett med)? modif(isert)? fris(etting)?";
                            case "tablett":                         return @"ta?bl?(ett?(e?r)?( , film\.)?)?\.?";
                            case "sublingvaltablett":               return @"subl(ing[uv]al)?( )?ta?b(l(ett(er)?)?)?\.?";
                            case "subcutant":                       return @"s(ub|\.)[ck](utant?|\.?)";
                            case "smeltetablett":                   return @"s?melt(eta?bl?(ett?(er)?)?)?\.?";
                            case "salve":                           return @"sal[bv]e";
                            case "pulver til mikstur":              return @"pulv(er)? til mikst(ur)?";
                            case "perioperativ":                    return @"p(eria)?\.?o(perativt)?\.?";
                            case "per os":                          return @"p(er| |\.)o[s\.]?";
                            case "munnspray":                       return @"munnspr(ay)?";
                            case "mikstur":                         return @"(periv? )?mi(ks?|x)(t(ur)?)?";
                            case "liniment, oppløsning":            return @"liniment ?, oppl(øsning)?\.?";
                            case "konsentrat til infusjonsvæske":   return @"kons(entrat)? til inf(usjons| |\.)væske";
                            case "kapsel med modifisert frisetting": return @"ka?pse?l?\.?( (m(ed)? )?modif?(isert|\.)?( fris(etting)?)?)?";
                            case "kapsler":                         return @"ka?pse?l?e?r\.?";
                            case "kapsel":                          return @"ka?pse?l?\.?";
                            case "intravenøst":                     return @"i((ntra|\.)?v(enøst|\.)?|\. v)";
                            case "injeksjon":                       return @"inje?(ksjon(er)?)?\.?( sc)?";
                            case "injeksjonsvæske":                 return @"inj(eksjons| |\.)væske";
                            case "injeksjonsvæske, suspensjon":     return @"inj(eksjons| |\.)væske ?, susp(ensjon)?";
                            case "inhalasjon":                      return @"inhal(a(sjon|tor)|\.)";
                            case "inhalasjonspulver":               return @"inh(\. pulver|((al(asjons)?)?\.?| )?pu?lv(er)?)";
                            case "inhalasjonsvæske":                return @"inh((al(asjons)?)?\.?| )væske";
                            case "inhalasjonsaerosol":              return @"inh(alasjons| )aer(osol)?";
                            case "infusjon":                        return @"infu(sjon)?\.?";
                            case "granulat":                        return @"granulate?";
                            case "enterotablett":                   return @"e(nt(ero| )?)?(tab(l(ett(er)?)?)?)?\.?";
                            case "dråper":                          return @"dråper?";
                            case "dispergerbar tablett":            return @"dispergerb(ar)? tab(lett(er)?)?";
                            case "depottablett":                    return @"(dep?((ot?)?(\.| )?ta?b(l\.?(ett(er)?)?)?)?\.?|duretter)";
                            case "depotkapsel":                     return @"dep((ot)?ka?pse?l?)?\.?";
                            case "brusetablett":                    return @"br[uy]se?(tab(l\.?(ett(er)?)?)?)?";
                            case "modifisert":                      return @"modif(isert)?";
                            case " med ":                           return @" (med )?";
                            case " til ":                           return @" t(il)?\.? ";
                        }
                        return s;
                    });
                    // Split() with no arguments breaks at every whitespace character, including
                    // spaces inside the inserted fragments, so one fragment can span several list
                    // entries; the example above becomes "pulv(er)?", "til", "mikst(ur)?".
                    tokenizedMethodNames.Add(l.Split().ToList());
                }
                l = sr.ReadLine();
            }
            sr.Close();
        }

    }

    internal static class PatternTime {
    
        /// <summary>
        /// Matches a dd.mm.yyyy date with periods, as plain text rather than a serialized token.
        /// </summary>
        internal static string datePattern = @"\d\d\.\d\d\.\d{4}";
        /// <summary>
        /// One token naming a time of day, a meal or bedtime, or a unit such as day, hour, minute,
        /// week or month, with common Norwegian endings and abbreviations.
        /// </summary>
        internal static string todStringPattern = TokenHelpers.TRP(@"(vesp(er|\.)?|aften(en)?|brun(ch|sj)|frokost|i?kveld(en)?|da?g(l(ig)?|e[nr]s?|l?\.)?|døgn(et)?|ettermiddag(en)?|formiddag(en)?|kveld(en|s)?|leggetid|lun(sj|ch)|middag(en)?|min(utt(er)?)?.?|mor(nin)?g[eo]n(en)?|måned(e[nr])?|mnd|mrg|natt(en|a)?|sengetid|time[nr]?s?|uk(a|e[nr]?s?)(tlig)?)");
        /// <summary>
        /// One token with a weekday abbreviation, optionally followed by the rest of the day word.
        /// </summary>
        internal static string dayPattern = TokenHelpers.TRP(@"(man\.?|tirs?\.?|ons\.?|tors?\.?|fre\.?|lørd?\.?|søn\.?)(d(ag(e[nr])?)?)?");
        /// <summary>
        /// One token with a one- or two-digit hour and optional minutes from :00 to :59, such as
        /// "8" or "08:30".
        /// </summary>
        internal static string timePattern = TokenHelpers.TRP(@"\d{1,2}(\:[0-5]\d)?");

    }

}
