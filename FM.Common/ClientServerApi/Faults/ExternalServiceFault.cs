/*
 * Fault contract for a failure in an external service. It adds a fault code and a service type,
 * and their private setters mean only the constructor can set them.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Faults
{
    [DataContract(Namespace = "http://www.vendor.example/schemas/eResept/forskrivningsmodul/api#1")]
    public class ExternalServiceFault : UnexpectedFault
    {
        [DataMember]
        public ExternalServiceFaultCode FaultCode { get; private set; }
        [DataMember]
        public ExternalServiceType ServiceType { get; private set; }

        /// <summary>
        /// Fills all five fields, including the three inherited ones, so one call builds a complete
        /// fault.
        /// </summary>
        public ExternalServiceFault(
            ExternalServiceFaultCode faultCode,
            ExternalServiceType serviceType,
            string correlationId,
            string errorMessage,
            string errorDetail)
        {
            FaultCode = faultCode;
            ServiceType = serviceType;
            CorrelationId = correlationId;
            ErrorMessage = errorMessage;
            ErrorDetail = errorDetail;
        }
    }
}
