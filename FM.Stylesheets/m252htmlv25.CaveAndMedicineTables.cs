/*
 * Writes parts of an HTML page through the runtime's shared output writer: the cells of one
 * medication row, and two titled tables. nx and ny emit the same four top-aligned cells. nx gets
 * its values by cutting them out of a node's string value, read as text that contains markup. ny
 * gets them by searching the node's descendant elements. nz writes a CAVE heading and table only
 * when matching child elements exist, then always calls oa; oa writes the medication heading and
 * table when its condition holds, then always calls ob. All methods write into one writer, so each
 * element a method opens is closed by that same method, in reverse order of opening.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m252htmlv25
{
    /// <summary>
    /// Writes the Bruksomrade/DosVeiledEnkel/Dosering cell, the amount cell, the Reiterasjon cell
    /// and the RefHjemmel cell. It reads konvertertBase64.Value as plain text and never navigates
    /// into nodes. Each value is found by locating the first occurrence of a marker word, skipping
    /// to the next '&gt;' and stopping at the next '&lt;/'. So only the first occurrence of each
    /// marker in the text counts.
    /// </summary>
    private static void nx(XmlQueryRuntime m, XPathNavigator konvertertBase64)
    {
        XmlQueryOutput output = m.Output;

        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // Contains is a plain substring test, so the marker can match anywhere in the text,
        // including inside a longer name or an end tag.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Bruksomrade"))
        {
            // Element content is opened only inside this branch; when the branch is skipped, the
            // writer is still in the attribute state of this td.
            output.StartElementContentUnchecked();
            // For the text '<Bruksomrade>Mot hodepine</Bruksomrade>', the first SubstringAfter
            // leaves '>Mot hodepine</Bruksomrade>', the second leaves 'Mot
            // hodepine</Bruksomrade>', and SubstringBefore '</' yields 'Mot hodepine'. The br that
            // follows puts later text on a new line.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Bruksomrade"), ">"), "</"));
            output.WriteStartElementUnchecked("br");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("br");
        }

        if (XsltFunctions.Contains(konvertertBase64.Value, "DosVeiledEnkel")){
            // The checked WriteString is used because element content may not have been started
            // yet when the Bruksomrade branch was skipped; the checked call finishes the start tag
            // itself.
            output.WriteString(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "DosVeiledEnkel"), ">"), "</"));
            output.WriteStartElementUnchecked("br");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("br");
        }
        if (XsltFunctions.Contains(konvertertBase64.Value, "Dosering")){
            // Only a fixed label is written for Dosering; no value is taken from the text.
            output.WriteString("Strukturert\u00A0dosering");
        }
        // The trailing non-breaking space keeps the cell from being empty when none of the three
        // markers is present.
        output.WriteString("\u00A0\n\t\t\t\t\t");
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // With Antall, the cell shows 'Antall x Pakningsstr EnhetPakning'; without it, the cell
        // falls back to two attribute values cut from the Mengde start tag.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Antall"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Antall"), ">"), "</"));
            // Non-breaking spaces around the x keep the count and the size together on one line.
            output.WriteStringUnchecked("\u00A0x\u00A0");
            // Pakningsstr is not tested for; when it is absent, XPath substring-after returns an
            // empty string, so only the separators appear.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Pakningsstr"), ">"), "</"));
            output.WriteStringUnchecked("\u00A0");
            // Attribute values are cut from the start tag. After 'EnhetPakning ', the text is
            // trimmed at the first '/', then the value between 'V="' and the next quote is taken.
            // For '<EnhetPakning V="stk" DN="Stykk"/>' the steps give 'V="stk" DN="Stykk"', then
            // 'stk" DN="Stykk"', then 'stk'.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "EnhetPakning "), "/"), "V=\""), "\""));
            output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t");
        } else {
            output.StartElementContentUnchecked();
            // The trailing space in 'Mengde ' means the match cannot land on '</Mengde>'. The V
            // attribute is read here and the U attribute just below, both from the same first
            // match. If Mengde is absent, both are empty and the cell holds only spaces.
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Mengde "), "/"), "V=\""), "\""));
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Mengde "), "/"), "U=\""), "\""));
            output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t");
        }
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // Reiterasjon is taken as element text, using the same '>' to '</' cut as Bruksomrade.
        if (XsltFunctions.Contains(konvertertBase64.Value, "Reiterasjon"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringAfter(konvertertBase64.Value, "Reiterasjon"), ">"), "</"));
        }
        output.WriteString("\u00A0\n\t\t\t\t\t");
        output.WriteEndElement();
        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();
        // The trailing space means only a start tag followed by attributes matches. The DN
        // attribute value is then cut out the same way as for EnhetPakning.
        if (XsltFunctions.Contains(konvertertBase64.Value, "RefHjemmel "))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(konvertertBase64.Value, "RefHjemmel "), "/"), "DN=\""), "\""));
        }
        output.WriteString("\u00A0\n\t\t\t\t\t");
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes the same four cells as nx, with the same labels and separators, but reads real nodes.
    /// Every lookup walks the element descendants of n in document order and takes the first one
    /// whose local name matches, with any namespace. Each field is scanned once to test whether it
    /// is present, and again to read it.
    /// </summary>
    private static void ny(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput output = m.Output;
        // One DescendantIterator value serves every scan; each Create call resets it to start
        // again under n.
        DescendantIterator iterator = default(DescendantIterator);
        // A scratch navigator for attribute reads, passed back into SyncToNavigator with each
        // matching element so that it can be reused across lookups.
        XPathNavigator navigator = null;
        bool found;

        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();

        // found is shared by all fields, so it is reset before every presence scan.
        found = false;
        // The false argument leaves n itself out of the scan, and the type filter limits the walk
        // to element nodes.
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "Bruksomrade"))
            {
                found = true;
                break;
            }
        }
        if (found)
        {
            output.StartElementContentUnchecked();
            string bruksomrade = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Bruksomrade"))
                {
                    // XPathNavigator.Value gives the concatenated text of this element and all its
                    // descendants.
                    bruksomrade = iterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(bruksomrade);
            output.WriteStartElementUnchecked("br");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("br");
        }

        found = false;
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "DosVeiledEnkel"))
            {
                found = true;
                break;
            }
        }
        if (found)
        {
            string dosVeiledning = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "DosVeiledEnkel"))
                {
                    dosVeiledning = iterator.Current.Value;
                    break;
                }
            }
            // The checked WriteString is used, as in nx, because content has only been started at
            // this point if Bruksomrade was found.
            output.WriteString(dosVeiledning);
            output.WriteStartElementUnchecked("br");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("br");
        }

        found = false;
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "Dosering"))
            {
                found = true;
                break;
            }
        }
        if (found)
        {
            output.WriteString("Strukturert\u00A0dosering");
        }
        output.WriteString("\u00A0\n\t\t\t\t\t\t");
        output.WriteEndElement();

        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();

        found = false;
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "Antall"))
            {
                found = true;
                break;
            }
        }
        // Both branches open element content before writing, so the unchecked writes that follow
        // are valid in either case.
        if (found)
        {
            output.StartElementContentUnchecked();
            string antall = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Antall"))
                {
                    antall = iterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(antall);
            output.WriteStringUnchecked("\u00A0x\u00A0");

            string pakningsstr = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Pakningsstr"))
                {
                    pakningsstr = iterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(pakningsstr);
            output.WriteStringUnchecked("\u00A0");

            string enhetPakning = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "EnhetPakning"))
                {
                    // The break sits inside the attribute test, so an EnhetPakning without the
                    // attribute is skipped and the next one is tried.
                    navigator = SyncToNavigator(navigator, iterator.Current);
                    // MoveToAttribute takes a local name and a namespace from the runtime's
                    // atomized name table. When it returns false, the navigator stays on the
                    // element.
                    if (navigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)))
                    {
                        enhetPakning = navigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(enhetPakning);
            output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
        }
        else
        {
            output.StartElementContentUnchecked();
            // If no Mengde element carries this attribute, an empty string is written and the cell
            // keeps only its separators.
            string mengdeVerdi = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Mengde"))
                {
                    navigator = SyncToNavigator(navigator, iterator.Current);
                    if (navigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)))
                    {
                        mengdeVerdi = navigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(mengdeVerdi);
            output.WriteStringUnchecked("\u00A0");

            string mengdeEnhet = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Mengde"))
                {
                    navigator = SyncToNavigator(navigator, iterator.Current);
                    // This scan looks for a different attribute, so the two Mengde values can come
                    // from different Mengde elements when the first one lacks one of the
                    // attributes.
                    if (navigator.MoveToAttribute(m.GetAtomizedName(40), m.GetAtomizedName(1)))
                    {
                        mengdeEnhet = navigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(mengdeEnhet);
            output.WriteStringUnchecked("\u00A0\n\t\t\t\t\t\t\t\t");
        }
        output.WriteEndElement();

        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();

        found = false;
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "Reiterasjon"))
            {
                found = true;
                break;
            }
        }
        if (found)
        {
            output.StartElementContentUnchecked();
            string reiterasjon = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "Reiterasjon"))
                {
                    reiterasjon = iterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(reiterasjon);
        }
        output.WriteString("\u00A0\n\t\t\t\t\t\t");
        output.WriteEndElement();

        output.WriteStartElementLocalName("td");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteStartAttributeUnchecked("valign");
        output.WriteStringUnchecked("top");
        output.WriteEndAttributeUnchecked();

        found = false;
        iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
        while (iterator.MoveNext())
        {
            // The name test here is exact, so no trailing space is needed to tell a start tag from
            // an end tag.
            if (string.Equals(iterator.Current.LocalName, "RefHjemmel"))
            {
                found = true;
                break;
            }
        }
        if (found)
        {
            output.StartElementContentUnchecked();
            string hjemmel = "";
            iterator.Create(n, m.GetTypeFilter(XPathNodeType.Element), false);
            while (iterator.MoveNext())
            {
                if (string.Equals(iterator.Current.LocalName, "RefHjemmel"))
                {
                    navigator = SyncToNavigator(navigator, iterator.Current);
                    // A RefHjemmel without this attribute contributes nothing; if none has it, the
                    // cell shows only the trailing space.
                    if (navigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hjemmel = navigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(hjemmel);
        }
        output.WriteString("\u00A0\n\t\t\t\t\t\t");
        output.WriteEndElement();
    }

    /// <summary>
    /// Emits the CAVE section for n, then always continues with oa. The section appears only when n
    /// has at least one child element matching atomized names 41 and 15. It consists of an h2 whose
    /// id is 'CAVE' plus position, followed by a three-column table. od is called once for each
    /// such child, in document order.
    /// </summary>
    private static void nz(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator boolSeponertString)
    {
        XmlQueryOutput output = m.Output;

        ElementContentIterator iterator = default(ElementContentIterator);
        // ElementContentIterator visits only direct children with this local name and namespace,
        // so one MoveNext is enough to test whether any exist.
        iterator.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(15));
        if (iterator.MoveNext())
        {
            output.WriteStartElementLocalName("h2");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartAttributeUnchecked("id");
            {
                // XsltConvert.ToString formats position as an XPath number, so position 2 gives
                // 'CAVE2' and 1.5 gives 'CAVE1.5'. TextRtfConstruction wraps that text in a
                // fragment navigator, whose Value returns the text.
                output.WriteStringUnchecked(m.TextRtfConstruction("CAVE" + XsltConvert.ToString(position), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl").Value);
            }
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("align");
            output.WriteStringUnchecked("center");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("CAVE");
            output.WriteEndElement();
            // table and tbody are opened here and closed by the two WriteEndElement calls after
            // the row loop.
            output.WriteStartElementLocalName("table");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartElementLocalName("tbody");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Legemiddel");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Allergi");
            output.WriteEndElementUnchecked("th");
            // The third header cell has no width, so it takes whatever space the two 20% columns
            // leave.
            output.WriteStartElementUnchecked("th");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Annet");
            output.WriteEndElementUnchecked("th");
            output.WriteEndElementUnchecked("tr");
            ElementContentIterator iterator2 = default(ElementContentIterator);
            // A second iterator restarts from the first matching child, because the first iterator
            // has already moved past it.
            iterator2.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(15));
            while (iterator2.MoveNext())
            {
                od(m, iterator2.Current);
            }
            output.WriteEndElement();
            output.WriteEndElement();
        }//end if
        // Called whether or not the CAVE table was written.
        oa(m, n, boolSeponertString, position);
    }

    /// <summary>
    /// Writes the medication table for the EnkeltoppforingLIB children of n, then always calls ob.
    /// Entries without a Seponering child are passed straight to ka. Entries with one are passed
    /// only when a number built from their Tidspunkt elements exceeds a number built from a
    /// document-wide node set. Both numbers come from text written by kg into temporary result-tree
    /// fragments. Output must therefore be taken back from EndRtfConstruction before the page is
    /// written to again.
    /// </summary>
    private static void oa(XmlQueryRuntime m, XPathNavigator n, XPathNavigator boolSeponertString, double position)
    {
        XmlQueryOutput output = m.Output;

        bool harSeponering = false;
        NodeKindContentIterator iterator = default(NodeKindContentIterator);
        iterator.Create(n, XPathNodeType.Element);
        // The scan stops at the first entry that has a Seponering child; this flag only decides
        // whether the section is shown.
        while (!harSeponering && iterator.MoveNext())
        {
            if (string.Equals(iterator.Current.LocalName, "EnkeltoppforingLIB"))
            {
                NodeKindContentIterator iterator2 = default(NodeKindContentIterator);
                iterator2.Create(iterator.Current, XPathNodeType.Element);
                while (iterator2.MoveNext())
                {
                    if (string.Equals(iterator2.Current.LocalName, "Seponering"))
                    {
                        harSeponering = true;
                        break;
                    }
                }
            }
        }

        // The section appears when some entry has a Seponering child, or when the string value of
        // boolSeponertString contains 'false' anywhere. Otherwise no heading or table is written
        // and control passes straight to ob.
        if (harSeponering || XsltFunctions.Contains(boolSeponertString.Value, "false"))
        {
            output.WriteStartElementLocalName("h2");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartAttributeUnchecked("id");
            {
                // Same id construction as in nz, so position 3 gives 'Legemidler3'.
                output.WriteStringUnchecked(m.TextRtfConstruction("Legemidler" + XsltConvert.ToString(position), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl").Value);
            }
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("align");
            output.WriteStringUnchecked("center");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Legemidler (i bruk eller seponert frem i tid)");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartElementLocalName("tbody");
            output.StartElementContentUnchecked();
            // Eleven header cells follow, and their fixed widths add up to 90%.
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("10%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Seponert");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruk");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("ATC");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("NavnFormStyrke/Virkestoff");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("20%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Bruksområde/Dosering");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Mengde");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Reit");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Refusjon");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Instituert\u00A0av");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Forskrevet\u00A0av");
            output.WriteEndElementUnchecked("th");
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("5%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept\u00A0gyldig\u00A0til");
            output.WriteEndElementUnchecked("th");
            output.WriteEndElementUnchecked("tr");

            // Declared outside the loop so they are reused across entries; CreateOrReuse empties
            // an existing sequence before it is filled again.
            XmlQueryNodeSequence tidspunkter = null;
            XmlQueryNodeSequence alleNoder = null;
            XPathNavigator rotNavigator = null;
            NodeKindContentIterator iterator3 = default(NodeKindContentIterator);
            iterator3.Create(n, XPathNodeType.Element);
            while (iterator3.MoveNext())
            {
                if (!string.Equals(iterator3.Current.LocalName, "EnkeltoppforingLIB"))
                {
                    continue;
                }

                bool seponert = false;
                NodeKindContentIterator iterator4 = default(NodeKindContentIterator);
                iterator4.Create(iterator3.Current, XPathNodeType.Element);
                while (iterator4.MoveNext())
                {
                    if (string.Equals(iterator4.Current.LocalName, "Seponering"))
                    {
                        seponert = true;
                        break;
                    }
                }
                // Entries with no Seponering child are passed on at once and skip both number
                // computations.
                if (!seponert)
                {
                    ka(m, iterator3.Current);
                    continue;
                }

                // Until EndRtfConstruction, output points at a temporary fragment, so text written
                // during kg is captured instead of reaching the page.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl", out output);
                tidspunkter = XmlQueryNodeSequence.CreateOrReuse(tidspunkter);
                NodeKindContentIterator iterator5 = default(NodeKindContentIterator);
                iterator5.Create(iterator3.Current, XPathNodeType.Element);
                while (iterator5.MoveNext())
                {
                    if (string.Equals(iterator5.Current.LocalName, "Seponering"))
                    {
                        NodeKindContentIterator iterator6 = default(NodeKindContentIterator);
                        iterator6.Create(iterator5.Current, XPathNodeType.Element);
                        while (iterator6.MoveNext())
                        {
                            if (string.Equals(iterator6.Current.LocalName, "Tidspunkt"))
                            {
                                // Tidspunkt children of every Seponering child of the entry are
                                // collected in document order, and AddClone stores copies so the
                                // iterators can keep moving.
                                tidspunkter.AddClone(iterator6.Current);
                            }
                        }
                    }
                }
                kg(m, tidspunkter);
                // EndRtfConstruction hands back the writer that was active before the fragment, so
                // output is the page writer again. XPath number conversion turns the fragment text
                // into a double; text that is not a number gives NaN.
                double num = XsltConvert.ToDouble(m.EndRtfConstruction(out output).Value);

                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl", out output);
                alleNoder = XmlQueryNodeSequence.CreateOrReuse(alleNoder);
                // Moving to the root makes the scan cover the whole document that holds the entry,
                // so the nodes gathered do not depend on which entry is being processed.
                rotNavigator = SyncToNavigator(rotNavigator, iterator3.Current);
                rotNavigator.MoveToRoot();
                DescendantIterator descendantIterator = default(DescendantIterator);
                // The false argument excludes the root node itself; name filter 1 comes from the
                // runtime's name table.
                descendantIterator.Create(rotNavigator, m.GetNameFilter(1), false);
                while (descendantIterator.MoveNext())
                {
                    alleNoder.AddClone(descendantIterator.Current);
                }
                kg(m, alleNoder);
                double num2 = XsltConvert.ToDouble(m.EndRtfConstruction(out output).Value);
                // If either value is NaN, or the two are equal, the test is false and the entry is
                // left out. For num 5 and num2 3, the entry is passed to ka.
                if (num > num2)
                {
                    ka(m, iterator3.Current);
                }
            }
            // Closes tbody and then table, both opened before the loop; the br after them has no
            // content.
            output.WriteEndElement();
            output.WriteEndElement();
            output.WriteStartElementLocalName("br");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteEndElement();
        }
        // ob follows in every case, after the table when one was written.
        ob(m, n, position, boolSeponertString);
    }
}
