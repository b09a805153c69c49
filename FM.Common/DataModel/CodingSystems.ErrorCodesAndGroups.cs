/*
 * Holds several coded-value lists and lookups used across the data model, all as nested static
 * classes of the partial CodingSystems class. The error-code list and the specialty list are built
 * once in static constructors and sorted by display name. The specialty list is loaded from an
 * embedded XML resource. Prescription groups, application types and preparation types are fixed
 * entries written in code, and the prescription group and preparation type lists each have a
 * lookup by code. Because each property getter builds a new object on every call, the lookups
 * match entries by their V code, not by object identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VALMEBEX.Common;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel;

namespace FM.Common.DataModel
{
    public partial class CodingSystems : ICodingSystems
    {
        /// <summary>
        /// ErrorCode in AcknowledgeType from RF
        /// </summary>
        public static partial class EReseptErrorCodes
        {
            /// <summary>
            /// Runs once, before the first use of EReseptErrorCodes, and fills AllValues with the
            /// codes listed here; AllValues and the listed members are declared in another part of
            /// this partial class.
            /// </summary>
            static EReseptErrorCodes()
            {
                AllValues = new List<CodedValue>
                {
                    C1,
                    C2,
                    C3,
                    C4,
                    C6,
                    C9,
                    C11,
                    C12,
                    C13,
                    C14,
                    C15,
                    C16,
                    C17,
                    C18,
                    C19,
                    C20,
                    C21,
                    C23,
                    C24,
                    C25,
                    C37,
                    C38,
                    C39,
                    C40,
                    C42,
                    C43,
                    C45,
                    C47,
                    C48,
                    C49,
                    C50,
                    C51,
                    C52,
                    C53,
                    C54,
                    C55,
                    C56,
                    C60,
                    C61,
                    C62,
                    C63,
                    C64,
                    C66,
                    C67,
                    C68,
                    C69,
                    C70,
                    C72,
                    C73,
                    C74,
                    C75,
                    C77,
                    C78,
                    C79,
                    C80,
                    C91,
                    C92,
                    C93,
                    C96,
                    C97,
                    C98,
                    C99,
                    C101,
                    C102,
                    C103,
                    C104,
                    C106,
                    C107,
                    C108,
                    C109,
                    C111,
                    C112,
                    C114,
                    C115,
                    C116,
                    C117,
                    C118,
                    C119,
                    C120,
                    C121,
                    C122,
                    C123,
                    C124,
                    C125,
                    C127,
                    C129,
                    C130,
                    C132,
                    C133,
                    C134,
                    C135,
                    C136,
                    C137,
                    C138,
                    C139,
                    C144,
                    C145,
                    C146,
                    C152,
                    C999,
                    MessageAlreadyReceived,
                    PrescriptionAlreadyExists,
                    RefToParentIkkeKorrekt,
                    PatientReservations,
                };
                // Sorting after the list is built means AllValues is ordered by display name
                // through CodedValue.CompareByDn, not in the order written above, so code that
                // reads it by index sees display-name order.
                AllValues.Sort(CodedValue.CompareByDn);
            }
        }

        /// <summary>
        /// Each property below returns a new CodedString on every call, so changing a returned
        /// object never affects later calls or the All list.
        /// </summary>
        public static class PrescriptionGroup
        {
            /// <summary>
            /// V is the group code compared by MaxReseptGroup and FromValue, and DN is the display
            /// text.
            /// </summary>
            public static CodedString ReseptGruppeA => new CodedString {V = "A", DN = "Reseptgruppe A"};

            public static CodedString ReseptGruppeB => new CodedString {V = "B", DN = "Reseptgruppe B"};

            public static CodedString ReseptGruppeC => new CodedString {V = "C", DN = "Reseptgruppe C"};

            public static CodedString ReseptGruppeCF => new CodedString {V = "CF", DN = "Reseptgruppe CF"};

            public static CodedString ReseptGruppeF => new CodedString {V = "F", DN = "Reseptgruppe F"};

            public static CodedString ReseptGruppeK => new CodedString {V = "K", DN = "Kosttilskudd"};

            /// <summary>
            /// Returns the highest-ranked group code found in either argument, with the rank fixed
            /// by the order of the checks: A, then B, C, CF, F and K. For example, ("C", "B")
            /// returns "B" and ("F", "CF") returns "CF". The comparison is ordinal and
            /// case-sensitive, so "a" matches nothing.
            /// </summary>
            public static string MaxReseptGroup(string reseptGroup1, string reseptGroup2)
            {
                // Checks A first, so one argument being A decides the result whatever the other
                // argument holds.
                if (reseptGroup1 == ReseptGruppeA.V || reseptGroup2 == ReseptGruppeA.V)
                {
                    return ReseptGruppeA.V;
                }

                if (reseptGroup1 == ReseptGruppeB.V || reseptGroup2 == ReseptGruppeB.V)
                {
                    return ReseptGruppeB.V;
                }

                if (reseptGroup1 == ReseptGruppeC.V || reseptGroup2 == ReseptGruppeC.V)
                {
                    return ReseptGruppeC.V;
                }

                if (reseptGroup1 == ReseptGruppeCF.V || reseptGroup2 == ReseptGruppeCF.V)
                {
                    return ReseptGruppeCF.V;
                }

                if (reseptGroup1 == ReseptGruppeF.V || reseptGroup2 == ReseptGruppeF.V)
                {
                    return ReseptGruppeF.V;
                }

                if (reseptGroup1 == ReseptGruppeK.V || reseptGroup2 == ReseptGruppeK.V)
                {
                    return ReseptGruppeK.V;
                }

                // Reached when neither argument is a known group code, including when both are
                // null, empty or in another letter case.
                return string.Empty;
            }

            /// <summary>
            /// Built once when the class is first used, from its own instances, so an object
            /// returned by a property is never the same reference as its entry here; compare by V.
            /// </summary>
            public static IList<CodedString> All = new List<CodedString>
            {
                ReseptGruppeA,
                ReseptGruppeB,
                ReseptGruppeC,
                ReseptGruppeCF,
                ReseptGruppeF,
                ReseptGruppeK,
            };

            /// <summary>
            /// Returns the shared entry from All whose V equals the value. For an unknown code, the
            /// result is a new CodedString with only V set and DN left unset. It never returns
            /// null: a null value matches no entry and yields a CodedString whose V is null.
            /// </summary>
            public static CodedString FromValue(string value)
            {
                var item = All.Where(item1 => item1.V == value).FirstOrDefault();
                // The fallback keeps the caller's code even when it is not in the list, so an
                // unknown code passes through rather than being lost.
                if (item == null)
                {
                    item = new CodedString();
                    item.V = value;
                }
                return item;
            }
        }

        /// <summary>
        /// Three fixed application-type codes, "1" to "3". This class has no All list and no
        /// lookup, so callers use the properties directly.
        /// </summary>
        public static class Soknadstype
        {
            public static CodedString NotApply => new CodedString {V = "1", DN = "Skal ikke søkes"};

            public static CodedString PharmacyDecides => new CodedString {V = "2", DN = "Søknad vurderes av apotek"};

            public static CodedString MustApply => new CodedString {V = "3", DN = "Må søkes"};
        }

        /// <summary>
        /// Each getter returns a new instance per call, so these objects are only equal to the All
        /// entries by V.
        /// </summary>
        public static class PreparationType
        {
            public static CodedString VetLegeMiddel => new CodedString { V = "2", DN = "Vet legemiddel" };
            public static CodedString VetVaksine => new CodedString { V = "3", DN = "Vet Vaksine" };
            public static CodedString NaturLegemiddel => new CodedString { V = "5", DN = "Naturlegemiddel" };
            public static CodedString Vaksine => new CodedString { V = "6", DN = "Vaksine" };
            public static CodedString Legemiddel => new CodedString { V = "7", DN = "Legemiddel" };
            public static CodedString Radiofarmaka => new CodedString { V = "8", DN = "Radiofarmaka" };
            public static CodedString NafPreparat => new CodedString { V = "9", DN = "NAF-preparat" };
            public static CodedString Magistrell => new CodedString { V = "10", DN = "Magistrell" };
            public static CodedString KreverGodkjFritak => new CodedString { V = "11", DN = "Krever godkj. fritak" };
            public static CodedString TradisjoneltPlantebasert => new CodedString { V = "12", DN = "Tradisjonelt plantebasert" };
            public static CodedString VeletablertPlantebasert => new CodedString { V = "13", DN = "Veletablert plantebasert" };
            public static CodedString UnntakMT => new CodedString { V = "14", DN = "Unntak MT" };
            public static CodedString Sykehuspreparat => new CodedString { V = "15", DN = "Sykehuspreparat" };
            public static CodedString Kosttilskudd => new CodedString { V = "16", DN = "Kosttilskudd" };
            public static CodedString HomopatiskHuman => new CodedString { V = "17", DN = "Homøopatisk human" };
            public static CodedString HomopatiskVeterinar => new CodedString { V = "18", DN = "Homøopatisk veterinær" };
            public static CodedString MedisinskGass => new CodedString { V = "19", DN = "Medisinsk gass" };

            /// <summary>
            /// Lists all seventeen preparation types in code order and is built once; FromValue
            /// searches this list.
            /// </summary>
            public static IList<CodedString> All = new List<CodedString>
            {
                VetLegeMiddel,
                VetVaksine,
                NaturLegemiddel,
                Vaksine,
                Legemiddel,
                Radiofarmaka,
                NafPreparat,
                Magistrell,
                KreverGodkjFritak,
                TradisjoneltPlantebasert,
                VeletablertPlantebasert,
                UnntakMT,
                Sykehuspreparat,
                Kosttilskudd,
                HomopatiskHuman,
                HomopatiskVeterinar,
                MedisinskGass,
            };

            /// <summary>
            /// Works like PrescriptionGroup.FromValue: it returns the matching shared entry, or a
            /// new CodedString carrying only the given V when no entry matches. It never returns
            /// null.
            /// </summary>
            public static CodedString FromValue(string value)
            {
                var item = All.Where(item1 => item1.V == value).FirstOrDefault();
                if (item == null)
                {
                    item = new CodedString();
                    item.V = value;
                }

                return item;
            }
        }

        /// <summary>
        /// 2.16.578.1.12.4.1.1.7426 Myndighetene kodeverk HPR Klassifikasjon for spesialiteter (KoTh 6150)
        /// </summary>
        public static class HprClassificationOfSpecialities
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7426";
            /// <summary>
            /// Filled once by the static constructor and never exposed directly, so the lookups
            /// below always search the full loaded list.
            /// </summary>
            private static List<CodedString> allItems;

            /// <summary>
            /// Each read returns a new list, so callers can add, remove or reorder entries without
            /// changing lookups. The CodedString objects inside are still shared with allItems.
            /// </summary>
            public static List<CodedString> All => new List<CodedString>(allItems);

            /// <summary>
            /// Loads KV7426.xml through LoadXmlResource and converts each child element to CS
            /// before adding it. It then sorts the entries by display name, so All is returned in
            /// DN order.
            /// </summary>
            static HprClassificationOfSpecialities()
            {
                var result = LoadXmlResource("KV7426.xml");
                allItems = new List<CodedString>();
                foreach (var item in result.Elements())
                {
                    allItems.Add((CS)item);
                }
                allItems.Sort(CodedString.CompareByDn);
            }

            public static CodedString FromValue(string value)
            {
                CodedString result = null;
                // Unlike the lookups in the other classes, a null or blank value, or a code not in
                // the list, gives null rather than a placeholder object.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    var item = allItems.FirstOrDefault(a => a.V == value);
                    if (item != null)
                    {
                        // Returns the shared entry itself, not a copy, so changes made to it by a
                        // caller are seen by every later lookup.
                        result = item;
                    }
                }
                return result;
            }

            /// <summary>
            /// Trying to find CV based on code
            /// </summary>
            public static CV CvFromValue(string value)
            {
                // Builds a new CV that takes its code system from Oid and its display name from
                // the loaded entry. It returns null when the code is not found.
                CV result = null;
                var item = allItems.FirstOrDefault(a => a.V == value);
                if (item != null)
                {
                    result = new CV { V = value, DN = item.DN, S = Oid };
                }
                return result;
            }

            public static CodedString FromCs(FM.Common.DataModel.MsgHead.V2006_05_24.CS cs)
            {
                CodedString result = null;
                // A null cs, or one with a blank V, gives null without a search. Otherwise it
                // gives whatever FromValue returns, which is null for unknown codes.
                if (!string.IsNullOrWhiteSpace(cs?.V))
                {
                    result = FromValue(cs.V);
                }

                return result;
            }
        }

        public static partial class ReimbursementBasisOfMedicalReasons
        {
            /// <summary>
            /// 2.16.578.1.12.4.1.1.7427
            /// </summary>
            public const string Oid = "2.16.578.1.12.4.1.1.7427";

            /// <summary>
            /// Searches All, which is declared in another part of this partial class. It never
            /// returns null: an unknown or null code yields a new CodedValue with only V set.
            /// </summary>
            public static CodedValue FromValue(string value)
            {
                var item = All.Where(item1 => item1.V == value).FirstOrDefault();
                if (item == null)
                {
                    item = new CodedValue();
                    item.V = value;
                }
                return item;
            }

            public static bool AreComparable(CodedValue value, CodedValue otherValue)
            {
                // Returns false when either argument, or its V, is null.
                bool result = value?.V != null && otherValue?.V != null;
                if (result)
                {
                    // The ReimbursementBasis3, 3A and 3B codes are treated as one group: if the
                    // first value is any of them, the result is true when the second is any of the
                    // three. Every other code is comparable only to an identical code. The rule
                    // gives the same answer whichever argument comes first.
                    result = value.V == ReimbursementBasis3.V || value.V == ReimbursementBasis3A.V || value.V == ReimbursementBasis3B.V ? otherValue.V == ReimbursementBasis3.V || otherValue.V == ReimbursementBasis3A.V || otherValue.V == ReimbursementBasis3B.V : value.V == otherValue.V;
                }

                return result;
            }
        }
    }
}
