/*
 * Lists the outcomes of a connection test as a WCF data contract. Success is 0, so an unset result
 * reads as Success. The three ErrorCommunicatingWith members separate failures by the service
 * involved.
 */
using System.Web;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Admin
{
    [DataContract]
    public enum TestConnectionResult
    {
        [EnumMember]
        Success,
        [EnumMember]
        UnknownError,//Generell feil (sjekk konfigurasjon)
        [EnumMember]
        ErrorCommunicatingWithRf,
        [EnumMember]
        ErrorCommunicatingWithAr,
        [EnumMember]
        ErrorCommunicatingWithHpRegistry,
        [EnumMember]
        RfResult,
        [EnumMember]
        UnknownFault,
        [EnumMember]
        Unsuccesful
         
    }
}
