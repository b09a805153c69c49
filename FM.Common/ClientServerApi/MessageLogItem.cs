/*
 * Read-only record of one logged message. The constructor fills in every member, and the record is
 * exchanged as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class MessageLogItem
    {
        /// <summary>
        /// All setters are private, so only the constructor and the data contract serializer assign
        /// values. The serializer can write non-public data members.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public DateTime DateTime { get; private set; }

        [DataMember]
        public string State { get; private set; }

        [DataMember]
        public string Type { get; private set; }

        [DataMember]
        public string MessageId { get; private set; }

        [DataMember]
        public string CommunicationParty { get; private set; }

        [DataMember]
        public string HealthcareProfessional { get; private set; }

        [DataMember]
        public string Patient { get; private set; }

        /// <summary>
        /// No parameterless constructor is needed, because the data contract serializer creates
        /// instances without calling a constructor and fills the members directly.
        /// </summary>
        public MessageLogItem(Guid id, DateTime dateTime, string state, string type, string messageId, string communicationParty, string healthcareProfessional, string patient)
        {
            Id = id;
            DateTime = dateTime;
            State = state;
            Type = type;
            MessageId = messageId;
            CommunicationParty = communicationParty;
            HealthcareProfessional = healthcareProfessional;
            Patient = patient;
        }
    }
}
