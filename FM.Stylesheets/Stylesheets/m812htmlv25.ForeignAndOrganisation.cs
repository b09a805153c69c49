/*
 * Renders parts of an XSLT transform to HTML by writing elements straight to the runtime's
 * XmlQueryOutput, one Execute_N method per output fragment, each given the runtime and the context
 * node. Child elements are found either by atomized local-name/namespace pairs looked up by index
 * in the runtime's name table, or by scanning element children and comparing only LocalName, which
 * ignores namespace. Most values are read as "first match wins": a loop stops at the first
 * matching node and falls back to an empty string when nothing matches. Processing of nested
 * content is handed on to UnitFunc_N and Execute_0_Call1 in a fixed order, so the order of calls
 * here decides the order of the output.
 */
using System;
using System.Xml.XPath;
using System.Runtime;
using System.Xml.Xsl.Runtime;

namespace Stylesheets {
    /// <summary>
    /// Summary of the XSL Transform: "Stylesheets.m812htmlv25"
    /// </summary>
    /// <remarks>
    /// This class contains the compiled representation of an XSL stylesheet.  To obtain an XslCompiledTransform object that encapsulates this transform, use the following code:
    /// 
    ///    XslCompiledTransform xslt = new XslCompiledTransform();
    ///    xslt.Load(typeof(Stylesheets.m812htmlv25));
    /// 
    /// </remarks>
    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Writes an "Utlending" heading and a table of up to three columns for the context node.
        /// Each column appears only when its source data is present. The header row and the data
        /// row test the same conditions, so the cells line up under their headings. The table is
        /// followed by an empty paragraph.
        /// </summary>
        private static void Execute_0(XmlQueryRuntime m, XPathNavigator n) {
            ElementContentIterator loop_1 = default(ElementContentIterator);
            ElementContentIterator loop_2 = default(ElementContentIterator);
            XPathNavigator vcol_2 = null;
            ElementContentIterator loop_3 = default(ElementContentIterator);
            ElementContentIterator loop_4 = default(ElementContentIterator);
            XPathNavigator vcol_4 = null;
            ElementContentIterator loop_5 = default(ElementContentIterator);
            ElementContentIterator loop_6 = default(ElementContentIterator);
            ElementContentIterator loop_7 = default(ElementContentIterator);
            ElementContentIterator loop_8 = default(ElementContentIterator);
            ElementContentIterator loop_9 = default(ElementContentIterator);
            ElementContentIterator loop_10 = default(ElementContentIterator);
            ElementContentIterator loop_11 = default(ElementContentIterator);
            ElementContentIterator loop_12 = default(ElementContentIterator);
            XPathNavigator vcol_12 = null;
            ElementContentIterator loop_13 = default(ElementContentIterator);
            XPathNavigator vcol_13 = null;
            ElementContentIterator loop_14 = default(ElementContentIterator);
            XPathNavigator vcol_14 = null;
            ElementContentIterator loop_15 = default(ElementContentIterator);
            ElementContentIterator loop_16 = default(ElementContentIterator);
            ElementContentIterator loop_17 = default(ElementContentIterator);
            ElementContentIterator loop_18 = default(ElementContentIterator);
            XPathNavigator vcol_18 = null;
            ElementContentIterator loop_19 = default(ElementContentIterator);
            ElementContentIterator loop_20 = default(ElementContentIterator);
            XPathNavigator vcol_20 = null;
            ElementContentIterator loop_21 = default(ElementContentIterator);
            ElementContentIterator loop_22 = default(ElementContentIterator);
            XPathNavigator vcol_22 = null;
            // The XmlQueryOutput is used as a streaming writer: every start call must be matched
            // by an end call in the same nesting order, or the elements written later are nested
            // in the wrong place.
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utlending");
            output.WriteEndElement();
            {
                // The table element gets no attributes. The checked tbody start below ends its
                // start tag, so no explicit StartElementContentUnchecked call is needed here.
                output.WriteStartElementLocalName("table");
                {
                    output.WriteStartElementLocalName("tbody");
                    // hasRows is true if any one of three sources exists: a child named by index
                    // 70, a child named by index 71 that carries attribute 36, or a child 72 whose
                    // child 85 carries attribute 36. The checks run in that order and stop at the
                    // first hit.
                    bool hasRows = false;
                    loop_1.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                    if (loop_1.MoveNext()) {
                        hasRows = true;
                    }
                    else {
                        // Only runs when no child 70 exists. It looks at every child 71 and stops
                        // at the first one with attribute 36.
                        loop_2.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                        while (loop_2.MoveNext()) {
                            // The navigator is reassigned from the iterator's current node on
                            // every pass, so that MoveToAttribute always starts from the element
                            // that is being examined.
                            vcol_2 = SyncToNavigator(vcol_2, loop_2.Current);
                            if (vcol_2.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                hasRows = true;
                                break;
                            }
                        }
                        if (!hasRows) {
                            loop_3.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                            // The outer loop re-tests hasRows, so the scan of children 72 ends as
                            // soon as any grandchild 85 with attribute 36 is found.
                            while (!hasRows && loop_3.MoveNext()) {
                                loop_4.Create(loop_3.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                while (loop_4.MoveNext()) {
                                    vcol_4 = SyncToNavigator(vcol_4, loop_4.Current);
                                    if (vcol_4.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                        hasRows = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Both rows are written only when there is data. When hasRows is false the
                    // tbody holds nothing except what Execute_0_Call1 adds below.
                    if (hasRows) {
                        // The content of the tr is started only inside the first branch. When that
                        // branch is skipped, the later checked WriteStartElementLocalName call is
                        // what ends the tr start tag, which is why the other cells use the checked
                        // form.
                        output.WriteStartElementLocalName("tr");
                        {
                            loop_5.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                            if (loop_5.MoveNext()) {
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("th");
                                {
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("ArbeidstakerNorge");
                                }
                                output.WriteEndElementUnchecked("th");
                            }
                            // The "Konvensjonsland" heading depends only on whether a child 71
                            // exists, not on whether it has attribute 36. A child 71 without
                            // attribute 36 can therefore get a heading even though it did not
                            // count towards hasRows.
                            loop_6.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                            if (loop_6.MoveNext()) {
                                output.WriteStartElementLocalName("th");
                                {
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("Konvensjonsland");
                                }
                                output.WriteEndElement();
                            }
                            // The "EOSDok" column is shown when any child 72 has at least one
                            // child 85, whatever attributes that child has. The loop stops at the
                            // first such child 72.
                            bool hasDocument = false;
                            loop_7.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                            while (!hasDocument && loop_7.MoveNext()) {
                                loop_8.Create(loop_7.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                hasDocument = loop_8.MoveNext();
                            }
                            if (hasDocument) {
                                output.WriteStartElementLocalName("th");
                                {
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    output.WriteStringUnchecked("EOSDok");
                                }
                                output.WriteEndElement();
                            }
                        }
                        output.WriteEndElement();
                        output.WriteStartElementLocalName("tr");
                        {
                            // The data row repeats the same three presence tests as the header
                            // row, so each td sits under its matching th.
                            loop_9.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                            if (loop_9.MoveNext()) {
                                output.StartElementContentUnchecked();
                                output.WriteStartElementUnchecked("td");
                                {
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    // A fresh iterator reads the string value of the first child
                                    // 70. The empty-string fallback covers the case where no such
                                    // child exists.
                                    loop_10.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(15));
                                    output.WriteString(loop_10.MoveNext() ? loop_10.Current.Value : "");
                                }
                                output.WriteEndElementUnchecked("td");
                            }
                            loop_11.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                            if (loop_11.MoveNext()) {
                                output.WriteStartElementLocalName("td");
                                {
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    output.StartElementContentUnchecked();
                                    // The country cell prefers attribute 36 on the first child 71
                                    // that has it. Only when no child 71 has attribute 36 does it
                                    // use attribute 34 from the first child 71 that has that one.
                                    // If neither attribute is present, the cell is written empty.
                                    bool hasCountryCode = false;
                                    loop_12.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                                    while (loop_12.MoveNext()) {
                                        vcol_12 = SyncToNavigator(vcol_12, loop_12.Current);
                                        if (vcol_12.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                            hasCountryCode = true;
                                            break;
                                        }
                                    }
                                    string country = "";
                                    if (hasCountryCode) {
                                        loop_13.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                                        while (loop_13.MoveNext()) {
                                            vcol_13 = SyncToNavigator(vcol_13, loop_13.Current);
                                            if (vcol_13.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                                country = vcol_13.Value;
                                                break;
                                            }
                                        }
                                    }
                                    else {
                                        loop_14.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(15));
                                        while (loop_14.MoveNext()) {
                                            vcol_14 = SyncToNavigator(vcol_14, loop_14.Current);
                                            if (vcol_14.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                                country = vcol_14.Value;
                                                break;
                                            }
                                        }
                                    }
                                    output.WriteString(country);
                                }
                                output.WriteEndElement();
                            }
                            // This repeats the header's test for children 72 with a child 85, so
                            // the document cell appears exactly when the "EOSDok" heading does.
                            bool hasDocumentCell = false;
                            loop_15.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                            while (!hasDocumentCell && loop_15.MoveNext()) {
                                loop_16.Create(loop_15.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                hasDocumentCell = loop_16.MoveNext();
                            }
                            if (hasDocumentCell) {
                                output.WriteStartElementLocalName("td");
                                {
                                    // The width attribute is written before either branch starts
                                    // the element content, because attributes cannot be added once
                                    // content has begun.
                                    output.WriteStartAttributeUnchecked("width");
                                    output.WriteStringUnchecked("25%");
                                    output.WriteEndAttributeUnchecked();
                                    // This finds out whether any grandchild 85 (under any child
                                    // 72) carries attribute 36. That single answer chooses between
                                    // the two ways of showing the cell.
                                    bool hasDocumentCode = false;
                                    loop_17.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                                    while (!hasDocumentCode && loop_17.MoveNext()) {
                                        loop_18.Create(loop_17.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                        while (loop_18.MoveNext()) {
                                            vcol_18 = SyncToNavigator(vcol_18, loop_18.Current);
                                            if (vcol_18.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                                hasDocumentCode = true;
                                                break;
                                            }
                                        }
                                    }
                                    // With no attribute 36 anywhere, the cell shows a bold "Kodet:
                                    // " label followed by attribute 34 of the first grandchild 85
                                    // that has one. For example, if only attribute 34 is present,
                                    // the cell reads the label and then that value. If no
                                    // grandchild has attribute 34 either, only the label is
                                    // written.
                                    if (!hasDocumentCode) {
                                        output.StartElementContentUnchecked();
                                        output.WriteStartElementUnchecked("b");
                                        {
                                            output.StartElementContentUnchecked();
                                            output.WriteStringUnchecked("Kodet: ");
                                        }
                                        output.WriteEndElementUnchecked("b");
                                        string coded = "";
                                        bool codedFound = false;
                                        loop_19.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                                        // codedFound in the outer condition together with the
                                        // inner break stops the whole two-level search at the
                                        // first attribute 34 found.
                                        while (!codedFound && loop_19.MoveNext()) {
                                            loop_20.Create(loop_19.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                            while (loop_20.MoveNext()) {
                                                vcol_20 = SyncToNavigator(vcol_20, loop_20.Current);
                                                if (vcol_20.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                                    coded = vcol_20.Value;
                                                    codedFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        output.WriteString(coded);
                                    }
                                    else {
                                        // When attribute 36 exists, the cell shows the first
                                        // attribute 36 value found, with no label.
                                        output.StartElementContentUnchecked();
                                        string document = "";
                                        bool documentFound = false;
                                        loop_21.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(15));
                                        while (!documentFound && loop_21.MoveNext()) {
                                            loop_22.Create(loop_21.Current, m.GetAtomizedName(85), m.GetAtomizedName(15));
                                            while (loop_22.MoveNext()) {
                                                vcol_22 = SyncToNavigator(vcol_22, loop_22.Current);
                                                if (vcol_22.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                                    document = vcol_22.Value;
                                                    documentFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                        output.WriteString(document);
                                    }
                                }
                                output.WriteEndElement();
                            }
                        }
                        output.WriteEndElement();
                    }
                    // This call is made whether or not hasRows is true, so whatever it writes
                    // always ends up inside the tbody after any rows.
                    Execute_0_Call1(m, n);
                }
                // Closes the tbody. The end call that follows closes the table.
                output.WriteEndElement();
            }
            output.WriteEndElement();
            // An empty p element is written after the table, separate from it.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Applies UnitFunc_0 to each child element matching name index 31 in namespace index 4, in
        /// document order. Nothing is written when there is no such child.
        /// </summary>
        private static void Execute_1(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator loop_44 = default(ElementContentIterator);
            loop_44.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (loop_44.MoveNext()) {
                UnitFunc_0(m, loop_44.Current);
            }
        }
        
        /// <summary>
        /// Same pass as Execute_1: UnitFunc_0 for each child 31 in namespace 4, in document order.
        /// </summary>
        private static void Execute_2(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator loop_45 = default(ElementContentIterator);
            loop_45.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (loop_45.MoveNext()) {
                UnitFunc_0(m, loop_45.Current);
            }
        }
        
        /// <summary>
        /// Applies UnitFunc_0 to children in four separate passes, by name index 31, then 25, then
        /// 32, then 33. The output is therefore grouped by name, and document order holds only
        /// within each group. For example, children ordered 33, 31 are processed as 31 first, then
        /// 33.
        /// </summary>
        private static void Execute_3(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            ElementContentIterator loop_46 = default(ElementContentIterator);
            ElementContentIterator loop_47 = default(ElementContentIterator);
            ElementContentIterator loop_48 = default(ElementContentIterator);
            ElementContentIterator loop_49 = default(ElementContentIterator);
            loop_46.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (loop_46.MoveNext()) {
                UnitFunc_0(m, loop_46.Current);
            }
            loop_47.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
            while (loop_47.MoveNext()) {
                UnitFunc_0(m, loop_47.Current);
            }
            loop_48.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
            while (loop_48.MoveNext()) {
                UnitFunc_0(m, loop_48.Current);
            }
            loop_49.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
            while (loop_49.MoveNext()) {
                UnitFunc_0(m, loop_49.Current);
            }
        }
        
        /// <summary>
        /// Writes an organisation's name block and then handles its address, telecom and nested
        /// Organisation children. Addresses and tele-addresses are written at this level only when
        /// no child Organisation holds its own, which keeps each one from being written twice.
        /// </summary>
        private static void Execute_4(XmlQueryRuntime m, XPathNavigator n) {
            ElementContentIterator loop_50 = default(ElementContentIterator);
            DescendantIterator loop_51 = default(DescendantIterator);
            ElementContentIterator loop_52 = default(ElementContentIterator);
            StringConcat vl_53 = default(StringConcat);
            XPathNavigator vcol_54 = null;
            NodeKindContentIterator loop_55 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_56 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_57 = default(NodeKindContentIterator);
            DescendantIterator loop_58 = default(DescendantIterator);
            NodeKindContentIterator loop_59 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_60 = default(NodeKindContentIterator);
            DescendantIterator loop_61 = default(DescendantIterator);
            NodeKindContentIterator loop_62 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_63 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_64 = default(NodeKindContentIterator);
            XmlQueryOutput output = m.Output;
            // The children 33 are processed only if no child 31 has any descendant that matches
            // name filter 12. The search stops at the first child 31 with such a descendant.
            bool hasNamedDescendant = false;
            loop_50.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
            while (loop_50.MoveNext()) {
                // The false argument leaves the child 31 itself out of the search, so only its
                // descendants are tested.
                loop_51.Create(loop_50.Current, m.GetNameFilter(12), false);
                if (loop_51.MoveNext()) {
                    hasNamedDescendant = true;
                    break;
                }
            }
            if (!hasNamedDescendant) {
                loop_52.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
                while (loop_52.MoveNext()) {
                    UnitFunc_0(m, loop_52.Current);
                }
            }
            // vl_53 collects the local name of the context node's parent. It stays empty when
            // there is no parent, and that is then treated like any parent name other than
            // "Organisation".
            vl_53.Clear();
            {
                int vi_54 = 0;
                if ((vcol_54 = SyncToNavigator(vcol_54, n)).MoveToParent()) {
                    ++vi_54;
                    if (vi_54 <= 1 && vi_54 == 1) {
                        vl_53.Concat(vcol_54.LocalName);
                    }
                }
                // When the parent is not an Organisation element, the name is written as a plain
                // div. When the parent is one, the name is preceded by a "NoPrint"-classed
                // separator of non-breaking spaces around a hyphen and followed by a trailing
                // non-breaking space.
                if (false == (string.Equals(vl_53.GetResult(), "Organisation"))) {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    string organisationName = "";
                    // Takes the string value of the first child element whose local name is
                    // OrganisationName, in any namespace. The result is an empty string if there
                    // is none.
                    loop_55.Create(n, XPathNodeType.Element);
                    while (loop_55.MoveNext()) {
                        if (string.Equals(loop_55.Current.LocalName, "OrganisationName")) {
                            organisationName = loop_55.Current.Value;
                            break;
                        }
                    }
                    output.WriteString(organisationName);
                    output.WriteEndElement();
                }
                else {
                    output.WriteStartElementLocalName("div");
                    output.StartElementContentUnchecked();
                    {
                        output.WriteStartElementUnchecked("div");
                        {
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("NoPrint");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("\u00A0-\u00A0");
                        }
                        output.WriteEndElementUnchecked("div");
                        string organisationName = "";
                        loop_56.Create(n, XPathNodeType.Element);
                        while (loop_56.MoveNext()) {
                            if (string.Equals(loop_56.Current.LocalName, "OrganisationName")) {
                                organisationName = loop_56.Current.Value;
                                break;
                            }
                        }
                        output.WriteString(organisationName);
                        output.WriteStringUnchecked("\u00A0\n        ");
                    }
                    output.WriteEndElement();
                }
                // This checks whether any child Organisation has an Address element at any depth
                // below it. The outer condition ends the scan at the first such child.
                bool organisationHasAddress = false;
                loop_57.Create(n, XPathNodeType.Element);
                while (!organisationHasAddress && loop_57.MoveNext()) {
                    if (string.Equals(loop_57.Current.LocalName, "Organisation")) {
                        loop_58.Create(loop_57.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                        while (loop_58.MoveNext()) {
                            if (string.Equals(loop_58.Current.LocalName, "Address")) {
                                organisationHasAddress = true;
                                break;
                            }
                        }
                    }
                }
                // Only direct Address children of this node go to UnitFunc_4, and only when no
                // nested Organisation owns an address.
                if (!organisationHasAddress) {
                    loop_59.Create(n, XPathNodeType.Element);
                    while (loop_59.MoveNext()) {
                        if (string.Equals(loop_59.Current.LocalName, "Address")) {
                            UnitFunc_4(m, loop_59.Current);
                        }
                    }
                }
                // Same test as for Address, this time for a TeleAddress anywhere below a child
                // Organisation.
                bool organisationHasTeleAddress = false;
                loop_60.Create(n, XPathNodeType.Element);
                while (!organisationHasTeleAddress && loop_60.MoveNext()) {
                    if (string.Equals(loop_60.Current.LocalName, "Organisation")) {
                        loop_61.Create(loop_60.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                        while (loop_61.MoveNext()) {
                            if (string.Equals(loop_61.Current.LocalName, "TeleAddress")) {
                                organisationHasTeleAddress = true;
                                break;
                            }
                        }
                    }
                }
                // Here the TeleAddress elements are grandchildren reached through TeleCom
                // children. Each one goes to UnitFunc_5 in document order.
                if (!organisationHasTeleAddress) {
                    loop_62.Create(n, XPathNodeType.Element);
                    while (loop_62.MoveNext()) {
                        if (string.Equals(loop_62.Current.LocalName, "TeleCom")) {
                            loop_63.Create(loop_62.Current, XPathNodeType.Element);
                            while (loop_63.MoveNext()) {
                                if (string.Equals(loop_63.Current.LocalName, "TeleAddress")) {
                                    UnitFunc_5(m, loop_63.Current);
                                }
                            }
                        }
                    }
                }
                // Nested Organisation children are handled last, after this node's own name,
                // address and telecom output, so their content follows it.
                loop_64.Create(n, XPathNodeType.Element);
                while (loop_64.MoveNext()) {
                    if (string.Equals(loop_64.Current.LocalName, "Organisation")) {
                        UnitFunc_1(m, loop_64.Current);
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes a person block: a div holding the given, middle and family names, each followed
        /// by a non-breaking space, and then one labelled, split identifier per Ident child. After
        /// the div it hands the children 35 and the TeleCom children to their own handlers.
        /// </summary>
        private static void Execute_5(XmlQueryRuntime m, XPathNavigator n) {
            NodeKindContentIterator loop_76 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_77 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_78 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_79 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_82 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_83 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_86 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_87 = default(NodeKindContentIterator);
            XPathNavigator vcol_88 = null;
            NodeKindContentIterator loop_89 = default(NodeKindContentIterator);
            XPathNavigator vcol_90 = null;
            NodeKindContentIterator loop_92 = default(NodeKindContentIterator);
            NodeKindContentIterator loop_95 = default(NodeKindContentIterator);
            ElementContentIterator loop_97 = default(ElementContentIterator);
            NodeKindContentIterator loop_98 = default(NodeKindContentIterator);
            XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("div");
            // Each name part is first tested for presence and then read from a fresh scan. A
            // missing part is skipped completely, with no trailing space, rather than written as
            // an empty string.
            bool hasGivenName = false;
            loop_76.Create(n, XPathNodeType.Element);
            while (loop_76.MoveNext()) {
                if (string.Equals(loop_76.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    break;
                }
            }
            if (hasGivenName) {
                // The div content is started only here. If there is no GivenName, the later
                // checked writes leave the start-tag state to the output writer.
                output.StartElementContentUnchecked();
                string givenName = "";
                loop_77.Create(n, XPathNodeType.Element);
                while (loop_77.MoveNext()) {
                    if (string.Equals(loop_77.Current.LocalName, "GivenName")) {
                        givenName = loop_77.Current.Value;
                        break;
                    }
                }
                output.WriteString(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasMiddleName = false;
            loop_78.Create(n, XPathNodeType.Element);
            while (loop_78.MoveNext()) {
                if (string.Equals(loop_78.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    break;
                }
            }
            if (hasMiddleName) {
                string middleName = "";
                loop_79.Create(n, XPathNodeType.Element);
                while (loop_79.MoveNext()) {
                    if (string.Equals(loop_79.Current.LocalName, "MiddleName")) {
                        middleName = loop_79.Current.Value;
                        break;
                    }
                }
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasFamilyName = false;
            loop_82.Create(n, XPathNodeType.Element);
            while (loop_82.MoveNext()) {
                if (string.Equals(loop_82.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    break;
                }
            }
            if (hasFamilyName) {
                string familyName = "";
                loop_83.Create(n, XPathNodeType.Element);
                while (loop_83.MoveNext()) {
                    if (string.Equals(loop_83.Current.LocalName, "FamilyName")) {
                        familyName = loop_83.Current.Value;
                        break;
                    }
                }
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            // Each Ident child gives one bold label and its identifier, unless one of its TypeId
            // children has attribute 34 equal to "XXX", in which case the whole Ident is skipped.
            loop_86.Create(n, XPathNodeType.Element);
            while (loop_86.MoveNext()) {
                if (!string.Equals(loop_86.Current.LocalName, "Ident")) {
                    continue;
                }
                bool isHiddenType = false;
                loop_87.Create(loop_86.Current, XPathNodeType.Element);
                while (loop_87.MoveNext()) {
                    if (string.Equals(loop_87.Current.LocalName, "TypeId")) {
                        vcol_88 = SyncToNavigator(vcol_88, loop_87.Current);
                        if (vcol_88.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(vcol_88.Value, "XXX")) {
                            isHiddenType = true;
                            break;
                        }
                    }
                }
                if (isHiddenType) {
                    continue;
                }
                {
                    output.WriteStartElementLocalName("b");
                    output.StartElementContentUnchecked();
                    // The label is attribute 34 of the first TypeId child that has it, followed by
                    // a colon. The label is just the colon if there is none.
                    string typeId = "";
                    loop_89.Create(loop_86.Current, XPathNodeType.Element);
                    while (loop_89.MoveNext()) {
                        if (string.Equals(loop_89.Current.LocalName, "TypeId")) {
                            vcol_90 = SyncToNavigator(vcol_90, loop_89.Current);
                            if (vcol_90.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                typeId = vcol_90.Value;
                                break;
                            }
                        }
                    }
                    output.WriteString(typeId);
                    output.WriteStringUnchecked(":\u00A0\n          ");
                }
                output.WriteEndElement();
                string id = "";
                loop_92.Create(loop_86.Current, XPathNodeType.Element);
                while (loop_92.MoveNext()) {
                    if (string.Equals(loop_92.Current.LocalName, "Id")) {
                        id = loop_92.Current.Value;
                        break;
                    }
                }
                // XsltFunctions.Substring follows XPath rules: positions are 1-based, and start 1
                // with length 6 gives the first six characters. For example, Id "12345678901"
                // yields "123456". An Id of "1234" yields "1234" in full.
                output.WriteString(XsltFunctions.Substring(id, 1d, 6d));
                output.WriteStringUnchecked("\u00A0\n          ");
                string idRest = "";
                loop_95.Create(loop_86.Current, XPathNodeType.Element);
                while (loop_95.MoveNext()) {
                    if (string.Equals(loop_95.Current.LocalName, "Id")) {
                        idRest = loop_95.Current.Value;
                        break;
                    }
                }
                // Taking from position 7 to the end gives the rest of the Id, so "12345678901"
                // yields "78901". An Id of six characters or fewer yields an empty string, and the
                // output is then only the trailing space.
                output.WriteString(XsltFunctions.Substring(idRest, 7d));
                output.WriteStringUnchecked("\u00A0\n        ");
            }
            // Closes the person div. The output that follows for children 35 and TeleCom is
            // written after the div, not inside it.
            output.WriteEndElement();
            loop_97.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
            while (loop_97.MoveNext()) {
                UnitFunc_0(m, loop_97.Current);
            }
            loop_98.Create(n, XPathNodeType.Element);
            while (loop_98.MoveNext()) {
                if (string.Equals(loop_98.Current.LocalName, "TeleCom")) {
                    UnitFunc_2(m, loop_98.Current);
                }
            }
        }
        
        /// <summary>
        /// Hands the context node unchanged to UnitFunc_3. The local output variable is not used
        /// here.
        /// </summary>
        private static void Execute_6(XmlQueryRuntime m, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            UnitFunc_3(m, n);
        }
    }
}
