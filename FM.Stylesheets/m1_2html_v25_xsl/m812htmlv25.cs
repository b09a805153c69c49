/*
 * Static helpers that turn an XML prescription document into an HTML page. Each method walks the
 * input with XPathNavigator iterators and writes straight into the XmlQueryOutput held by the
 * runtime m. atl writes the html and head skeleton with inline CSS and hands the body's child
 * elements to bdl. atn, atq, atp, ats and att each write one headed section or table and pass rows
 * and nested content to other helpers. Because all of them stream into the same output, start and
 * end calls must balance across helpers: a caller opens an element, callees write its content, and
 * the caller closes it afterwards.
 */
namespace m1_2html_v25_xsl
{
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;

    public static partial class m812htmlv25
    {
/// <summary>
/// Maps the code attribute of n to a fixed label string and writes it as text. The attribute is
/// read using name-table entries 34 and 1. When the attribute is absent, code is null, no branch
/// matches and nothing is written. Example: "MC" writes "Mobiltelefon", while an unlisted code such
/// as "XY" also writes nothing.
/// </summary>
private static void atk(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput output = m.Output;
    XPathNavigator attribute = null;
    // The attribute lookup moves the navigator returned by SyncToNavigator rather than n itself.
    attribute = SyncToNavigator(attribute, n);
    string code = attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? attribute.Value : null;
    // object.Equals tolerates a null first argument and returns false, so a missing attribute
    // falls through every comparison without an exception.
    if (object.Equals(code, "HP")) {
        output.WriteString("Hovedtelefon");
    }
    else {
        if (object.Equals(code, "MC")) {
            output.WriteString("Mobiltelefon");
        }
        else {
            if (object.Equals(code, "HV")) {
                output.WriteString("Ferietelefon");
            }
            else {
                if (object.Equals(code, "F")) {
                    output.WriteString("Fax");
                }
                else {
                    if (object.Equals(code, "PG")) {
                        output.WriteString("Personsøker");
                    }
                    else {
                        if (object.Equals(code, "AS")) {
                            output.WriteString("Telefonsvarer");
                        }
                        else {
                            if (object.Equals(code, "WC")) {
                                output.WriteString("Arbeidsplass,\u00a0sentralbord");
                            }
                            else {
                                if (object.Equals(code, "WP")) {
                                    output.WriteString("Arbeidsplass");
                                }
                                else {
                                    if (object.Equals(code, "WD")) {
                                        output.WriteString("Arbeidsplass,\u00a0direktenummer");
                                    }
                                    else {
                                        if (object.Equals(code, "EC")) {
                                            output.WriteString("Nødnummer");
                                        }
                                        else {
                                            if (object.Equals(code, "H")) {
                                                output.WriteString("Hjemme");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
/// <summary>
/// Writes the whole html document. The head holds a title, a content-type meta tag and two inline
/// style blocks. The body content comes from bdl, called once for each child element of n that
/// matches name-table entries 3 and 4. The two WriteEndElement calls at the end close body and then
/// html after all bdl output, so bdl must leave its own elements balanced.
/// </summary>
private static void atl(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput output = m.Output;
    // The unchecked calls that follow rely on the exact order of start tag, attributes,
    // StartElementContentUnchecked, content and end tag.
    output.WriteStartElementLocalName("html");
    output.StartElementContentUnchecked();
    output.WriteStartElementUnchecked("head");
    output.StartElementContentUnchecked();
    output.WriteStartElementUnchecked("title");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked("M1 Resept");
    output.WriteEndElementUnchecked("title");
    // The attributes are written before StartElementContentUnchecked. The meta element gets that
    // call too even though it has no content, so its start tag is complete before it is closed.
    output.WriteStartElementUnchecked("meta");
    output.WriteStartAttributeUnchecked("http-equiv");
    output.WriteStringUnchecked("content-type");
    output.WriteEndAttributeUnchecked();
    output.WriteStartAttributeUnchecked("content");
    output.WriteStringUnchecked("text/html; charset=utf-8");
    output.WriteEndAttributeUnchecked();
    output.StartElementContentUnchecked();
    output.WriteEndElementUnchecked("meta");
    output.WriteStartElementUnchecked("style");
    output.WriteStartAttributeUnchecked("type");
    output.WriteStringUnchecked("text/css");
    output.WriteEndAttributeUnchecked();
    output.StartElementContentUnchecked();
    // The CSS text is loaded from an external data source. When the lookup yields null, the style
    // element is written empty instead of failing.
    XPathNavigator kithCss = m.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
    // WriteRaw passes the stylesheet through unescaped, so characters such as > in CSS selectors
    // reach the HTML as written.
    output.WriteRawUnchecked(kithCss == null ? "" : kithCss.Value);
    output.WriteEndElementUnchecked("style");
    output.WriteStartElementUnchecked("style");
    output.WriteStartAttributeUnchecked("type");
    output.WriteStringUnchecked("text/css");
    output.WriteEndAttributeUnchecked();
    output.StartElementContentUnchecked();
    XPathNavigator smoothCss = m.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl");
    output.WriteRawUnchecked(smoothCss == null ? "" : smoothCss.Value);
    output.WriteEndElementUnchecked("style");
    output.WriteEndElementUnchecked("head");
    output.WriteStartElementLocalName("body");
    // Only matching element children are visited, in document order; text and other node kinds
    // under n are skipped.
    System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    for (children.Create(n, m.GetAtomizedName(3), m.GetAtomizedName(4)); children.MoveNext();)
        bdl(m, children.Current);
    output.WriteEndElement();
    output.WriteEndElement();
}
/// <summary>
/// Writes three sections in a fixed order: asu, then aqw, then asv. The call to asv passes the
/// class name "One-line-doc", the same value atn puts on its wrapper div.
/// </summary>
private static void atm(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput output = m.Output;
    asu(m, n);
    aqw(m, n);
    asv(m, n, "One-line-doc");
}
/// <summary>
/// Writes a div of class One-line-doc. For every element in the whole document that matches name
/// filter 3, it adds a Resept heading, a table and trailing sections. The search starts from the
/// document root, so n only selects which document is scanned. Each optional child group is first
/// tested with check and only then walked with children, so absent groups write nothing.
/// </summary>
private static void atn(XmlQueryRuntime m, XPathNavigator n) {
    System.Xml.Xsl.Runtime.DescendantIterator prescriptions = new System.Xml.Xsl.Runtime.DescendantIterator();
    XPathNavigator root = null;
    XmlQueryNodeSequence festNodes = null;
    XPathNavigator checkRoot = null;
    XPathNavigator loopRoot = null;
    XmlQueryOutput output = m.Output;
    output.WriteStartElementLocalName("div");
    output.WriteStartAttributeUnchecked("class");
    output.WriteStringUnchecked("One-line-doc");
    output.WriteEndAttributeUnchecked();
    root = SyncToNavigator(root, n);
    root.MoveToRoot();
    for (prescriptions.Create(root, m.GetNameFilter(3), false); prescriptions.MoveNext();) {
        System.Xml.Xsl.Runtime.ElementContentIterator check = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
        System.Xml.Xsl.Runtime.DescendantIterator descendantCheck = new System.Xml.Xsl.Runtime.DescendantIterator();
        System.Xml.Xsl.Runtime.DescendantIterator descendants = new System.Xml.Xsl.Runtime.DescendantIterator();

        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        // The heading text is written first. The font span is appended only when the prescription
        // has a child matching entry 37.
        output.WriteStringUnchecked("Resept\n          ");
        check.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            XmlQueryRuntime runtime = m;
            // CreateOrReuse returns the sequence for this prescription and reuses the object from
            // an earlier pass when there is one.
            festNodes = XmlQueryNodeSequence.CreateOrReuse(festNodes);
            XmlQueryNodeSequence sequence = festNodes;

            output.WriteStartElementLocalName("font");
            output.WriteStartAttributeUnchecked("size");
            output.WriteStringUnchecked("2");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
            // Each matching child is cloned into the sequence so that arh receives them together
            // as one node set. The loop's step re-reads festNodes into sequence after every add.
            for (children.Create(prescriptions.Current, m.GetAtomizedName(37), m.GetAtomizedName(14)); children.MoveNext(); sequence = festNodes)
                sequence.AddClone(children.Current);
            arh(runtime, festNodes);
            output.WriteEndElement();
        }
        output.WriteEndElement();
        // The table and tbody enclose the rows bdl writes for child groups 38 and 39, plus
        // whatever bdc adds. Both are closed before the dosage section and the later groups, so
        // those appear after the table.
        output.WriteStartElementUnchecked("table");
        output.WriteStartElementLocalName("tbody");
        check.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            for (children.Create(prescriptions.Current, m.GetAtomizedName(38), m.GetAtomizedName(14)); children.MoveNext();)
                bdl(m, children.Current);
        }
        check.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            for (children.Create(prescriptions.Current, m.GetAtomizedName(39), m.GetAtomizedName(14)); children.MoveNext();)
                bdl(m, children.Current);
        }
        // bdc receives the prescription itself after the two child groups, so its output comes
        // last inside tbody.
        bdc(m, prescriptions.Current);
        output.WriteEndElement();
        output.WriteEndElementUnchecked("table");
        checkRoot = SyncToNavigator(checkRoot, prescriptions.Current);
        checkRoot.MoveToRoot();
        // This test, and the filter-14 test below, search from the document root rather than from
        // the current prescription, so their outcome is the same for every prescription. Example:
        // with two prescriptions and one filter-13 match anywhere in the document, atq runs twice,
        // once per prescription.
        descendantCheck.Create(checkRoot, m.GetNameFilter(13), false);
        if (descendantCheck.MoveNext())
            atq(m, prescriptions.Current);
        checkRoot = SyncToNavigator(checkRoot, prescriptions.Current);
        checkRoot.MoveToRoot();
        descendantCheck.Create(checkRoot, m.GetNameFilter(14), false);
        if (descendantCheck.MoveNext()) {
            loopRoot = SyncToNavigator(loopRoot, prescriptions.Current);
            loopRoot.MoveToRoot();
            // The filter-14 matches come from the whole document, so every prescription passes the
            // same node list to bdl.
            descendants.Create(loopRoot, m.GetNameFilter(14), false);
            for (; descendants.MoveNext();)
                bdl(m, descendants.Current);
        }
        // Groups 43, 44 and 45 follow the same test-then-iterate pattern and are written after the
        // table, outside tbody.
        check.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            for (children.Create(prescriptions.Current, m.GetAtomizedName(43), m.GetAtomizedName(14)); children.MoveNext();)
                bdl(m, children.Current);
        }
        check.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            for (children.Create(prescriptions.Current, m.GetAtomizedName(44), m.GetAtomizedName(14)); children.MoveNext();)
                bdl(m, children.Current);
        }
        check.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14));
        if (check.MoveNext()) {
            for (children.Create(prescriptions.Current, m.GetAtomizedName(45), m.GetAtomizedName(14)); children.MoveNext();)
                bdl(m, children.Current);
        }
    }
    // Closes the One-line-doc div after the last prescription. When there are no prescriptions,
    // the div is written empty.
    output.WriteEndElement();
}
/// <summary>
/// Writes a header row and then the body rows for n. The header appears if any of five sources
/// exists: a child at entry 54, a document-wide match for filter 18, a child at entry 55, or
/// document-wide matches for filter 22 or filter 20. The checks stop at the first hit. bcs is
/// called only after a header row, while bcr always runs.
/// </summary>
private static void atp(XmlQueryRuntime m, XPathNavigator n) {
    System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.Xsl.Runtime.DescendantIterator descendants = new System.Xml.Xsl.Runtime.DescendantIterator();
    XPathNavigator root = null;
    XmlQueryOutput output = m.Output;
    children.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
    bool hasHeader = children.MoveNext();
    if (! hasHeader) {
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(18), false);
        hasHeader = descendants.MoveNext();
    }
    if (! hasHeader) {
        children.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
        hasHeader = children.MoveNext();
    }
    if (! hasHeader) {
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(22), false);
        hasHeader = descendants.MoveNext();
    }
    if (! hasHeader) {
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(20), false);
        hasHeader = descendants.MoveNext();
    }
    if (hasHeader) {
        // When both the entry-54 child and a document-wide filter-18 match exist, one combined
        // Produktgruppe/Navn column replaces the two separate ones. Example: the child present but
        // no filter-18 match gives only a Produktgruppe column; no child but a match gives only
        // Navn.
        bool hasGroupAndName = false;
        output.WriteStartElementLocalName("tr");
        children.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
        if (children.MoveNext()) {
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            descendants.Create(root, m.GetNameFilter(18), false);
            hasGroupAndName = descendants.MoveNext();
        }
        if (hasGroupAndName) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Produktgruppe/Navn");
            output.WriteEndElementUnchecked("th");
        }
        else {
            children.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(14));
            if (children.MoveNext()) {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Produktgruppe");
                output.WriteEndElementUnchecked("th");
            }
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            descendants.Create(root, m.GetNameFilter(18), false);
            if (descendants.MoveNext()) {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Navn");
                output.WriteEndElement();
            }
        }
        children.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(14));
        if (children.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Antall");
            output.WriteEndElement();
        }
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(20), false);
        if (descendants.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Atc");
            output.WriteEndElement();
        }
        // Closes the header row. If only the filter-22 test made hasHeader true, no column test
        // matched, no th was written and the row is empty.
        output.WriteEndElement();
        bcs(m, n);
    }
    bcr(m, n);
}
/// <summary>
/// Writes a Dosering heading, with an optional suffix and a smaller font span showing the dose
/// unit, then passes n on to bch. Both tests search the whole document from its root. The unit text
/// is taken from attribute entry 58 of the first filter-17 match that carries it.
/// </summary>
private static void atq(XmlQueryRuntime m, XPathNavigator n) {
    XmlQueryOutput output = m.Output;
    XPathNavigator root = null;
    XPathNavigator attribute = null;
    System.Xml.Xsl.Runtime.DescendantIterator descendants = new System.Xml.Xsl.Runtime.DescendantIterator();

    output.WriteStartElementLocalName("h2");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked("Dosering");
    root = SyncToNavigator(root, n);
    root.MoveToRoot();
    descendants.Create(root, m.GetNameFilter(23), false);
    if (descendants.MoveNext()) {
        // The non-breaking spaces keep the suffix on the same line as the heading word.
        output.WriteStringUnchecked("\u00a0ved\u00a0behov");
    }
    root = SyncToNavigator(root, n);
    root.MoveToRoot();
    descendants.Create(root, m.GetNameFilter(17), false);
    if (descendants.MoveNext()) {
        string unit = "";
        output.WriteStartElementLocalName("font");
        output.WriteStartAttributeUnchecked("size");
        output.WriteStringUnchecked("2");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("- Doseringsenhet:\u00a0\n          ");
        root = SyncToNavigator(root, n);
        root.MoveToRoot();
        descendants.Create(root, m.GetNameFilter(17), false);
        // The loop stops at the first match that has the attribute. If no match has it, unit stays
        // "" and the test below takes the text branch.
        while (descendants.MoveNext()) {
            attribute = SyncToNavigator(attribute, descendants.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                unit = attribute.Value;
                break;
            }
        }
        // This is an XPath-style numeric test: the unit string is converted to a double and back,
        // and only a non-number becomes "NaN". Example: "2" becomes 2 and then "2", so auk is
        // called for every filter-17 match carrying the attribute. An empty string or "mg" becomes
        // NaN, and the else branch writes only the first match's value.
        if (! object.Equals(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(unit)), "NaN")) {
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            descendants.Create(root, m.GetNameFilter(17), false);
            for (; descendants.MoveNext();) {
                attribute = SyncToNavigator(attribute, descendants.Current);
                if (attribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1)))
                    auk(m, attribute);
            }
        } else {
            string text = "";
            root = SyncToNavigator(root, n);
            root.MoveToRoot();
            descendants.Create(root, m.GetNameFilter(17), false);
            while (descendants.MoveNext()) {
                attribute = SyncToNavigator(attribute, descendants.Current);
                if (attribute.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                    text = attribute.Value;
                    break;
                }
            }
            // In this branch the value is written as ordinary escaped text, and only once, whereas
            // the numeric branch hands each attribute to auk.
            output.WriteStringUnchecked(text);
        }
        output.WriteEndElement();
    }
    output.WriteEndElement();
    // bch runs after the heading is closed, so whatever it writes follows the h2.
    bch(m, n);
}
/// <summary>
/// Writes an "Instituert av" heading and a table built from n's institution children at entry 63,
/// with a header row and one data row. HER-id always gets a column; the Inst and Dept columns
/// appear only if some institution has a child at entry 64 or 65. Each cell holds the first value
/// found across all institutions, so values from several institutions are not combined. bcf then
/// adds content inside tbody, even when no institution exists.
/// </summary>
private static void ats(XmlQueryRuntime m, XPathNavigator n) {
    System.Xml.Xsl.Runtime.ElementContentIterator institutions = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.Xsl.Runtime.ElementContentIterator children = new System.Xml.Xsl.Runtime.ElementContentIterator();
    System.Xml.Xsl.Runtime.ElementContentIterator identifiers = new System.Xml.Xsl.Runtime.ElementContentIterator();

    XmlQueryOutput output = m.Output;
    output.WriteStartElementLocalName("h2");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked("Instituert av");
    output.WriteEndElement();
    output.WriteStartElementLocalName("table");
    output.WriteStartElementLocalName("tbody");
    institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14));
    if (institutions.MoveNext()) {
        bool hasInst = false;
        bool hasDept = false;
        bool found = false;
        string herId = "";
        string inst = "";
        string dept = "";
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("HER-id");
        output.WriteEndElementUnchecked("th");
        // The condition checks hasInst before MoveNext, so the scan stops at the first institution
        // that has the child.
        for (institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14)); ! hasInst && institutions.MoveNext();) {
            children.Create(institutions.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
            hasInst = children.MoveNext();
        }
        if (hasInst) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Inst");
            output.WriteEndElementUnchecked("th");
        }
        for (institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14)); ! hasDept && institutions.MoveNext();) {
            children.Create(institutions.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
            hasDept = children.MoveNext();
        }
        if (hasDept) {
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Dept");
            output.WriteEndElementUnchecked("th");
        }
        output.WriteEndElementUnchecked("tr");
        output.WriteStartElementUnchecked("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("td");
        output.WriteStartAttributeUnchecked("width");
        output.WriteStringUnchecked("25%");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // found guards both loops, so the search ends as soon as any institution's entry-66 child
        // yields an identifier child at entries 67/68. herId stays "" if none does.
        for (institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14)); ! found && institutions.MoveNext();) {
            for (children.Create(institutions.Current, m.GetAtomizedName(66), m.GetAtomizedName(14)); ! found && children.MoveNext();) {
                identifiers.Create(children.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
                if (identifiers.MoveNext()) {
                    herId = identifiers.Current.Value;
                    found = true;
                }
            }
        }
        output.WriteStringUnchecked(herId);
        output.WriteEndElementUnchecked("td");
        if (hasInst) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // found is reset before each reuse. Without the reset, the flag already set by the
            // HER-id search would skip this loop and leave inst empty.
            found = false;
            for (institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14)); ! found && institutions.MoveNext();) {
                children.Create(institutions.Current, m.GetAtomizedName(64), m.GetAtomizedName(14));
                if (children.MoveNext()) {
                    inst = children.Current.Value;
                    found = true;
                }
            }
            output.WriteStringUnchecked(inst);
            output.WriteEndElementUnchecked("td");
        }
        if (hasDept) {
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            found = false;
            for (institutions.Create(n, m.GetAtomizedName(63), m.GetAtomizedName(14)); ! found && institutions.MoveNext();) {
                children.Create(institutions.Current, m.GetAtomizedName(65), m.GetAtomizedName(14));
                if (children.MoveNext()) {
                    dept = children.Current.Value;
                    found = true;
                }
            }
            output.WriteStringUnchecked(dept);
            output.WriteEndElementUnchecked("td");
        }
        output.WriteEndElementUnchecked("tr");
    }
    bcf(m, n);
    output.WriteEndElement();
    output.WriteEndElement();
    // An empty p element follows the table, written as a start and an immediate end.
    output.WriteStartElementLocalName("p");
    output.WriteEndElement();
}
/// <summary>
/// Writes an h2 heading followed by a value taken from n's children at entry 69, then calls bcd
/// once the heading is closed. The first loop only decides which attribute to show. If any child
/// carries entry 36, the first such value is written; otherwise a bold label comes before the first
/// entry-34 value. Example: children holding only entry-34 values "A" and "B" produce the label and
/// then "A".
/// </summary>
private static void att(XmlQueryRuntime m, XPathNavigator n) {
    System.Xml.Xsl.Runtime.ElementContentIterator methods = new System.Xml.Xsl.Runtime.ElementContentIterator();
    XPathNavigator attribute = null;
    bool hasDisplayName = false;
    string value = "";
    XmlQueryOutput output = m.Output;
    output.WriteStartElementLocalName("h2");
    output.StartElementContentUnchecked();
    output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
    for (methods.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14)); ! hasDisplayName && methods.MoveNext();) {
        attribute = SyncToNavigator(attribute, methods.Current);
        hasDisplayName = attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1));
    }
    if (! hasDisplayName) {
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Metode - Kodet: ");
        output.WriteEndElementUnchecked("b");
        for (methods.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14)); methods.MoveNext();) {
            attribute = SyncToNavigator(attribute, methods.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                value = attribute.Value;
                break;
            }
        }
        // value stays "" when no child has the attribute, so the label is followed by an empty
        // string.
        output.WriteStringUnchecked(value);
    } else {
        for (methods.Create(n, m.GetAtomizedName(69), m.GetAtomizedName(14)); methods.MoveNext();) {
            attribute = SyncToNavigator(attribute, methods.Current);
            if (attribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                value = attribute.Value;
                break;
            }
        }
        output.WriteStringUnchecked(value);
    }
    output.WriteEndElement();
    bcd(m, n);
}
    }
}
