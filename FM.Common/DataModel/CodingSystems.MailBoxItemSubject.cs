/*
 * Declares mailbox item subjects 22 to 32 and the combined All list. Each property here is
 * expression-bodied, so every read returns a new CodedString with a code V and a Norwegian display
 * text DN. All likewise builds a new list on each read. It joins these subjects with those
 * declared in the other part of the class. Since instances are never shared, a caller can change
 * one without affecting later reads, and subjects must be compared by V rather than by reference.
 */
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public partial class CodingSystems
    {
        /// <summary>
        /// The rest of MailBoxItemSubject (the piece in CodingSystems.M25AndUsers.cs holds codes 1-21 and uses All from here).
        /// The subjects below are named by callers in 007/008 and stand nowhere in the sources; their codes
        /// are not shown anywhere, so they follow on from 21 in declared order.
        /// </summary>
        public static partial class MailBoxItemSubject
        {
            /// <summary>
            /// Code 22 is a separate subject from NewSlvWarningReceivedDeprecated, which All also
            /// lists. A check by V for this subject therefore matches only 22, not the deprecated
            /// code.
            /// </summary>
            public static CodedString NewSlvWarningReceived => new CodedString { V = "22", DN = "Nytt varsel fra Direktoratet for medisinske produkter" };
            public static CodedString NurseHasRegisteredPrescriptionsAndRecalls => new CodedString { V = "23", DN = "Sykepleier har registrert resepter/tilbakekallinger" };
            public static CodedString MissingOperationSupplierInfo => new CodedString { V = "24", DN = "Mangler opplysninger om driftsleverandør" };
            public static CodedString MultidosePatientChanged => new CodedString { V = "25", DN = "Endring på multidosepasient" };
            public static CodedString SendingRfVerifyMessageFailed => new CodedString { V = "26", DN = "Feil ved sending av verifiseringsmelding til RF" };
            public static CodedString DatabaseBackupFilesNotRemovedDuringBackup => new CodedString { V = "27", DN = "Backupfiler ble ikke fjernet under backup" };
            public static CodedString WhatsNewText => new CodedString { V = "28", DN = "Nytt i FM" };
            public static CodedString PllAvailabilityChangedToAll => new CodedString { V = "29", DN = "PLL er tilgjengelig for alle" };
            public static CodedString MergedPatients => new CodedString { V = "30", DN = "Pasienter slått sammen" };
            /// <summary>
            /// M25.2 has two separate codes, judging by the display texts: 31 for the message
            /// received and 32 for a pharmacy comment. A filter on just one of them misses the
            /// other.
            /// </summary>
            public static CodedString M252Received => new CodedString { V = "31", DN = "M25.2 mottatt" };
            /// <summary>
            /// Code 32 is the last entry in All. A subject added after it must also be added to
            /// All, or anything that reads All will not see it.
            /// </summary>
            public static CodedString M252PharmacyCommentReceived => new CodedString { V = "32", DN = "Kommentar fra apotek mottatt (M25.2)" };

            /// <summary>Every subject, the deprecated code 17 included (it may still stand on stored items).</summary>
            public static IList<CodedString> All => new List<CodedString>
            {
                M6Received, M7Received, M8Received, M12Received, NegativeM15Received, FestUpdateFailed, SkrivKorrespondanseInfoCalled,
                M1ExpiredInSigningQueue, M5ExpiredInSigningQueue, M6WithInterventionReceived, M8WithInterventionReceived,
                AssistantHasRegisteredPrescriptionsAndRecalls, M6ForMedicationNotInFest, M8ForMedicationNotInFest, FestUpdateSuccessful,
                FetchingReferenceNumbersFailed, NewSlvWarningReceivedDeprecated, DoctorHasUnsentUnprintedPrescriptions,
                AssistantHasPrintedOutPrescriptions, ErrorsWhileSignAndSendingPrescriptions, M28Received,
                NewSlvWarningReceived, NurseHasRegisteredPrescriptionsAndRecalls, MissingOperationSupplierInfo, MultidosePatientChanged,
                SendingRfVerifyMessageFailed, DatabaseBackupFilesNotRemovedDuringBackup, WhatsNewText, PllAvailabilityChangedToAll,
                MergedPatients, M252Received, M252PharmacyCommentReceived
            };
        }
    }
}
