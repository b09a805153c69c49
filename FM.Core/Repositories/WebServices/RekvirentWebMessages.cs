// The message contracts of the prescription intermediary's prescriber web service (RekvirentWeb), which
// WebServiceImplBase names to tell the service apart; nothing in this program sends through it, so they carry
// no body members.
namespace FM.Core.Repositories.ReseptformidlerWebService
{
    /// <summary>
    /// IsWrapped=false writes body members straight into the SOAP body with no wrapper element, and
    /// this type has none, so the body of an m1 request stays empty. Any member added later needs a
    /// MessageBodyMemberAttribute to reach the body.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m1Request
    {
    }
    /// <summary>
    /// Each operation below has a Request and a Response type of this same memberless shape, named
    /// with the RekvirentWebService_ prefix.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m5Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m5Response
    {
    }
    /// <summary>
    /// Differs from m9_5Response in RekvirentWebServiceMessages.cs, which carries an M9_6 element.
    /// This prefixed pair carries nothing.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_5Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_5Response
    {
    }
    /// <summary>
    /// Kept apart from M95kjRequest and M95kjResponse, which carry M95kj and M96kj, by the
    /// RekvirentWebService_ prefix in its name.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_M95kjRequest
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_M95kjResponse
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m4_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m4_1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m24_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m24_1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m24_3Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m24_3Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m25_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m25_1Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m27_1Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m27_1Response
    {
    }
    /// <summary>
    /// Differs from m9_11Request in RekvirentWebServiceMessages.cs, which holds an M9_11 element;
    /// this type holds no body member.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_11Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_11Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_7Request
    {
    }
    /// <summary>
    /// Differs from m9_7Response, which carries M9_8; only the name ties the two together.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_7Response
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_21Request
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_m9_21Response
    {
    }
    /// <summary>
    /// UtlevererWebMessages.cs has a verify pair of its own, in another namespace and with the
    /// UtlevererWebService_ prefix.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_verifyRequest
    {
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class RekvirentWebService_verifyResponse
    {
    }
}

namespace FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no
{
    /// <summary>
    /// The fault detail the service sends with a negative application receipt: the AppRec as a base64 dokument.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/")]
    public class AppRecFault
    {
        /// <summary>
        /// Order=0 fixes the element's place. Once one member of an XmlSerializer type sets Order,
        /// every member of that type must set it, so a new member here needs an Order too. Because
        /// the member is typed object, the serializer writes the value's type beside it, and that
        /// type must be one XmlSerializer can handle.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object dokument { get; set; }
    }
}
