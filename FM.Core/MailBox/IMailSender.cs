using System;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.MailBox
{
    /// <summary>
    /// Creates the user mailbox notifications for message events and system events.
    /// </summary>
    public interface IMailSender
    {
        /// <summary>
        /// Only M5 accepts a null prescriptionId; M1 always refers to a specific prescription.
        /// </summary>
        void M1ExpiredInSigningQueue(User user, Guid patientId, Guid prescriptionId);

        void M5ExpiredInSigningQueue(User user, Guid patientId, Guid? prescriptionId);

        void M12Received(User user, string sender, DateTime when, Guid patientId, Guid m12DocumentId);

        void NegativeM15Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId);

        void M7Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId);

        /// <summary>
        /// latestNotification lets the new mail be related to an earlier notification for the same
        /// prescription.
        /// </summary>
        void M6Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId, Guid? latestNotification, CodedString mailSubject);

        void M8Received(User user, string sender, DateTime whenSent, Guid patientId, Guid prescriptionId, Guid documentId, Guid? latestNotificationId, CodedString mailSubject);

        void M252Notification(User user, string sender, DateTime whenSent, Guid patientId, Guid documentId, CodedString mailSubject);

        /// <summary>
        /// Reports the result of a drug catalogue update, whether it succeeded or failed.
        /// </summary>
        void FestUpdateCompleted(bool successful);

        void FetchingReferenceNumbersFailed();

        void OldDataBaseBackupsNotRemoved();

        void NewSlvWarnings(string slvWarningId);

        /// <summary>
        /// The receiver is optional; the name says mail is sent only when the implementation judges
        /// it necessary.
        /// </summary>
        void UpdateMessagesToDoctorsIfNeeded(Guid? receiverId, PatientLimitedInfo patient, User user);

        /// <summary>
        /// numberOfPrintouts is passed so the mail can state how many copies were printed.
        /// </summary>
        void AssistantOrNurseHasPrintedOutPrescription(Guid receiver, PatientLimitedInfo patient, User user, int numberOfPrintouts);

        /// <summary>
        /// Do not show messages that are not visible to users on the configured level
        /// </summary>
        void SendMail(MailBoxItem item, bool keepDistinct = false);

        /// <summary>
        /// Mails sent here are not shown before notVisibleBefore; null sets no such limit.
        /// </summary>
        void WhatsNewText(DateTime? notVisibleBefore);

        void MultidosePatientChanged(User user, DateTime whenSent, Guid patientId);

        void PllAvailableToAllDoctors();

        /// <summary>
        /// A mail that concerns the RtcManager failed when Pia tried to connect to RF
        /// </summary>
        void SendingRfVerifyMessageFailed();

        /// <summary>
        /// This mail is used when a Retailer cannot find the supplier's name and address from HER-id, and we do not find the Local Pharmacy's
        /// </summary>
        void MissingOperationSupplierInfo(User user);
    }
}
