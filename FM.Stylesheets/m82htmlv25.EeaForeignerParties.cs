public static partial class m82htmlv25 {
    
    /// <summary>
    /// Renders the "Utlending" heading and a table for the context node n. It first collects every
    /// value it needs from n's children, reusing one pair of element iterators. It then writes a
    /// header row of labels and a matching row of values, and lets ada add more content inside the
    /// same tbody before the table is closed. Each column appears in both rows under the same flag,
    /// so headers and values stay aligned.
    /// </summary>
    private static void WriteForeignerSection(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        global::System.Xml.Xsl.Runtime.ElementContentIterator _inner = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        global::System.Xml.XPath.XPathNavigator attr = null;
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        // The heading stands outside the table, so it is written and closed before table and tbody
        // open; those two stay open until the end of the method.
        writer.WriteStartElementLocalName("h2");
        writer.StartElementContentUnchecked();
        writer.WriteStringUnchecked("Utlending");
        writer.WriteEndElement();
        writer.WriteStartElementLocalName(@"table");
        writer.WriteStartElementLocalName(@"tbody");
        
        // Create resets the struct iterator to n's children with the name at atomized index 70 in
        // namespace index 14, so the same variable can be reused for each later query. Only the
        // first match is read; with none, workerValue is empty and the worker column is left out.
        _iter.Create(n, m.GetAtomizedName(70), m.GetAtomizedName(14));
        bool hasWorker = _iter.MoveNext();
        string workerValue = hasWorker ? _iter.Current.Value : "";
        
        // hasCountry only records that some child with name index 71 exists; the text shown in its
        // cell comes from the next two scans.
        _iter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
        bool hasCountry = _iter.MoveNext();
        
        string countryCode = null;
        // Takes the attribute with name index 36 from the first name-71 child that carries it,
        // skipping earlier children without it; countryCode stays null when no child has it.
        _iter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
        while (countryCode == null && _iter.MoveNext()) {
            // SyncToNavigator repositions the reused navigator on the current child; this must
            // happen on every pass because MoveToAttribute leaves the navigator sitting on an
            // attribute.
            attr = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attr, _iter.Current);
            if (attr.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                countryCode = attr.Value;
            }
        }
        
        string countryFallback = null;
        // Same scan for the attribute with name index 34, which is used only when no index-36
        // attribute was found for the country cell.
        _iter.Create(n, m.GetAtomizedName(71), m.GetAtomizedName(14));
        while (countryFallback == null && _iter.MoveNext()) {
            attr = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attr, _iter.Current);
            if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                countryFallback = attr.Value;
            }
        }
        
        bool hasDocument = false;
        // The document column needs a name-72 child that itself has a name-73 child; a name-72
        // child without one does not count, and the scan stops at the first parent that qualifies.
        _iter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
        while (!hasDocument && _iter.MoveNext()) {
            _inner.Create(_iter.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
            hasDocument = _inner.MoveNext();
        }
        
        string documentCode = null;
        // Searches the name-73 grandchildren under every name-72 child in document order and keeps
        // the first index-36 attribute found; both loops test documentCode, so the search ends as
        // soon as it is set.
        _iter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
        while (documentCode == null && _iter.MoveNext()) {
            _inner.Create(_iter.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
            while (documentCode == null && _inner.MoveNext()) {
                attr = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attr, _inner.Current);
                if (attr.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                    documentCode = attr.Value;
                }
            }
        }
        
        string documentFallback = null;
        // Same nested search for the index-34 attribute, which is used only when documentCode
        // stays null.
        _iter.Create(n, m.GetAtomizedName(72), m.GetAtomizedName(14));
        while (documentFallback == null && _iter.MoveNext()) {
            _inner.Create(_iter.Current, m.GetAtomizedName(73), m.GetAtomizedName(14));
            while (documentFallback == null && _inner.MoveNext()) {
                attr = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attr, _inner.Current);
                if (attr.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                    documentFallback = attr.Value;
                }
            }
        }
        
        // The two rows are written only when a worker value exists or an index-36 code was found
        // for country or document; a country or document that has only an index-34 attribute does
        // not produce rows on its own. For example, with no worker and a country code "X", both
        // rows hold the country cell, plus the document cell if hasDocument is set.
        if (hasWorker || countryCode != null || documentCode != null) {
            writer.WriteStartElementLocalName("tr");
            if (hasWorker) {
                // Content is started inside this branch because the unchecked th call needs it;
                // the later cells open with the checked WriteStartElementLocalName, so they do not
                // depend on this call having run.
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("th");
                // Every cell in both rows gets width 25%, so each of the up to three columns takes
                // a quarter of the table.
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("ArbeidstakerNorge");
                writer.WriteEndElementUnchecked("th");
            }
            if (hasCountry) {
                writer.WriteStartElementLocalName("th");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("Konvensjonsland");
                writer.WriteEndElement();
            }
            if (hasDocument) {
                writer.WriteStartElementLocalName("th");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                writer.WriteStringUnchecked("EEADok");
                writer.WriteEndElement();
            }
            // Closes the header row; the value row below must test the same three flags in the
            // same order so that each value lands under its label.
            writer.WriteEndElement();
            
            writer.WriteStartElementLocalName("tr");
            if (hasWorker) {
                writer.StartElementContentUnchecked();
                writer.WriteStartElementUnchecked("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                // workerValue is the text of the first name-70 child, read before any output
                // began.
                writer.WriteStringUnchecked(workerValue);
                writer.WriteEndElementUnchecked("td");
            }
            if (hasCountry) {
                writer.WriteStartElementLocalName("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                // Prefers the index-36 attribute, then the index-34 one, and writes an empty cell
                // when hasCountry holds but neither attribute exists.
                writer.WriteStringUnchecked(countryCode ?? countryFallback ?? "");
                writer.WriteEndElement();
            }
            if (hasDocument) {
                writer.WriteStartElementLocalName("td");
                writer.WriteStartAttributeUnchecked("width");
                writer.WriteStringUnchecked("25%");
                writer.WriteEndAttributeUnchecked();
                writer.StartElementContentUnchecked();
                // A document code is shown as is. Otherwise the index-34 value follows a bold
                // "Kodet: " label, and the label still appears when that value is missing too.
                if (documentCode != null) {
                    writer.WriteStringUnchecked(documentCode);
                }
                else {
                    writer.WriteStartElementUnchecked("b");
                    writer.StartElementContentUnchecked();
                    writer.WriteStringUnchecked("Kodet: ");
                    writer.WriteEndElementUnchecked("b");
                    writer.WriteStringUnchecked(documentFallback ?? "");
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        // ada writes into the still-open tbody after any rows above, so whatever it adds becomes
        // part of this table.
        ada(m, n);
        // These two calls close tbody and then table, matching the two opened at the top.
        writer.WriteEndElement();
        writer.WriteEndElement();
        // An empty paragraph is written after the table and closed at once with no content.
        writer.WriteStartElementLocalName("p");
        writer.WriteEndElement();
    }
    
    /// <summary>
    /// Hands each child of n with name index 31 (namespace index 4) to aiz in document order; with
    /// no such child nothing is written.
    /// </summary>
    private static void ApplyChildTemplates(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter.Current);
            }
        }
    }
    
    /// <summary>
    /// Walks exactly the same children as ApplyChildTemplates and passes each to aiz, so for a
    /// given node both produce the same output.
    /// </summary>
    private static void ApplyChildTemplatesAlternate(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter.Current);
            }
        }
    }
    
    /// <summary>
    /// Passes children of n to aiz in four passes, by name index 31, 25, 32 and 33 in turn. Output
    /// is grouped by name rather than by document order: a name-25 child placed before a name-31
    /// child is still handled after it.
    /// </summary>
    private static void ApplyAllChildTemplates(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter.Current);
            }
        }
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter2 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter2.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter2.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter2.Current);
            }
        }
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter3 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter3.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter3.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter3.Current);
            }
        }
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter4 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        _iter4.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
        for (;;) {
            if ( (_iter4.MoveNext() == false)) {
                break;
            }
            else {
                aiz(m, _iter4.Current);
            }
        }
    }
    
    /// <summary>
    /// Writes an organisation block for n in a fixed order: possible output from aiz, then a div
    /// with the organisation name, then address and tele-address output, and last each nested
    /// Organisation child through yn. Address and TeleAddress items of n itself are written only
    /// when no child Organisation holds one anywhere below it.
    /// </summary>
    private static void WriteOrganisation(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        global::System.Xml.Xsl.Runtime.DescendantIterator _iter2 = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter3 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        global::System.Xml.XPath.XPathNavigator v = null;
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter4 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter5 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter6 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.DescendantIterator _iter7 = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter8 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter9 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.DescendantIterator _iter10 = default(global::System.Xml.Xsl.Runtime.DescendantIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter11 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter12 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter13 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        
        bool hasNamedDescendant = false;
        // Looks for a name-31 child that has any descendant matching name filter 12; the loop
        // stops at the first hit.
        _iter.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (!hasNamedDescendant && _iter.MoveNext()) {
            _iter2.Create(_iter.Current, m.GetNameFilter(12), false);
            hasNamedDescendant = _iter2.MoveNext();
        }
        // The name-33 children are handed to aiz only when no such descendant exists.
        if (!hasNamedDescendant) {
            _iter3.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
            while (_iter3.MoveNext()) {
                aiz(m, _iter3.Current);
            }
        }
        
        // parentName stays empty for a node without a parent, which then takes the plain-div
        // branch below.
        string parentName = "";
        v = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(v, n);
        if (v.MoveToParent()) {
            parentName = v.LocalName;
        }
        
        // A node whose parent is named Organisation gets a div that starts with a NoPrint div
        // holding a non-breaking space, a dash and another non-breaking space before the name.
        if ( (string.Equals(parentName, "Organisation") == false)) {
            writer.WriteStartElementLocalName("div");
            writer.StartElementContentUnchecked();
            string organisationName = "";
            // Only the first child element named OrganisationName is used; without one, the div is
            // written empty.
            _iter4.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter4.MoveNext()) {
                if (string.Equals(_iter4.Current.LocalName, "OrganisationName")) {
                    organisationName = _iter4.Current.Value;
                    break;
                }
            }
            writer.WriteStringUnchecked(organisationName);
            writer.WriteEndElement();
        }
        else {
            writer.WriteStartElementLocalName("div");
            writer.StartElementContentUnchecked();
            writer.WriteStartElementUnchecked("div");
            writer.WriteStartAttributeUnchecked("class");
            writer.WriteStringUnchecked("NoPrint");
            writer.WriteEndAttributeUnchecked();
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked("\u00A0-\u00A0");
            writer.WriteEndElementUnchecked("div");
            string organisationName = "";
            _iter5.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter5.MoveNext()) {
                if (string.Equals(_iter5.Current.LocalName, "OrganisationName")) {
                    organisationName = _iter5.Current.Value;
                    break;
                }
            }
            writer.WriteStringUnchecked(organisationName);
            // The trailing non-breaking space and the newline-and-indent text appear only in the
            // nested form.
            writer.WriteStringUnchecked("\u00A0\n        ");
            writer.WriteEndElement();
        }
        
        bool hasOrganisationAddress = false;
        // Scans the child Organisation elements until one with an Address element anywhere below
        // it is found.
        _iter6.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (!hasOrganisationAddress && _iter6.MoveNext()) {
            if (!string.Equals(_iter6.Current.LocalName, "Organisation")) {
                continue;
            }
            _iter7.Create(_iter6.Current, m.GetTypeFilter(global::System.Xml.XPath.XPathNodeType.Element), false);
            while (_iter7.MoveNext()) {
                if (string.Equals(_iter7.Current.LocalName, "Address")) {
                    hasOrganisationAddress = true;
                    break;
                }
            }
        }
        // When none is found, each direct child Address of n goes to yr in document order; deeper
        // Address elements are not visited here.
        if (!hasOrganisationAddress) {
            _iter8.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter8.MoveNext()) {
                if (string.Equals(_iter8.Current.LocalName, "Address")) {
                    yr(m, _iter8.Current);
                }
            }
        }
        
        bool hasOrganisationTeleAddress = false;
        // Same test as for Address, but for a TeleAddress below any child Organisation.
        _iter9.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (!hasOrganisationTeleAddress && _iter9.MoveNext()) {
            if (!string.Equals(_iter9.Current.LocalName, "Organisation")) {
                continue;
            }
            _iter10.Create(_iter9.Current, m.GetTypeFilter(global::System.Xml.XPath.XPathNodeType.Element), false);
            while (_iter10.MoveNext()) {
                if (string.Equals(_iter10.Current.LocalName, "TeleAddress")) {
                    hasOrganisationTeleAddress = true;
                    break;
                }
            }
        }
        // TeleAddress items are taken only from TeleCom children of n, one level down, and each
        // goes to yt.
        if (!hasOrganisationTeleAddress) {
            _iter11.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter11.MoveNext()) {
                if (!string.Equals(_iter11.Current.LocalName, "TeleCom")) {
                    continue;
                }
                _iter12.Create(_iter11.Current, global::System.Xml.XPath.XPathNodeType.Element);
                while (_iter12.MoveNext()) {
                    if (string.Equals(_iter12.Current.LocalName, "TeleAddress")) {
                        yt(m, _iter12.Current);
                    }
                }
            }
        }
        
        // Every child Organisation is handed to yn after n's own output, so nested organisations
        // follow their parent.
        _iter13.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter13.MoveNext()) {
            if (string.Equals(_iter13.Current.LocalName, "Organisation")) {
                yn(m, _iter13.Current);
            }
        }
    }
    
    /// <summary>
    /// Writes a person div with the given, middle and family name and each identifier that is
    /// shown. After closing that div, it hands name-35 children to aiz and TeleCom children to ys.
    /// For each name part only the first child element with that local name is used.
    /// </summary>
    private static void WritePerson(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter2 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter3 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter4 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter5 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter6 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter7 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter8 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.XPath.XPathNavigator x_0_0 = default(global::System.Xml.XPath.XPathNavigator);
        global::System.Xml.Xsl.Runtime.ElementContentIterator _iter12 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        global::System.Xml.Xsl.Runtime.NodeKindContentIterator _iter13 = default(global::System.Xml.Xsl.Runtime.NodeKindContentIterator);
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        writer.WriteStartElementLocalName("div");
        
        string givenName = null;
        _iter.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter.MoveNext()) {
            if (string.Equals(_iter.Current.LocalName, "GivenName")) {
                givenName = _iter.Current.Value;
                break;
            }
        }
        // Content is started only here; the middle and family names below use the checked
        // WriteString, which does not rely on this call having run.
        if (givenName != null) {
            writer.StartElementContentUnchecked();
            writer.WriteStringUnchecked(givenName);
            // Each part that is written is followed by a non-breaking space and a newline with
            // indent, so a missing part leaves no extra separator.
            writer.WriteStringUnchecked("\u00A0\n      ");
        }
        
        string middleName = null;
        _iter2.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter2.MoveNext()) {
            if (string.Equals(_iter2.Current.LocalName, "MiddleName")) {
                middleName = _iter2.Current.Value;
                break;
            }
        }
        if (middleName != null) {
            writer.WriteString(middleName);
            writer.WriteStringUnchecked("\u00A0\n      ");
        }
        
        string familyName = null;
        _iter3.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter3.MoveNext()) {
            if (string.Equals(_iter3.Current.LocalName, "FamilyName")) {
                familyName = _iter3.Current.Value;
                break;
            }
        }
        if (familyName != null) {
            writer.WriteString(familyName);
            writer.WriteStringUnchecked("\u00A0\n      ");
        }
        
        // Each Ident child is shown unless one of its TypeId children has an index-34 attribute
        // equal to "XXX". The check scans past TypeId children with other values, so any matching
        // one hides the Ident.
        _iter4.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter4.MoveNext()) {
            if (!string.Equals(_iter4.Current.LocalName, "Ident")) {
                continue;
            }
            bool isHiddenType = false;
            _iter5.Create(_iter4.Current, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter5.MoveNext()) {
                if (string.Equals(_iter5.Current.LocalName, "TypeId")) {
                    x_0_0 = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(x_0_0, _iter5.Current);
                    if (x_0_0.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(x_0_0.Value, "XXX")) {
                        isHiddenType = true;
                        break;
                    }
                }
            }
            if (isHiddenType) {
                continue;
            }
            
            writer.WriteStartElementLocalName("b");
            writer.StartElementContentUnchecked();
            // The label is the index-34 attribute of the first TypeId that has one, followed by a
            // colon; it is empty when no TypeId has it.
            string typeName = "";
            _iter6.Create(_iter4.Current, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter6.MoveNext()) {
                if (string.Equals(_iter6.Current.LocalName, "TypeId")) {
                    x_0_0 = global::System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(x_0_0, _iter6.Current);
                    if (x_0_0.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                        typeName = x_0_0.Value;
                        break;
                    }
                }
            }
            writer.WriteStringUnchecked(typeName);
            writer.WriteStringUnchecked(":\u00A0\n          ");
            writer.WriteEndElement();
            
            // The Id text is printed in two parts separated by a non-breaking space. XPath
            // substring positions are 1-based, so (1, 6) gives characters one to six and (7) gives
            // the rest. For "12345678901" this writes "123456" and "78901"; an Id of four
            // characters writes all four, then an empty rest.
            string id = "";
            _iter7.Create(_iter4.Current, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter7.MoveNext()) {
                if (string.Equals(_iter7.Current.LocalName, "Id")) {
                    id = _iter7.Current.Value;
                    break;
                }
            }
            writer.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(id, 1d, 6d));
            writer.WriteStringUnchecked("\u00A0\n          ");
            
            // Reads the same first Id child again to take the second part.
            string idRest = "";
            _iter8.Create(_iter4.Current, global::System.Xml.XPath.XPathNodeType.Element);
            while (_iter8.MoveNext()) {
                if (string.Equals(_iter8.Current.LocalName, "Id")) {
                    idRest = _iter8.Current.Value;
                    break;
                }
            }
            writer.WriteStringUnchecked(global::System.Xml.Xsl.Runtime.XsltFunctions.Substring(idRest, 7d));
            writer.WriteStringUnchecked("\u00A0\n        ");
        }
        // Closes the person div opened at the top, so the output that follows sits after it.
        writer.WriteEndElement();
        
        _iter12.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
        while (_iter12.MoveNext()) {
            aiz(m, _iter12.Current);
        }
        
        _iter13.Create(n, global::System.Xml.XPath.XPathNodeType.Element);
        while (_iter13.MoveNext()) {
            if (string.Equals(_iter13.Current.LocalName, "TeleCom")) {
                ys(m, _iter13.Current);
            }
        }
    }
    
    /// <summary>
    /// Hands the context node n unchanged to yo.
    /// </summary>
    private static void WriteDefault(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, global::System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput writer = m.Output;
        yo(m, n);
    }
}
