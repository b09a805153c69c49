/*
 * Renders parts of a healthcare message as HTML through the System.Xml.Xsl runtime. Three lookups
 * turn a code attribute into a Norwegian display label, one method writes a document-information
 * block, three pass chosen child elements to od, and mz walks an organisation tree. Every method
 * takes the XmlQueryRuntime m plus the current node n; all output goes to m.Output, and indexed
 * names and filters from m select the nodes. The label lookups hand unknown codes to mk. mz calls
 * itself for each child Organisation, so a parent's name, addresses and telecom lines come out
 * before its nested organisations.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Runtime.CompilerServices;

public static partial class m252htmlv25 {
    
    /// <summary>
    /// Reads one attribute of n, chosen by the runtime's atomized name and namespace at indexes 8
    /// and 1, and writes the matching label as text. The comparisons are exact and case-sensitive,
    /// so "le" or " LE" does not match "LE".
    /// </summary>
    private static void mr(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        XPathNavigator code = default(XPathNavigator);
        code = SyncToNavigator(code, n);
        // A missing attribute leaves value null. string.Equals(null, literal) is false for every
        // branch, so a missing attribute ends in the final else just as an unknown code does.
        string value = code.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? code.Value : null;
        // Codes are whole strings, not prefixes: "FA1" and "FA2" are separate branches, and "FA"
        // alone matches neither.
        if (string.Equals(value, "FA2")) {
            output.WriteString("Reseptarfarmasøyt");
        }
        else if (string.Equals(value, "HF")) {
            output.WriteString("Helsefagarbeider");
        }
        else if (string.Equals(value, "JO")) {
            output.WriteString("Jordmor");
        }
        else if (string.Equals(value, "OR")) {
            output.WriteString("Ortoptist");
        }
        else if (string.Equals(value, "OP")) {
            output.WriteString("Optiker");
        }
        else if (string.Equals(value, "OI")) {
            output.WriteString("Ortopedingeniør");
        }
        else if (string.Equals(value, "OA")) {
            output.WriteString("Omsorgsarbeider");
        }
        else if (string.Equals(value, "LE")) {
            output.WriteString("Lege");
        }
        else if (string.Equals(value, "KE")) {
            output.WriteString("Klinisk ernæringsfysiolog");
        }
        else if (string.Equals(value, "PE")) {
            output.WriteString("Perfusjonist");
        }
        else if (string.Equals(value, "BI")) {
            output.WriteString("Bioingeniør");
        }
        else if (string.Equals(value, "FA1")) {
            output.WriteString("Provisorfarmasøyt");
        }
        else if (string.Equals(value, "ET")) {
            output.WriteString("Ergoterapeut");
        }
        else if (string.Equals(value, "AT")) {
            output.WriteString("Apotektekniker");
        }
        else if (string.Equals(value, "TT")) {
            output.WriteString("Tanntekniker");
        }
        else if (string.Equals(value, "AA")) {
            output.WriteString("Ambulansearbeider");
        }
        else if (string.Equals(value, "HP")) {
            output.WriteString("Hjelpepleier");
        }
        else if (string.Equals(value, "HE")) {
            output.WriteString("Helsesekretær");
        }
        else if (string.Equals(value, "FT")) {
            output.WriteString("Fysioterapeut");
        }
        else if (string.Equals(value, "FO")) {
            output.WriteString("Fotterapeut");
        }
        else if (string.Equals(value, "AU")) {
            output.WriteString("Audiograf");
        }
        else if (string.Equals(value, "RA")) {
            output.WriteString("Radiograf");
        }
        else if (string.Equals(value, "SP")) {
            output.WriteString("Sykepleier");
        }
        else if (string.Equals(value, "TH")) {
            output.WriteString("Tannhelsesekretær");
        }
        else if (string.Equals(value, "TP")) {
            output.WriteString("Tannpleier");
        }
        else if (string.Equals(value, "VE")) {
            output.WriteString("Veterinær");
        }
        else if (string.Equals(value, "VP")) {
            output.WriteString("Vernepleier");
        }
        else if (string.Equals(value, "XX")) {
            output.WriteString("Ukjent/uspesifisert");
        }
        else if (string.Equals(value, "PS")) {
            output.WriteString("Psykolog");
        }
        else if (string.Equals(value, "TL")) {
            output.WriteString("Tannlege");
        }
        else if (string.Equals(value, "KI")) {
            output.WriteString("Kiropraktor");
        }
        else if (string.Equals(value, "MT")) {
            output.WriteString("Manuellterapeut");
        }
        else {
            // Any code not listed, including a missing attribute, is handed on unchanged to mk, so
            // adding a code means adding a branch above this else.
            mk(m, n);
        }
    }
    
    /// <summary>
    /// Same lookup pattern as mr, over the same attribute, but with a separate code table. Here
    /// "HP" yields a different label than it does in mr, so the tables cannot be merged.
    /// </summary>
    private static void ms(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        XPathNavigator code = default(XPathNavigator);
        code = SyncToNavigator(code, n);
        string value = code.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? code.Value : null;
        if (string.Equals(value, "HV")) {
            output.WriteString("Ferietelefon");
        }
        else if (string.Equals(value, "HP")) {
            output.WriteString("Hovedtelefon");
        }
        else if (string.Equals(value, "MC")) {
            output.WriteString("Mobiltelefon");
        }
        else if (string.Equals(value, "PG")) {
            output.WriteString("Personsøker");
        }
        else if (string.Equals(value, "WC")) {
            output.WriteString("Arbeidsplass, sentralbord");
        }
        else if (string.Equals(value, "F")) {
            output.WriteString("Fax");
        }
        else if (string.Equals(value, "EC")) {
            output.WriteString("Nødnummer");
        }
        else if (string.Equals(value, "AS")) {
            output.WriteString("Telefonsvarer");
        }
        else if (string.Equals(value, "WP")) {
            output.WriteString("Arbeidsplass");
        }
        else if (string.Equals(value, "WD")) {
            output.WriteString("Arbeidsplass, direktenummer");
        }
        else if (string.Equals(value, "H")) {
            output.WriteString("Hjemme eller ukjent");
        }
        else {
            // Unmatched or absent codes fall through to mk, exactly as in mr.
            mk(m, n);
        }
    }
    
    /// <summary>
    /// Third code table on the same attribute; its codes are digit strings compared as text. For
    /// example, "01" or "1.0" would not match "1" and would go to mk.
    /// </summary>
    private static void mt(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        XPathNavigator code = default(XPathNavigator);
        code = SyncToNavigator(code, n);
        string value = code.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) ? code.Value : null;
        if (string.Equals(value, "4")) {
            output.WriteString("Vaksine");
        }
        else if (string.Equals(value, "3")) {
            output.WriteString("Ved behov");
        }
        else if (string.Equals(value, "2")) {
            output.WriteString("Kur");
        }
        else if (string.Equals(value, "5")) {
            output.WriteString("Næringsmiddel/vitaminer");
        }
        else if (string.Equals(value, "1")) {
            output.WriteString("Fast");
        }
        else {
            mk(m, n);
        }
    }
    
    /// <summary>
    /// Writes a div whose class is taken from stil.Value, containing a heading and a table. After
    /// rows written by jx, one row shows when the message was created and its message id, both
    /// looked up from the document root rather than from n.
    /// </summary>
    private static void mv(XmlQueryRuntime m, XPathNavigator n, XPathNavigator stil) {
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        // stil.Value is written as the class attribute text without any other checks in this
        // method.
        output.WriteStringUnchecked(stil.Value);
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dokumentinformasjon");
        output.WriteEndElementUnchecked("h2");
        output.WriteStartElementUnchecked("table");
        // tbody is opened without StartElementContentUnchecked here; jx runs directly inside the
        // open tbody. The tbody is closed by the second bare WriteEndElement near the end.
        output.WriteStartElementLocalName("tbody");
        jx(m, n);
        output.WriteStartElementLocalName("tr");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("th");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Melding\u00A0opprettet");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementLocalName("td");
        // Collects every descendant of the whole document that matches name filter 1, in document
        // order. The full sequence, not just the first node, is passed to kw.
        XmlQueryNodeSequence created = default(XmlQueryNodeSequence);
        created = XmlQueryNodeSequence.CreateOrReuse(created);
        DescendantIterator createdNodes = default(DescendantIterator);
        XPathNavigator createdRoot = default(XPathNavigator);
        createdRoot = SyncToNavigator(createdRoot, n);
        // Moving to the root makes the search cover the entire document, wherever n sits.
        createdRoot.MoveToRoot();
        createdNodes.Create(createdRoot, m.GetNameFilter(1), false);
        while (createdNodes.MoveNext()) {
            created.AddClone(createdNodes.Current);
        }
        kw(m, created);
        // Closes the td opened with WriteStartElementLocalName above; the th and td that follow
        // stay in the same row.
        output.WriteEndElement();
        output.WriteStartElementUnchecked("th");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Meldingsid");
        output.WriteEndElementUnchecked("th");
        output.WriteStartElementUnchecked("td");
        output.StartElementContentUnchecked();
        DescendantIterator messageIds = default(DescendantIterator);
        XPathNavigator messageRoot = default(XPathNavigator);
        messageRoot = SyncToNavigator(messageRoot, n);
        messageRoot.MoveToRoot();
        // Searches the whole document for nodes matching name filter 9 and uses only the first one
        // found.
        messageIds.Create(messageRoot, m.GetNameFilter(9), false);
        // If no such node exists, the cell is written empty instead of failing.
        output.WriteStringUnchecked(!messageIds.MoveNext() ? "" : messageIds.Current.Value);
        output.WriteEndElementUnchecked("td");
        // These closing calls must stay in this order: tr, then tbody, then table, then the outer
        // div opened at the top.
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElementUnchecked("table");
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Passes each child element of n that has the name and namespace at indexes 36 and 7 to od, in
    /// document order. With no such children nothing is written.
    /// </summary>
    private static void mw(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(n, m.GetAtomizedName(36), m.GetAtomizedName(7));
        XPathNavigator child = default(XPathNavigator);
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            child = children.Current;
            od(m, child);
        }
    }
    
    /// <summary>
    /// Identical to mw: same child name, same namespace, same handler.
    /// </summary>
    private static void mx(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator children = default(ElementContentIterator);
        children.Create(n, m.GetAtomizedName(36), m.GetAtomizedName(7));
        XPathNavigator child = default(XPathNavigator);
        while (true) {
            if (!children.MoveNext()) {
                break;
            }
            child = children.Current;
            od(m, child);
        }
    }
    
    /// <summary>
    /// Passes child elements to od in four separate passes, one per name (indexes 36, 31, 37, 38,
    /// all in namespace 7). Output is grouped by name in that fixed order, not in document order.
    /// For example, children named 38, 36, 38 come out as the 36 child first, then both 38
    /// children.
    /// </summary>
    private static void my(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator firstChildren = default(ElementContentIterator);
        firstChildren.Create(n, m.GetAtomizedName(36), m.GetAtomizedName(7));
        XPathNavigator firstChild = default(XPathNavigator);
        while (true) {
            if (!firstChildren.MoveNext()) {
                break;
            }
            firstChild = firstChildren.Current;
            od(m, firstChild);
        }
        // Second pass restarts from the first child of n, so it is independent of where the first
        // pass stopped.
        ElementContentIterator secondChildren = default(ElementContentIterator);
        secondChildren.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(7));
        XPathNavigator secondChild = default(XPathNavigator);
        while (true) {
            if (!secondChildren.MoveNext()) {
                break;
            }
            secondChild = secondChildren.Current;
            od(m, secondChild);
        }
        ElementContentIterator thirdChildren = default(ElementContentIterator);
        thirdChildren.Create(n, m.GetAtomizedName(37), m.GetAtomizedName(7));
        XPathNavigator thirdChild = default(XPathNavigator);
        while (true) {
            if (!thirdChildren.MoveNext()) {
                break;
            }
            thirdChild = thirdChildren.Current;
            od(m, thirdChild);
        }
        ElementContentIterator fourthChildren = default(ElementContentIterator);
        fourthChildren.Create(n, m.GetAtomizedName(38), m.GetAtomizedName(7));
        XPathNavigator fourthChild = default(XPathNavigator);
        while (true) {
            if (!fourthChildren.MoveNext()) {
                break;
            }
            fourthChild = fourthChildren.Current;
            od(m, fourthChild);
        }
    }
    
    /// <summary>
    /// Renders one organisation: optional extra children, its name, its own addresses and telecom
    /// addresses, then each nested Organisation recursively. Recursion depth equals how deeply
    /// Organisation elements nest.
    /// </summary>
    private static void mz(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        ElementContentIterator sections = default(ElementContentIterator);
        sections.Create(n, m.GetAtomizedName(36), m.GetAtomizedName(7));
        // Becomes true as soon as any child named at index 36 has a descendant matching name
        // filter 10. The loop stops at that first hit.
        bool marked = false;
        while (!marked && sections.MoveNext()) {
            DescendantIterator marks = default(DescendantIterator);
            marks.Create(sections.Current, m.GetNameFilter(10), false);
            marked = marks.MoveNext();
        }
        // Children named at index 38 are passed to od only when no such marker was found under any
        // index-36 child.
        if (!marked) {
            ElementContentIterator others = default(ElementContentIterator);
            others.Create(n, m.GetAtomizedName(38), m.GetAtomizedName(7));
            XPathNavigator other = default(XPathNavigator);
            while (true) {
                if (!others.MoveNext()) {
                    break;
                }
                other = others.Current;
                od(m, other);
            }
        }
        // Builds the parent's local name. A node with no parent, such as the root, leaves it
        // empty, which then takes the top-level branch below.
        StringConcat parentName = default(StringConcat);
        parentName.Clear();
        XPathNavigator parent = default(XPathNavigator);
        parent = SyncToNavigator(parent, n);
        if (parent.MoveToParent()) {
            parentName.Concat(parent.LocalName);
        }
        // Top-level organisations get a plain div with the name. One nested directly in another
        // Organisation gets a NoPrint " - " prefix div plus a trailing non-breaking space and
        // newline.
        if (!string.Equals(parentName.GetResult(), "Organisation")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            NodeKindContentIterator nameElements = default(NodeKindContentIterator);
            nameElements.Create(n, XPathNodeType.Element);
            // Only the first direct child named OrganisationName is used; if there is none, the
            // div is written with empty text.
            string organisationName = "";
            while (nameElements.MoveNext()) {
                if (string.Equals(nameElements.Current.LocalName, "OrganisationName")) {
                    organisationName = nameElements.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(organisationName);
            output.WriteEndElement();
        }
        else {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Non-breaking spaces on both sides keep the dash from being split across lines. The
            // enclosing div has class NoPrint.
            output.WriteStringUnchecked("\u00A0-\u00A0");
            output.WriteEndElementUnchecked("div");
            NodeKindContentIterator nameElements = default(NodeKindContentIterator);
            nameElements.Create(n, XPathNodeType.Element);
            string organisationName = "";
            while (nameElements.MoveNext()) {
                if (string.Equals(nameElements.Current.LocalName, "OrganisationName")) {
                    organisationName = nameElements.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(organisationName);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        }
        // Looks for an Address element anywhere below any child Organisation, not only directly
        // under it. For example, an Address two levels down inside a grandchild still counts.
        NodeKindContentIterator addressOrganisations = default(NodeKindContentIterator);
        addressOrganisations.Create(n, XPathNodeType.Element);
        bool subAddress = false;
        while (!subAddress && addressOrganisations.MoveNext()) {
            if (!string.Equals(addressOrganisations.Current.LocalName, "Organisation")) {
                continue;
            }
            DescendantIterator descendants = default(DescendantIterator);
            descendants.Create(addressOrganisations.Current, m.GetTypeFilter(XPathNodeType.Element), false);
            while (descendants.MoveNext()) {
                if (string.Equals(descendants.Current.LocalName, "Address")) {
                    subAddress = true;
                    break;
                }
            }
        }
        // An organisation's own direct Address children are passed to nd only when no nested
        // organisation carries an address. Otherwise they are skipped entirely, not merged.
        if (!subAddress) {
            NodeKindContentIterator addresses = default(NodeKindContentIterator);
            addresses.Create(n, XPathNodeType.Element);
            while (addresses.MoveNext()) {
                if (string.Equals(addresses.Current.LocalName, "Address")) {
                    nd(m, addresses.Current);
                }
            }
        }
        // Same suppression rule as for addresses, but testing for TeleAddress anywhere below a
        // child Organisation.
        NodeKindContentIterator teleOrganisations = default(NodeKindContentIterator);
        teleOrganisations.Create(n, XPathNodeType.Element);
        bool subTeleAddress = false;
        while (!subTeleAddress && teleOrganisations.MoveNext()) {
            if (!string.Equals(teleOrganisations.Current.LocalName, "Organisation")) {
                continue;
            }
            DescendantIterator descendants = default(DescendantIterator);
            descendants.Create(teleOrganisations.Current, m.GetTypeFilter(XPathNodeType.Element), false);
            while (descendants.MoveNext()) {
                if (string.Equals(descendants.Current.LocalName, "TeleAddress")) {
                    subTeleAddress = true;
                    break;
                }
            }
        }
        // Only TeleAddress elements that are direct children of direct TeleCom children of n reach
        // nf. A TeleAddress placed straight under n is not rendered here.
        if (!subTeleAddress) {
            NodeKindContentIterator teleComs = default(NodeKindContentIterator);
            teleComs.Create(n, XPathNodeType.Element);
            while (teleComs.MoveNext()) {
                if (!string.Equals(teleComs.Current.LocalName, "TeleCom")) {
                    continue;
                }
                NodeKindContentIterator teleAddresses = default(NodeKindContentIterator);
                teleAddresses.Create(teleComs.Current, XPathNodeType.Element);
                while (teleAddresses.MoveNext()) {
                    if (string.Equals(teleAddresses.Current.LocalName, "TeleAddress")) {
                        nf(m, teleAddresses.Current);
                    }
                }
            }
        }
        // Runs after this organisation's own lines are written, so each nested Organisation
        // appears after its parent, in document order among siblings.
        NodeKindContentIterator organisations = default(NodeKindContentIterator);
        organisations.Create(n, XPathNodeType.Element);
        while (true) {
            if (!organisations.MoveNext()) {
                break;
            }
            if (string.Equals(organisations.Current.LocalName, "Organisation")) {
                // The recursive call sees this node as its parent. Every nested organisation
                // therefore takes the "Organisation" parent branch and gets the separator prefix.
                mz(m, organisations.Current);
            }
        }
    }
}
