/*
 * Base fault contract holding the correlation id, error message and error detail shared by its
 * subclasses. The KnownType list lets the data contract serializer accept each listed subclass
 * where an UnexpectedFault is declared. A new subclass has to be added to that list before it can
 * be sent that way.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    [KnownType(typeof(ArgumentFault))]
    [KnownType(typeof(ClientAndServerVersionMismatchFault))]
    [KnownType(typeof(DatabaseFault))]
    [KnownType(typeof(ExternalServiceFault))]
    [KnownType(typeof(MethodOnlyAvailableInStagingModeFault))]
    [KnownType(typeof(NotImplementedFault))]
    [KnownType(typeof(SystemOnlyAvailableInStagingModeFault))]
    [KnownType(typeof(SystemUnavailableInStagingModeFault))]
    public class UnexpectedFault
    {
        [DataMember]
        public string CorrelationId { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string ErrorDetail { get; set; }
    }
}
