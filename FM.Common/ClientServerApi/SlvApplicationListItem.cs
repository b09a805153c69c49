/*
 * List entry for an application tied to a prescription id. Its constructor takes a non-nullable
 * DateTime, so entries built through it always carry a status time, although the inherited
 * property stays nullable.
 */
using FM.Common.DataModel;
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class SlvApplicationListItem : ApplicationListItem
    {
        [DataMember]
        public override CodedString Status { get; protected set; }

        [DataMember]
        public Guid PrescriptionId { get; private set; }

        public SlvApplicationListItem(CodedString status, Guid prescriptionId, string name, DateTime statusTime)
        {
            Status = status;
            PrescriptionId = prescriptionId;
            Name = name;
            StatusTime = statusTime;
        }
    }
}
