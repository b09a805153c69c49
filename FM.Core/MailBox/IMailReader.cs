using System;

namespace FM.Core.MailBox
{
   /// <summary>
   /// Presents stored mails to the user at the points in the prescription workflow where they
   /// apply.
   /// </summary>
   public interface IMailReader
    {
        /// <summary>
        /// Advanced front end calls this to present a mail for the user
        /// when he starts to do something with a prescription
        /// </summary>
        /// <param name="patientId">The patient</param>
        /// <param name="prescriptionId">The prescription</param>
        void ReadWhenImporting(Guid patientId, Guid prescriptionId);

        /// <summary>
        /// Advanced front end calls this when then presents a negative SLV reply
        /// </summary>
        /// <param name="patientId">The patient</param>
        /// <param name="prescriptionId">The prescription</param>
        void ReadNegativeSlvReply(Guid patientId, Guid prescriptionId);    }
}
