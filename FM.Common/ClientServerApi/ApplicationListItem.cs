/*
 * Abstract serializable base for application list entries: it holds name and status time, and each
 * subclass supplies Status. The KnownType attributes let either listed subclass travel where this
 * base type is declared.
 */
using FM.Common.DataModel;
using System;
using System.Data.Linq;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    [KnownType(typeof(SlvApplicationListItem))]
    [KnownType(typeof(HelfoApplicationListItem))]
    public abstract class ApplicationListItem
    {
        [DataMember]
        public abstract CodedString Status { get; protected set; }

        [DataMember]
        public string Name { get; protected set; }

        [DataMember]
        public DateTime? StatusTime { get; protected set; }
    }
}
