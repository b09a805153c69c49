/*
 * Converts documents of the 2019-07-26 schema by renaming the namespace and nothing more. Requests
 * move up to 2022-05-18, and responses move down to 2019-04-30. Each direction throws unless the
 * root is in 2019-07-26. Each stores the element in the base-class Document before
 * ReplaceNamespace runs.
 */
using System;
using System.Xml.Linq;
using System.Xml;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26")]
    public class EpjApiApi20190726DocumentConverter : EpjApiDocumentConverterBase
    {
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        public EpjApiApi20190726DocumentConverter(Framework.IServiceLocator serviceLocator) : base(serviceLocator)
        {
            nsMgr.AddNamespace(@"epj", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26");
        }

        /// <summary>
        /// No elements are added, dropped or moved; the request keeps its content under the
        /// 2022-05-18 namespace.
        /// </summary>
        public override XElement ConvertDocument(XElement document)
        {
            if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26"))
            {
                throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            ReplaceNamespace(
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26",
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18");

            return Document;
        }

        /// <summary>
        /// The response keeps all its elements too, now under the 2019-04-30 namespace.
        /// </summary>
        public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
        {
            if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26"))
            {
                throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            ReplaceNamespace(
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26",
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30");

            return Document;
        }
    }
}
