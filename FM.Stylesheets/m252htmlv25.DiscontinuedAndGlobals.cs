public static partial class m252htmlv25 {
    
    /// <summary>
    /// Writes the discontinued-medication section and the role section for one context node, then a
    /// closing br. The first section is written only when boolSeponertString passes the "true"
    /// test, and the role section only when context has a Rolle child; kb runs between them in
    /// every case. position is appended to both heading ids so repeated calls give distinct ids:
    /// position 2 yields "SeponerteLegemidler2" and "Rolle2".
    /// </summary>
    private static void ob(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, double position, System.Xml.XPath.XPathNavigator boolSeponertString) {
        System.Xml.Xsl.Runtime.NodeKindContentIterator entryIterator = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator entryChildIterator = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence tidspunktSequence = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator seponeringIterator = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator tidspunktIterator = default;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence descendantSequence = default;
        System.Xml.Xsl.Runtime.DescendantIterator descendantIterator = default;
        System.Xml.XPath.XPathNavigator rootNavigator = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator rolleProbe = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator rolleIterator = default;
        // output is taken once here. Each later StartRtfConstruction sends it into a temporary
        // fragment, and the matching EndRtfConstruction sets it back. By the time the table is
        // closed, output again points at the main result.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // This is a substring test, not an equality test. A value of "true" passes, and "false" or
        // an empty value does not. Any longer value that contains "true" also passes.
        if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(boolSeponertString.Value, "true")) {
            output.WriteStartElementLocalName("h2");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartAttributeUnchecked("id");
            // The id string is wrapped in a text fragment and read back through .Value, so the
            // attribute gets exactly the concatenated text. For example, "SeponerteLegemidler"
            // plus ToString(3.0) gives "SeponerteLegemidler3".
            output.WriteStringUnchecked(runtime.TextRtfConstruction(string.Concat("SeponerteLegemidler", System.Xml.Xsl.Runtime.XsltConvert.ToString(position)), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl").Value);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("align");
            output.WriteStringUnchecked("center");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Seponerte\u00A0legemidler");
            output.WriteEndElement();
            // The table and its tbody stay open across the entry loop and are closed only after
            // it, so every row that ka writes lands inside this tbody.
            output.WriteStartElementLocalName("table");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartElementLocalName("tbody");
            output.StartElementContentUnchecked();
            // The header row has eleven columns. Their widths add up to 90% (10 + 20 + 20 plus six
            // columns at 5% and two more at 5%), and the browser distributes the rest.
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
            // Only element children of context whose local name is EnkeltoppforingLIB are
            // candidate rows. The name is compared without regard to namespace.
            entryIterator.Create(context, System.Xml.XPath.XPathNodeType.Element);
            while (entryIterator.MoveNext()) {
                if (!string.Equals(entryIterator.Current.LocalName, "EnkeltoppforingLIB")) {
                    continue;
                }
                // An entry is skipped unless at least one direct child is named Seponering. The
                // probe stops at the first such child.
                bool hasSeponering = false;
                entryChildIterator.Create(entryIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (entryChildIterator.MoveNext()) {
                    if (string.Equals(entryChildIterator.Current.LocalName, "Seponering")) {
                        hasSeponering = true;
                        break;
                    }
                }
                if (!hasSeponering) {
                    continue;
                }
                // First number for this entry. kg runs with the entry's Seponering/Tidspunkt nodes
                // while output is redirected into a fragment. That fragment's string value,
                // converted to a double, becomes entryValue.
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl", out output);
                System.Xml.Xsl.Runtime.XmlQueryRuntime tidspunktRuntime = runtime;
                // CreateOrReuse empties and reuses the sequence left over from the previous entry.
                // Each entry therefore passes kg only its own Tidspunkt nodes.
                tidspunktSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(tidspunktSequence);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence tidspunktTail = tidspunktSequence;
                // Collects every Tidspunkt child of every Seponering child in document order. An
                // entry with two Seponering elements, each holding one Tidspunkt, passes two nodes
                // to kg.
                seponeringIterator.Create(entryIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (seponeringIterator.MoveNext()) {
                    if (!string.Equals(seponeringIterator.Current.LocalName, "Seponering")) {
                        continue;
                    }
                    tidspunktIterator.Create(seponeringIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                    while (tidspunktIterator.MoveNext()) {
                        if (string.Equals(tidspunktIterator.Current.LocalName, "Tidspunkt")) {
                            // AddClone stores a copy of the navigator, so advancing
                            // tidspunktIterator afterwards does not move the stored node.
                            tidspunktTail.AddClone(tidspunktIterator.Current);
                            tidspunktTail = tidspunktSequence;
                        }
                    }
                }
                kg(tidspunktRuntime, tidspunktSequence);
                // Ending the fragment returns kg's text and also puts output back on the main
                // writer before the second fragment is started.
                double entryValue = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value);
                // Second number, computed per entry. kg runs over every node in the entry's whole
                // document that passes name filter 1.
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl", out output);
                System.Xml.Xsl.Runtime.XmlQueryRuntime documentRuntime = runtime;
                descendantSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(descendantSequence);
                System.Xml.Xsl.Runtime.XmlQueryNodeSequence descendantTail = descendantSequence;
                // SyncToNavigator reuses rootNavigator where it can and places it on the entry.
                // Moving it to the root therefore leaves entryIterator's current node where it
                // was.
                rootNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(rootNavigator, entryIterator.Current);
                rootNavigator.MoveToRoot();
                // The false argument leaves the root itself out, so only its descendants are
                // collected.
                descendantIterator.Create(rootNavigator, runtime.GetNameFilter(1), false);
                while (descendantIterator.MoveNext()) {
                    descendantTail.AddClone(descendantIterator.Current);
                    descendantTail = descendantSequence;
                }
                kg(documentRuntime, descendantSequence);
                if ((entryValue < System.Xml.Xsl.Runtime.XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value))) {
                    ka(runtime, entryIterator.Current);
                }
            }
            // Closes tbody and then table. The h2 was already closed before the table began.
            output.WriteEndElement();
            output.WriteEndElement();
        }
        // kb runs whether or not the discontinued section was written.
        kb(runtime, context);
        // Probes the element children of context for at least one Rolle and stops at the first one
        // found.
        bool hasRolle = false;
        rolleProbe.Create(context, System.Xml.XPath.XPathNodeType.Element);
        while (rolleProbe.MoveNext()) {
            if (string.Equals(rolleProbe.Current.LocalName, "Rolle")) {
                hasRolle = true;
                break;
            }
        }
        if (hasRolle) {
            // Uses the same heading pattern as the discontinued section, with the id built from
            // "Rolle" plus position.
            output.WriteStartElementLocalName("h2");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            output.WriteStartAttributeUnchecked("id");
            output.WriteStringUnchecked(runtime.TextRtfConstruction(string.Concat("Rolle", System.Xml.Xsl.Runtime.XsltConvert.ToString(position)), "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m25-2html-v2.5.xsl").Value);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("align");
            output.WriteStringUnchecked("center");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Roller i forhold til pasient ");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
            // No header row is written for this table. Its body consists only of what kc writes.
            output.WriteStartElementLocalName("tbody");
            // Walks the element children of context a second time and hands each Rolle child to kc
            // in document order.
            rolleIterator.Create(context, System.Xml.XPath.XPathNodeType.Element);
            while (rolleIterator.MoveNext()) {
                if (string.Equals(rolleIterator.Current.LocalName, "Rolle")) {
                    kc(runtime, rolleIterator.Current);
                }
            }
            output.WriteEndElement();
            output.WriteEndElement();
        }
        // A br element is written at the end in every case, even when neither section produced
        // output.
        output.WriteStartElementLocalName("br");
        output.WriteNamespaceDeclarationUnchecked("b64", "http://ehelse.no/xmlstds/xslt_base64");
        output.WriteEndElement();
    }
    
    /// <summary>
    /// Opens a fragment and calls lj inside it with four arguments: text as a text-node sequence,
    /// "ß", a fragment holding "SS", and "no". The fragment returned is whatever lj wrote.
    /// </summary>
    private static System.Xml.XPath.XPathNavigator oc(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, string text) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output;
        // Outer fragment: lj writes into it, and it is closed and returned by the final
        // EndRtfConstruction.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl", out output);
        System.Xml.Xsl.Runtime.XmlQueryRuntime callRuntime = runtime;
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence textSequence = default;
        textSequence = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(textSequence, runtime.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl"));
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence textArgument = textSequence;
        System.Xml.XPath.XPathNavigator sharpS = runtime.TextRtfConstruction("ß", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl");
        // Inner fragment for lj's third argument; the two writes give it the text "SS". Its
        // EndRtfConstruction is evaluated as an argument, so output is back on the outer fragment
        // before lj starts writing.
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl", out output);
        output.WriteStringUnchecked("S");
        output.WriteStringUnchecked("S");
        lj(callRuntime, textArgument, sharpS, runtime.EndRtfConstruction(out output), runtime.TextRtfConstruction("no", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/string.xsl"));
        return runtime.EndRtfConstruction(out output);
    }
    
    /// <summary>
    /// Applies template rules to one node. The root and certain element names go to dedicated
    /// handlers, and every other node falls back to XSLT's built-in rules through recursion into
    /// od.
    /// </summary>
    private static void od(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        System.Xml.Xsl.Runtime.ContentIterator childIterator = default;
        // Element names are tested in a fixed order and the first match wins. Each pair passed to
        // IsQNameEqual is a name index and a namespace index; all pairs use namespace index 7
        // except case 10, which uses 15. The root maps to 12, and any other non-element node maps
        // to -1.
        switch (((current.NodeType != System.Xml.XPath.XPathNodeType.Element) 
                    ? ((current.NodeType != System.Xml.XPath.XPathNodeType.Root) 
                            ? -1
                            : 12)
                    : (runtime.IsQNameEqual(current, 6, 7) 
                            ? 11
                            : (runtime.IsQNameEqual(current, 41, 15) 
                                    ? 10
                                    : (runtime.IsQNameEqual(current, 42, 7) 
                                            ? 9
                                            : (runtime.IsQNameEqual(current, 43, 7) 
                                                    ? 8
                                                    : (runtime.IsQNameEqual(current, 39, 7) 
                                                            ? 7
                                                            : (runtime.IsQNameEqual(current, 38, 7) 
                                                                    ? 6
                                                                    : (runtime.IsQNameEqual(current, 37, 7) 
                                                                            ? 5
                                                                            : (runtime.IsQNameEqual(current, 31, 7) 
                                                                                    ? 4
                                                                                    : (runtime.IsQNameEqual(current, 36, 7) 
                                                                                            ? 3
                                                                                            : (runtime.IsQNameEqual(current, 34, 7) 
                                                                                                    ? 2
                                                                                                    : (runtime.IsQNameEqual(current, 33, 7) 
                                                                                                            ? 1
                                                                                                            : (runtime.IsQNameEqual(current, 30, 7) 
                                                                                                                    ? 0
                                                                                                                    : -1)))))))))))))) {
        case 0:  {
            mw(runtime, current);
            return;
        }
        case 1:  {
            mx(runtime, current);
            return;
        }
        case 2:  {
            my(runtime, current);
            return;
        }
        case 3:  {
            mz(runtime, current);
            return;
        }
        case 4:  {
            na(runtime, current);
            return;
        }
        case 5:  {
            nb(runtime, current);
            return;
        }
        case 6:  {
            nc(runtime, current);
            return;
        }
        case 7:  {
            nd(runtime, current);
            return;
        }
        case 8:  {
            ne(runtime, current);
            return;
        }
        case 9:  {
            nf(runtime, current);
            return;
        }
        case 10:  {
            kr(runtime, current);
            return;
        }
        case 11:  {
            jw(runtime, current);
            return;
        }
        case 12:  {
            jv(runtime, current);
            return;
        }
        // Handles unmatched nodes. XPathNodeType numbers Root 0, Element 1, Attribute 2, Namespace
        // 3, Text 4, SignificantWhitespace 5, Whitespace 6, ProcessingInstruction 7 and Comment 8.
        // The mask 508 covers bits 2 to 8, so only Root and Element give zero here and have their
        // children processed recursively. Because the root always maps to case 12, in this branch
        // that means unmatched elements.
        default:  {
            if (((1 
                        << ((int)(current.NodeType) & 31)) 
                        & 508) == 0) {
                childIterator.Create(current);
                while (childIterator.MoveNext()) {
                    od(runtime, childIterator.Current);
                }
            }
            else {
                // The mask 395 covers bits 0, 1, 3, 7 and 8, so Attribute, Text and both
                // whitespace types write their string value. Namespace, processing-instruction and
                // comment nodes write nothing. For example, Text gives 1<<4 = 16, and 16&508 = 16
                // while 16&395 = 0, so its text is written. Comment gives 256, which is in both
                // masks, so it is dropped.
                if (((1 
                            << ((int)(current.NodeType) & 31)) 
                            & 395) == 0) {
                    output.WriteString(current.Value);
                }
            }
            return;
        }
        }
    }
    
    /// <summary>
    /// Maps the visningStil parameter to a style name, computing it once and caching it in global
    /// slot 1. "Smooth" becomes "Document Smooth"; "Document", "One-line-doc" and "No-line-doc"
    /// pass through unchanged. Any other value, or an empty one, becomes "No-line-doc".
    /// </summary>
    private static System.Xml.XPath.XPathNavigator stil(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryItemSequence smoothSequence = default;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence documentSequence = default;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence oneLineSequence = default;
        System.Xml.Xsl.Runtime.XmlQueryItemSequence noLineSequence = default;
        // The first call computes and stores the value, and every later call reads slot 1
        // directly.
        if ((runtime.IsGlobalComputed(1) == false)) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime globalRuntime = runtime;
            int slot = 1;
            System.Xml.Xsl.Runtime.XmlQueryRuntime textRuntime = runtime;
            string computedTemp;
            // A one-item string sequence is true only when the string is non-empty. The empty
            // default from visningStil therefore takes the else branch and yields "No-line-doc".
            if (System.Xml.Xsl.Runtime.XsltConvert.ToBoolean(visningStil(runtime))) {
                System.Xml.Xsl.Runtime.XsltLibrary smoothLibrary = runtime.XsltFunctions;
                // EqualityOperator takes its comparison code as a double: 0 means equal and 1
                // means not equal. This test is style = "Smooth".
                double equalOperator = 0.0;
                System.Collections.Generic.IList<System.Xml.XPath.XPathItem> smoothStyle = visningStil(runtime);
                smoothSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(smoothSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("Smooth", 1, runtime))));
                if (smoothLibrary.EqualityOperator(equalOperator, smoothStyle, ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(smoothSequence)))) {
                    computedTemp = "Document Smooth";
                }
                else {
                    bool unknownStyle = false;
                    System.Xml.Xsl.Runtime.XsltLibrary documentLibrary = runtime.XsltFunctions;
                    // The nested tests use code 1 (not equal). unknownStyle becomes true only when
                    // the style differs from all three of "Document", "One-line-doc" and
                    // "No-line-doc".
                    double documentOperator = 1.0;
                    System.Collections.Generic.IList<System.Xml.XPath.XPathItem> documentStyle = visningStil(runtime);
                    documentSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(documentSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("Document", 1, runtime))));
                    if (documentLibrary.EqualityOperator(documentOperator, documentStyle, ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(documentSequence)))) {
                        System.Xml.Xsl.Runtime.XsltLibrary oneLineLibrary = runtime.XsltFunctions;
                        double oneLineOperator = 1.0;
                        System.Collections.Generic.IList<System.Xml.XPath.XPathItem> oneLineStyle = visningStil(runtime);
                        oneLineSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(oneLineSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("One-line-doc", 1, runtime))));
                        if (oneLineLibrary.EqualityOperator(oneLineOperator, oneLineStyle, ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(oneLineSequence)))) {
                            System.Xml.Xsl.Runtime.XsltLibrary noLineLibrary = runtime.XsltFunctions;
                            double noLineOperator = 1.0;
                            System.Collections.Generic.IList<System.Xml.XPath.XPathItem> noLineStyle = visningStil(runtime);
                            noLineSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(noLineSequence, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("No-line-doc", 1, runtime))));
                            if (noLineLibrary.EqualityOperator(noLineOperator, noLineStyle, ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(noLineSequence)))) {
                                unknownStyle = true;
                            }
                        }
                    }
                    // Recognized values go through unchanged, so "Document" gives "Document". A
                    // value such as "Plain" fails all three tests and becomes "No-line-doc".
                    if (unknownStyle) {
                        computedTemp = "No-line-doc";
                    }
                    else {
                        computedTemp = System.Xml.Xsl.Runtime.XsltConvert.ToString(visningStil(runtime));
                    }
                }
            }
            else {
                computedTemp = "No-line-doc";
            }
            // The chosen string is stored as a text fragment navigator, which is the type the cast
            // on return expects.
            globalRuntime.SetGlobalValue(slot, ((object)(textRuntime.TextRtfConstruction(computedTemp, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/eh-komponent2.xsl"))));
        }
        return ((System.Xml.XPath.XPathNavigator)(runtime.GetGlobalValue(1)));
    }
    
    /// <summary>
    /// Loads an external data document once and caches it in global slot 2 as a node sequence
    /// holding its root.
    /// </summary>
    private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> binarydatamap(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence dataMap = default;
        if ((runtime.IsGlobalComputed(2) == false)) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime globalRuntime = runtime;
            int slot = 2;
            dataMap = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dataMap);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence computedTemp = dataMap;
            // The relative name is resolved against the base URI passed as the second argument.
            System.Xml.XPath.XPathNavigator root = runtime.ExternalContext.GetDataSource("base64_binarydatamap.xml", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/base64.xsl");
            // When no document is returned, the slot still receives the empty sequence. Callers
            // get an empty list, not null, and the load is not retried.
            if ((root != null)) {
                computedTemp.AddClone(root);
                computedTemp = dataMap;
            }
            globalRuntime.SetGlobalValue(slot, dataMap);
        }
        return ((System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator>)(runtime.GetGlobalValue(2)));
    }
    
    /// <summary>
    /// Collects code-list nodes from an external document once and caches them in global slot 3. It
    /// takes the root's element children matching name 0 in namespace 1, then those elements'
    /// children matching name 2 in the same namespace. For example, two outer elements with three
    /// matching children each give six nodes, in document order.
    /// </summary>
    private static System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> kodeverk(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryNodeSequence codeLists = default;
        System.Xml.Xsl.Runtime.ElementContentIterator outerIterator = default;
        System.Xml.Xsl.Runtime.ElementContentIterator innerIterator = default;
        if ((runtime.IsGlobalComputed(3) == false)) {
            System.Xml.Xsl.Runtime.XmlQueryRuntime globalRuntime = runtime;
            int slot = 3;
            codeLists = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(codeLists);
            System.Xml.Xsl.Runtime.XmlQueryNodeSequence computedTemp = codeLists;
            System.Xml.XPath.XPathNavigator root = runtime.ExternalContext.GetDataSource("storeKodeverk.xml", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xsl");
            // A missing document leaves the cached sequence empty rather than null, and the load
            // is not retried.
            if ((root != null)) {
                outerIterator.Create(root, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
                while (outerIterator.MoveNext()) {
                    innerIterator.Create(outerIterator.Current, runtime.GetAtomizedName(2), runtime.GetAtomizedName(1));
                    while (innerIterator.MoveNext()) {
                        computedTemp.AddClone(innerIterator.Current);
                        computedTemp = codeLists;
                    }
                }
            }
            globalRuntime.SetGlobalValue(slot, codeLists);
        }
        return ((System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator>)(runtime.GetGlobalValue(3)));
    }
    
    /// <summary>
    /// Reads the external parameter visningStil, in no namespace, once and caches it in global slot
    /// 0. stil calls this several times, but only the first call reaches the external context.
    /// </summary>
    private static System.Collections.Generic.IList<System.Xml.XPath.XPathItem> visningStil(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime) {
        System.Xml.Xsl.Runtime.XmlQueryItemSequence defaultValue = default;
        if ((runtime.IsGlobalComputed(0) == false)) {
            object parameter = runtime.ExternalContext.GetParameter("visningStil", "");
            if ((parameter != null)) {
                // A supplied value is converted by ChangeTypeXsltResult using type index 0 before
                // it is stored.
                runtime.SetGlobalValue(0, runtime.ChangeTypeXsltResult(0, parameter));
            }
            else {
                System.Xml.Xsl.Runtime.XmlQueryRuntime globalRuntime = runtime;
                int slot = 0;
                // When the parameter is absent, the default is a single empty string. stil treats
                // that as false.
                defaultValue = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(defaultValue, ((System.Xml.XPath.XPathItem)(System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime))));
                globalRuntime.SetGlobalValue(slot, (object)(defaultValue));
            }
        }
        return ((System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)(runtime.GetGlobalValue(0)));
    }
    
    private static object staticData = new byte[]{0, 233, 253, 0, 0, 1, 0, 1, 2, 13, 10, 1, 1, 2, 32, 32, 0, 0, 0, 1, 1, 0, 0, 0, 0, 1, 1, 9, 116, 101, 120, 116, 47, 104, 116, 109, 108, 1, 49, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 119, 51, 46, 111, 114, 103, 47, 84, 82, 47, 120, 104, 116, 109, 108, 49, 47, 68, 84, 68, 47, 120, 104, 116, 109, 108, 49, 45, 115, 116, 114, 105, 99, 116, 46, 100, 116, 100, 1, 32, 45, 47, 47, 87, 51, 67, 47, 47, 68, 84, 68, 32, 88, 72, 84, 77, 76, 32, 49, 46, 48, 32, 83, 116, 114, 105, 99, 116, 47, 47, 69, 78, 0, 1, 1, 0, 0, 0, 0, 44, 0, 0, 0, 4, 108, 105, 115, 116, 0, 4, 100, 97, 116, 97, 4, 105, 116, 101, 109, 6, 98, 105, 110, 97, 114, 121, 5, 97, 115, 99, 105, 105, 7, 77, 115, 103, 72, 101, 97, 100, 45, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 107, 105, 116, 104, 46, 110, 111, 47, 120, 109, 108, 115, 116, 100, 115, 47, 109, 115, 103, 104, 101, 97, 100, 47, 50, 48, 48, 54, 45, 48, 53, 45, 50, 52, 1, 86, 7, 71, 101, 110, 68, 97, 116, 101, 6, 98, 97, 115, 101, 54, 52, 7, 100, 97, 116, 97, 109, 97, 112, 11, 97, 115, 99, 105, 105, 98, 105, 110, 97, 114, 121, 12, 98, 105, 110, 97, 114, 121, 98, 97, 115, 101, 54, 52, 18, 76, 101, 103, 101, 109, 105, 100, 100, 101, 108, 114, 101, 97, 107, 115, 106, 111, 110, 48, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 107, 105, 116, 104, 46, 110, 111, 47, 120, 109, 108, 115, 116, 100, 115, 47, 101, 114, 101, 115, 101, 112, 116, 47, 107, 105, 47, 50, 48, 49, 51, 45, 48, 52, 45, 50, 53, 8, 82, 101, 97, 107, 115, 106, 111, 110, 5, 75, 105, 108, 100, 101, 9, 79, 112, 112, 100, 97, 116, 101, 114, 116, 9, 65, 118, 107, 114, 101, 102, 116, 101, 116, 9, 75, 111, 109, 109, 101, 110, 116, 97, 114, 8, 86, 97, 114, 101, 110, 97, 118, 110, 3, 65, 116, 99, 19, 72, 106, 101, 108, 112, 101, 115, 116, 111, 102, 102, 114, 101, 97, 107, 115, 106, 111, 110, 10, 86, 105, 114, 107, 101, 115, 116, 111, 102, 102, 2, 68, 78, 4, 99, 111, 100, 101, 3, 107, 101, 121, 5, 118, 97, 108, 117, 101, 2, 79, 84, 6, 83, 101, 110, 100, 101, 114, 7, 80, 97, 116, 105, 101, 110, 116, 7, 77, 115, 103, 73, 110, 102, 111, 8, 82, 101, 99, 101, 105, 118, 101, 114, 13, 79, 116, 104, 101, 114, 82, 101, 99, 101, 105, 118, 101, 114, 5, 77, 115, 103, 73, 100, 12, 79, 114, 103, 97, 110, 105, 115, 97, 116, 105, 111, 110, 6, 80, 101, 114, 115, 111, 110, 22, 72, 101, 97, 108, 116, 104, 99, 97, 114, 101, 80, 114, 111, 102, 101, 115, 115, 105, 111, 110, 97, 108, 7, 65, 100, 100, 114, 101, 115, 115, 1, 85, 7, 65, 108, 108, 101, 114, 103, 105, 11, 84, 101, 108, 101, 65, 100, 100, 114, 101, 115, 115, 7, 84, 101, 108, 101, 67, 111, 109, 0, 0, 0, 0, 11, 0, 0, 0, 3, 1, 9, 7, 10, 1, 4, 1, 30, 7, 31, 7, 32, 7, 33, 7, 34, 7, 35, 7, 38, 7, 3, 0, 0, 0, 2, 0, 0, 1, 0, 7, 0, 12, 1, 0, 16, 1, 0, 0, 0, 0, 4, 0, 0, 0, 11, 118, 105, 115, 110, 105, 110, 103, 83, 116, 105, 108, 4, 115, 116, 105, 108, 13, 98, 105, 110, 97, 114, 121, 100, 97, 116, 97, 109, 97, 112, 8, 107, 111, 100, 101, 118, 101, 114, 107, 0, 0, 0, 0};
}
