/*
 * Holds a list of LiBMedication records, built either from an XML string or from an existing list,
 * and writes them back out as XML. Before parsing, the vi prefix and the xmlns declarations are
 * removed so that elements can be found by their bare local names. Each libItem child becomes one
 * medication, and any missing optional element becomes an empty string. On output each
 * medication's XML goes under a lib root after a UTF-8 declaration, with the per-item element name
 * chosen by the caller.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Sybevel
{
    internal class LiB
    {
        private List<LiBMedication> libMedications;

        internal LiB(String xml)
        {
            // This step and the next must go together: a prefix left without its declaration makes
            // Parse throw, and a default namespace left in place would stop Element("libItem")
            // from finding anything.
            xml = Regex.Replace(xml, @"\<(/?)vi:", @"<$1");
            xml = Regex.Replace(xml, @" xmlns(:vi)?=\""[^\""]*?\""", @"");
            XElement doc = XElement.Parse(xml);

            libMedications = new List<LiBMedication>();

            foreach (XElement e in doc.Elements("libItem"))
            {
                // The medication element is required, because reading Value on a missing element
                // throws a NullReferenceException; every other field falls back to "".
                libMedications.Add(new LiBMedication(
                    e.Element("medication").Value,
                    e.Element("atcCode") != null ? e.Element("atcCode").Value : "",
                    e.Element("dosageValue") != null ? e.Element("dosageValue").Value : "",
                    e.Element("dosageUnit") != null ? e.Element("dosageUnit").Value : "",
                    e.Element("frequency") != null ? e.Element("frequency").Value : "",
                    e.Element("epjId") != null ? e.Element("epjId").Value : "",
                    e.Element("dssn") != null ? e.Element("dssn").Value : "",
                    e.Element("bruk") != null ? e.Element("bruk").Value : ""
                    ));
            }
        }

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list show up in this
        /// object.
        /// </summary>
        internal LiB(List<LiBMedication> libMedications)
        {
            this.libMedications = libMedications;
        }

        internal String ToXMLString(String name = "medicationLiB")
        {
            XElement xml = new XElement("lib");

            foreach (LiBMedication medication in libMedications)
            {
                xml.Add(medication.ToXML(name));
            }

            XDocument doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "no"),
                xml);

            // XDocument.ToString omits the declaration, so it is prepended here by hand.
            return doc.Declaration.ToString() + doc.ToString();
        }

        /// <summary>
        /// Names each entry libItem, which is the element name the XML constructor reads.
        /// </summary>
        internal String ToInputXMLString()
        {
            return ToXMLString("libItem");
        }

        internal List<LiBMedication> LiBMedications
        {
            get
            {
                return libMedications;
            }
        }
    }
}
