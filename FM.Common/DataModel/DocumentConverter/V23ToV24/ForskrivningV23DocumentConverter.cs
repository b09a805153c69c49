namespace FM.Common.DataModel.DocumentConverter.V23ToV24
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using ClientServerApi;
    using Framework;
    using Xsd;

    /// <summary>
    /// The document converter for prescription documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20")]
    public class ForskrivningV23DocumentConverter : DocumentConverterBase
    {
        private readonly IWcfMedicationService medicationService;

        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <inheritdoc cref="IDocumentConverter"/>
        /// <summary>
        /// Initializes a new instance of the <see cref="ForskrivningV23DocumentConverter"/> class.
        /// </summary>
        public ForskrivningV23DocumentConverter(IServiceLocator serviceLocator, IWcfMedicationService medicationService) : base(serviceLocator)
        {
            this.medicationService = medicationService;
            this.nsMgr.AddNamespace("fs", "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20");
        }

        /// <inheritdoc/>
        public override XElement ConvertDocument(XElement document)
        {
            //Check if correct namespace
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20"))
            {
                throw new ArgumentException($"Cannot convert element of type {document.Name}", nameof(document));
            }

            // Document is instance state, so one instance must not convert two documents at the
            // same time.
            this.Document = document;

            //Find Legemiddelpakning element
            var xLegemiddelpakning = FindElement("fs:Legemiddelpakning", this.nsMgr, "Legemiddelpakning");
            if (xLegemiddelpakning != null)
            {
                //Find varenr
                var varenr = xLegemiddelpakning.Element(GetXNameForOldNamespace("Varenr"));

                if (varenr != null)
                {
                    //Get Legemidddel element
                    var oppfLegemiddelPakning = this.GetLegemiddelPakning(varenr.Value);
                    // Packages unknown to the medication service keep their original content and
                    // get only the namespace change.
                    if (oppfLegemiddelPakning != null)
                    {
                        //Add data to document
                        this.ProcessLegemiddelpakning(xLegemiddelpakning, oppfLegemiddelPakning);
                    }
                }
            }

            //Replace namespace for Legemiddelpakning and beyond.
            var oldNamespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20";
            var newNamespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";

            // The "//" path searches the whole tree, but only the first NavnStyrkeForm found is
            // renamed.
            XElement xNavnStyrkeForm = FindElement("//fs:NavnStyrkeForm", this.nsMgr);
            if (xNavnStyrkeForm != null)
            {
                //Patch for problem on EPJ side who cant handle legemiddelblanding with NavnStyrkerForm element.
                xNavnStyrkeForm.Name = GetXNameForNewNamespace("NavnFormStyrke");
            }

            // XPathSelectElements returns an empty sequence rather than null when nothing matches,
            // so the loop simply does nothing.
            IEnumerable<XElement> xNavnFormStyrke = FindElements("fs:Legemiddelblanding/fs:BestanddelAnnet/fs:Navn", this.nsMgr);
            if (xNavnFormStyrke != null)
            {
                //Patch for LMS
                foreach (XElement xElement in xNavnFormStyrke)
                {
                    xElement.Name = GetXNameForNewNamespace("NavnFormStyrke");
                }
            }
            // This runs last so that the lookups above, which use the "fs" prefix for the old
            // namespace, still find their elements.
            ReplaceNamespace(oldNamespace, newNamespace);

            return this.Document;
        }

        /// <summary>
        /// Processes the add legemiddelpakning.
        /// </summary>
        /// <param name="legemiddelpakning">The legemiddelpakning element.</param>
        /// <param name="oppfLegemiddelPakning">The oppf legemiddel pakning.</param>
        private void ProcessLegemiddelpakning(XElement legemiddelpakning, XElement oppfLegemiddelPakning)
        {
            // The service result is copied before namespaces are stripped so that the element the
            // service returned stays unchanged.
            var copiedNode = new XElement(oppfLegemiddelPakning);

            //Remove all namespaces (xmlns="....")
            RemoveAllNamespaces(copiedNode);

            var lmPakning = copiedNode.Element("Legemiddelpakning");
            if (lmPakning != null)
            {
                var pakningsInfos = lmPakning.Elements("Pakningsinfo");
                foreach (var pakningsInfo in pakningsInfos)
                {
                    // Legemiddelnavn:
                    var varenavn = GetLegemiddelMerkevareName(pakningsInfo.Element("RefLegemiddelMerkevare"));
                    var xPakningsstr = pakningsInfo.Element("Pakningsstr");
                    var xEnhetPakning = pakningsInfo.Element("EnhetPakning");
                    // Not identical to suggested schema but it seems to solve the problem
                    var legemiddelPakningExt = AddElement(legemiddelpakning, "PakningsinfoResept", null);
                    AddElement(legemiddelPakningExt, "Varenavn", varenavn);
                    // A missing Pakningsstr is written as an empty element rather than left out.
                    AddElement(legemiddelPakningExt, "Pakningsstr", xPakningsstr == null ? "" : xPakningsstr.Value);
                    if (xEnhetPakning != null)
                    {
                        // The attributes of EnhetPakning are copied over while its child content
                        // is not.
                        AddElement(legemiddelPakningExt, "EnhetPakning", null).ReplaceAttributes(xEnhetPakning.Attributes());
                    }
                }
            }

        }

        /// <summary>
        /// Gets the legemiddel by pakningsId.
        /// </summary>
        /// <param name="varenr">The varenr.</param>
        /// <returns>A <see cref="XElement"/>.</returns>
        private XElement GetLegemiddelPakning(string varenr)
        {
            return this.medicationService.GetOppfLegemiddelPakningByPakningId(varenr);
        }

        /// <summary>
        /// Gets the legemiddelnavn.
        /// </summary>
        /// <param name="refLegemiddelMerkevareId">The ref legemiddel merkevare id.</param>
        /// <returns>A <see cref="string"/></returns>
        private string GetLegemiddelMerkevareName(XElement refLegemiddelMerkevareId)
        {
            if (refLegemiddelMerkevareId != null)
            {
                var oppfLegemiddelMerkevare = this.medicationService.GetOppfLegemiddelMerkevareByMerkevareId(refLegemiddelMerkevareId.Value);
                if (oppfLegemiddelMerkevare != null)
                {
                    var copiedNode = new XElement(oppfLegemiddelMerkevare);
                    RemoveAllNamespaces(copiedNode);
                    // This throws when the brand data has no LegemiddelMerkevare/NavnFormStyrke
                    // element, because Value is read without a null check.
                    return copiedNode.XPathSelectElement("LegemiddelMerkevare/NavnFormStyrke").Value;
                }
            }

            return "";
        }

        /// <summary>
        /// Removes all namespaces (xmlns="....")
        /// </summary>
        /// <param name="xmlDocument">The xmlDocument.</param>
        private static void RemoveAllNamespaces(XElement xmlDocument)
        {
            foreach (XElement element in xmlDocument.DescendantsAndSelf())
            {
                if (element.Name.Namespace != XNamespace.None)
                {
                    // Names are cut down to their local part so that the plain XPath and Element
                    // lookups, which use no namespace, can match them.
                    element.Name = XNamespace.None.GetName(element.Name.LocalName);
                }

                if (element.Attributes().Where(a => a.IsNamespaceDeclaration || a.Name.Namespace != XNamespace.None).Any())
                {
                    element.ReplaceAttributes(element.Attributes().Select(
                        a =>
                        {
                            if (!a.IsNamespaceDeclaration)
                            {
                                return a.Name.Namespace != XNamespace.None ? new XAttribute(XNamespace.None.GetName(a.Name.LocalName), a.Value) : a;
                            }
                            // Returning null drops xmlns declarations, since ReplaceAttributes
                            // ignores null items.
                            return null;
                        }));
                }
            }
        }

        /// <summary>
        /// Adds the element.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="localName">The local name.</param>
        /// <param name="value">The value.</param>
        /// <returns>An <see cref="XElement"/>.</returns>
        private static XElement AddElement(XElement parent, string localName, string value)
        {
            var newElement = new XElement(GetXNameForNewNamespace(localName), value);
            parent.Add(newElement);
            return newElement;
        }

        /// <summary>
        /// For namespace 2009-02
        /// </summary>
        /// <param name="localName">The local name.</param>
        /// <returns>A <see cref="XName"/></returns>
        private static XName GetXNameForOldNamespace(string localName)
        {
            return XName.Get(localName, "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20");
        }

        /// <summary>
        /// For namespace 2010-04
        /// </summary>
        /// <param name="localName">The local name.</param>
        /// <returns>A <see cref="XName"/></returns>
        private static XName GetXNameForNewNamespace(string localName)
        {
            return XName.Get(localName, "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
        }
    }
}
