/*
 * Upgrades a prescription element from the 2009-02-20 schema to the 2010-04-01 schema.
 * ConvertDocument first checks the root namespace and stores the element in Document. It then adds
 * package details fetched from the medication service to the package element, renames the
 * name/form/strength elements, and swaps the namespace last. The package and brand elements
 * returned by the service are deep-copied and stripped of namespaces, so they can be read by plain
 * local names without altering what the service returned. Every element added or renamed is
 * created directly in the 2010-04-01 namespace.
 */
namespace FM.Common.DataModel.DocumentConverter.V23
{
    #region Using Directives

    using System;
    using System.Linq;

    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;

    using FM.Common.ClientServerApi;
    using FM.Common.Framework;

    #endregion

    /// <summary>
    /// Document converter for Forskrivning documents
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20")]
    public class ForskrivningV23DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// Looks up the package element by Varenr and the brand element by reference id; both
        /// results feed the added PakningsinfoResept elements.
        /// </summary>
        private readonly IWcfMedicationService medicationService;

        /// <summary>
        /// The Namespace manager used in the XPath queries.
        /// </summary>
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Initializes a new instance of the <see cref="ForskrivningV23DocumentConverter"/> class.
        /// </summary>
        /// <param name="serviceLocator">The service locator.</param>
        public ForskrivningV23DocumentConverter(IServiceLocator serviceLocator, IWcfMedicationService medicationService)
            : base(serviceLocator)
        {
            this.medicationService = medicationService;

            // Binds fs to the 2009-02-20 namespace so the XPath lookups in ConvertDocument match
            // the document before its namespace is replaced.
            nsMgr.AddNamespace(
                "fs",
                "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20");
        }

        /// <summary>
        /// Converts the document.
        /// </summary>
        /// <param name="document">The document to convert.</param>
        /// <returns></returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only the namespace is checked, so any element in the 2009-02-20 prescription
            // namespace passes whatever its local name; anything else throws before Document is
            // set.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20"))
            {
                throw new ArgumentException(
                    "Cannot convert element of type " + document.Name, "document");
            }

            // Document is set before the base-class lookups that follow, and it is what the method
            // returns.
            Document = document;

            var oppfLegemiddelpakning = FindElement(
                "fs:Legemiddelpakning",
                nsMgr,
                "Legemiddelpakning");

            if (oppfLegemiddelpakning != null)
            {
                // Varenr is read in the 2009-02-20 namespace because the document has not been
                // renamed yet; if it is absent, no service call is made and the package element is
                // left unchanged.
                var id = oppfLegemiddelpakning.Element(
                    GetXNameForOldNamespace("Varenr"));

                if (id != null)
                {
                    // A null service result also skips enrichment; the document's element is
                    // passed first as the target and the service element second as the source.
                    var legemiddelPakning = GetLegemiddelPakning(id.Value);
                    if (legemiddelPakning != null)
                    {
                        ProcessLegemiddelpakning(
                            oppfLegemiddelpakning, legemiddelPakning);
                    }
                }
            }

            var navnStyrkeForm = FindElement(
                "//fs:NavnStyrkeForm",
                nsMgr);

            if (navnStyrkeForm != null)
            {
                // Renamed straight into the 2010-04-01 namespace with its content kept; only the
                // single element FindElement returns is renamed.
                navnStyrkeForm.Name = GetXNameForNewNamespace(
                    "NavnFormStyrke");
            }

            // Inside a mixture, each ingredient's Navn becomes NavnFormStyrke as well, the same
            // name used for the element renamed above.
            var g33NavnStyrkeForm = FindElements(
                "fs:Legemiddelblanding/fs:BestanddelAnnet/fs:Navn",
                nsMgr);

            if (g33NavnStyrkeForm != null)
            {
                foreach (var navn in g33NavnStyrkeForm)
                {
                    navn.Name = GetXNameForNewNamespace(
                        "NavnFormStyrke");
                }
            }

            // Runs after every lookup, because those lookups are written against the 2009-02-20
            // namespace bound to fs.
            ReplaceNamespace(
                "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20",
                "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");

