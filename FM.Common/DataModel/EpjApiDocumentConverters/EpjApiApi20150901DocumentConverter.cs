/*
 * Converts EPJ API documents in this converter's epjapi namespace. Requests are moved to a newer
 * epjapi namespace with no other change, while SVAR replies are rewritten for an older API
 * version. ConvertSvar walks every Resept, using IWcfAnonymousVibService from the service locator
 * to turn prescription ids into ReseptId values. It drops and renames fields, trims the
 * discontinuation date, inserts ForrigeReseptId and collapses Administrering entries into one.
 * Elements it creates or renames go straight into requiredApiNamespace, the namespace passed as
 * the replacement in the final ReplaceNamespace call. That call must come after the per-Resept
 * edits, because their lookups use the input namespace.
 */
using System;
using FM.Common.Framework;
using FM.Common.ClientServerApi.Anonymous;
using System.Xml.Linq;
using System.Xml;
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    /// <summary>
    /// Document converter for EPJ Api 2015-09-01
    /// </summary>
    [DocumentConverterAttribute(epj20150901Namespace)]
    public class EpjApiApi20150901DocumentConverter : EpjApiDocumentConverterBase
    {
        /// <summary>
        /// Constructor for EpjApiApi20150901DocumentConverter
        /// </summary>
        /// <param name="serviceLocator"></param>
        public EpjApiApi20150901DocumentConverter(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
            // Field initializers run before this body, so nsMgr exists when epj is mapped to the
            // input namespace for the //epj:Resept search.
            nsMgr.AddNamespace("epj", epj20150901Namespace);
        }

        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        // Name of apis input namespace (when converting is 2015-09-01, this should be 2014-05-02)
        private const string requiredApiNamespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-05-02";
        /// <summary>
        /// Kept as a const because it is also the DocumentConverterAttribute argument, which must
        /// be a compile-time constant.
        /// </summary>
        private const string epj20150901Namespace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01";

        /// <summary>
        /// Converts a document
        /// </summary>
        /// <param name="document">Document to be converted</param>
        /// <returns>Converted XElement</returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only a root in the input namespace is accepted; any other root throws
            // ArgumentException naming the element.
            if (!document.Name.NamespaceName.Equals(epj20150901Namespace))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            // Change epj-api-namespace to next published version.
            ReplaceNamespace(
                        XNamespace.Get(epj20150901Namespace),
                        XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23")
                        );
            
            return Document;
        }


        /// <summary>
        /// Converts a document for use in SVAR
        /// </summary>
        /// <param name="document">Document to be converted</param>
        /// <param name="requiredNamespace">Has to be the default namespace of the API that we are converting into.</param>
        /// <returns>Converted XElement</returns>
        public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
        {
            if (!document.Name.NamespaceName.Equals(epj20150901Namespace))
            {
                throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
            }
            Document = document;

            // The service is resolved once and reused for every lookup in the loop.
            var api = serviceLocator.Get<IWcfAnonymousVibService>();
            foreach (var resept in FindElements("//epj:Resept", nsMgr))
            {
                // reseptrfId stays empty unless ForrigeForskrivningsId is present. An empty or
                // null lookup result also means no ForrigeReseptId is added further down.
                string reseptrfId = string.Empty;
                var forrigeForskrivningsIdElement = resept.Element(XName.Get("ForrigeForskrivningsId", epj20150901Namespace));
                if (forrigeForskrivningsIdElement != null)
                {
                    var forrigeForskrivningsId = forrigeForskrivningsIdElement.Value;
                    reseptrfId = api.GetReseptRfIdByPrescriptionId(forrigeForskrivningsId);
                }

                var reseptIdElement = resept.Element(XName.Get("ReseptId", epj20150901Namespace));
                var forskrivningsIdElement = resept.Element(XName.Get("ForskrivningsId", epj20150901Namespace));
                // An empty ReseptId is filled from the service only when ForskrivningsId has text.
                // This must happen before ForskrivningsId is removed and ReseptId is renamed
                // below.
                if (reseptIdElement != null && string.IsNullOrEmpty(reseptIdElement.Value) && forskrivningsIdElement != null
                    && !string.IsNullOrEmpty(forskrivningsIdElement.Value))
                {
                    reseptIdElement.Value = api.GetReseptRfIdByPrescriptionId(forskrivningsIdElement.Value);
                }

                // Only the first direct child of each name is removed or renamed, and missing
                // children are ignored.
                RemoveReseptElement(resept, "ForskrivningsId");
                RemoveReseptElement(resept, "ForrigeForskrivningsId");
                RemoveReseptElement(resept, "GodkjenningsDato");
                RenameReseptElement(resept, "ReseptId", "Id");

                var seponeringsInfoElement = resept.Element(XName.Get("SeponeringsInfomasjon", epj20150901Namespace));
                if (seponeringsInfoElement != null)
                {
                    var seponeringsDatoElement = seponeringsInfoElement.Element(XName.Get("Seponeringsdato", epj20150901Namespace));
                    if (seponeringsDatoElement != null)
                    {
                        // DateTime.Parse throws FormatException on text it cannot read under the
                        // current culture, which ends the whole conversion. A parsed value that
                        // has a time of day is written back as its yyyy-MM-dd date part only.
                        var seponeringsDato = DateTime.Parse(seponeringsDatoElement.Value);
                        seponeringsDatoElement.Value = seponeringsDato.Date.ToString("yyyy-MM-dd");
                    };
                }

                if (!string.IsNullOrEmpty(reseptrfId))
                {
                    var forrigeReseptIdElement =
                        new XElement(XNamespace.Get(requiredApiNamespace) + "ForrigeReseptId", reseptrfId);

                    // ForrigeReseptId goes directly before SeponeringsInfomasjon when that element
                    // exists. Otherwise it is added after the first of InstitueringsDato,
                    // InstituertAv, AnsvarligLege, ReseptDokHandelsvare or ReseptDokLegemiddel
                    // that exists, checked in that order. If none of these exist, it is not added.
                    if (seponeringsInfoElement != null)
                    {
                        seponeringsInfoElement.AddBeforeSelf(forrigeReseptIdElement);
                    }
                    else
                    {
                        var insertBeforeElement = resept.Element(XName.Get("InstitueringsDato", epj20150901Namespace));
                        if (insertBeforeElement == null)
                        {
                            insertBeforeElement = resept.Element(XName.Get("InstituertAv", epj20150901Namespace));
                        }
                        if (insertBeforeElement == null)
                        {
                            insertBeforeElement = resept.Element(XName.Get("AnsvarligLege", epj20150901Namespace));
                        }
                        if (insertBeforeElement == null)
                        {
                            insertBeforeElement = resept.Element(XName.Get("ReseptDokHandelsvare", epj20150901Namespace));
                        }
                        if (insertBeforeElement == null)
                        {
                            insertBeforeElement = resept.Element(XName.Get("ReseptDokLegemiddel", epj20150901Namespace));
                        }

                        if (insertBeforeElement != null)
                        {
                            insertBeforeElement.AddAfterSelf(forrigeReseptIdElement);
                        }
                    }
                }

                // Runs last for each Resept, so the single Administrering it appends ends up after
                // every other child, including an inserted ForrigeReseptId.
                SetToLatestAdministrering(resept);
            }


            // Change namespace to earlier version.
            ReplaceNamespace(XNamespace.Get(epj20150901Namespace),
                XNamespace.Get(requiredApiNamespace)
            );

            return Document;
        }

        // Lagt inn denne logikken for å dedup Administrering-elementer.
        private static void SetToLatestAdministrering(XElement resept)
        {
            // Keeps only the Type text of the Administrering with the latest Dato. For example,
            // with entries of Type A and Type B where B has the later Dato, both are removed and
            // one Administrering with text B is appended. Entries missing Type or Dato, or with an
            // empty Dato, are ignored. If none qualify, every Administrering is removed and none
            // is added.
            var administreringElements = resept.Elements(XName.Get("Administrering", epj20150901Namespace)).ToList();
            // Starting at DateTime.MinValue with a strict less-than means the first of equally
            // dated entries wins, and a Dato equal to MinValue is never chosen.
            DateTime latestDate = new DateTime();
            string latestAdministrering = "";

            if (administreringElements.Any())
            {
                // find latest administrering element
                foreach (var e in administreringElements)
                {
                    var typeElement = e.Element(XName.Get("Type", epj20150901Namespace));
                    var dateElement = e.Element(XName.Get("Dato", epj20150901Namespace));

                    if (typeElement != null && dateElement != null && !string.IsNullOrEmpty(dateElement.Value))
                    {
                        // An unreadable Dato makes DateTime.Parse throw FormatException, which
                        // propagates out of ConvertSvar.
                        var thisDate = DateTime.Parse(dateElement.Value);
                        if (latestDate < thisDate)
                        {
                            latestDate = thisDate;
                            latestAdministrering = typeElement.Value;
                        }
                    }
                }

                // remove administrering
                administreringElements.ForEach(e => e.Remove());

                if (!string.IsNullOrEmpty(latestAdministrering))
                    resept.Add(new XElement(XNamespace.Get(requiredApiNamespace) + "Administrering", latestAdministrering));
            }
        }

        /// <summary>
        /// Removes only the first direct child with this name in the input namespace, if there is
        /// one.
        /// </summary>
        private static void RemoveReseptElement(XElement resept,
                                                string elementName)
        {
            var element = resept.Element(XName.Get(elementName, epj20150901Namespace));
            if (element != null)
                element.Remove();
        }

        /// <summary>
        /// The renamed element is given requiredApiNamespace together with its new name, rather
        /// than keeping the input namespace.
        /// </summary>
        private static void RenameReseptElement(XElement resept,
                                                string oldName,
                                                string newName)
        {
            var element = resept.Element(XName.Get(oldName, epj20150901Namespace));
            if (element != null)
                element.Name = XName.Get(newName, requiredApiNamespace);
        }
    }
}
