/*
 * Moves EPJ API request documents from this converter's epjapi namespace to a newer one with no
 * other change, and reshapes SVAR replies for an older version. ConvertSvar first edits each
 * Resept and PasientStatus found through the epj prefix. It then swaps the epjapi namespace for
 * the older one. The edits must come first because their lookups use the input namespace.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    /// <summary>
    /// Document converter for EPJ Api 2017-11-01
    /// </summary>
    [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class EpjApiApi20171101DocumentConverter : EpjApiDocumentConverterBase
    {
        /// <summary>
        /// Constructor for EpjApiApi20171101DocumentConverter
        /// </summary>
        /// <param name="serviceLocator"></param>
        public EpjApiApi20171101DocumentConverter(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
            // Field initializers run before this body, so nsMgr exists when the epj prefix is
            // registered for the FindElements paths.
            nsMgr.AddNamespace("epj", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01");
        }

        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        private const string epj20171101Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01";

        /// <summary>
        /// Converts a document
        /// </summary>
        /// <param name="document">Document to be converted</param>
        /// <returns>Converted XElement</returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only a root in the input namespace is accepted; any other root throws
            // ArgumentException naming the element.
            if (!document.Name.NamespaceName.Equals(epj20171101Namespace))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            // Change epj-api-namespace to next published version.
            ReplaceNamespace(
                        XNamespace.Get(epj20171101Namespace),
                        XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03")
                        );
            return Document;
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
            if (!document.Name.NamespaceName.Equals(epj20171101Namespace))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            //Konverter Seponeringstidspunkt til Seponeringsdato (fjerner tidspunkt)
            foreach (var resept in FindElements("//epj:Resept", nsMgr))
            {
                var seponeringsInfo = resept.Element(XName.Get("SeponeringsInfomasjon", epj20171101Namespace));
                if (seponeringsInfo != null)
                {
                    // Any existing Seponeringsdato is removed first, even when there is no
                    // Seponeringstidspunkt. Without this, the rename below could leave two date
                    // elements once the namespaces match. The renamed element keeps its text
                    // unchanged and goes straight into the older namespace.
                    seponeringsInfo.Element(XName.Get("Seponeringsdato", epj20171101Namespace))?.Remove();
                    var state = seponeringsInfo.Element(XName.Get("Seponeringstidspunkt", epj20171101Namespace));
                    if(state != null)
                    {
                        state.Name = XName.Get("Seponeringsdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13");
                    }
                }
            }

            //Konverter PasientStatus (fjerner SistEndretAv, KJEndringer og LokaleEndringer)
            foreach (var pasientStatus in FindElements("//epj:PasientStatus", nsMgr))
            {
                // Only the first child of each name is removed; missing children are skipped by
                // the null-conditional calls.
                var sistEndretAv = pasientStatus.Element(XName.Get("SistEndretAv", epj20171101Namespace));
                var kjEndringer = pasientStatus.Element(XName.Get("KJEndringer", epj20171101Namespace));
                var lokaleEndringer = pasientStatus.Element(XName.Get("LokaleEndringer", epj20171101Namespace));
                sistEndretAv?.Remove();
                kjEndringer?.Remove();
                lokaleEndringer?.Remove();
            }


            // Change namespace to earlier version.
            ReplaceNamespace(XNamespace.Get(epj20171101Namespace),
                    XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13"));
            return Document;
        }
    }
}
