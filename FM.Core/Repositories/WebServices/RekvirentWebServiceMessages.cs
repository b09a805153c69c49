// The message contracts of the prescriber web service's operations that RekvirentWebService (ServiceContracts.cs)
// names beside the ones that stand there, made as those are: one body member, the element of the document.
namespace FM.Core.Repositories.ReseptformidlerWebService
{
    using FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types;

    /// <summary>
    /// IsWrapped=false makes M9_6Element the only child of the SOAP body, so the reply to m9_5 is
    /// the M9_6 document itself.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_5Response
    {
        /// <summary>
        /// IsNullable=true makes XmlSerializer write a null field as an element marked xsi:nil
        /// instead of leaving the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M9_6 M9_6Element;

        /// <summary>
        /// The serializer uses this public parameterless constructor to create the object before it
        /// fills the field on read.
        /// </summary>
        public m9_5Response()
        {
        }

        public m9_5Response(M9_6 M9_6Element)
        {
            this.M9_6Element = M9_6Element;
        }
    }

    /// <summary>
    /// Unlike the empty RekvirentWebService_M95kjRequest, this request carries an M95kj document,
    /// and M95kjResponse below answers with an M96kj.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class M95kjRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M95kj M95kjElement;

        public M95kjRequest()
        {
        }

        public M95kjRequest(M95kj M95kjElement)
        {
            this.M95kjElement = M95kjElement;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class M95kjResponse
    {
        /// <summary>
        /// Same nil rule as M9_6Element: a null M96kj is still written, marked as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M96kj M96kjElement;

        public M95kjResponse()
        {
        }

        public M95kjResponse(M96kj M96kjElement)
        {
            this.M96kjElement = M96kjElement;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_11Request
    {
        /// <summary>
        /// The m9_11 request carries M9_11, and m9_11Response answers with M9_12. Both fields use
        /// Order=0, so any further body member needs a higher Order to follow the document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M9_11 M9_11Element;

        public m9_11Request()
        {
        }

        public m9_11Request(M9_11 M9_11Element)
        {
            this.M9_11Element = M9_11Element;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_11Response
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M9_12 M9_12Element;

        public m9_11Response()
        {
        }

        public m9_11Response(M9_12 M9_12Element)
        {
            this.M9_12Element = M9_12Element;
        }
    }

    /// <summary>
    /// The m9_7 response carries M9_8, with the same unwrapped, nullable shape as the types above.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_7Response
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M9_8 M9_8Element;

        public m9_7Response()
        {
        }

        public m9_7Response(M9_8 M9_8Element)
        {
            this.M9_8Element = M9_8Element;
        }
    }
}
