using System.Collections.Generic;
using System.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// More code tables the callers name that no part holds (members the callers use only). Where the
    /// code shows no code value, the values are numbered in the order the members are declared (said at
    /// each table).
    /// </summary>
    public partial class CodingSystems
    {
        /// <summary>
        /// Values a cave (allergy) sent to the EPJ gets where the register gives none: the ATC code of a
        /// brand whose ATC is unknown (code system ATC, 7180; empty code, as the source gives none).
        /// </summary>
        public static class CaveDefaultValues
        {
            public static CodedValue DefaultATC => new CodedValue { S = FM.Common.DataModel.AtcCodes.oid, V = string.Empty, DN = UnknownCode };
        }

        /// <summary>
        /// Group of a FEST condition (Vilkar.Gruppe). ASSUMPTION: the OID (FEST's "gruppe vilkår" list) and
        /// the code value are not in the sources; value numbered in declared order.
        /// </summary>
        public static class ConditionGroup
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7425";
            public static CodedValue Refusjon => new CodedValue { S = Oid, V = "1", DN = "Refusjon" };
        }

        /// <summary>
        /// The instance of a code table (its All list) that has the code v; null when none has it or v
        /// is blank. ASSUMPTION: no table in the sources marks instances read-only, so
        /// includeReadOnlyInstances changes nothing today (it lets callers that read stored data say
        /// that retired codes are welcome).
        /// </summary>
        public static T MapVToInstance<T>(string v, IEnumerable<T> all, bool includeReadOnlyInstances = false) where T : class, ICodedString
        {
            return string.IsNullOrWhiteSpace(v) || all == null ? null : all.FirstOrDefault(x => x != null && x.V == v);
        }

        /// <summary>A code kept as it is when its text is not known (the tables below list no codes).</summary>
        private static CodedValue KeepCode(string value, string oid = null) =>
            string.IsNullOrWhiteSpace(value) ? null : new CodedValue { S = oid, V = value };

        /// <summary>
        /// Treatment phase of a prescription protocol (FEST Doseringsforslag.Behandlingsfase). Callers
        /// only map a stored code back (FromValue); the codes and texts are not in the sources, so the
        /// code is kept and the text left empty.
        /// </summary>
        public static class Behandlingsfase
        {
            public static CodedValue FromValue(string value) => KeepCode(value);
        }

        /// <summary>Attention flag of a prescription protocol; FromValue only, as Behandlingsfase.</summary>
        public static class Oppmerksomhed
        {
            public static CodedValue FromValue(string value) => KeepCode(value);
        }

        /// <summary>What a protocol's dosing follows (FEST Doseringsregel.DoseresEtter); FromValue only, as Behandlingsfase.</summary>
        public static class DoseresEtter
        {
            public static CodedString FromValue(string value) => string.IsNullOrWhiteSpace(value) ? null : new CodedString { V = value };
        }

        /// <summary>Unit of a protocol's lower/upper dose limit (FEST Doseringsregel.Enhet); FromValue only, as Behandlingsfase.</summary>
        public static class UnitForLowerUpperLimit
        {
            public static CodedValue FromValue(string value) => KeepCode(value);
        }

        /// <summary>
        /// Type of a local preparation (code list 7424, as the FHIR exporter names it). Callers only map
        /// a stored code back; the codes are not in the sources, so the code is kept (see MapVToInstance
        /// for includeReadOnlyInstances).
        /// </summary>
        public static class PreparationTypes
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7424";

            public static CodedValue FromValue(string value, bool includeReadOnlyInstances) => KeepCode(value, Oid);
        }

        /// <summary>
        /// Gender (code list 3101; codes and texts as CsGender has them). FromValue never gives null for
        /// a given code: an unknown one keeps its code with UnknownCode as text.
        /// </summary>
        public static class Gender
        {
            public const string Oid = "2.16.578.1.12.4.1.1.3101";
            public static CodedString Male => new CodedString { V = CsGender.Male, DN = CsGender.MaleText };
            public static CodedString Female => new CodedString { V = CsGender.Female, DN = CsGender.FemaleText };
            public static CodedString NotSpecified => new CodedString { V = CsGender.UnSpecified, DN = CsGender.UnSpecifiedText };
            public static IList<CodedString> All => new List<CodedString> { Male, Female, NotSpecified };

            public static MsgHead.V2006_05_24.CS FromValue(string value) =>
                (MsgHead.V2006_05_24.CS)(All.FirstOrDefault(x => x.V == value) ?? new CodedString { V = value, DN = UnknownCode });

            /// <summary>Null for a missing or empty code, else as FromValue.</summary>
            public static MsgHead.V2006_05_24.CS GetValidOrNull(CodedString gender) => string.IsNullOrEmpty(gender?.V) ? null : FromValue(gender.V);
        }

        /// <summary>
        /// Who gave a patient's consent (the codes a new institution starts with; code 1 is its default).
        /// ASSUMPTION: codes and texts are not in the sources; numbered in declared order.
        /// </summary>
        public static class ConsentGivenBy
        {
            public static CodedString Patient => new CodedString { V = "1", DN = "Pasienten" };
            public static CodedString Guardian => new CodedString { V = "2", DN = "Foresatt/verge" };
            public static CodedString NextOfKin => new CodedString { V = "3", DN = "Pårørende" };
            public static IList<CodedString> AllValues => new List<CodedString> { Patient, Guardian, NextOfKin };
        }

        /// <summary>
        /// ICD-10 codes (code list 7110). The list is the embedded KV7110.xml (V, DN, OT attributes); it
        /// holds no entries in the sources.
        /// </summary>
        public static class Icd10Codes
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7110";
            private static IList<CodedValue> all;
            public static IList<CodedValue> All => all ?? (all = LoadCodes("KV7110.xml", Oid));
        }

        /// <summary>ICPC-2 codes (code list 7170), from the embedded KV7170.xml as Icd10Codes.</summary>
        public static class IcpcCodes
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7170";
            private static IList<CodedValue> all;
            public static IList<CodedValue> All => all ?? (all = LoadCodes("KV7170.xml", Oid));
        }

        private static IList<CodedValue> LoadCodes(string fileName, string oid)
        {
            return LoadXmlResource(fileName).Elements()
                .Select(x => new CodedValue { S = oid, V = (string)x.Attribute("V"), DN = (string)x.Attribute("DN"), OT = (string)x.Attribute("OT") })
                .ToList();
        }

        /// <summary>
        /// Reasons of a pharmacy's intervention (M6/M8); callers map a code to its text and show the code
        /// when the text is unknown. The codes are not in the sources: the list is empty.
        /// </summary>
        public static class MedicationInterventionReason
        {
            public static IList<CodedString> All => new List<CodedString>();
        }

        /// <summary>Kinds of change of a pharmacy's intervention (M6/M8); as MedicationInterventionReason.</summary>
        public static class MedicationInterventionType
        {
            public static IList<CodedString> All => new List<CodedString>();
        }

        /// <summary>
        /// Severity of a serious illness, chosen in a HELFO application for reimbursement paragraph 3.
        /// The codes are not in the sources: the list is empty.
        /// </summary>
        public static class SeriousIllnessSeverity
        {
            public static IEnumerable<Stds.CV> All => new List<Stds.CV>();
        }

        /// <summary>
        /// Why a pre-approved drug was not tried before, chosen in a HELFO application. The codes are not
        /// in the sources: the list is empty.
        /// </summary>
        public static class ReasonForPreApprovedDrugNotAttempted
        {
            public static IEnumerable<Stds.CV> All => new List<Stds.CV>();
        }

        /// <summary>
        /// Comment of the question (type 5, message from doctor) sent with a multidose line the
        /// institution stops or answers by itself.
        /// </summary>
        public const string PrescriptionGenericCommentForType5Question = "Forskrivningen er endret av legen. Se LIB.";

        /// <summary>
        /// Named by an alias in 008 (StartStateActions); no member of it is used. The roles stand in
        /// User.Roles and their texts in UserType.
        /// </summary>
        public static class UserRole
        {
        }
    }
}
