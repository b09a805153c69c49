/*
 * Upgrades an EPJ API request document from this converter's epjapi namespace to a newer one, and
 * moves SVAR replies to an older one. ConvertDocument stores the input in the inherited Document.
 * It then moves the FastlegeHprId value into a new AnsvarligLege block under Pasient and renames
 * several EEA children straight into the newer m1 namespace. Last, it passes the m1 and epjapi
 * namespace pairs to ReplaceNamespace. The EEA lookups use nsMgr prefixes that map to the old
 * namespaces, so they must run before the namespace swaps. ConvertSvar only swaps the epjapi
 * namespace.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    /// <summary>
    /// Document converter for EPJ Api 2014-01-14
    /// </summary>
    [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14")]
    public class EpjApiApi20140114DocumentConverter : EpjApiDocumentConverterBase
    {
        /// <summary>
        /// Constructor for EpjApiApi20140114DocumentConverter
        /// </summary>
        /// <param name="serviceLocator"></param>
        public EpjApiApi20140114DocumentConverter(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
            // The epj and m1 prefixes are the ones used in the paths given to FindElement and
            // FindElements. Field initializers run before the constructor body, so nsMgr already
            // exists here.
            nsMgr.AddNamespace("epj", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14");
            nsMgr.AddNamespace("m1", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
        }

        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Converts a document
        /// </summary>
        /// <param name="document">Document to be converted</param>
        /// <returns>Converted XElement</returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only a root in the input epjapi namespace is accepted; any other root namespace
            // throws ArgumentException naming the element.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            // The inherited helpers called below take no document argument, so the input must be
            // stored first.
            Document = document;

            //Flytt <FastlegeHprId> til <AnsvarligLege>
            XElement legeElement = document.Descendants().FirstOrDefault(x => x.Name.LocalName == "FastlegeHprId");
            // The search matches FastlegeHprId by local name in any namespace and takes only the
            // first in document order; any later ones stay in place.
            if (legeElement != null)
            {
                var pasient = FindElement("epj:Pasient", nsMgr);
                if (pasient != null)
                {
                    // The new AnsvarligLege holds the HprId copied as text and a Rolle coded with
                    // the DN and V of the Fastlege entry in CodingSystems.RoleToPatientM25. It is
                    // appended as the last child of Pasient.
                    XElement ansvarligLege = new XElement(XName.Get("AnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                    XElement hprId = new XElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"))
                    {
                        Value = legeElement.Value
                    };
                    ansvarligLege.Add(hprId);

                    XElement rolle = new XElement(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                    rolle.Add(new XAttribute("DN",CodingSystems.RoleToPatientM25.Fastlege.DN));
                    rolle.Add(new XAttribute("V",CodingSystems.RoleToPatientM25.Fastlege.V));
                    ansvarligLege.Add(rolle);
                    pasient.Add(ansvarligLege);
                }
                // The old element is removed even when no Pasient was found, so in that case its
                // value is dropped from the document.
                legeElement.Remove();
            }

            //Endre navn på utenlandske EEA-elementer
            foreach (XElement eea in FindElements("epj:Pasient/m1:Utlending/m1:EEA", nsMgr))
            {
                // Each rename looks only for a direct child in the old m1 namespace and gives it
                // the new m1 namespace at once; a missing child is skipped.
                RenameEeaElement(eea, "EOSDok", "EEADok");
                RenameEeaElement(eea, "EEAtrygdekontorNavn", "EEATrygdekontorNavn");
                RenameEeaElement(eea, "EEAtrygdekontorNr", "EEATrygdekontorNr");
                RenameEeaElement(eea, "EEAgyldighetFra", "EEAGyldighetFra");
                RenameEeaElement(eea, "EEAgyldighet", "EEAGyldighet");
            }

            //Bytt m1-namespace
            ReplaceNamespace(XNamespace.Get("http://www.kith.no/xmlstds/eresept/m1/2010-05-01"),
                XNamespace.Get("http://www.kith.no/xmlstds/eresept/m1/2013-10-08"));

            //Bytt epjapi-namespace
            ReplaceNamespace( XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"), 
            XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-05-02"));


        return Document;
        }

        private static void RenameEeaElement(XElement eea, string oldName, string newName)
        {
            var eosDok = eea.Element(XName.Get(oldName, "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
            if (eosDok != null)
            {
                eosDok.Name = XName.Get(newName, "http://www.kith.no/xmlstds/eresept/m1/2013-10-08");
            }
        }


        /// <summary>
        /// Converts a document for use in SVAR
        /// </summary>
        /// <param name="document">Document to be converted</param>
        /// <param name="requiredNamespace"></param>
        /// <returns>Converted XElement</returns>
        public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
        {
            // Same root check as ConvertDocument; a root in any other namespace throws
            // ArgumentException.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            // Unlike ConvertDocument, element names and the m1 namespace are left as they are;
            // only the epjapi namespace is moved to an older one for the reply.
            Document = document;

            //Bytt epjapi-namespace
            ReplaceNamespace(
                XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"),
                XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12"));

            return Document;
        }
    }
}
