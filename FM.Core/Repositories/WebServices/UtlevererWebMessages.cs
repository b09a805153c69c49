// The message contracts of the prescription intermediary's dispenser web service (UtlevererWeb); nothing in
// this program sends through it, so they carry no body members.
namespace FM.Core.Repositories.UtlevererWebService
{
    /// <summary>
    /// The dispenser service's own set, in a separate namespace. There is one memberless Request
    /// and Response per operation, so with IsWrapped=false each SOAP body is empty.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_verifyRequest
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_verifyResponse
    {
    }
    /// <summary>
    /// The m3 pair, shaped like verify.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m3Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m3Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_3Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_3Response
    {
    }
    /// <summary>
    /// The m10 pair, shaped like verify.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m10Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m10Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m25_2Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m25_2Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m25_3Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m25_3Response
    {
    }
    /// <summary>
    /// This has the same operation name as RekvirentWebService_m27_1Request but is a distinct type.
    /// The prefix and namespace keep the two apart in one program.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m27_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m27_1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m27_3Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m27_3Response
    {
    }
    /// <summary>
    /// Also separate from both m9_11Request and RekvirentWebService_m9_11Request, which sit in the
    /// prescriber namespace.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_11Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_11Response
    {
    }
    /// <summary>
    /// The last dispenser pair, m9_21, again without members.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_21Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UtlevererWebService_m9_21Response
    {
    }
}

namespace FM.Core.Repositories.UtlevererWebService.utleverer.webservices.reseptformidleren.ergo.no
{
    /// <summary>
    /// The fault detail the service sends with a negative application receipt: the AppRec as a base64 dokument.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://utleverer.webservices.reseptformidleren.ergo.no/")]
    public class AppRecFault
    {
        /// <summary>
        /// Same shape and Order rule as the prescriber service's AppRecFault. Its XML namespace
        /// differs, so each service's fault detail is read into its own type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object dokument { get; set; }
    }
}
