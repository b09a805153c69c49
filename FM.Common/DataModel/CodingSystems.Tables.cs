using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Code tables the callers name that no part holds, written with the members the callers use.
    /// Where the code shows no code value, the values are numbered in the order the members are
    /// declared (said at each table).
    /// </summary>
    public partial class CodingSystems
    {
        /// <summary>Display name of a code that is not in its table (FromValue keeps the code).</summary>
        public const string UnknownCode = "Ukjent kode";

        /// <summary>
        /// Loads an XML code list embedded beside the CodingSystems classes (resource name: their
        /// namespace plus "." plus fileName). A missing resource throws.
        /// </summary>
        private static XElement LoadXmlResource(string fileName)
        {
            using (var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(CodingSystems).Namespace + "." + fileName))
            {
                if (resourceStream == null)
                {
                    throw new System.Exception($"Could not load resource file ({fileName}).");
                }
                return XElement.Load(resourceStream);
            }
        }

        private static CodedString FromList(IEnumerable<CodedString> all, string value)
        {
            return all.FirstOrDefault(x => x.V == value);
        }

        /// <summary>Kodeverk 1103 (ja/nei, OID as SFM.Fhir.Model names it); values numbered in declared order.</summary>
        public static class Boolean
        {
            public const string Oid = "2.16.578.1.12.4.1.1.1103";
            public static CodedValue True => new CodedValue { S = Oid, V = "1", DN = "Ja" };
            public static CodedValue False => new CodedValue { S = Oid, V = "2", DN = "Nei" };
            public static Stds.CV TrueCv => (Stds.CV)True;
        }

        /// <summary>Reason of a recall (values from RecallReasonConverter.KodeverkValue).</summary>
        public static class Arsak
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7500";
            public static CodedValue Fornying => new CodedValue { S = Oid, V = "1", DN = "Fornying" };
            public static CodedValue Seponering => new CodedValue { S = Oid, V = "2", DN = "Seponering" };
            public static CodedValue FornyingMedEndring => new CodedValue { S = Oid, V = "3", DN = "Fornying med endring" };
            public static CodedValue Annen => new CodedValue { S = Oid, V = "4", DN = "Annen" };
            public static IList<CodedValue> All => new List<CodedValue> { Fornying, Seponering, FornyingMedEndring, Annen };
            public static CodedValue FromValue(string value) => All.FirstOrDefault(x => x.V == value);
        }

        /// <summary>Goods group of a prescribed item; values numbered in declared order.</summary>
        public static class Varegruppe
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7402";
            public static MsgHead.V2006_05_24.CS Medication => new MsgHead.V2006_05_24.CS { V = "1", DN = "Legemiddel" };
            public static MsgHead.V2006_05_24.CS Other => new MsgHead.V2006_05_24.CS { V = "2", DN = "Annet" };
            public static IList<MsgHead.V2006_05_24.CS> All => new List<MsgHead.V2006_05_24.CS> { Medication, Other };
        }

        /// <summary>Address types (codes and texts as the M6 stylesheet shows them).</summary>
        public static class AddressType
        {
            public static CodedString Bostedsadresse => new CodedString { V = "H", DN = "Bostedsadresse" };
            public static CodedString Postadresse => new CodedString { V = "PST", DN = "Postadresse" };
            public static CodedString Besøksadresse => new CodedString { V = "RES", DN = "Besøksadresse" };
            public static CodedString Midlertidigadresse => new CodedString { V = "TMP", DN = "Midlertidig adresse" };
            public static CodedString Arbeidsadresse => new CodedString { V = "WP", DN = "Arbeidsadresse" };
            public static IList<CodedString> All => new List<CodedString>
            {
                Bostedsadresse, new CodedString { V = "HP", DN = "Folkeregisteradresse" }, new CodedString { V = "HV", DN = "Ferieadresse" },
                new CodedString { V = "INV", DN = "Faktureringsadresse" }, Postadresse, Besøksadresse, Midlertidigadresse,
                new CodedString { V = "WP", DN = "Arbeidsadresse" }, new CodedString { V = "BAD", DN = "Ubrukelig adresse" }
            };
            public static CodedString FromValue(string value) => FromList(All, value);

            /// <summary>The address type for a message: the table's entry for its code, or null when the code is missing or not in the table.</summary>
            public static MsgHead.V2006_05_24.CS GetValidOrNull(CodedString type) => string.IsNullOrEmpty(type?.V) || FromValue(type.V) == null ? null : (MsgHead.V2006_05_24.CS)FromValue(type.V);
        }

        /// <summary>Kinds of electronic address; values numbered in declared order.</summary>
        public static class ElectronicAddressType
        {
            public static CodedString Unknown => new CodedString { V = "0", DN = "Ukjent" };
            public static CodedString Telefonnummer => new CodedString { V = "1", DN = "Telefonnummer" };
            public static CodedString Direktenummer => new CodedString { V = "2", DN = "Direktenummer" };
            public static CodedString Sentralbordnummer => new CodedString { V = "3", DN = "Sentralbordnummer" };
            public static CodedString Mobiltelefonnummer => new CodedString { V = "4", DN = "Mobiltelefonnummer" };
            public static CodedString Faxnummer => new CodedString { V = "5", DN = "Faxnummer" };
            public static CodedString Epost => new CodedString { V = "6", DN = "E-post" };
            public static IList<CodedString> All => new List<CodedString> { Unknown, Telefonnummer, Direktenummer, Sentralbordnummer, Mobiltelefonnummer, Faxnummer, Epost };
            public static CodedString FromValue(string value) => FromList(All, value) ?? (string.IsNullOrEmpty(value) ? null : new CodedString { V = value, DN = UnknownCode });
        }

        /// <summary>Countries; the list holds the entry the code names (Norge, ISO 3166 "NO").</summary>
        public static class CountryCodes
        {
            public static CodedString Norge => new CodedString { V = "NO", DN = "Norge" };
            public static IList<CodedString> All => new List<CodedString> { Norge };
            public static CodedString FromValue(string value) => FromList(All, value);
        }

        /// <summary>Municipalities; filled from the FEST code lists where a caller needs them, empty here.</summary>
        public static class MunicipalCodes
        {
            public static IList<CodedString> All => new List<CodedString>();
            public static CodedString FromValue(string value) => FromList(All, value);
        }

        /// <summary>How a dispensed item reaches the patient; values numbered in declared order.</summary>
        public static class MethodOfDelivery
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7404";
            public static CodedString Collect => new CodedString { V = "1", DN = "Hentes" };
            public static CodedString Shipment => new CodedString { V = "2", DN = "Sendes" };
            public static CodedString MedicallyAssistedRehabilitation => new CodedString { V = "3", DN = "LAR" };
            public static IList<CodedString> All => new List<CodedString> { Collect, Shipment, MedicallyAssistedRehabilitation };
        }

        /// <summary>How a reference document is joined to a message; values numbered in declared order.</summary>
        public static class DocumentConnection
        {
            public static CodedString Attachment => new CodedString { V = "1", DN = "Vedlegg" };
        }

        /// <summary>Parts of the day; values numbered in declared order.</summary>
        public static class TimeOfDay
        {
            public const string Oid = "2.16.578.1.12.4.1.1.8325";
            public static CodedValue Morgen => new CodedValue { S = Oid, V = "1", DN = "Morgen" };
            public static CodedValue Formiddag => new CodedValue { S = Oid, V = "2", DN = "Formiddag" };
            public static CodedValue MidtPaDagen => new CodedValue { S = Oid, V = "3", DN = "Midt på dagen" };
            public static CodedValue Ettermiddag => new CodedValue { S = Oid, V = "4", DN = "Ettermiddag" };
            public static CodedValue Kveld => new CodedValue { S = Oid, V = "5", DN = "Kveld" };
            public static CodedValue Natt => new CodedValue { S = Oid, V = "6", DN = "Natt" };
        }

        /// <summary>Prescription type in M25; values numbered in declared order.</summary>
        public static class PrescriptiontypeM25
        {
            public static CodedString Eresept => new CodedString { V = "E", DN = "eResept" };
            public static CodedString Papirresept => new CodedString { V = "P", DN = "Papirresept" };
            public static CodedString Reseptfritt => new CodedString { V = "U", DN = "Reseptfritt" };
        }

        /// <summary>Privileges a user can be given; values numbered in declared order.</summary>
        public static class UserPrivileges
        {
            public static CodedString ManageFestUpdates => new CodedString { V = "1", DN = "Administrere FEST-oppdateringer" };
            public static CodedString ViewMessageLog => new CodedString { V = "2", DN = "Se meldingslogg" };
            public static CodedString ManagePrescriptionTemplates => new CodedString { V = "3", DN = "Administrere forskrivningsmaler" };
            public static CodedString CreateCustomKortDoses => new CodedString { V = "4", DN = "Lage egne kortdoser" };
            public static CodedString DeletePrescriptionsAndCave => new CodedString { V = "5", DN = "Slette forskrivninger og CAVE" };
            public static CodedString ManageLocalMedications => new CodedString { V = "6", DN = "Administrere lokale legemidler" };
            public static CodedString PerformKJLookups => new CodedString { V = "7", DN = "Gjøre oppslag i kjernejournal" };
            public static CodedString PerformKjLookupsWithoutConsent => new CodedString { V = "8", DN = "Gjøre oppslag i kjernejournal uten samtykke" };
            public static IList<CodedString> All => new List<CodedString> { ManageFestUpdates, ViewMessageLog, ManagePrescriptionTemplates, CreateCustomKortDoses, DeletePrescriptionsAndCave, ManageLocalMedications, PerformKJLookups, PerformKjLookupsWithoutConsent };
        }

        /// <summary>Source of a preliminary confirmation; values numbered in declared order.</summary>
        public static class VibPreliminaryConfirmationSourceType
        {
            public static CodedString Rf => new CodedString { V = "1", DN = "Reseptformidleren" };
            public static CodedString Other => new CodedString { V = "2", DN = "Annen" };
            public static IList<CodedString> All => new List<CodedString> { Rf, Other };
            public static CodedString FromValue(string value) => FromList(All, value) ?? new CodedString { V = value, DN = UnknownCode };
        }

        /// <summary>Why an item was deleted from the list; values numbered in declared order.</summary>
        public static class VibItemDeletionReason
        {
            public static CodedString ByOwnInitiative => new CodedString { V = "1", DN = "Eget initiativ" };
            public static IList<CodedString> All => new List<CodedString> { ByOwnInitiative };
            public static CodedString FromValue(string value) => FromList(All, value);
            /// <summary>True when the reason (a VibItemInfoBase.DeletedForReason: the chosen reason's text) is one the user picks when deleting in the VIB/CAVE delete dialog.</summary>
            public static bool DeletedReasonFromSlettVibCave(string reason) => !string.IsNullOrEmpty(reason) && All.Any(x => x.DN == reason || x.V == reason);
        }

        /// <summary>Deletion reasons the program adds to VibItemDeletionReason; numbered after it.</summary>
        public static class VibItemDeletionReasonExtension
        {
            public static CodedString Discarded => new CodedString { V = "101", DN = "Forkastet" };
            public static CodedString RejectedProposal => new CodedString { V = "102", DN = "Avvist forslag" };
            public static CodedString EmptyLib => new CodedString { V = "103", DN = "Tom LIB" };
            public static CodedString EmptyLibAndReImported => new CodedString { V = "104", DN = "Tom LIB, importert på nytt" };
            private static IList<CodedString> All => new List<CodedString> { Discarded, RejectedProposal, EmptyLib, EmptyLibAndReImported };
            public static CodedValue CvFromValue(string value) => (FromList(All, value) ?? VibItemDeletionReason.FromValue(value)) is CodedString cs ? new CodedValue { V = cs.V, DN = cs.DN } : null;
            public static bool IsEmptyLibDeletion(string value) => value == EmptyLib.V || value == EmptyLibAndReImported.V;
        }

        /// <summary>Likelihood of a CAVE reaction; values numbered in declared order.</summary>
        public static class CaveLikelihood
        {
            public static IList<CodedString> All => new List<CodedString>
            {
                new CodedString { V = "1", DN = "Sikker" }, new CodedString { V = "2", DN = "Sannsynlig" }, new CodedString { V = "3", DN = "Mulig" }
            };
            /// <summary>The CAVE list's Sannsynlighet uses the same codes.</summary>
            public static CodedString FromCaveSannsynlighet(string value) => FromList(All, value);
            public static Stds.CV ToCaveSannsynlighet(string value) => value == null ? null : (Stds.CV)new CodedValue { V = value, DN = FromList(All, value)?.DN };
        }

        /// <summary>Question types of a prescription message; values numbered in declared order.</summary>
        public static partial class PrescriptionQuestionTypes
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7495";
            public static CodedString ShouldBeRenewed => new CodedString { V = "1", DN = "Bør fornyes" };
            public static CodedString ShouldBeStopped => new CodedString { V = "2", DN = "Bør seponeres" };
            public static CodedString ShouldBeIncludedInLib => new CodedString { V = "3", DN = "Bør tas med i LIB" };
            public static CodedString ProposedToAddWithoutQuestion => new CodedString { V = "4", DN = "Foreslått lagt til" };
            public static CodedString MessageFromDoctor => new CodedString { V = "5", DN = "Melding fra lege" };
            public static CodedString OtherQuestion => new CodedString { V = "6", DN = "Annet spørsmål" };
            public static IList<CodedString> All => new List<CodedString> { ShouldBeRenewed, ShouldBeStopped, ShouldBeIncludedInLib, ProposedToAddWithoutQuestion, MessageFromDoctor, OtherQuestion };
            public static CodedString FromValue(string value) => FromList(All, value);

            /// <summary>
            /// Questions the program makes itself (not sent to RF): numbered from 101 like
            /// PrescriptionAnswerTypesForFakeQuestions, in declared order.
            /// </summary>
            public static CodedString FakeConfirmAutoStop => new CodedString { V = "101", DN = "Bekreft automatisk seponering" };
            public static CodedValue DoubleMedicationComment => new CodedValue { S = Oid, V = "102", DN = "Kommentar til dobbeltforskrivning" };

            /// <summary>The question code with the given original text (OT); a null code gives null.</summary>
            public static CodedValue SpecifyOt(CodedValue code, string originalText) => code == null ? null : new CodedValue { S = code.S, V = code.V, DN = code.DN, OT = originalText };
        }

        /// <summary>Where an item came from (M8 sources chosen by GetM8Source); values numbered in declared order.</summary>
        public static class ItemSource
        {
            public static CodedString Ukjent => new CodedString { V = "0", DN = "Ukjent" };
            public static CodedString Epj => new CodedString { V = "1", DN = "EPJ" };
            public static CodedString Rf => new CodedString { V = "2", DN = "Reseptformidleren" };
            public static CodedString Kj => new CodedString { V = "3", DN = "Kjernejournal" };
            public static CodedString M25 => new CodedString { V = "4", DN = "M25" };
            public static CodedString M25FromRf => new CodedString { V = "5", DN = "M25 fra Reseptformidleren" };
            public static CodedString M25FromKj => new CodedString { V = "6", DN = "M25 fra Kjernejournal" };
            private static CodedString M8 => new CodedString { V = "7", DN = "M8" };
            private static CodedString M8Paper => new CodedString { V = "8", DN = "M8 papirresept" };
            private static CodedString M81 => new CodedString { V = "9", DN = "M81" };
            private static CodedString M81Paper => new CodedString { V = "10", DN = "M81 papirresept" };
            private static IList<CodedString> All => new List<CodedString> { Ukjent, Epj, Rf, Kj, M25, M25FromRf, M25FromKj, M8, M8Paper, M81, M81Paper };

            public static CodedString FromValue(string value) => FromList(All, value) ?? new CodedString { V = value, DN = UnknownCode };
            public static CodedString GetM8Source(bool paperPrescription, bool isM81) => isM81 ? (paperPrescription ? M81Paper : M81) : (paperPrescription ? M8Paper : M8);
            public static bool FromPaperM8(CodedString source) => source == M8Paper || source == M81Paper;
            public static bool FromNonPaperM8(CodedString source) => source == M8 || source == M81;
            public static bool FromDelivery(CodedString source) => FromPaperM8(source) || FromNonPaperM8(source);
            public static bool FromM25(string source) => FromM25(FromValue(source));
            public static bool FromM25(CodedString source) => source == M25 || source == M25FromRf || source == M25FromKj;
            public static bool FromRf(CodedString source) => source == Rf || source == M25FromRf;
            public static bool FromKj(CodedString source) => source == Kj || source == M25FromKj;
        }

        /// <summary>Status of a prescription in RF (M96/M25); values numbered in declared order.</summary>
        public static class ReseptStatus
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7408";
            public static CodedString Ekspederbar => new CodedString { V = "E", DN = "Ekspederbar" };
            public static CodedString UnderEkspedering => new CodedString { V = "U", DN = "Under ekspedering" };
            public static CodedString ReseptAvsluttet => new CodedString { V = "A", DN = "Resept avsluttet" };
            public static CodedString Tilbakekalt => new CodedString { V = "T", DN = "Tilbakekalt" };
            public static CodedString Foreldet => new CodedString { V = "F", DN = "Foreldet" };
            public static CodedString AvslattSoknadFraSlv => new CodedString { V = "S", DN = "Avslått søknad fra SLV" };
            private static IList<CodedString> All => new List<CodedString> { Ekspederbar, UnderEkspedering, ReseptAvsluttet, Tilbakekalt, Foreldet, AvslattSoknadFraSlv };

            public static CodedString FromValue(string value) => string.IsNullOrEmpty(value) ? null : FromList(All, value) ?? new CodedString { V = value, DN = UnknownCode };
            public static bool IsUnknown(CodedString status) => status == null || string.IsNullOrEmpty(status.V);

            /// <summary>
            /// True when a locally stopped prescription stays shown although its stop date has passed: its RF
            /// status is unknown or it can still be (or is being) dispensed. ASSUMPTION: read from the name
            /// and its one caller (VibItemProvider); no code shows the rule.
            /// </summary>
            public static bool IrrelevantIfStoppedAndUnknown(CodedString status) => EkspederbarUnderEkspederingOrUnknown(status);
            public static bool EkspederbarOrUnderEkspedering(CodedString status) => status == Ekspederbar || status == UnderEkspedering;
            public static bool EkspederbarUnderEkspederingOrUnknown(CodedString status) => IsUnknown(status) || EkspederbarOrUnderEkspedering(status);
            /// <summary>Only a prescription that can still be dispensed (or whose status is not known) is recalled in RF.</summary>
            public static bool IsRecallable(CodedString status) => EkspederbarUnderEkspederingOrUnknown(status);
        }

        /// <summary>Answers to a prescription question (kodeverk 7493); values numbered in declared order.</summary>
        public static class PrescriptionAnswerTypes
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7493";
            public static CodedValue ItemRenewed => new CodedValue { S = Oid, V = "1", DN = "Fornyet" };
            public static CodedValue ItemNotRenewed => new CodedValue { S = Oid, V = "2", DN = "Ikke fornyet" };
            public static CodedValue ItemStopped => new CodedValue { S = Oid, V = "3", DN = "Seponert" };
            public static CodedValue ItemAddedToVib => new CodedValue { S = Oid, V = "4", DN = "Lagt til i listen" };
            public static CodedValue ItemNotAddedToVib => new CodedValue { S = Oid, V = "5", DN = "Ikke lagt til i listen" };
            public static CodedValue OtherAnswer => new CodedValue { S = Oid, V = "6", DN = "Annet svar" };
            /// <summary>Numbered after the others in declared order (the code is not in the sources).</summary>
            public static CodedValue ItemNotStopped => new CodedValue { S = Oid, V = "7", DN = "Ikke seponert" };
            private static IList<CodedValue> All => new List<CodedValue> { ItemRenewed, ItemNotRenewed, ItemStopped, ItemAddedToVib, ItemNotAddedToVib, OtherAnswer, ItemNotStopped };
            public static CodedValue FromValue(string value) => All.FirstOrDefault(x => x.V == value);
        }

        /// <summary>Answers the program gives to questions it makes itself; numbered after PrescriptionAnswerTypes.</summary>
        public static class PrescriptionAnswerTypesForFakeQuestions
        {
            public static CodedValue StopQuestionAnswered => new CodedValue { S = PrescriptionAnswerTypes.Oid, V = "101", DN = "Spørsmål om seponering besvart" };
            public static CodedValue QuestionAnswered => new CodedValue { S = PrescriptionAnswerTypes.Oid, V = "102", DN = "Spørsmål besvart" };
        }

        /// <summary>The question types of kodeverk 7495 as CodedValue (same values as PrescriptionQuestionTypes).</summary>
        public static class PrescriptionQuestionTypesKodeverk
        {
            public static CodedValue MessageFromDoctor => new CodedValue { S = PrescriptionQuestionTypes.Oid, V = PrescriptionQuestionTypes.MessageFromDoctor.V, DN = PrescriptionQuestionTypes.MessageFromDoctor.DN };
            public static IList<CodedValue> All => PrescriptionQuestionTypes.All.Select(x => new CodedValue { S = PrescriptionQuestionTypes.Oid, V = x.V, DN = x.DN }).ToList();
        }

        /// <summary>Days of the week (kodeverk 9082, OID as SFM.Fhir.Model names it); Monday = 1.</summary>
        public static class WeekDays
        {
            public const string Oid = "2.16.578.1.12.4.1.1.9082";
            public static CodedValue Monday => new CodedValue { S = Oid, V = "1", DN = "Mandag" };
            public static CodedValue Tuesday => new CodedValue { S = Oid, V = "2", DN = "Tirsdag" };
            public static CodedValue Wednesday => new CodedValue { S = Oid, V = "3", DN = "Onsdag" };
            public static CodedValue Thursday => new CodedValue { S = Oid, V = "4", DN = "Torsdag" };
            public static CodedValue Friday => new CodedValue { S = Oid, V = "5", DN = "Fredag" };
            public static CodedValue Saturday => new CodedValue { S = Oid, V = "6", DN = "Lørdag" };
            public static CodedValue Sunday => new CodedValue { S = Oid, V = "7", DN = "Søndag" };
        }

        /// <summary>Time units (kodeverk 9088, OID as SFM.Fhir.Model names it); values numbered in declared order.</summary>
        public static class TimeUnit
        {
            public const string Oid = "2.16.578.1.12.4.1.1.9088";
            public static CodedValue Day => new CodedValue { S = Oid, V = "1", DN = "Dag" };
        }

        /// <summary>Source of a CAVE entry; Cnn has the code value nn.</summary>
        public static class CaveKilde
        {
            public static CodedValue C6 => new CodedValue { V = "6", DN = "Annen kilde" };
            public static List<CodedValue> AllValues => new List<CodedValue> { C6 };
        }

        /// <summary>Kinds of CAVE reaction; Cnn has the code value nn.</summary>
        public static class CaveReactionTypes
        {
            public static CodedValue C20 => new CodedValue { V = "20", DN = "Annen reaksjon" };
            private static IList<CodedValue> All => new List<CodedValue> { C20 };
            /// <summary>The entry with the value of the given code, else the fallback.</summary>
            public static CodedValue GetByValueOrNull(ICodedValue value, CodedValue fallback = null) =>
                value == null ? fallback : All.FirstOrDefault(x => x.V == value.V) ?? fallback;
            public static CodedValue GetByValueOrNull(string value, CodedValue fallback = null) => value == null ? fallback : All.FirstOrDefault(x => x.V == value) ?? fallback;
        }

        /// <summary>Seriousness of a CAVE reaction; values numbered in declared order.</summary>
        public static class CaveSeriousness
        {
            public static CodedValue Serious => new CodedValue { V = "1", DN = "Alvorlig" };
            public static CodedValue LessSerious => new CodedValue { V = "2", DN = "Mindre alvorlig" };
            public static IList<CodedValue> All => new List<CodedValue> { Serious, LessSerious };
        }

        /// <summary>Level of a patient's multidose agreement; values numbered in declared order.</summary>
        public static class MultidoseAgreement
        {
            public static CodedString Nei => new CodedString { V = "1", DN = "Nei" };
            public static CodedString PLO => new CodedString { V = "2", DN = "PLO" };
            public static CodedString Private => new CodedString { V = "3", DN = "Privat" };
            public static IList<CodedString> All => new List<CodedString> { Nei, PLO, Private };
            public static CodedString FromValue(string value) => FromList(All, value) ?? (string.IsNullOrEmpty(value) ? null : new CodedString { V = value, DN = UnknownCode });
        }

        /// <summary>Work waiting for a patient; values numbered in declared order.</summary>
        public static class PatientPendingActions
        {
            public static CodedString RfLookup => new CodedString { V = "1", DN = "Oppslag i Reseptformidleren" };
            public static CodedString LibRefresh => new CodedString { V = "2", DN = "Oppdatering av LIB" };
            public static CodedString LibSamstemming => new CodedString { V = "3", DN = "Samstemming av LIB" };
            public static CodedString CaveSamstemming => new CodedString { V = "4", DN = "Samstemming av CAVE" };
            public static CodedString RfAccessIsLockedByPatient => new CodedString { V = "5", DN = "Pasienten har sperret tilgang i Reseptformidleren" };
            public static IList<CodedString> All => new List<CodedString> { RfLookup, LibRefresh, LibSamstemming, CaveSamstemming, RfAccessIsLockedByPatient };
        }

        /// <summary>Ad or q.s. amount of a preparation part; values numbered in declared order.</summary>
        public static class PreparationItemIsAdQs
        {
            public static CodedString Ad => new CodedString { V = "1", DN = "ad" };
            public static CodedString Qs => new CodedString { V = "2", DN = "q.s." };
        }

        /// <summary>Status of a registration as multidose doctor; values numbered in declared order.</summary>
        public static class RegisterMultidoseDoctorStatus
        {
            public static CodedValue Register => new CodedValue { V = "1", DN = "Registrer" };
            public static CodedValue DeRegister => new CodedValue { V = "2", DN = "Avregistrer" };
        }

        /// <summary>Why a pre-approved drug cannot be used; Lnn has the code value Lnn.</summary>
        public static class ReasonForPreApprovedDrugCannotBeUsed
        {
            public static CodedValue L1 => new CodedValue { V = "L1", DN = "L1" };
            public static CodedValue L3 => new CodedValue { V = "L3", DN = "L3" };
            public static CodedValue L5 => new CodedValue { V = "L5", DN = "L5" };
            public static CodedValue L9 => new CodedValue { V = "L9", DN = "L9" };
            public static CodedValue L10 => new CodedValue { V = "L10", DN = "L10" };
            public static CodedValue L11 => new CodedValue { V = "L11", DN = "L11" };
        }
    }
}
