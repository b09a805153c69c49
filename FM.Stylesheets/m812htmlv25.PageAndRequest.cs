/*
 * Builds the HTML preview page and several of its sections by writing elements straight to the
 * runtime's output writer. Test writes the outer html page: a head with a title, a meta tag and
 * two style blocks taken from external CSS sources, then a body filled by applying templates to
 * matching children of the context node. Body calls three section writers in a fixed order, and
 * OneLineDoc, LastSignedPikeSeddel, Identification and Ekspederingsanmodning each write one part
 * of the document. Most of them first test whether elements exist, using a separate iterator, and
 * then walk them with a fresh one. Every method writes through the same runtime.Output, so each
 * start call must be matched by its end call in the same method.
 */
#pragma warning disable 1591

namespace FM.Stylesheets {
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.Schema;
    using System.Xml.XPath;
    
    
    public static partial class m812htmlv25 {
        
        /// <summary>
        /// Writes the outer html element. The head holds a title, a content-type meta tag and two
        /// style elements, and the body holds whatever the templates produce for the context node's
        /// children that match name indexes 3 and 4. Both elements are closed at the end with the
        /// checked WriteEndElement, which closes body first and then html.
        /// </summary>
        private static void Test(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("html");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("head");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("title");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("M1 Resept");
            output.WriteEndElementUnchecked("title");
            output.WriteStartElementUnchecked("meta");
            output.WriteStartAttributeUnchecked("http-equiv");
            output.WriteStringUnchecked("content-type");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("content");
            output.WriteStringUnchecked("text/html; charset=utf-8");
            output.WriteEndAttributeUnchecked();
            // The meta element is opened for content only after its two attributes are written,
            // and it is closed at once, so it ends up empty.
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("meta");
            output.WriteStartElementUnchecked("style");
            output.WriteStartAttributeUnchecked("type");
            output.WriteStringUnchecked("text/css");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The CSS is fetched as an external data source: the first argument is resolved
            // against the base URI given second. A null result, when the source cannot be
            // supplied, becomes an empty style block and does not throw.
            XPathNavigator kithStyles = runtime.ExternalContext.GetDataSource("KITH-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
            // The raw write puts the stylesheet text into the output without escaping, so CSS
            // characters such as > come out unchanged.
            output.WriteRawUnchecked(kithStyles == null ? "" : kithStyles.Value);
            output.WriteEndElementUnchecked("style");
            output.WriteStartElementUnchecked("style");
            output.WriteStartAttributeUnchecked("type");
            output.WriteStringUnchecked("text/css");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The second style block works the same way as the first. Because it is written after
            // the first, its rules come later in the cascade.
            XPathNavigator smoothStyles = runtime.ExternalContext.GetDataSource("smooth-visning.css", "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
            output.WriteRawUnchecked(smoothStyles == null ? "" : smoothStyles.Value);
            output.WriteEndElementUnchecked("style");
            output.WriteEndElementUnchecked("head");
            output.WriteStartElementLocalName("body");
            // This iterator returns only the direct child elements of the context node whose local
            // name and namespace match atomized names 3 and 4. Each one is handed to
            // ApplyTemplates in document order, and all of them end up inside body.
            ElementContentIterator documentIterator = new ElementContentIterator();
            documentIterator.Create(contextNode, runtime.GetAtomizedName(3), runtime.GetAtomizedName(4));
            while (documentIterator.MoveNext()) {
                ApplyTemplates(runtime, documentIterator.Current);
            }
            output.WriteEndElement();
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Produces the page body in three stages: the header section, then the content section,
        /// then the section selected by the class name "One-line-doc". Reordering these calls
        /// reorders the output.
        /// </summary>
        private static void Body(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            XmlQueryOutput output = runtime.Output;
            WriteHeaderSection(runtime, contextNode);
            WriteContentSection(runtime, contextNode);
            WriteSection(runtime, contextNode, "One-line-doc");
        }
        
        /// <summary>
        /// Writes a div with class One-line-doc. For every element in the whole document that
        /// matches name filter 4, it writes a heading with an optional update note, a table of
        /// related and order rows, and then the signed, note, event and log parts. All iterators
        /// and navigators are declared once up front and re-created inside the loop on each pass,
        /// so state from one match never leaks into the next.
        /// </summary>
        private static void OneLineDoc(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            DescendantIterator documentIterator = new DescendantIterator();
            XPathNavigator rootNavigator = null;
            ElementContentIterator metadataCheck = new ElementContentIterator();
            XmlQueryNodeSequence metadataNodes = null;
            ElementContentIterator metadataIterator = new ElementContentIterator();
            ElementContentIterator relationshipCheck = new ElementContentIterator();
            ElementContentIterator relationshipIterator = new ElementContentIterator();
            ElementContentIterator orderCheck = new ElementContentIterator();
            ElementContentIterator orderIterator = new ElementContentIterator();
            DescendantIterator signedCheck = new DescendantIterator();
            XPathNavigator signedNavigator = null;
            DescendantIterator noteCheck = new DescendantIterator();
            XPathNavigator noteCheckNavigator = null;
            DescendantIterator noteIterator = new DescendantIterator();
            XPathNavigator noteNavigator = null;
            ElementContentIterator eventCheck = new ElementContentIterator();
            ElementContentIterator eventIterator = new ElementContentIterator();
            ElementContentIterator accessLogCheck = new ElementContentIterator();
            ElementContentIterator accessLogIterator = new ElementContentIterator();
            ElementContentIterator approvalLogCheck = new ElementContentIterator();
            ElementContentIterator approvalLogIterator = new ElementContentIterator();
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("One-line-doc");
            output.WriteEndAttributeUnchecked();
            // Moving to the root makes the descendant search cover the entire document, not only
            // the context node's subtree. Passing false to Create excludes the root itself from
            // the matches.
            rootNavigator = SyncToNavigator(rootNavigator, contextNode);
            rootNavigator.MoveToRoot();
            documentIterator.Create(rootNavigator, runtime.GetNameFilter(4), false);
            while (documentIterator.MoveNext()) {
                output.WriteStartElementLocalName("h2");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Resept\n          ");
                // The font block with the update text is written only when the current match has
                // at least one child named by index 37. With no such child, the h2 holds just the
                // "Resept" text.
                metadataCheck.Create(documentIterator.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(15));
                if (metadataCheck.MoveNext()) {
                    output.WriteStartElementLocalName("font");
                    output.WriteStartAttributeUnchecked("size");
                    output.WriteStringUnchecked("2");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                    XmlQueryRuntime dateRuntime = runtime;
                    // CreateOrReuse recycles the same sequence on each outer pass. The loop then
                    // fills it with a clone of every child 37, so ExtractDate gets all of them at
                    // once rather than one node at a time.
                    metadataNodes = XmlQueryNodeSequence.CreateOrReuse(metadataNodes);
                    XmlQueryNodeSequence cursor = metadataNodes;
                    metadataIterator.Create(documentIterator.Current, runtime.GetAtomizedName(37), runtime.GetAtomizedName(15));
                    while (metadataIterator.MoveNext()) {
                        cursor.AddClone(metadataIterator.Current);
                        cursor = metadataNodes;
                    }
                    ExtractDate(dateRuntime, metadataNodes);
                    // Closes the font element. The following WriteEndElement closes the h2, and it
                    // runs whether or not the font block was written.
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                output.WriteStartElementUnchecked("table");
                output.WriteStartElementLocalName("tbody");
                // Children 38 and then 39 are each rendered through ApplyTemplates, and their
                // output goes into the tbody before the rows from WriteOrderRows. The first
                // iterator of each pair only tests whether any such child exists; a fresh iterator
                // then walks the same children.
                relationshipCheck.Create(documentIterator.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
                if (relationshipCheck.MoveNext()) {
                    relationshipIterator.Create(documentIterator.Current, runtime.GetAtomizedName(38), runtime.GetAtomizedName(15));
                    while (relationshipIterator.MoveNext()) {
                        ApplyTemplates(runtime, relationshipIterator.Current);
                    }
                }
                orderCheck.Create(documentIterator.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
                if (orderCheck.MoveNext()) {
                    orderIterator.Create(documentIterator.Current, runtime.GetAtomizedName(39), runtime.GetAtomizedName(15));
                    while (orderIterator.MoveNext()) {
                        ApplyTemplates(runtime, orderIterator.Current);
                    }
                }
                WriteOrderRows(runtime, documentIterator.Current);
                output.WriteEndElement();
                output.WriteEndElementUnchecked("table");
                // The signed test also starts from the document root, so it asks whether filter 32
                // matches anywhere in the document, not under the current match. When it does,
                // WriteSignedSection still receives the current match as its context.
                signedNavigator = SyncToNavigator(signedNavigator, documentIterator.Current);
                signedNavigator.MoveToRoot();
                signedCheck.Create(signedNavigator, runtime.GetNameFilter(32), false);
                if (signedCheck.MoveNext()) {
                    WriteSignedSection(runtime, documentIterator.Current);
                }
                // Notes are found by a document-wide descendant search on filter 33, not from the
                // current match. As a result, every outer match renders the same set of notes:
                // with two matches of filter 4, each note appears twice.
                noteCheckNavigator = SyncToNavigator(noteCheckNavigator, documentIterator.Current);
                noteCheckNavigator.MoveToRoot();
                noteCheck.Create(noteCheckNavigator, runtime.GetNameFilter(33), false);
                if (noteCheck.MoveNext()) {
                    noteNavigator = SyncToNavigator(noteNavigator, documentIterator.Current);
                    noteNavigator.MoveToRoot();
                    noteIterator.Create(noteNavigator, runtime.GetNameFilter(33), false);
                    while (noteIterator.MoveNext()) {
                        ApplyTemplates(runtime, noteIterator.Current);
                    }
                }
                // Children 43, 44 and 45 of the current match are rendered in that fixed order.
                // Each uses the same pattern of an existence test followed by a separate iterator
                // for ApplyTemplates.
                eventCheck.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(15));
                if (eventCheck.MoveNext()) {
                    eventIterator.Create(documentIterator.Current, runtime.GetAtomizedName(43), runtime.GetAtomizedName(15));
                    while (eventIterator.MoveNext()) {
                        ApplyTemplates(runtime, eventIterator.Current);
                    }
                }
                accessLogCheck.Create(documentIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(15));
                if (accessLogCheck.MoveNext()) {
                    accessLogIterator.Create(documentIterator.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(15));
                    while (accessLogIterator.MoveNext()) {
                        ApplyTemplates(runtime, accessLogIterator.Current);
                    }
                }
                approvalLogCheck.Create(documentIterator.Current, runtime.GetAtomizedName(45), runtime.GetAtomizedName(15));
                if (approvalLogCheck.MoveNext()) {
                    approvalLogIterator.Create(documentIterator.Current, runtime.GetAtomizedName(45), runtime.GetAtomizedName(15));
                    while (approvalLogIterator.MoveNext()) {
                        ApplyTemplates(runtime, approvalLogIterator.Current);
                    }
                }
            }
            // Closes the One-line-doc div after all matches are written. If nothing matches filter
            // 4, the div is left empty.
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a table header row for product columns, but only if at least one column applies,
        /// then the product rows, and always the product notes. The columns depend on two kinds of
        /// test: child elements of the context node (indexes 54 and 55), and descendants anywhere
        /// in the document (filters 37, 39 and 41).
        /// </summary>
        private static void LastSignedPikeSeddel(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            ElementContentIterator identificationCheck = new ElementContentIterator();
            DescendantIterator contentCheck = new DescendantIterator();
            XPathNavigator contentNavigator = null;
            ElementContentIterator consentCheck = new ElementContentIterator();
            DescendantIterator distributionCheck = new DescendantIterator();
            XPathNavigator distributionNavigator = null;
            DescendantIterator atcCheck = new DescendantIterator();
            XPathNavigator atcNavigator = null;
            ElementContentIterator combinedIdentificationCheck = new ElementContentIterator();
            DescendantIterator combinedContentCheck = new DescendantIterator();
            XPathNavigator combinedContentNavigator = null;
            ElementContentIterator groupCheck = new ElementContentIterator();
            DescendantIterator nameCheck = new DescendantIterator();
            XPathNavigator nameNavigator = null;
            ElementContentIterator amountCheck = new ElementContentIterator();
            DescendantIterator atcColumnCheck = new DescendantIterator();
            XPathNavigator atcColumnNavigator = null;
            XmlQueryOutput output = runtime.Output;
            identificationCheck.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
            // The header decision is a short-circuit OR over five tests, run in order: child 54,
            // then document filter 37, child 55, document filter 41 and document filter 39. Each
            // later test runs only while hasHeader is still false.
            bool hasHeader = identificationCheck.MoveNext();
            if (!hasHeader) {
                contentNavigator = SyncToNavigator(contentNavigator, contextNode);
                contentNavigator.MoveToRoot();
                contentCheck.Create(contentNavigator, runtime.GetNameFilter(37), false);
                hasHeader = contentCheck.MoveNext();
            }
            if (!hasHeader) {
                consentCheck.Create(contextNode, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
                hasHeader = consentCheck.MoveNext();
            }
            if (!hasHeader) {
                distributionNavigator = SyncToNavigator(distributionNavigator, contextNode);
                distributionNavigator.MoveToRoot();
                // Filter 41 can turn on the header row, but no column below checks it. When it is
                // the only test that matches, an empty tr is written and WriteProductRows still
                // runs.
                distributionCheck.Create(distributionNavigator, runtime.GetNameFilter(41), false);
                hasHeader = distributionCheck.MoveNext();
            }
            if (!hasHeader) {
                atcNavigator = SyncToNavigator(atcNavigator, contextNode);
                atcNavigator.MoveToRoot();
                atcCheck.Create(atcNavigator, runtime.GetNameFilter(39), false);
                hasHeader = atcCheck.MoveNext();
            }
            if (hasHeader) {
                output.WriteStartElementLocalName("tr");
                // When child 54 exists and filter 37 appears in the document, a single
                // "Produktgruppe/Navn" column replaces the separate "Produktgruppe" and "Navn"
                // columns. The flag stops the fallback branch from adding those two columns as
                // well.
                bool wroteCombinedHeader = false;
                combinedIdentificationCheck.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
                if (combinedIdentificationCheck.MoveNext()) {
                    combinedContentNavigator = SyncToNavigator(combinedContentNavigator, contextNode);
                    combinedContentNavigator.MoveToRoot();
                    combinedContentCheck.Create(combinedContentNavigator, runtime.GetNameFilter(37), false);
                    if (combinedContentCheck.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Produktgruppe/Navn");
                        output.WriteEndElementUnchecked("th");
                        wroteCombinedHeader = true;
                    }
                }
                // This fallback runs when the combined column was not written. For example, if
                // child 54 is present but filter 37 is absent, only "Produktgruppe" is added here.
                // Then, if child 55 is present and filter 39 is absent, the row reads
                // Produktgruppe, Antall.
                if (!wroteCombinedHeader) {
                    groupCheck.Create(contextNode, runtime.GetAtomizedName(54), runtime.GetAtomizedName(15));
                    if (groupCheck.MoveNext()) {
                        output.StartElementContentUnchecked();
                        output.WriteStartElementUnchecked("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Produktgruppe");
                        output.WriteEndElementUnchecked("th");
                    }
                    // The "Navn" cell uses the checked WriteStartElementLocalName. At this point
                    // the tr content may or may not have been started, depending on whether the
                    // "Produktgruppe" branch ran.
                    nameNavigator = SyncToNavigator(nameNavigator, contextNode);
                    nameNavigator.MoveToRoot();
                    nameCheck.Create(nameNavigator, runtime.GetNameFilter(37), false);
                    if (nameCheck.MoveNext()) {
                        output.WriteStartElementLocalName("th");
                        output.WriteStartAttributeUnchecked("width");
                        output.WriteStringUnchecked("25%");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Navn");
                        output.WriteEndElement();
                    }
                }
                // The "Antall" column depends on child 55 of the context node, while the "Atc"
                // column below depends on filter 39 anywhere in the document. Each header is 25%
                // wide.
                amountCheck.Create(contextNode, runtime.GetAtomizedName(55), runtime.GetAtomizedName(15));
                if (amountCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Antall");
                    output.WriteEndElement();
                }
                atcColumnNavigator = SyncToNavigator(atcColumnNavigator, contextNode);
                atcColumnNavigator.MoveToRoot();
                atcColumnCheck.Create(atcColumnNavigator, runtime.GetNameFilter(39), false);
                if (atcColumnCheck.MoveNext()) {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Atc");
                    output.WriteEndElement();
                }
                output.WriteEndElement();
                // The product rows are written only after the header row is closed, and only when
                // some column test matched.
                WriteProductRows(runtime, contextNode);
            }
            // Runs even when no header row was written, so the notes do not depend on any of the
            // column tests.
            WriteProductNotes(runtime, contextNode);
        }
        
        /// <summary>
        /// Writes an "Instituert av" heading and a table describing the elements named by index 63
        /// under the context node. There is one header row and one value row. The HER-id column is
        /// always present; the Inst and Dept columns appear only when at least one such element has
        /// child 64 or child 65 respectively. The method then adds any authority rows and an empty
        /// paragraph.
        /// </summary>
        private static void Identification(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            ElementContentIterator authorityCheck = new ElementContentIterator();
            ElementContentIterator organisationHeaderAuthorities = new ElementContentIterator();
            ElementContentIterator organisationHeaderCheck = new ElementContentIterator();
            ElementContentIterator departmentHeaderAuthorities = new ElementContentIterator();
            ElementContentIterator departmentHeaderCheck = new ElementContentIterator();
            ElementContentIterator herIdAuthorities = new ElementContentIterator();
            ElementContentIterator herIdParents = new ElementContentIterator();
            ElementContentIterator herIdValues = new ElementContentIterator();
            ElementContentIterator organisationAuthorities = new ElementContentIterator();
            ElementContentIterator organisationCheck = new ElementContentIterator();
            ElementContentIterator organisationNameAuthorities = new ElementContentIterator();
            ElementContentIterator organisationNameValues = new ElementContentIterator();
            ElementContentIterator departmentAuthorities = new ElementContentIterator();
            ElementContentIterator departmentCheck = new ElementContentIterator();
            ElementContentIterator departmentNameAuthorities = new ElementContentIterator();
            ElementContentIterator departmentNameValues = new ElementContentIterator();
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Instituert av");
            output.WriteEndElement();
            output.WriteStartElementLocalName("table");
            output.WriteStartElementLocalName("tbody");
            authorityCheck.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
            // Both rows are written only when at least one child 63 exists. Otherwise the tbody
            // gets only the output of WriteAuthorityRows.
            if (authorityCheck.MoveNext()) {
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
                bool hasOrganisationHeader = false;
                organisationHeaderAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                // The loop stops at the first child 63 that has a child 64. For example, if the
                // first lacks it and the second has it, the Inst header is written after two
                // passes.
                while (!hasOrganisationHeader && organisationHeaderAuthorities.MoveNext()) {
                    organisationHeaderCheck.Create(organisationHeaderAuthorities.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(15));
                    hasOrganisationHeader = organisationHeaderCheck.MoveNext();
                }
                if (hasOrganisationHeader) {
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Inst");
                    output.WriteEndElementUnchecked("th");
                }
                bool hasDepartmentHeader = false;
                departmentHeaderAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                while (!hasDepartmentHeader && departmentHeaderAuthorities.MoveNext()) {
                    departmentHeaderCheck.Create(departmentHeaderAuthorities.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(15));
                    hasDepartmentHeader = departmentHeaderCheck.MoveNext();
                }
                if (hasDepartmentHeader) {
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
                // The HER-id value comes from a nested search across every child 63 and its 66
                // children. It takes the first 66 element that has a child matching names 67 and
                // 68. If none is found, an empty string is written and the cell stays empty.
                XmlQueryOutput herIdOutput = output;
                herIdAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                string herId = "";
                bool herIdFound = false;
                while (!herIdFound && herIdAuthorities.MoveNext()) {
                    herIdParents.Create(herIdAuthorities.Current, runtime.GetAtomizedName(66), runtime.GetAtomizedName(15));
                    while (!herIdFound && herIdParents.MoveNext()) {
                        herIdValues.Create(herIdParents.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(68));
                        if (herIdValues.MoveNext()) {
                            herId = herIdValues.Current.Value;
                            herIdFound = true;
                        }
                    }
                }
                herIdOutput.WriteStringUnchecked(herId);
                output.WriteEndElementUnchecked("td");
                // The check for an Inst value cell repeats the header's check, so the value row
                // has the same columns as the header row.
                bool hasOrganisation = false;
                organisationAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                while (!hasOrganisation && organisationAuthorities.MoveNext()) {
                    organisationCheck.Create(organisationAuthorities.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(15));
                    hasOrganisation = organisationCheck.MoveNext();
                }
                if (hasOrganisation) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    XmlQueryOutput organisationOutput = output;
                    // Takes the text of the first child 64 found under any child 63, in document
                    // order. For example, if the children are A1 with no 64 and A2 with 64 "X",
                    // the cell holds "X".
                    organisationNameAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                    string organisationName = "";
                    while (organisationNameAuthorities.MoveNext()) {
                        organisationNameValues.Create(organisationNameAuthorities.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(15));
                        if (organisationNameValues.MoveNext()) {
                            organisationName = organisationNameValues.Current.Value;
                            break;
                        }
                    }
                    organisationOutput.WriteStringUnchecked(organisationName);
                    output.WriteEndElementUnchecked("td");
                }
                bool hasDepartment = false;
                departmentAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                while (!hasDepartment && departmentAuthorities.MoveNext()) {
                    departmentCheck.Create(departmentAuthorities.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(15));
                    hasDepartment = departmentCheck.MoveNext();
                }
                // The department cell mirrors the organisation cell, using child 65 in place of
                // 64. It shows the first value found across all children 63.
                if (hasDepartment) {
                    output.WriteStartElementUnchecked("td");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    XmlQueryOutput departmentOutput = output;
                    departmentNameAuthorities.Create(contextNode, runtime.GetAtomizedName(63), runtime.GetAtomizedName(15));
                    string departmentName = "";
                    while (departmentNameAuthorities.MoveNext()) {
                        departmentNameValues.Create(departmentNameAuthorities.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(15));
                        if (departmentNameValues.MoveNext()) {
                            departmentName = departmentNameValues.Current.Value;
                            break;
                        }
                    }
                    departmentOutput.WriteStringUnchecked(departmentName);
                    output.WriteEndElementUnchecked("td");
                }
                output.WriteEndElementUnchecked("tr");
            }
            // The authority rows go into the same tbody after the header and value rows. The table
            // and tbody are then closed in reverse order of opening.
            WriteAuthorityRows(runtime, contextNode);
            output.WriteEndElement();
            output.WriteEndElement();
            // Adds an empty paragraph after the table.
            output.WriteStartElementLocalName("p");
            output.WriteEndElement();
        }
        
        /// <summary>
        /// Writes a heading that shows a code or a description taken from the attributes of the
        /// context node's children named by index 69, then adds the dispensing details. The branch
        /// depends on whether any of those children has attribute 36.
        /// </summary>
        private static void Ekspederingsanmodning(XmlQueryRuntime runtime, XPathNavigator contextNode) {
            ElementContentIterator contentIterator = new ElementContentIterator();
            XPathNavigator contentNavigator = null;
            ElementContentIterator descriptionIterator = new ElementContentIterator();
            XPathNavigator descriptionNavigator = null;
            ElementContentIterator codeIterator = new ElementContentIterator();
            XPathNavigator codeNavigator = null;
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
            contentIterator.Create(contextNode, runtime.GetAtomizedName(69), runtime.GetAtomizedName(15));
            bool hasMethodCode = false;
            // Scans the children 69 until one carries attribute 36 in namespace 1. It stops at the
            // first hit, so hasMethodCode means "at least one child has it".
            while (!hasMethodCode && contentIterator.MoveNext()) {
                contentNavigator = SyncToNavigator(contentNavigator, contentIterator.Current);
                hasMethodCode = contentNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1));
            }
            // With no attribute 36 anywhere, a bold label is written, followed by attribute 34 of
            // the first child that has it. If no child has attribute 34, nothing follows the
            // label.
            if (!hasMethodCode) {
                output.WriteStartElementUnchecked("b");
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Metode - Kodet: ");
                output.WriteEndElementUnchecked("b");
                XmlQueryOutput descriptionOutput = output;
                descriptionIterator.Create(contextNode, runtime.GetAtomizedName(69), runtime.GetAtomizedName(15));
                string description = "";
                while (descriptionIterator.MoveNext()) {
                    descriptionNavigator = SyncToNavigator(descriptionNavigator, descriptionIterator.Current);
                    if (descriptionNavigator.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1))) {
                        description = descriptionNavigator.Value;
                        break;
                    }
                }
                descriptionOutput.WriteStringUnchecked(description);
            }
            else {
                // With attribute 36 present, its value is taken from the first child carrying it,
                // and it is written with no label.
                XmlQueryOutput codeOutput = output;
                codeIterator.Create(contextNode, runtime.GetAtomizedName(69), runtime.GetAtomizedName(15));
                string code = "";
                while (codeIterator.MoveNext()) {
                    codeNavigator = SyncToNavigator(codeNavigator, codeIterator.Current);
                    if (codeNavigator.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1))) {
                        code = codeNavigator.Value;
                        break;
                    }
                }
                codeOutput.WriteStringUnchecked(code);
            }
            output.WriteEndElement();
            // The dispensing details are written after the h2 is closed, so they come after the
            // heading rather than inside it.
            WriteDispensingDetails(runtime, contextNode);
        }
    }
}

#pragma warning restore 1591
