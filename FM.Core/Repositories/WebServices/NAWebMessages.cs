// The message contracts, documents and client of the prescription intermediary's web service for online
// pharmacies (NAWeb), as NettapotekWebServiceImpl sends M9na1 and M9na3 through it and reads the dokument of
// the reply.
namespace FM.Core.Repositories.NettapotekWebService
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// M9na1 and M9na3 are the request documents and M9na2 and M9na4 their replies, as the response
    /// contracts below pair them. Each type holds one dokument element in the types namespace.
    /// </summary>
    [XmlType(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/")]
    public class M9na1
    {
        /// <summary>
        /// The payload is typed as object, so a caller reading a reply has to check or cast what it
        /// finds here.
        /// </summary>
        [XmlElement(Order=0)]
        public object dokument { get; set; }
    }

    [XmlType(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/")]
    public class M9na2
    {
        [XmlElement(Order=0)]
        public object dokument { get; set; }
    }

    [XmlType(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/")]
    public class M9na3
    {
        [XmlElement(Order=0)]
        public object dokument { get; set; }
    }

    [XmlType(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/")]
    public class M9na4
    {
        [XmlElement(Order=0)]
        public object dokument { get; set; }
    }

    /// <summary>
    /// With IsWrapped=false the body member itself is the SOAP body element, and no operation
    /// wrapper element surrounds it.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class NAWebService_m9na1Request
    {
        [MessageBodyMember(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/", Order=0)]
        public M9na1 M9na1;
    }

    [MessageContract(IsWrapped=false)]
    public class NAWebService_m9na1Response
    {
        [MessageBodyMember(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/", Order=0)]
        public M9na2 M9na2;
    }

    [MessageContract(IsWrapped=false)]
    public class NAWebService_m9na3Request
    {
        [MessageBodyMember(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/", Order=0)]
        public M9na3 M9na3;
    }

    [MessageContract(IsWrapped=false)]
    public class NAWebService_m9na3Response
    {
        [MessageBodyMember(Namespace="http://na.webservices.reseptformidleren.ergo.no/types/", Order=0)]
        public M9na4 M9na4;
    }

    /// <summary>
    /// The explicit interface members send the message-contract objects over the channel. The
    /// public overloads wrap a bare document in its request contract and unwrap the reply, so
    /// callers handle only the M9na types.
    /// </summary>
    public class NAWebClient : ClientBase<NAWeb>, NAWeb
    {
        /// <summary>
        /// The caller supplies the binding and the endpoint address, so nothing here is read from
        /// configuration.
        /// </summary>
        public NAWebClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        NAWebService_m9na1Response NAWeb.NAWebService_m9na1(NAWebService_m9na1Request request)
        {
            return Channel.NAWebService_m9na1(request);
        }

        public M9na2 NAWebService_m9na1(M9na1 m9na1)
        {
            // The cast is needed because the contract-level method is an explicit interface
            // implementation and can only be called through NAWeb.
            return ((NAWeb)this).NAWebService_m9na1(new NAWebService_m9na1Request { M9na1 = m9na1 }).M9na2;
        }

        NAWebService_m9na3Response NAWeb.NAWebService_m9na3(NAWebService_m9na3Request request)
        {
            return Channel.NAWebService_m9na3(request);
        }

        public M9na4 NAWebService_m9na3(M9na3 m9na3)
        {
            return ((NAWeb)this).NAWebService_m9na3(new NAWebService_m9na3Request { M9na3 = m9na3 }).M9na4;
        }
    }
}

namespace FM.Core.Repositories.NettapotekWebService.na.webservices.reseptformidleren.ergo.no
{
    /// <summary>
    /// The fault detail the service sends with a negative application receipt: the AppRec as a base64 dokument.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://na.webservices.reseptformidleren.ergo.no/")]
    public class AppRecFault
    {
        /// <summary>
        /// As with the message types, the receipt arrives as an untyped object that the reader has
        /// to interpret.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object dokument { get; set; }
    }
}
