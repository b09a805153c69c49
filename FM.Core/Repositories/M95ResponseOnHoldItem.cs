namespace FM.Core.Businesslogic.ReseptFormidler
{
    using System;
    using System.Collections.Generic;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Core.Repositories;

    /// <summary>
    /// A prescription list request (M95) sent for a patient and the intermediary's reply to it (M96 or AppRec),
    /// kept until the reply is processed: MessageLogRepository.GetM96 builds it from the message log,
    /// RfPrescriptionFetcher processes it, M95MessageCache holds it.
    /// </summary>
    public class M95ResponseOnHoldItem
    {
        /// <summary>The message id of the M95.</summary>
        public Guid SessionId { get; set; }

        public Guid PatientId { get; set; }

        /// <summary>The prescription reference numbers the M95 asked for.</summary>
        public List<string> ReferenceNumbers { get; set; }

        /// <summary>The signed M95 as sent.</summary>
        public MsgHead SignedMessage { get; set; }

        /// <summary>When the reply was made (the M95's own time while there is no reply).</summary>
        public DateTime TimeOfMessage { get; set; }

        /// <summary>The reply; null while none is logged.</summary>
        public MsgHeadOrAppRec Response { get; set; }

        /// <summary>The M96's Pasientreservasjon; null without an M96.</summary>
        public bool? PatientReservations { get; set; }

        /// <summary>The M96's LastResept; null without an M96.</summary>
        public bool? HasLockedPrescriptions { get; set; }

        /// <summary>Whether the patient consented to the lookup.</summary>
        public bool Consent { get; set; }
    }
}
