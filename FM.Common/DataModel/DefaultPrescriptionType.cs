/*
 * Read-only data contract that pairs an organisation id and name with a default prescription type
 * held as a CodedString; only the constructor sets the values.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class DefaultPrescriptionType
    {
        public DefaultPrescriptionType(Guid orgId, string name, CodedString defaultType)
        {
            this.OrgId = orgId;
            this.Name = name;
            this.DefaultType = defaultType;
        }

        [DataMember]
        public Guid OrgId { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public CodedString DefaultType { get; private set; }
    }
}
