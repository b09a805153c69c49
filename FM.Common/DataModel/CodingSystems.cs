/*
 * Builds static code tables for the partial CodingSystems class. Each nested static class stands
 * for one coding system, most of them identified by an OID string, and exposes its codes as
 * CodedValue or CodedString objects that carry a code V, a display name DN and, in the
 * reimbursement table, a full wording OT. Two styles are used side by side: a few tables keep
 * shared instances in public static fields created once at type initialization, while most build a
 * new instance in every property getter, so callers must compare by V rather than by reference.
 * Some tables add lookups that map a stored code string back to an instance, and each one picks
 * its own result for an unknown code: a bare instance without DN, a fixed member, an instance
 * whose DN is null, or null. In the field-based tables the order of declarations matters, because
 * static initializers run from top to bottom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
namespace FM.Common.DataModel {
    public partial class CodingSystems: ICodingSystems {
        /// <summary>
        /// Every entry shares the coding system 7427. V is the code, DN the paragraph reference and
        /// OT the full wording.
        /// </summary>
        public static partial class ReimbursementBasisOfMedicalReasons {
            /// <summary>
            /// These are mutable public static fields holding shared instances, so a change to a
            /// field or its properties is visible to every user of the table.
            /// </summary>
            public static CodedValue C100 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14",
                OT = "Blåreseptforskriften",
                V = "100"
            };
            /// <summary>
            /// C200 is declared above its alias ReimbursementBasis2. Static field initializers run
            /// in textual order, so an alias placed above the code it names would read that field
            /// while it is still null, and it would keep null even after the code field is set.
            /// </summary>
            public static CodedValue C200 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §2",
                OT = "Viser til legemidler med forhåndsgodkjent refusjon, oppført i refusjonslisten",
                V = "200"
            };
            /// <summary>
            /// The ReimbursementBasisN aliases refer to the same instance as the code above them.
            /// They are not copies, so changing one changes both.
            /// </summary>
            public static CodedValue ReimbursementBasis2 = C200;
            /// <summary>
            /// Code 300 and its sub-codes 301 and 302 share a paragraph prefix. DN "§5-14 §3" for
            /// 300 becomes "§5-14 §3a" and "§5-14 §3b" for 301 and 302, while V counts up from the
            /// parent code.
            /// </summary>
            public static CodedValue C300 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §3",
                OT = "Viser til legemidler refundert etter individuell søknad",
                V = "300",
            };
            /// <summary>
            /// This alias is assigned once from C300. If a new object is later assigned to C300,
            /// ReimbursementBasis3 still points to the old one. Only edits to the properties of the
            /// shared object show through both names.
            /// </summary>
            public static CodedValue ReimbursementBasis3 = C300;
            /// <summary>
            /// Here the properties are set in a different order than in the other entries. An
            /// object initializer assigns each named property once, so the order has no effect on
            /// the result. The OT pieces joined with + form a single string, and the line breaks
            /// carry no meaning in the value.
            /// </summary>
            public static CodedValue C301 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                V = "301",
                OT = "Dersom særlige grunner foreligger, ytes stønad til et legemiddel som ikke er oppført " +
                     "i refusjonslisten for den aktuelle refusjonskoden. Stønad forutsetter at den aktuelle " +
                     "bruken er dekket av en refusjonskode i refusjonslisten",
                DN = "§5-14 §3a"
            };
            /// <summary>
            /// The A and B suffixes of the aliases follow the letters in DN. ReimbursementBasis3A
            /// names code 301, whose DN ends in §3a, and ReimbursementBasis3B names 302, whose DN
            /// ends in §3b.
            /// </summary>
            public static CodedValue ReimbursementBasis3A = C301;
            public static CodedValue C302 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §3b",
                OT = "Unntaksvis ytes stønad til kostbare legemidler som brukes i behandling av kroniske " +
                     "sykdommer som ikke er nevnt i refusjonslisten",
                V = "302"
            };
            public static CodedValue ReimbursementBasis3B = C302;
            /// <summary>
            /// Code 400 has no sub-codes in this table, so C400 and its alias ReimbursementBasis4
            /// are the only two names for paragraph 4 here.
            /// </summary>
            public static CodedValue C400 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §4",
                OT = "Allmennfarlige smittsomme sykdommer",
                V = "400"
            };
            public static CodedValue ReimbursementBasis4 = C400;
            /// <summary>
            /// Code 500 is the parent of entries 501 to 514. For each of them, the last digits of V
            /// match the number after "§5." in DN. For example, V 507 goes with "§5-14 §5.7" and V
            /// 514 goes with "§5-14 §5.14".
            /// </summary>
            public static CodedValue C500 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5",
                OT = "Viser til medisinsk forbruksmateriell",
                V = "500"
            };
            /// <summary>
            /// Codes 501 to 514 and 601 to 604 have no ReimbursementBasis alias. They are reached
            /// only through their C fields, such as C501, or through All.
            /// </summary>
            public static CodedValue ReimbursementBasis5 = C500;
            public static CodedValue C501 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.1",
                OT = "Bleier og annet materiell som må skiftes med visse mellomrom ved " +
                     "inkontinens som følge av varige forstyrrelser av endetarmens eller " +
                     "urinblærens funksjon",
                V = "501"
            };
            public static CodedValue C502 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.2",
                OT = "Kateter og annet materiell som må skiftes med visse mellomrom ved " +
                     "urinretensjon på grunn av varige forstyrrelser av urinblærens funksjon",
                V = "502"
            };
            public static CodedValue C503 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.3",
                OT = "Bandasjemateriell og kanyler o.l. som nyttes etter operasjoner i strupe " +
                     "og luftveier med langvarige eller varige fistler",
                V = "503"
            };
            /// <summary>
            /// Numeric conditions written into OT, such as the age limit in this entry, exist only
            /// as text. Nothing in this table reads or checks them.
            /// </summary>
            public static CodedValue C504 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.4",
                OT = "Ved diabetes ytes det stønad til penner, sprøyter, forbruksmateriell til inhalator, " +
                     "spisser, lansetter, materiell til måling av sukker og ketoner i blod og urin, " +
                     "og inneliggende insulinkanyle/insulinknapp. For personer over 16 år er det et " +
                     "vilkår for rett til stønad til inneliggende insulinkanyle/insulinknapp at " +
                     "vedkommende har vesentlige problemer med injeksjonene",
                V = "504"
            };
            public static CodedValue C505 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.5",
                OT = "Stomiposer og annet materiell som må skiftes med visse mellomrom " +
                     "pga. stomier fra tarm og urinveier. Når det ytes stønad til " +
                     "stomiposer kan det også ytes stønad til stomitang",
                V = "505"
            };
            public static CodedValue C506 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.6",
                OT = "Ved blødersykdom ytes det stønad til blodstillende produkter, og til " +
                     "sprøyter, spisser, kompresser og annet nødvendig utstyr for å få satt " +
                     "transfusjoner av faktorkonsentrater. Det ytes stønad til inntil 400 " +
                     "sprøyter og spisser pr. år. Til pasienter under 16 år og til pasienter som " +
                     "på grunn av spesielle forhold trenger flere enn 400 sprøyter og spisser " +
                     "pr. år, ytes det stønad til det nødvendige antall etter begrunnet henvisning " +
                     "fra lege",
                V = "506"
            };
            public static CodedValue C507 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.7",
                OT = "Ved kronisk obstruktiv lungesykdom og asthma bronchiale ytes det stønad til " +
                     "sprøyter, spisser, fysiologisk saltvann, sterilt vann, PEF-målere, inntil 2 " +
                     "inhalasjonskamre med eller uten maske pr. år og transtracheal oksygenkatetere " +
                     "og forlengelsesslanger. Det ytes stønad til inntil 400 sprøyter og spisser pr. " +
                     "år. Til pasienter under 16 år og til pasienter som på grunn av spesielle " +
                     "forhold trenger flere enn 400 sprøyter og spisser pr. år, ytes det stønad til " +
                     "det nødvendige antall etter begrunnet henvisning fra lege. Anskaffelse av " +
                     "PEF-målere bør være tilrådd av spesialist i lungesykdommer, indremedisin " +
                     "eller barnesykdommer",
                V = "507"
            };
            public static CodedValue C508 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.8",
                OT = "Til pasienter som behandles med veksthormoner ytes det stønad til " +
                     "penner, sprøyter og spisser til injeksjon av veksthormonpreparater. " +
                     "Det ytes stønad til enten inntil 400 sprøyter og spisser pr år eller til 3 " +
                     "penner i pasientens behandlingsperiode og inntil 400 spisser pr år. Til " +
                     "pasienter som på grunn av spesielle forhold trenger flere enn 400 sprøyter og " +
                     "spisser pr år, ytes det stønad til det nødvendige antall etter begrunnet " +
                     "anvisning fra lege",
                V = "508"
            };
            public static CodedValue C509 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.9",
                OT = "For nyretransplanterte ytes det stønad til teststrimler til måling " +
                     "av blod og proteiner i urin. Det ytes stønad til inntil 400 teststrimler " +
                     "pr. år etter anvisning fra spesialist i indremedisin",
                V = "509"
            };
            public static CodedValue C510 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.10",
                OT = "Hoftebeskytter til personer med osteoporose med tidligere lavenergibrudd " +
                     "og til personer med vesentlig svekket benstruktur som på grunn av " +
                     "medikamentbruk og helseplager har økt risiko for å falle. Hoftebeskytteren " +
                     "må være rekvirert av lege. Det kan ekspederes/utleveres inntil 4 " +
                     "hoftebeskyttere per år",
                V = "510"
            };
            public static CodedValue C511 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.11",
                OT = "Medisinsk forbruksmateriell til måling av glukose/sukker i blod " +
                     "og urin for personer som er avhengige av intravenøs ernæring",
                V = "511"
            };
            public static CodedValue C512 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.12",
                OT = "Medisinsk forbruksmateriell som benyttes ved tuberkulosebehandling. " +
                     "Helsedirektoratet, eller det organ Helsedirektoratet bestemmer, gir " +
                     "nærmere retningslinjer for hvilke produktgrupper det ytes stønad til. " +
                     "Stønad ytes selv om det ikke er behov for langvarig bruk av materiellet",
                V = "512"
            };
            public static CodedValue C513 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.13",
                OT = "Nødvendig bandasjemateriell, salver, kremer, oljer og annet medisinsk " +
                     "forbruksmateriell som benyttes i behandling ved epidermolysis bullosa. " +
                     "Helsedirektoratet, eller det organ Helsedirektoratet bestemmer, gir " +
                     "nærmere retningslinjer for hvilke produktgrupper det ytes stønad til",
                V = "513"
            };
            public static CodedValue C514 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §5.14",
                OT = "Det ytes stønad til måle- og administrasjonsutstyr som er nødvendig for å " +
                     "kunne bruke legemidler som refunderes etter denne forskriften",
                V = "514"
            };
            /// <summary>
            /// Code 600 is the parent of entries 601 to 604 and follows the same numbering as 500.
            /// For example, V 603 pairs with DN "§5-14 §6.3".
            /// </summary>
            public static CodedValue C600 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §6",
                OT = "Viser til næringsmidler",
                V = "600"
            };
            public static CodedValue ReimbursementBasis6 = C600;
            public static CodedValue C601 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §6.1",
                OT = "Næringsmidler ved sykelige prosesser som affiserer munn, svelg og spiserør " +
                     "og som hindrer tilførsel av vanlig mat. Sykelige prosesser som affiserer " +
                     "mage eller tarm, og som hindrer opptak av viktige næringsstoffer. " +
                     "Stoffskiftesykdom (metabolsk sykdom). Behandlingsrefraktær epilepsi " +
                     "(ketogen diett)",
                V = "601"
            };
            public static CodedValue C602 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §6.2",
                OT = "Næringsmidler ved laktose-, melkeproteinintoleranse eller -allergi hos barn under 10 år",
                V = "602"
            };
            /// <summary>
            /// HelfoApplicationBasisForFoodstuff.Fenylketonuri is a separate constant holding
            /// "603". If this V changes, that constant no longer points to any entry here, so the
            /// two must change together.
            /// </summary>
            public static CodedValue C603 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §6.3",
                OT = "Næringsmidler ved Fenylketonuri (Føllings sykdom)",
                V = "603"
            };
            public static CodedValue C604 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-14 §6.4",
                OT = "Næringsmidler ved behandling av kreft/immunsvikt eller annen sykdom som " +
                     "medfører så sterk svekkelse at næringstilskudd er påkrevd",
                V = "604"
            };
            /// <summary>
            /// From 700 on, DN no longer refers to §5-14. Codes 700 and 703 cite §5-22, 800 cites
            /// §5-25 and 900 cites §10-7i. DN therefore cannot be parsed as a §5-14 sub-paragraph
            /// for every entry.
            /// </summary>
            public static CodedValue C700 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-22",
                OT = "Viser til bidragssats prevensjonsmidler",
                V = "700"
            };
            public static CodedValue C703 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-22P",
                OT = "P-piller til jenter i alderen 16-19 år",
                V = "703"
            };
            public static CodedValue C800 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§5-25",
                OT = "Yrkesskade",
                V = "800"
            };
            /// <summary>
            /// The aliases use different naming forms (numbered, Yrkesskade, HResept), but each one
            /// works the same way: it is a second static field set once from the code field above
            /// it.
            /// </summary>
            public static CodedValue ReimbursementBasisYrkesskade = C800;
            public static CodedValue C900 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "§10-7i",
                OT = "Brystproteser",
                V = "900"
            };
            /// <summary>
            /// Entries 950 to 992 carry a name in DN rather than a paragraph reference, such as
            /// "H-resept" here. Code that formats DN as a paragraph must accept any text.
            /// </summary>
            public static CodedValue C950 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "H-resept",
                OT = "Helseforetak har finansieringsansvaret for legemiddelbehandlingen",
                V = "950"
            };
            public static CodedValue C990 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "Inhalasjonsveiledning",
                OT = "Inhalasjonsveiledning i apotek for astma/kols",
                V = "990"
            };
            public static CodedValue C991 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "Oppstartsveiledning",
                OT = "Oppstartsveiledning i apotek ved medisinstart",
                V = "991"
            };
            /// <summary>
            /// C992 is the last code field above All. All must stay below every field it lists,
            /// because a list built earlier in textual order would hold null for each field that is
            /// not yet initialized.
            /// </summary>
            public static CodedValue C992 = new CodedValue {
                S = "2.16.578.1.12.4.1.1.7427",
                DN = "Vaksinasjon mot covid-19",
                OT = "Vaksinasjon i apotek mot covid-19",
                V = "992"
            };
            /// <summary>
            /// This refers to the same instance as C950.
            /// </summary>
            public static CodedValue ReimbursementBasisHResept = C950;
            /// <summary>
            /// The list captures the instances at type initialization. Reassigning a field later
            /// does not update it, and the aliases are not listed twice.
            /// </summary>
            public static readonly IList<CodedValue> All =
                new List<CodedValue> {C100,
                                      C200, C300, C301, C302,
                                      C400,
                                      C500, C501, C502, C503, C504,
                                      C505, C506, C507, C508, C509,
                                      C510, C511, C512, C513, C514,
                                      C600, C601, C602, C603, C604,
                                      C700, C703,
                                      C800,
                                      C900,
                                      C950,
                                      C990, C991, C992};
        }
    }

    public partial class CodingSystems {
        /// <summary>
        /// Status of an application, with codes "1" to "5" in All in V order. Every member is a
        /// getter, and FromValue maps a stored V back to an instance through All.
        /// </summary>
        public static class StatusSoknadSlv {
            /// <summary>
            /// Each getter returns a new instance on every access, so reference comparison between
            /// two reads is always false. Compare by V instead.
            /// </summary>
            public static CodedString PharmacyDecides {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "Må vurderes hos apotek"
                    };
                }
            }

            public static CodedString InProgressAtSlv {
                get {
                    return new CodedString {
                        V = "2",
                        DN = "Under behandling av DMP"
                    };
                }
            }

            public static CodedString Granted {
                get {
                    return new CodedString {
                        V = "3",
                        DN = "Søknad innvilget av DMP"
                    };
                }
            }

            public static CodedString Rejected {
                get {
                    return new CodedString {
                        V = "4",
                        DN = "Søknad avslått av DMP"
                    };
                }
            }
            public static CodedString AutoGranted {
                get {
                    return new CodedString {
                        V = "5",
                        DN = "Forhåndsgodkjent - skal notifiseres"
                    };
                }
            }

            /// <summary>
            /// Built anew on each access.
            /// </summary>
            public static IList<CodedString> All {
                // All calls each getter once per access. A single read of All therefore creates
                // five new CodedString objects as well as the list itself.
                get {
                    return new List<CodedString> {
                        PharmacyDecides,
                        InProgressAtSlv,
                        Granted,
                        Rejected,
                        AutoGranted
                     };
                }
            }

            /// <summary>
            /// Unknown values give a CodedString that carries the value but has no DN, so the
            /// lookup never returns null.
            /// </summary>
            public static CodedString FromValue(string value) {
                // All builds a fresh list of fresh instances on each call, so the result can be
                // changed without affecting later lookups.
                var found = All.Where(item => item.V == value).FirstOrDefault();
                // Example: FromValue("3") returns a Granted instance with DN set. FromValue("9")
                // and FromValue(null) reach this branch, because no entry has V "9" or null, and
                // they yield a CodedString with that V and no DN assigned.
                if (found == null) {
                    found = new CodedString();
                    found.V = value;
                }
                // The result is never shared with another caller. It is either an element of the
                // fresh All list or the object created just above.
                return found;
            }
        }

        /// <summary>
        /// The Oid here (7438) is declared, but the getters do not set it on the codes they return.
        /// </summary>
        public static class ConditionValidFor {
            public const string Oid = "2.16.578.1.12.4.1.1.7438";
            /// <summary>
            /// V runs from "1" to "3". The DN of "3" joins the DNs of "1" and "2", but the code
            /// treats "3" as a value of its own and not as a combination of the other two.
            /// </summary>
            public static CodedString Prescriper {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "Rekvirent"
                    };
                }
            }
            public static CodedString Requisitioner {
                get {
                    return new CodedString {
                        V = "2",
                        DN = "Utleverer"
                    };
                }
            }
            public static CodedString PrescriperAndRequisitioner {
                get {
                    return new CodedString {
                        V = "3",
                        DN = "Rekvirent og utleverer"
                    };
                }
            }
        }

        /// <summary>
        /// Each getter builds a new CodedValue tagged with Oid, which holds 7439. The "(verdi:
        /// ...)" part of DN names the kind of value the condition carries, such as an integer or a
        /// code from another coding system.
        /// </summary>
        public static class StructuredCondition {
            /// <summary>
            /// Each TypeN getter sets V to the digits of N, so Type13 has V "13". The condition's
            /// own value, whose kind DN describes, is not part of this object, and nothing in this
            /// class evaluates it.
            /// </summary>
            public static CodedValue Type1 {
                get {
                    return new CodedValue {
                        V = "1",
                        DN = "Pasientens alder må være lik eller høyere enn det antall år som er oppgitt " +
                             "i vilkåret (verdi: heltall)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type2 {
                get {
                    return new CodedValue {
                        V = "2",
                        DN = "Pasienten må være yngre enn det antall år som er oppgitt i vilkåret. (verdi: heltall)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// The number 8459 appears only inside the DN text. Nothing in this getter ties the
            /// condition to that coding system through an OID or a lookup.
            /// </summary>
            public static CodedValue Type3 {
                get {
                    return new CodedValue {
                        V = "3",
                        DN = "Mann eller kvinne (verdi: fra kodeverk 8459)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type4 {
                get {
                    return new CodedValue {
                        V = "4",
                        DN = "Krav til at legemiddelbehandling er startet av lege med identifisert spesialitet " +
                             "(verdi: fra kodeverk 7426)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// According to their DN, types 5, 9, 11, 12, 18, 21 and 22 take a yes/no value from
            /// coding system 1101. Types 4, 7, 8, 10 and 17 take a value from 7426.
            /// </summary>
            public static CodedValue Type5 {
                get {
                    return new CodedValue {
                        V = "5",
                        DN = "Krav til at legemiddelbehandling er startet på sykehus (verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// Type6 is the only condition here whose DN names coding system 7428 as the source of
            /// its value.
            /// </summary>
            public static CodedValue Type6 {
                get {
                    return new CodedValue {
                        V = "6",
                        DN = "Krav til at legemiddelbehandling er startet på navngitt sykehus (verdi: fra kodeverk 7428)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type7 {
                get {
                    return new CodedValue {
                        V = "7",
                        DN = "Krav til at legemiddelbehandling er startet av lege med identifisert spesialitet " +
                             "eller på sykehus. (verdi: fra kodeverk 7426)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type8 {
                get {
                    return new CodedValue {
                        V = "8",
                        DN = "Krav til at resept er forskrevet av lege med identifisert spesialitet. " +
                             "(verdi: fra kodeverk 7426)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type9 {
                get {
                    return new CodedValue {
                        V = "9",
                        DN = "Krav til at resept er forskrevet på sykehus. (verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type10 {
                get {
                    return new CodedValue {
                        V = "10",
                        DN = "Krav til at resept er forskrevet av lege med identifisert spesialitet eller på " +
                             "sykehus. (verdi: fra kodeverk 7426)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type11 {
                get {
                    return new CodedValue {
                        V = "11",
                        DN = "Artikkelgruppen må spesifiseres på resepten (verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type12 {
                get {
                    return new CodedValue {
                        V = "12",
                        DN = "Varenummer må spesifiseres på resepten (verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// Type13, Type19 and the age types 1 and 2 state an integer value in their DN. A
            /// caller that reads the condition value must treat these as numbers, not as codes.
            /// </summary>
            public static CodedValue Type13 {
                get {
                    return new CodedValue {
                        V = "13",
                        DN = "Maksimalt antall dagers forbruk som kan forskrives på blå resept etter " +
                             "paragraf 2 eller 4 (verdi: heltall)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// The DNs of Type15 and Type16 carry no "(verdi: ...)" part. The two differ in the
            /// period their count limit covers, and both apply the count to the article group as a
            /// whole.
            /// </summary>
            public static CodedValue Type15 {
                get {
                    return new CodedValue {
                        V = "15",
                        DN = "Maks antall stykk som kan utleveres til en pasient per kalenderår. Maks-antallet " +
                             "gjelder samlet for alle varer i artikkelgruppen, ikke for hver enkelt vare",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type16 {
                get {
                    return new CodedValue {
                        V = "16",
                        DN = "Maks antall stykk som kan utleveres til en pasient per ekspedisjon. Maks-antallet " +
                             "gjelder samlet for alle varer i artikkelgruppen, ikke for hver enkelt vare",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type17 {
                get {
                    return new CodedValue {
                        V = "17",
                        DN = "Utleveres kun til lege med identifisert spesialitet eller til sykehus. " +
                             "(verdi: fra kodeverk 7426)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type18 {
                get {
                    return new CodedValue {
                        V = "18",
                        DN = "Utleveres kun til sykehus. (verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type19 {
                get {
                    return new CodedValue {
                        V = "19",
                        DN = "Maksimalt antall dagers forbruk som kan utleveres samlet (verdi: heltall)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type21 {
                get {
                    return new CodedValue {
                        V = "21",
                        DN = "Krav til at behandling er startet av lege med en spesialitet eller på sykehus. " +
                             "(verdi: fra kodeverk 1101 - ja/nei)",
                        S = Oid
                    };
                }
            }
            public static CodedValue Type22 {
                get {
                    return new CodedValue {
                        V = "22",
                        DN = "Antall teststrimler til blodsukkermåling per døgn må oppgis Krav til at resept inneholder " +
                             "antall teststrimler til blodsukkermåling per døgn. (verdi: fra kodeverk 1101 – ja/nei)",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// The DN is an empty string.
            /// </summary>
            public static CodedValue Type28 {
                get {
                    return new CodedValue {
                        V = "28",
                        DN = "",
                        S = Oid
                    };
                }
            }
            /// <summary>
            /// This is a static field, not a constant, and the Type getters read it on each access,
            /// so reassigning it changes S on every later instance.
            /// </summary>
            public static string Oid = "2.16.578.1.12.4.1.1.7439";
        }

        /// <summary>
        /// The getters return codes without S, and Oid is a mutable static string.
        /// </summary>
        public static class DisplayRule {
            /// <summary>
            /// These getters leave S unset, so a value from this table cannot be told apart by its
            /// own fields from a code with the same V in another table. Pair it with
            /// DisplayRule.Oid when sending or comparing.
            /// </summary>
            public static CodedValue Allmennlege {
                get {
                    return new CodedValue {
                        V = "1",
                        DN = "Allmennlege"
                    };
                }
            }
            public static CodedValue Spesialist {
                get {
                    return new CodedValue {
                        V = "2",
                        DN = "Spesialist"
                    };
                }
            }
            public static CodedValue Sykehus {
                get {
                    return new CodedValue {
                        V = "3",
                        DN = "Sykehus"
                    };
                }
            }
            public static CodedValue Apotek {
                get {
                    return new CodedValue {
                        V = "4",
                        DN = "Apotek"
                    };
                }
            }
            public static CodedValue Veterinar {
                get {
                    return new CodedValue {
                        V = "5",

                        DN = "Veterinær"
                    };
                }
            }
            public static string Oid = "2.16.578.1.12.4.1.1.7442";
        }

        /// <summary>
        /// The constants match the V of Active and Inactive, so code can compare against them
        /// without creating instances.
        /// </summary>
        public static class Oppforingsstatus {
            public const string Oid = "2.16.578.1.12.4.1.1.7446";
            /// <summary>
            /// Because AKTIV_OPPFORING and UTGATT_OPPFORING are const, their values are copied into
            /// calling code when it is built. A change here reaches other assemblies only after
            /// they are rebuilt.
            /// </summary>
            public const string AKTIV_OPPFORING = "A";
            public const string UTGATT_OPPFORING = "U";

            /// <summary>
            /// Example: Active.V == AKTIV_OPPFORING is true, and a stored status "U" equals
            /// Inactive.V. String comparison is case-sensitive, so "a" matches neither.
            /// </summary>
            public static CodedString Active {
                get {
                    return new CodedString {
                        V = "A",
                        DN = "Aktiv"
                    };
                }
            }
            public static CodedString Inactive {
                get {
                    return new CodedString {
                        V = "U",
                        DN = "Utgatt"
                    };
                }
            }
        }

        /// <summary>
        /// Unlike most tables in this file, the six codes are public static fields created once.
        /// Every caller therefore shares the same six objects, each with S set to Oid.
        /// </summary>
        public static class HelfoApplicationBasisForFoodstuff {
            /// <summary>
            /// Oid is const, so the field initializers below can use it whatever their textual
            /// order, and S is never null on these entries.
            /// </summary>
            public const string Oid = "2.16.578.1.12.4.1.1.7454";
            /// <summary>
            /// V runs from "1" to "6" in declaration order. If one of these public fields is
            /// reassigned after type initialization, All still holds the earlier object, because
            /// the list was filled once in the static constructor.
            /// </summary>
            public static CodedValue IllnessThatPreventsTheAdequateSupplyOfFood = new CodedValue {
                DN = "Sykdom som hindrer tilstrekkelig tilførsel av mat",
                S = Oid,
                V = "1"
            };
            public static CodedValue IllnessThatPreventsAdequateAbsorptionOfEssentialNutrients = new CodedValue {
                DN = "Sykdom som hindrer tilstrekkelig opptak av viktige næringsstoffer",
                S = Oid,
                V = "2"
            };
            public static CodedValue MetabolicDisease = new CodedValue {
                DN = "Stoffskiftesykdom",
                S = Oid,
                V = "3"
            };
            public static CodedValue RefractoryEpilepsy = new CodedValue {
                DN = "Behandlingsrefraktær epilepsi",
                S = Oid,
                V = "4"
            };
            public static CodedValue LactoseOrMilkProteinIntoleranceOrAllergy = new CodedValue {
                DN = "Laktose- eller melkeprotein intoleranse/allergi",
                S = Oid,
                V = "5"
            };
            public static CodedValue DiseaseCausesSoMuchWeaknessThatFoodIsRequired = new CodedValue {
                DN = "Sykdommen medfører så mye svekkelse at næringsmidler er påkrevd",
                S = Oid,
                V = "6"
            };

            /// <summary>
            /// The setter is private, but the list itself is mutable and shared by all callers.
            /// </summary>
            public static List<CodedValue> All { get; private set; }

            /// <summary>
            /// The static constructor runs after the field initializers above, so every entry
            /// exists before it is added.
            /// </summary>
            static HelfoApplicationBasisForFoodstuff() {
                // List.Sort reorders the list in place. All remains the same list object, holding
                // the same six references in a new order.
                All = new List<CodedValue> {
                    IllnessThatPreventsTheAdequateSupplyOfFood,
                    IllnessThatPreventsAdequateAbsorptionOfEssentialNutrients,
                    MetabolicDisease,
                    RefractoryEpilepsy,
                    LactoseOrMilkProteinIntoleranceOrAllergy,
                    DiseaseCausesSoMuchWeaknessThatFoodIsRequired
                };
                // This sorts by display name, so the order of All is alphabetical by DN and is not
                // the order of the V codes.
                All.Sort(CodedValue.CompareByDn);
            }

            /// <summary>
            /// This is a code from the reimbursement basis table, the same value as C603 there, and
            /// is not a value in this Oid.
            /// </summary>
            public const string Fenylketonuri = "603";
        }

        /// <summary>
        /// This table holds a single code, V "1". Its getter does not set S, so a caller that needs
        /// the system must attach Oid itself.
        /// </summary>
        public static class ApprovalType {
            public const string Oid = "2.16.578.1.12.4.1.1.7455";
            public static CodedString Approval {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "Samtykke for utleveringsmelding"
                    };
                }
            }
        }

        /// <summary>
        /// Both overloads reduce to the string form, so a CV and its V string always give the same
        /// answer.
        /// </summary>
        public static class KortDose {
            public const string Oid = "2.16.578.1.12.4.1.1.7478";

            /// <summary>
            /// A null cv is treated like a null value and yields false.
            /// </summary>
            public static bool ValueHigherThanOne(CV cv) {
                // cv?.V yields null for a null cv, and the string overload rejects null before
                // parsing. ValueHigherThanOne on a null CV therefore returns false instead of
                // throwing.
                return ValueHigherThanOne(cv?.V);
            }

            /// <summary>
            /// True only for whole numbers above one. For example, "2" gives true, while "1", "0",
            /// "-3", "1.5", text and out-of-range numbers give false.
            /// </summary>
            public static bool ValueHigherThanOne(string v) {
                // dosen holds the parsed number only when TryParse succeeds. On failure, && stops
                // before the comparison, so its value is never used.
                int dosen;
                // int.TryParse with default styles accepts surrounding white space and a leading
                // sign, so " 3 " and "+2" give true. "2,0" and "1e2" do not parse and give false.
                // Values beyond Int32.MaxValue also fail to parse and give false.
                return v != null && (int.TryParse(v, out dosen) && dosen > 1);
            }
       }

        /// <summary>
        /// These values are letter codes, unlike the numeric StatusSoknadSlv.
        /// </summary>
        public static class ReimbursementDecision {
            /// <summary>
            /// Each V here is a single letter. The five letters are J, N, F, M and A, and FromValue
            /// recognizes three of them.
            /// </summary>
            public static CodedString Granted {
                get {
                    return new CodedString {
                        V = "J",
                        DN = "Søknad innvilget"
                    };
                }
            }

            public static CodedString Rejected {
                get {
                    return new CodedString {
                        V = "N",
                        DN = "Søknad avslått"
                    };
                }
            }
            public static CodedString Failed {
                get {
                    return new CodedString {
                        V = "F",
                        DN = "Søknad feilet"
                    };
                }
            }
            public static CodedString ManualProcessing {
                get {
                    return new CodedString {
                        V = "M",
                        DN = "Søknad oversendt Helfo for manuell behandling"
                    };
                }
            }
            public static CodedString Declined {
                get {
                    return new CodedString {
                        V = "A",
                        DN = "Søknad er avvist (ikke behandlet av HELFO)"
                    };
                }
            }

            /// <summary>
            /// Lists only the three decisions that FromValue can round-trip. Failed and Declined
            /// are left out.
            /// </summary>
            public static IList<CodedString> ToList() {
                // Each call builds the list from fresh getter results. Its order is Granted,
                // Rejected, ManualProcessing.
                return new List<CodedString> { Granted, Rejected, ManualProcessing };
            }

            /// <summary>
            /// Any value other than "J", "N" or "M", including null and "A", maps to Failed.
            /// Declined is therefore never returned here.
            /// </summary>
            public static CodedString FromValue(string value) {
                // Matching is exact and case-sensitive, so "j", " J" and the empty string all fall
                // through to Failed.
                switch (value) {
                case "J":
                    return ReimbursementDecision.Granted;
                case "N":
                    return ReimbursementDecision.Rejected;
                case "M":
                    return ReimbursementDecision.ManualProcessing;
                }
                // Failed also serves as the fallback. A stored "F" and an unrecognized value both
                // come back as Failed and cannot be told apart after the call.
                return ReimbursementDecision.Failed;
            }
        }

        /// <summary>
        /// "0" means the interaction has not been assessed. It does not mean no interaction.
        /// </summary>
        public static class InteractionRelevance {
            /// <summary>
            /// The getters set only V and DN. The four strings "0" to "3" are the only data that
            /// identify a code of this table.
            /// </summary>
            public static CodedString None {
                get {
                    return new CodedString {
                        V = "0",
                        DN = "Interaksjon ikke vurdert"
                    };
                }
            }
            /// <summary>
            /// The property names are colors, but the stored codes are "1", "2" and "3". Compare
            /// stored values against V, not against the property names.
            /// </summary>
            public static CodedString Red {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "Bør unngås"
                    };
                }
            }
            public static CodedString Orange {
                get {
                    return new CodedString {
                        V = "2",
                        DN = "Forholdsregler bør tas"
                    };
                }
            }
            public static CodedString Green {
                get {
                    return new CodedString {
                        V = "3",
                        DN = "Ingen tiltak nødvendig"
                    };
                }
            }
        }

        /// <summary>
        /// This table has an Oid and an All list, but its getters still leave S unset on the codes
        /// they return.
        /// </summary>
        public static class InteractionSourceType {
            public const string Oid = "2.16.578.1.12.4.1.1.7485";
            public static CodedString Nr1 {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "Interaksjonsstudier"
                    };
                }
            }
            public static CodedString Nr2 {
                get {
                    return new CodedString {
                        V = "2",
                        DN = "Kasusrapporter"
                    };
                }
            }
            /// <summary>
            /// Nr3 is a code of its own. The values are not flags, and nothing in this code derives
            /// "3" from "1" and "2".
            /// </summary>
            public static CodedString Nr3 {
                get {
                    return new CodedString {
                        V = "3",
                        DN = "Interaksjonsstudier og kasusrapporter"
                    };
                }
            }
            public static CodedString Nr4 {
                get {
                    return new CodedString {
                        V = "4",
                        DN = "Indirekte data"
                    };
                }
            }

            /// <summary>
            /// All lists the four codes in V order, each read through its getter, so every access
            /// returns four new objects.
            /// </summary>
            public static IList<CodedString> All {
                get {
                    return new List<CodedString> { Nr1, Nr2, Nr3, Nr4 };
                }
            }
        }

        /// <summary>
        /// The DN of each code repeats its property name, so DN here works as an identifier-like
        /// label rather than display prose.
        /// </summary>
        public static class VarselSlvKlasse {
            public const string Oid = "2.16.578.1.12.4.1.1.7486";
            public static CodedString LegemiddelMerkevareId {
                get {
                    return new CodedString {
                        V = "1",
                        DN = "LegemiddelMerkevareId"
                    };
                }
            }
            public static CodedString LegemiddelPakningId {
                get {
                    return new CodedString {
                        V = "2",
                        DN = "LegemiddelPakningId"
                    };
                }
            }
            public static CodedString LegemiddelVirkestoffId {
                get {
                    return new CodedString {
                        V = "3",
                        DN = "LegemiddelVirkestoffId"
                    };
                }
            }
            public static CodedString RefusjonsgruppeId {
                get {
                    return new CodedString {
                        V = "4",
                        DN = "RefusjonsgruppeId"
                    };
                }
            }

            /// <summary>
            /// Like the other getter-based lists, All builds four new objects and a new list on
            /// every read.
            /// </summary>
            public static IList<CodedString> All {
                get {
                    return new List<CodedString> { LegemiddelMerkevareId, LegemiddelPakningId, LegemiddelVirkestoffId, RefusjonsgruppeId };
                }
            }

            /// <summary>
            /// Identifies the three drug-level classes. Values "4", RefusjonsgruppeId, null or
            /// unknown give false.
            /// </summary>
            public static bool IsLegemiddel(string value) {
                // Each call builds three CodedString objects only to read their V. String ==
                // compares contents, so "2" gives true, while "4", "02", " 1" and null give false.
                return value == LegemiddelMerkevareId.V || value == LegemiddelPakningId.V || value == LegemiddelVirkestoffId.V;
            }
        }

        /// <summary>
        /// The codes have different lengths ("A", "XML" and "REF"), so code that stores them must
        /// not assume a single character. This class offers no lookup from V back to an instance.
        /// </summary>
        public static class DocumentReferenceType {
            public static CodedString Attachment {
                get {
                    return new CodedString {
                        V = "A",
                        DN = "Vedlegg"
                    };
                }
            }
            public static CodedString XmlInstance {
                get {
                    return new CodedString {
                        V = "XML",
                        DN = "XML-instans"
                    };
                }
            }
            public static CodedString Reference {
                get {
                    return new CodedString {
                        V = "REF",
                        DN = "Referanse"
                    };
                }
            }
        }

        /// <summary>
        /// Each getter returns a new CodedValue on every access, tagged with Oid, which holds 8116.
        /// </summary>
        public static partial class Identity {
            /// <summary>
            /// Oid is const, so AllIdentities, which is built in a static initializer from getters
            /// that read Oid, has S set on every entry whatever the field order.
            /// </summary>
            public const string Oid = "2.16.578.1.12.4.1.1.8116";

            /// <summary>
            /// Fnr, Dnr and Hnr are also the results of FromHl7RootValue, which reaches them
            /// through these getters and so returns new instances on each call.
            /// </summary>
            public static CodedValue Fnr {
                get {
                    return new CodedValue {
                        V = "FNR",
                        S = Oid,
                        DN = "Fødselsnummer"
                    };
                }
            }
            public static CodedValue Dnr {
                get {
                    return new CodedValue {
                        V = "DNR",
                        S = Oid,
                        DN = "D-nummer"
                    };
                }
            }
            public static CodedValue Hnr {
                get {
                    return new CodedValue {
                        V = "HNR",
                        S = Oid,
                        DN = "H-nummer"
                    };
                }
            }
            public static CodedValue Hpr {
                get {
                    return new CodedValue {
                        V = "HPR",
                        S = Oid,
                        DN = "HPR-nummer"
                    };
                }
            }
            public static CodedValue Her {
                get {
                    return new CodedValue {
                        V = "HER",
                        S = Oid,
                        DN = "HER-id"
                    };
                }
            }
            public static CodedValue Pnr {
                get {
                    return new CodedValue {
                        V = "PNR",
                        S = Oid,
                        DN = "Passnummer"
                    };
                }
            }
            public static CodedValue Sef {
                get {
                    return new CodedValue {
                        V = "SEF",
                        S = Oid,
                        DN = "Svensk 'personnummer'"
                    };
                }
            }
            public static CodedValue Dkf {
                get {
                    return new CodedValue {
                        V = "DKF",
                        S = Oid,
                        DN = "Dansk 'personnummer'"
                    };
                }
            }
            /// <summary>
            /// The DN spelling is kept as is, because it is the display name sent and matched by
            /// FromTypeIdOrNull.
            /// </summary>
            public static CodedValue Ssn {
                get {
                    return new CodedValue {
                        V = "SSN",
                        S = Oid,
                        DN = "Sosial security number"
                    };
                }
            }
            public static CodedValue Fpn {
                get {
                    return new CodedValue {
                        V = "FPN",
                        S = Oid,
                        DN = "Forsikringspolise nummer"
                    };
                }
            }
            public static CodedValue Uid {
                get {
                    return new CodedValue {
                        V = "UID",
                        S = Oid,
                        DN = "Utenlandsk identifikasjon"
                    };
                }
            }
            public static CodedValue Duf {
                get {
                    return new CodedValue {
                        V = "DUF",
                        S = Oid,
                        DN = "DUF-nummer"
                    };
                }
            }
            public static CodedValue Fhn {
                get {
                    return new CodedValue {
                        V = "FHN",
                        S = Oid,
                        DN = "Felles hjelpenummer"
                    };
                }
            }
            /// <summary>
            /// Xxx is an ordinary entry listed last. Neither FromValue nor FromTypeIdOrNull falls
            /// back to it for an unknown code.
            /// </summary>
            public static CodedValue Xxx {
                get {
                    return new CodedValue {
                        V = "XXX",
                        S = Oid,
                        DN = "Annet"
                    };
                }
            }

            /// <summary>
            /// This is built once in the static initializer from the getters, so it holds its own
            /// instances. Editing an element changes what FromValue and FromTypeIdOrNull return as
            /// DN for that code from then on.
            /// </summary>
            public static readonly IList<CodedValue> AllIdentities = new List<CodedValue> {
                                                                            Fnr, Dnr, Hnr, Hpr, Her, Pnr,
                                                                            Sef, Dkf, Ssn, Fpn, Uid, Duf,
                                                                            Fhn, Xxx
                                                                        };

            /// <summary>
            /// Always returns a CV with the given value and this Oid, even for unknown codes. DN is
            /// null when the value is not in AllIdentities, so callers cannot tell an unknown code
            /// by a null result.
            /// </summary>
            public static CV FromValue(string value) {
                // Matching is exact and case-sensitive, so "fnr" does not find Fnr.
                var item = AllIdentities.Where(i => i.V == value).FirstOrDefault();
                // S is always Oid and V is the caller's string unchanged; only DN depends on the
                // lookup. Example: FromValue("DNR") gives V "DNR" with DN "D-nummer", while
                // FromValue("ABC") and FromValue(null) give DN null.
                return new CV {
                    V = value,
                    S = Oid,
                    DN = (item == null) ? null : item.DN
                };
            }

            /// <summary>
            /// Matches on V or on DN, so a type id that carries only a display name still resolves.
            /// When typeId is null, both sides compare against null and match only an entry whose V
            /// or DN is null. Returns null when nothing matches, unlike FromValue.
            /// </summary>
            public static CV FromTypeIdOrNull(CV typeId) {
                // Entries are tried in AllIdentities order, and the first hit wins. A typeId with
                // V "FNR" and DN "D-nummer" returns Fnr, because Fnr comes before Dnr. A typeId
                // with V null and DN "HPR-nummer" resolves to Hpr through DN alone. A typeId with
                // an unknown V and a null DN resolves to nothing, since no entry has a null DN.
                var item = AllIdentities.Where(i => (i.V == typeId?.V) || (i.DN == typeId?.DN)).FirstOrDefault();
                // The result takes V and DN from the matched entry, not from typeId. A match by DN
                // therefore returns the table's V, and S is set to Oid even when typeId carried
                // another system.
                return (item == null) ? null : new CV {
                    V = item.V,
                    S = Oid,
                    DN = item.DN
                };
            }

            /// <summary>
            /// Maps an HL7 root identifier to the identity type it denotes. Any other root,
            /// including null, gives null. Only three roots are mapped, so the other identity types
            /// are never produced here.
            /// </summary>
            public static CV FromHl7RootValue(string value) {
                // Matching is exact on the whole root string. A root with an extra segment, or
                // with different spacing, is not recognized and gives null.
                switch (value) {
                case "2.16.578.1.34.2.1":
                    // Each call yields a distinct instance built by the Hnr getter, so changing
                    // the result does not affect later calls.
                    return (CV)Hnr;
                case "2.16.578.1.34.1000.1":
                    return (CV)Fnr;
                case "2.16.578.1.34.1000.2":
                    return (CV)Dnr;
                }
                // Null here covers both a null argument and any unlisted root, because a switch on
                // a null string matches none of the string cases.
                return null;
            }
        }
    }
}
