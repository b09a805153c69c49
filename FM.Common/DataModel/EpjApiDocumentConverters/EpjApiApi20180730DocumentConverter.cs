/*
 * Converts documents of the 2018-07-30 schema. Requests are renamed up to 2019-04-30 without other
 * changes. Responses are downgraded to 2018-05-03: first, selected child elements are stripped
 * from every CAVE, LesVarerIBrukSvar and Resept element, and then the namespace is renamed. Both
 * methods work on the base-class Document and throw on input from any other namespace.
 */
using System;
using System.Xml.Linq;
using System.Xml;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30")]
    public class EpjApiApi20180730DocumentConverter : EpjApiDocumentConverterBase
    {
         /// <summary>
         /// The epj prefix registered here is what the //epj: queries in ConvertSvar resolve
         /// against.
         /// </summary>
         private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());
        public EpjApiApi20180730DocumentConverter(Framework.IServiceLocator serviceLocator) : base(serviceLocator)
        {
            nsMgr.AddNamespace(@"epj", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30");
        }
        
        public override XElement ConvertDocument(XElement document)
        {
            if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))
            {
                throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            ReplaceNamespace(
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30",
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30");

            return Document;
        }

        public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
        {
            if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))
            {
                throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            // Each removal uses ?. so that a CAVE lacking any of these four children is simply
            // left without it.
            foreach (var caveElement in FindElements("//epj:CAVE", nsMgr))
            {
                caveElement.Element(XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
                caveElement.Element(XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
                caveElement.Element(XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
                caveElement.Element(XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
            }

            // Element looks only at direct children, so a Kladdgrunnlag nested deeper inside
            // LesVarerIBrukSvar stays.
            foreach (var varerIBruk in FindElements("//epj:LesVarerIBrukSvar", nsMgr))
            {
                varerIBruk.Element(XName.Get("Kladdgrunnlag", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
            }

            // As above, only a direct CaveVarsel or DobbeltForskrivningsvarsel child of a Resept
            // is removed.
            foreach (var resepter in FindElements("//epj:Resept", nsMgr))
            {
                resepter.Element(XName.Get("CaveVarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
                resepter.Element(XName.Get("DobbeltForskrivningsvarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30"))?.Remove();
            }

            // Must follow the removals, because the names searched for above are in the 2018-07-30
            // namespace and would stop matching once renamed.
            ReplaceNamespace(
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30",
                @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03");

            return Document;
        }
    }
}
