namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel.Felleskomponent.V1;

    /// <summary>
    /// What the message logs record of a message besides its text (MessageLogMetadataExtractor reads
    /// it): its id, type and date, the party on the other side, the health care professional, the
    /// patient and, for an application receipt, the id of the message it acknowledges.
    /// </summary>
    public class MessageLogMetadata
    {
        public string MessageId { get; set; }

        public string MessageType { get; set; }

        public DateTime? MessageGenDate { get; set; }

        public string CommunicationParty { get; set; }

        public string HealthcareProfessional { get; set; }

        /// <summary>
        /// The patient's identities by type (FNR, DNR, HNR, XXX), from Idents.
        /// </summary>
        public string PatientFnr => IdentOfType("FNR");

        public string PatientDnr => IdentOfType("DNR");

        public string PatientHnr => IdentOfType("HNR");

        public string PatientXxx => IdentOfType("XXX");

        public string PatientName { get; set; }

        public string RefToParent { get; set; }

        public string AckedMessageId { get; set; }

        public List<Ident> Idents { get; set; }

        private string IdentOfType(string type) => Idents?.FirstOrDefault(ident => ident?.TypeId?.V == type)?.Id;
    }
}