            return Document;
        }

        /// <summary>
        /// External references will require fiddling
        /// </summary>
        /// <param name="legemiddelpakning"></param>
        /// <param name="oppfLegemiddelPakning"></param>
        private void ProcessLegemiddelpakning(XElement legemiddelpakning, XElement oppfLegemiddelPakning)
        {
            // A deep copy, so stripping namespaces below does not change the element the service
            // returned.
            var newElement = new XElement(oppfLegemiddelPakning);

            RemoveAllNamespaces(newElement);

            // After stripping, children are found by bare local name; if the copy has no
            // Legemiddelpakning child, nothing is added.
            var pakningInfo = newElement.Element("Legemiddelpakning");

            if (pakningInfo != null)
            {
                // Each Pakningsinfo yields one PakningsinfoResept appended to the document's
                // package element in the same order; for example, two Pakningsinfo children give
                // two PakningsinfoResept elements.
                foreach (var pakning in pakningInfo.Elements("Pakningsinfo"))
                {
                    var varenavn = GetLegemiddelMerkevareName(
                        pakning.Element("RefLegemiddelMerkevare"));

                    var pakningsinfo = pakning.Element("Pakningsstr");
                    // A missing Pakningsstr gives an empty string, so the Pakningsstr element is
                    // still written, only empty; Varenavn behaves the same way when no brand name
                    // is found.
                    var pakningsinfoStr = pakningsinfo == null ? "" : pakningsinfo.Value;

                    var enhetPakning = pakning.Element("EnhetPakning");

                    var pakningsinfoResept = AddElement(
                        legemiddelpakning,
                        "PakningsinfoResept",
                        null);

                    AddElement(
                        pakningsinfoResept,
                        "Varenavn",
                        varenavn);
                    AddElement(
                        pakningsinfoResept,
                        "Pakningsstr",
                        pakningsinfoStr);

                    if (enhetPakning != null)
                    {
                        var enhetPakningsinfoResept = AddElement(
                            pakningsinfoResept,
                            "EnhetPakning",
                            null);

                        // Only the attributes of the stripped EnhetPakning are carried over, now
                        // without namespaces; its text and child elements are not copied.
                        enhetPakningsinfoResept.ReplaceAttributes(
                            enhetPakning.Attributes());
                    }
                }
            }
        }

        /// <summary>
        /// Gets the legemiddel pakning from the NPL services
        /// </summary>
        /// <param name="varenr">The varenr.</param>
        /// <returns>An XmlDocument reporesentation of OppfLegemiddelpakning element.</returns>
        private XElement GetLegemiddelPakning(string varenr)
        {
            // Returns whatever the service returns for the package id; ConvertDocument treats null
            // as not found.
            return medicationService.GetOppfLegemiddelPakningByPakningId(varenr);
        }

        /// <summary>
        /// Gets the name of the legemiddel merkevare in the new naming standard.
        /// </summary>
        /// <param name="refLegemiddelMerkevareId">The link legemiddel merkevare id.</param>
        /// <returns>The name of the legemiddel merkevare in the new naming standard.</returns>
        private string GetLegemiddelMerkevareName(XElement refLegemiddelMerkevareId)
        {
            // Returns an empty string both when the reference element is absent and when the
            // service returns no brand for its id.
            if (refLegemiddelMerkevareId != null)
            {
                var legemiddelMerkevare = medicationService.
                    GetOppfLegemiddelMerkevareByMerkevareId(refLegemiddelMerkevareId.Value);

                if (legemiddelMerkevare != null)
                {
                    // The copy is stripped so the XPath below can use unprefixed names without a
                    // namespace manager.
                    var newElement = new XElement(legemiddelMerkevare);

                    RemoveAllNamespaces(newElement);

                    // The path is relative to the copy's root and expects a LegemiddelMerkevare
                    // child that holds NavnFormStyrke.
                    var result = newElement.XPathSelectElement("LegemiddelMerkevare/NavnFormStyrke");
                    return result.Value;
                }
            }

            // refLegemiddelMerkevareId is optional
            return "";
        }

        /// <summary>
        /// Removes all namespaces from an element.
        /// </summary>
        /// <param name="xmlDocument">The element.</param>
        private static void RemoveAllNamespaces(XElement xmlDocument)
        {
            // Covers the root element and every descendant; each element name is moved to no
            // namespace while its local name is kept.
            foreach (var element in xmlDocument.DescendantsAndSelf())
            {
                if (element.Name.Namespace != XNamespace.None)
                {
                    element.Name = XNamespace.None.GetName(element.Name.LocalName);
                }
                // Attributes are rebuilt only when a namespace declaration or namespaced attribute
                // is present; for example, xmlns:fs is dropped and fs:id="1" becomes id="1", while
                // plain attributes are kept as they are.
                if ((from a in element.Attributes()
                     where a.IsNamespaceDeclaration || a.Name.Namespace != XNamespace.None
                     select a).Any())
                {
                    element.ReplaceAttributes((from a in element.Attributes()
                                               where !a.IsNamespaceDeclaration
                                               select a.Name.Namespace == XNamespace.None ? a :
                                               new XAttribute(XNamespace.None.GetName(a.Name.LocalName), a.Value)));
                }
            }
        }

        /// <summary>
        /// Creates the element in the 2010-04-01 namespace, appends it as the parent's last child
        /// and returns it so callers can nest further; a null value gives an empty element.
        /// </summary>
        private static XElement AddElement(XElement parent, string localName, string value)
        {
            var element = new XElement(
                GetXNameForNewNamespace(localName), value);

            parent.Add(element);

            return element;
        }

        /// <summary>
        /// Builds a name for reading the document before ReplaceNamespace moves it out of the
        /// 2009-02-20 namespace.
        /// </summary>
        private static XName GetXNameForOldNamespace(string localName)
        {
            const string xmlNamespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20";

            return XName.Get(localName, xmlNamespace);
        }

        /// <summary>
        /// Builds a name for elements added or renamed during conversion, so they already carry the
        /// target namespace.
        /// </summary>
        private static XName GetXNameForNewNamespace(string localName)
        {
            const string xmlNamespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";

            return XName.Get(localName, xmlNamespace);
        }
    }
}
