/*
 * Handles the 2024-08-12 schema, the one the other converters' requests end up in. Requests are
 * returned as they are. Responses are downgraded to 2022-05-18 by removing SlettingsInformasjon
 * from each Resept and then renaming the namespace.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")]
    public class EpjApiApi20240812DocumentConverter : EpjApiDocumentConverterBase
    {
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
        
        public EpjApiApi20240812DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            nsMgr.AddNamespace(@"epj", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
        }

        /// <summary>
        /// There is no namespace check here, unlike in ConvertSvar, so a document in any namespace
        /// comes back exactly as it was passed.
        /// </summary>
        public override XElement ConvertDocument(XElement document)
        {
            return document;
        }

        public override XElement ConvertSvar(XElement document, XNamespace requiredXNamespace)
        {
            if (!document.Name.Namespace.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
            {
                throw new ArgumentException(@"Cannot convert element of type " + document.Name,
                    nameof(document));
            }

            Document = document;

            // The removal has to run before ReplaceNamespace, because the name looked up is in the
            // 2024-08-12 namespace; only a direct child of Resept is removed.
            foreach (var resepter in FindElements("//epj:Resept", nsMgr))
            {
                resepter
                    .Element(XName.Get("SlettingsInformasjon",
                        "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                    ?.Remove();
            }

            ReplaceNamespace(
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12",
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18");

            return Document;
        }
    }
}
