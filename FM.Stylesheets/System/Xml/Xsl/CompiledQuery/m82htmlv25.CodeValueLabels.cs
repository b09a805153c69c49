/*
 * Turns coded values from XML input into readable Norwegian labels and writes them to the
 * runtime's shared XmlQueryOutput. zp maps weekday numbers 1 to 7 to day names, zq maps
 * time-of-day codes 1 to 6 to period names, and zt and zu map one attribute of a node through
 * fixed tables. zr looks a numeric code up in the entry list returned by kodeverk, matching each
 * entry against the source node. When no mapping applies, zr, zt and zu fall back on zs. zs writes
 * one of two node attributes, or a fixed unknown-code text.
 */
namespace System.Xml.Xsl.CompiledQuery {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    
    
    public static partial class m82htmlv25 {
        
        /// <summary>
        /// Compares ukedag with each day number in turn using the XSLT equality operator and writes
        /// the day name at the same index. For example, ukedag "3" matches at index 2 and writes
        /// "Onsdag". If no number matches, nothing is written.
        /// </summary>
        private static void zp(XmlQueryRuntime m, IList<System.Xml.XPath.XPathItem> ukedag) {
            XmlQueryOutput n = m.Output;
            const double equalityOperator = 0d;
            string[] dayNumbers = { "1", "2", "3", "4", "5", "6", "7" };
            string[] dayNames = { "Mandag", "Tirsdag", "Onsdag", "Torsdag", "Fredag", "Lørdag", "Søndag" };
            XmlQueryItemSequence dayNumber = null;
            for (int day = 0; day < dayNumbers.Length; day++) {
                System.Xml.Xsl.Runtime.XsltLibrary functions = m.XsltFunctions;
                // CreateOrReuse refills the same sequence object on every pass instead of building
                // a new one for each day.
                dayNumber = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(dayNumber, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(dayNumbers[day], 1, m))));
                if (functions.EqualityOperator(equalityOperator, ukedag, dayNumber)) {
                    n.WriteString(dayNames[day]);
                    // Stopping at the first match means at most one day name is written.
                    break;
                }
            }
        }
        
        /// <summary>
        /// Writes a period-of-day name for codes "1" to "6". Any other value, including null, makes
        /// every string.Equals false, so nothing is written.
        /// </summary>
        private static void zq(XmlQueryRuntime m, string tidsOmrade) {
            XmlQueryOutput n = m.Output;
            if (string.Equals(tidsOmrade, "1")) {
                // Element content is started only inside a matching branch, so an unknown code
                // leaves the output untouched.
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Morgen");
            }
            else if (string.Equals(tidsOmrade, "2")) {
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Formiddag");
            }
            else if (string.Equals(tidsOmrade, "3")) {
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Midt på dagen");
            }
            else if (string.Equals(tidsOmrade, "4")) {
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Ettermiddag");
            }
            else if (string.Equals(tidsOmrade, "5")) {
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Kveld");
            }
            else if (string.Equals(tidsOmrade, "6")) {
                n.StartElementContentUnchecked();
                n.WriteStringUnchecked("Natt");
            }
        }
        
        /// <summary>
        /// Scans the entries for the first one that passes three checks: its code attribute equals
        /// code numerically, its list attribute string-equals an attribute of n, and it carries a
        /// text attribute. That entry's text is then written.
        /// </summary>
        private static void zr(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, double code) {
            System.Xml.XPath.XPathNavigator codeNavigator = null;
            System.Xml.XPath.XPathNavigator listNavigator = null;
            System.Xml.XPath.XPathNavigator sourceNavigator = null;
            System.Xml.XPath.XPathNavigator textNavigator = null;
            XmlQueryOutput output = m.Output;
            IList<System.Xml.XPath.XPathNavigator> entries = kodeverk(m);
            string text = "";
            for (int index = 0; index < entries.Count; index++) {
                System.Xml.XPath.XPathNavigator entry = entries[index];
                // Each attribute has its own navigator because MoveToAttribute moves the navigator
                // it is called on. SyncToNavigator lets the same navigator be reused on every
                // pass.
                codeNavigator = SyncToNavigator(codeNavigator, entry);
                if (codeNavigator.MoveToAttribute(m.GetAtomizedName(81), m.GetAtomizedName(1))) {
                    // Non-numeric attribute text converts to NaN, and NaN never equals code, so
                    // such entries are skipped. If code is NaN, no entry can match.
                    if ((System.Xml.Xsl.Runtime.XsltConvert.ToDouble(codeNavigator.Value) == code)) {
                        listNavigator = SyncToNavigator(listNavigator, entry);
                        if (listNavigator.MoveToAttribute(m.GetAtomizedName(82), m.GetAtomizedName(1))) {
                            sourceNavigator = SyncToNavigator(sourceNavigator, n);
                            if (sourceNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                if (string.Equals(listNavigator.Value, sourceNavigator.Value)) {
                                    textNavigator = SyncToNavigator(textNavigator, entry);
                                    if (textNavigator.MoveToAttribute(m.GetAtomizedName(23), m.GetAtomizedName(1))) {
                                        text = textNavigator.Value;
                                        // The first fully matching entry wins. An entry that
                                        // matches but has no text attribute does not stop the
                                        // scan.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            System.Xml.XPath.XPathNavigator result = m.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
            // The text is empty when no entry matched or when the matching text attribute was
            // empty. In both cases zs writes the node's own fallback instead.
            if (string.Equals(result.Value, "")) {
                zs(m, n);
                return;
            }
            output.WriteString(result.Value);
        }
        
        /// <summary>
        /// Whether an attribute is present, not whether it has content, decides the choice. The
        /// first attribute is written even when empty. The second is used only when the first is
        /// absent. "{ukjent kode}" is written only when both are missing.
        /// </summary>
        private static void zs(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.XPath.XPathNavigator attribute = null;
            XmlQueryOutput output = m.Output;
            string text;
            attribute = SyncToNavigator(attribute, n);
            if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                text = attribute.Value;
            }
            else {
                attribute = SyncToNavigator(attribute, n);
                if (attribute.MoveToAttribute(m.GetAtomizedName(83), m.GetAtomizedName(1))) {
                    text = attribute.Value;
                }
                else {
                    text = "{ukjent kode}";
                }
            }
            output.WriteString(text);
        }
        
        /// <summary>
        /// Maps the attribute value "1" to "Ja" and "2" to "Nei". A missing attribute or any other
        /// value is handed to zs.
        /// </summary>
        private static void zt(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.XPath.XPathNavigator attribute = null;
            XmlQueryOutput output = m.Output;
            attribute = SyncToNavigator(attribute, n);
            // A missing attribute gives null, so neither comparison below can succeed and the
            // value falls through to zs.
            string value = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : null;
            if (string.Equals(value, "2")) {
                output.WriteString("Nei");
            }
            else if (string.Equals(value, "1")) {
                output.WriteString("Ja");
            }
            else {
                zs(m, n);
            }
        }
        
        /// <summary>
        /// Maps three-digit codes to fixed labels. For example, "602" writes "§5-14 §6.2" and "950"
        /// writes "H-resept".
        /// </summary>
        private static void zu(XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.XPath.XPathNavigator attribute = null;
            XmlQueryOutput output = m.Output;
            attribute = SyncToNavigator(attribute, n);
            string value = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : null;
            string text;
            switch (value) {
                case "991": text = "Oppstartsveiledning"; break;
                case "510": text = "§5-14 §5.10"; break;
                case "600": text = "§5-14 §6"; break;
                case "602": text = "§5-14 §6.2"; break;
                case "603": text = "§5-14 §6.3"; break;
                case "604": text = "§5-14 §6.4"; break;
                case "700": text = "§5-22"; break;
                case "800": text = "§5-25"; break;
                case "509": text = "§5-14 §5.9"; break;
                case "512": text = "§5-14 §5.12"; break;
                case "703": text = "§5-22P"; break;
                case "301": text = "§5-14 §3a"; break;
                case "100": text = "§5-14"; break;
                case "200": text = "§5-14 §2"; break;
                case "601": text = "§5-14 §6.1"; break;
                case "508": text = "§5-14 §5.8"; break;
                case "300": text = "§5-14 §3"; break;
                case "302": text = "§5-14 §3b"; break;
                case "400": text = "§5-14 §4"; break;
                case "500": text = "§5-14 §5"; break;
                case "506": text = "§5-14 §5.6"; break;
                case "507": text = "§5-14 §5.7"; break;
                case "501": text = "§5-14 §5.1"; break;
                case "505": text = "§5-14 §5.5"; break;
                case "503": text = "§5-14 §5.3"; break;
                case "504": text = "§5-14 §5.4"; break;
                case "502": text = "§5-14 §5.2"; break;
                case "511": text = "§5-14 §5.11"; break;
                case "950": text = "H-resept"; break;
                case "990": text = "Inhalasjonsveiledning"; break;
                case "514": text = "§5-14 §5.14"; break;
                case "513": text = "§5-14 §5.13"; break;
                case "900": text = "§10-7i"; break;
                // A null value from a missing attribute also lands here, because no case matches
                // null.
                default:
                    zs(m, n);
                    // Returning here skips the final write, so the output gets only the text that
                    // zs writes.
                    return;
            }
            output.WriteString(text);
        }
    }
}
