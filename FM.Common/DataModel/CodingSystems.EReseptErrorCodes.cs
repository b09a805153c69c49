/*
 * Defines the error code table as a fixed set of CodedValue fields that all share the one code
 * system Oid. In each field, V holds the code number as text and DN holds "Feilkode" followed by
 * that same number. Each field is built once, when the nested class is first initialized, so every
 * read of, say, C17 returns the same object rather than a new one. The four named fields at the
 * end have the same shape, with values 1000 to 1003.
 */
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public partial class CodingSystems
    {
        /// <summary>
        /// The codes of the EReseptErrorCodes table (its AllValues stands in Valmebex/Common/DataModel/CodingSystems.cs).
        /// Cnnn has the code value nnn. The code list's display names and the four named codes' values are not among
        /// the sources: DN says "Feilkode" and the value; the named codes are numbered after C999 in the order
        /// AllValues declares them. The OID is not among the sources either (see Oid).
        /// </summary>
        public static partial class EReseptErrorCodes
        {
            /// <summary>ASSUMPTION: not among the sources; the code system of the errors RF returns in its AppRec.</summary>
            public const string Oid = "2.16.578.1.12.4.1.1.7615";

            /// <summary>
            /// Static field initializers run in the order they appear in the file. An initializer
            /// written on this line that listed C1, C2 and the rest would therefore see null for
            /// each of them. A list built from these fields has to be assigned after they exist,
            /// for example in a static constructor, which runs only after all field initializers
            /// have finished.
            /// </summary>
            public static readonly List<CodedValue> AllValues;

            /// <summary>
            /// V is the plain decimal number as text, with no padding: C1 has V "1" and C999 has V
            /// "999". Code that matches a received error against these fields compares strings, so
            /// a value that arrived as "01" would not equal C1.V.
            /// </summary>
            public static readonly CodedValue C1 = new CodedValue { S = Oid, V = "1", DN = "Feilkode 1" };
            /// <summary>
            /// S on every field reads the const Oid. A const is copied into each place that uses it
            /// at compile time, so code in another assembly that reads Oid keeps the old text until
            /// it is rebuilt.
            /// </summary>
            public static readonly CodedValue C2 = new CodedValue { S = Oid, V = "2", DN = "Feilkode 2" };
            public static readonly CodedValue C3 = new CodedValue { S = Oid, V = "3", DN = "Feilkode 3" };
            public static readonly CodedValue C4 = new CodedValue { S = Oid, V = "4", DN = "Feilkode 4" };
            /// <summary>
            /// The numbering skips values: there is no C5, C7 or C8. A code such as 5 has no field
            /// here, so a search of these fields by V finds nothing for it.
            /// </summary>
            public static readonly CodedValue C6 = new CodedValue { S = Oid, V = "6", DN = "Feilkode 6" };
            public static readonly CodedValue C9 = new CodedValue { S = Oid, V = "9", DN = "Feilkode 9" };
            public static readonly CodedValue C11 = new CodedValue { S = Oid, V = "11", DN = "Feilkode 11" };
            public static readonly CodedValue C12 = new CodedValue { S = Oid, V = "12", DN = "Feilkode 12" };
            public static readonly CodedValue C13 = new CodedValue { S = Oid, V = "13", DN = "Feilkode 13" };
            public static readonly CodedValue C14 = new CodedValue { S = Oid, V = "14", DN = "Feilkode 14" };
            public static readonly CodedValue C15 = new CodedValue { S = Oid, V = "15", DN = "Feilkode 15" };
            public static readonly CodedValue C16 = new CodedValue { S = Oid, V = "16", DN = "Feilkode 16" };
            public static readonly CodedValue C17 = new CodedValue { S = Oid, V = "17", DN = "Feilkode 17" };
            public static readonly CodedValue C18 = new CodedValue { S = Oid, V = "18", DN = "Feilkode 18" };
            public static readonly CodedValue C19 = new CodedValue { S = Oid, V = "19", DN = "Feilkode 19" };
            public static readonly CodedValue C20 = new CodedValue { S = Oid, V = "20", DN = "Feilkode 20" };
            public static readonly CodedValue C21 = new CodedValue { S = Oid, V = "21", DN = "Feilkode 21" };
            public static readonly CodedValue C23 = new CodedValue { S = Oid, V = "23", DN = "Feilkode 23" };
            public static readonly CodedValue C24 = new CodedValue { S = Oid, V = "24", DN = "Feilkode 24" };
            public static readonly CodedValue C25 = new CodedValue { S = Oid, V = "25", DN = "Feilkode 25" };
            /// <summary>
            /// The step from C25 to C37 is another gap. The fields stay in ascending numeric order
            /// throughout, which is also the order of their V values when read as numbers.
            /// </summary>
            public static readonly CodedValue C37 = new CodedValue { S = Oid, V = "37", DN = "Feilkode 37" };
            public static readonly CodedValue C38 = new CodedValue { S = Oid, V = "38", DN = "Feilkode 38" };
            public static readonly CodedValue C39 = new CodedValue { S = Oid, V = "39", DN = "Feilkode 39" };
            public static readonly CodedValue C40 = new CodedValue { S = Oid, V = "40", DN = "Feilkode 40" };
            public static readonly CodedValue C42 = new CodedValue { S = Oid, V = "42", DN = "Feilkode 42" };
            public static readonly CodedValue C43 = new CodedValue { S = Oid, V = "43", DN = "Feilkode 43" };
            public static readonly CodedValue C45 = new CodedValue { S = Oid, V = "45", DN = "Feilkode 45" };
            public static readonly CodedValue C47 = new CodedValue { S = Oid, V = "47", DN = "Feilkode 47" };
            public static readonly CodedValue C48 = new CodedValue { S = Oid, V = "48", DN = "Feilkode 48" };
            public static readonly CodedValue C49 = new CodedValue { S = Oid, V = "49", DN = "Feilkode 49" };
            public static readonly CodedValue C50 = new CodedValue { S = Oid, V = "50", DN = "Feilkode 50" };
            public static readonly CodedValue C51 = new CodedValue { S = Oid, V = "51", DN = "Feilkode 51" };
            public static readonly CodedValue C52 = new CodedValue { S = Oid, V = "52", DN = "Feilkode 52" };
            public static readonly CodedValue C53 = new CodedValue { S = Oid, V = "53", DN = "Feilkode 53" };
            public static readonly CodedValue C54 = new CodedValue { S = Oid, V = "54", DN = "Feilkode 54" };
            public static readonly CodedValue C55 = new CodedValue { S = Oid, V = "55", DN = "Feilkode 55" };
            public static readonly CodedValue C56 = new CodedValue { S = Oid, V = "56", DN = "Feilkode 56" };
            /// <summary>
            /// The jump from C56 to C60 leaves 57 to 59 without fields, so V values "57", "58" and
            /// "59" match none of them.
            /// </summary>
            public static readonly CodedValue C60 = new CodedValue { S = Oid, V = "60", DN = "Feilkode 60" };
            public static readonly CodedValue C61 = new CodedValue { S = Oid, V = "61", DN = "Feilkode 61" };
            public static readonly CodedValue C62 = new CodedValue { S = Oid, V = "62", DN = "Feilkode 62" };
            public static readonly CodedValue C63 = new CodedValue { S = Oid, V = "63", DN = "Feilkode 63" };
            public static readonly CodedValue C64 = new CodedValue { S = Oid, V = "64", DN = "Feilkode 64" };
            public static readonly CodedValue C66 = new CodedValue { S = Oid, V = "66", DN = "Feilkode 66" };
            public static readonly CodedValue C67 = new CodedValue { S = Oid, V = "67", DN = "Feilkode 67" };
            public static readonly CodedValue C68 = new CodedValue { S = Oid, V = "68", DN = "Feilkode 68" };
            public static readonly CodedValue C69 = new CodedValue { S = Oid, V = "69", DN = "Feilkode 69" };
            public static readonly CodedValue C70 = new CodedValue { S = Oid, V = "70", DN = "Feilkode 70" };
            public static readonly CodedValue C72 = new CodedValue { S = Oid, V = "72", DN = "Feilkode 72" };
            public static readonly CodedValue C73 = new CodedValue { S = Oid, V = "73", DN = "Feilkode 73" };
            public static readonly CodedValue C74 = new CodedValue { S = Oid, V = "74", DN = "Feilkode 74" };
            public static readonly CodedValue C75 = new CodedValue { S = Oid, V = "75", DN = "Feilkode 75" };
            public static readonly CodedValue C77 = new CodedValue { S = Oid, V = "77", DN = "Feilkode 77" };
            public static readonly CodedValue C78 = new CodedValue { S = Oid, V = "78", DN = "Feilkode 78" };
            public static readonly CodedValue C79 = new CodedValue { S = Oid, V = "79", DN = "Feilkode 79" };
            public static readonly CodedValue C80 = new CodedValue { S = Oid, V = "80", DN = "Feilkode 80" };
            /// <summary>
            /// From C91 the codes climb towards three digits. When V is compared as text, "101"
            /// sorts before "91", so any ordering of these codes by V as a string would differ from
            /// the order declared here.
            /// </summary>
            public static readonly CodedValue C91 = new CodedValue { S = Oid, V = "91", DN = "Feilkode 91" };
            public static readonly CodedValue C92 = new CodedValue { S = Oid, V = "92", DN = "Feilkode 92" };
            public static readonly CodedValue C93 = new CodedValue { S = Oid, V = "93", DN = "Feilkode 93" };
            public static readonly CodedValue C96 = new CodedValue { S = Oid, V = "96", DN = "Feilkode 96" };
            public static readonly CodedValue C97 = new CodedValue { S = Oid, V = "97", DN = "Feilkode 97" };
            public static readonly CodedValue C98 = new CodedValue { S = Oid, V = "98", DN = "Feilkode 98" };
            public static readonly CodedValue C99 = new CodedValue { S = Oid, V = "99", DN = "Feilkode 99" };
            /// <summary>
            /// C101 begins the three-digit codes. They keep the same pattern, for example S = Oid,
            /// V = "101" and DN = "Feilkode 101".
            /// </summary>
            public static readonly CodedValue C101 = new CodedValue { S = Oid, V = "101", DN = "Feilkode 101" };
            public static readonly CodedValue C102 = new CodedValue { S = Oid, V = "102", DN = "Feilkode 102" };
            public static readonly CodedValue C103 = new CodedValue { S = Oid, V = "103", DN = "Feilkode 103" };
            public static readonly CodedValue C104 = new CodedValue { S = Oid, V = "104", DN = "Feilkode 104" };
            public static readonly CodedValue C106 = new CodedValue { S = Oid, V = "106", DN = "Feilkode 106" };
            public static readonly CodedValue C107 = new CodedValue { S = Oid, V = "107", DN = "Feilkode 107" };
            public static readonly CodedValue C108 = new CodedValue { S = Oid, V = "108", DN = "Feilkode 108" };
            public static readonly CodedValue C109 = new CodedValue { S = Oid, V = "109", DN = "Feilkode 109" };
            public static readonly CodedValue C111 = new CodedValue { S = Oid, V = "111", DN = "Feilkode 111" };
            public static readonly CodedValue C112 = new CodedValue { S = Oid, V = "112", DN = "Feilkode 112" };
            public static readonly CodedValue C114 = new CodedValue { S = Oid, V = "114", DN = "Feilkode 114" };
            public static readonly CodedValue C115 = new CodedValue { S = Oid, V = "115", DN = "Feilkode 115" };
            public static readonly CodedValue C116 = new CodedValue { S = Oid, V = "116", DN = "Feilkode 116" };
            public static readonly CodedValue C117 = new CodedValue { S = Oid, V = "117", DN = "Feilkode 117" };
            public static readonly CodedValue C118 = new CodedValue { S = Oid, V = "118", DN = "Feilkode 118" };
            public static readonly CodedValue C119 = new CodedValue { S = Oid, V = "119", DN = "Feilkode 119" };
            /// <summary>
            /// DN is built from the number alone. Two codes differ in their display text only by
            /// that number, and DN carries no description of the error itself.
            /// </summary>
            public static readonly CodedValue C120 = new CodedValue { S = Oid, V = "120", DN = "Feilkode 120" };
            public static readonly CodedValue C121 = new CodedValue { S = Oid, V = "121", DN = "Feilkode 121" };
            public static readonly CodedValue C122 = new CodedValue { S = Oid, V = "122", DN = "Feilkode 122" };
            public static readonly CodedValue C123 = new CodedValue { S = Oid, V = "123", DN = "Feilkode 123" };
            public static readonly CodedValue C124 = new CodedValue { S = Oid, V = "124", DN = "Feilkode 124" };
            public static readonly CodedValue C125 = new CodedValue { S = Oid, V = "125", DN = "Feilkode 125" };
            public static readonly CodedValue C127 = new CodedValue { S = Oid, V = "127", DN = "Feilkode 127" };
            public static readonly CodedValue C129 = new CodedValue { S = Oid, V = "129", DN = "Feilkode 129" };
            public static readonly CodedValue C130 = new CodedValue { S = Oid, V = "130", DN = "Feilkode 130" };
            public static readonly CodedValue C132 = new CodedValue { S = Oid, V = "132", DN = "Feilkode 132" };
            public static readonly CodedValue C133 = new CodedValue { S = Oid, V = "133", DN = "Feilkode 133" };
            public static readonly CodedValue C134 = new CodedValue { S = Oid, V = "134", DN = "Feilkode 134" };
            public static readonly CodedValue C135 = new CodedValue { S = Oid, V = "135", DN = "Feilkode 135" };
            public static readonly CodedValue C136 = new CodedValue { S = Oid, V = "136", DN = "Feilkode 136" };
            public static readonly CodedValue C137 = new CodedValue { S = Oid, V = "137", DN = "Feilkode 137" };
            public static readonly CodedValue C138 = new CodedValue { S = Oid, V = "138", DN = "Feilkode 138" };
            public static readonly CodedValue C139 = new CodedValue { S = Oid, V = "139", DN = "Feilkode 139" };
            /// <summary>
            /// C139 is followed by C144, so 140 to 143 have no field.
            /// </summary>
            public static readonly CodedValue C144 = new CodedValue { S = Oid, V = "144", DN = "Feilkode 144" };
            public static readonly CodedValue C145 = new CodedValue { S = Oid, V = "145", DN = "Feilkode 145" };
            public static readonly CodedValue C146 = new CodedValue { S = Oid, V = "146", DN = "Feilkode 146" };
            /// <summary>
            /// C152 is the last code below 999; values 153 to 998 have no field in this class.
            /// </summary>
            public static readonly CodedValue C152 = new CodedValue { S = Oid, V = "152", DN = "Feilkode 152" };
            /// <summary>
            /// Every V in the class is distinct, from "1" up to "999" here and then "1000" to
            /// "1003" below. Because all fields also share the same S, a match on V alone picks at
            /// most one field.
            /// </summary>
            public static readonly CodedValue C999 = new CodedValue { S = Oid, V = "999", DN = "Feilkode 999" };
            /// <summary>
            /// MessageAlreadyReceived carries V "1000" and DN "Feilkode 1000". Its name therefore
            /// appears only in code and never inside the coded value, so a lookup by DN would find
            /// it under the number, not the name.
            /// </summary>
            public static readonly CodedValue MessageAlreadyReceived = new CodedValue { S = Oid, V = "1000", DN = "Feilkode 1000" };
            public static readonly CodedValue PrescriptionAlreadyExists = new CodedValue { S = Oid, V = "1001", DN = "Feilkode 1001" };
            /// <summary>
            /// readonly fixes which object each field refers to, but does not by itself stop
            /// changes to that object's properties. If CodedValue's properties can be set after
            /// construction, a change made through RefToParentIkkeKorrekt would be seen by every
            /// other reader of the field.
            /// </summary>
            public static readonly CodedValue RefToParentIkkeKorrekt = new CodedValue { S = Oid, V = "1002", DN = "Feilkode 1002" };
            /// <summary>
            /// PatientReservations, at V "1003", is the last field. Another named code keeps the
            /// values distinct only if it takes a value not used above, such as one past 1003.
            /// </summary>
            public static readonly CodedValue PatientReservations = new CodedValue { S = Oid, V = "1003", DN = "Feilkode 1003" };
        }
    }
}
