/*
 * Writes HTML fragments through the runtime's XmlQueryOutput, reading an XML source through
 * XPathNavigator. uj builds a header row and a data row from up to three optional child elements
 * of the context node. The first child's copies go to ol, and the other two become Ja or Nei from
 * their text. uk searches n's whole document for elements under name filter 67 and writes each
 * one's attributes into a div, choosing labels by which digit string its attribute 144 contains,
 * and then always continues with ul. ul writes one more div from the document's filter-68
 * elements, either as a single attribute text or by handing each element to rq.
 */
#pragma warning disable 0436
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System.CodeDom.Compiler;

public static partial class m62htmlv25 {

    /// <summary>
    /// Returns without writing anything when the context node has none of the three children (atoms
    /// 141, 142, 143 in namespace 80). Otherwise it writes a header row and a data row, each
    /// holding a th or td only for the children that exist. A node with only child 143 therefore
    /// gives a single-column pair of rows.
    /// </summary>
    private static void uj(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator firstTest = default(ElementContentIterator);
        ElementContentIterator secondTest = default(ElementContentIterator);
        ElementContentIterator thirdTest = default(ElementContentIterator);
        ElementContentIterator firstHeader = default(ElementContentIterator);
        ElementContentIterator secondHeader = default(ElementContentIterator);
        ElementContentIterator thirdHeader = default(ElementContentIterator);
        ElementContentIterator firstCellTest = default(ElementContentIterator);
        XmlQueryNodeSequence firstValues = default(XmlQueryNodeSequence);
        ElementContentIterator firstValueIterator = default(ElementContentIterator);
        ElementContentIterator secondCellTest = default(ElementContentIterator);
        ElementContentIterator secondTrueIterator = default(ElementContentIterator);
        ElementContentIterator secondFalseIterator = default(ElementContentIterator);
        ElementContentIterator thirdCellTest = default(ElementContentIterator);
        ElementContentIterator thirdTrueIterator = default(ElementContentIterator);
        ElementContentIterator thirdFalseIterator = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;
        // The three probes short-circuit: the second is created only when the first finds nothing,
        // and so on. Reaching the header row therefore means at least one of the children exists.
        firstTest.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(80));
        if (!firstTest.MoveNext()) {
            secondTest.Create(n, m.GetAtomizedName(142), m.GetAtomizedName(80));
            if (!secondTest.MoveNext()) {
                thirdTest.Create(n, m.GetAtomizedName(143), m.GetAtomizedName(80));
                if (!thirdTest.MoveNext()) {
                    return;
                }
            }
        }
        // The header row's start tag is left open here. The first th closes it with
        // StartElementContentUnchecked, while the later th elements use the checked
        // WriteStartElementLocalName, which moves the writer out of an open start tag itself when
        // the first th was skipped.
        output.WriteStartElementLocalName("tr");
        firstHeader.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(80));
        if (firstHeader.MoveNext()) {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Tidligste tillate utlevering");
            output.WriteEndElementUnchecked("th");
        }
        secondHeader.Create(n, m.GetAtomizedName(142), m.GetAtomizedName(80));
        if (secondHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Utskrevet fra sykehus");
            output.WriteEndElement();
        }
        thirdHeader.Create(n, m.GetAtomizedName(143), m.GetAtomizedName(80));
        if (thirdHeader.MoveNext()) {
            output.WriteStartElementLocalName("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Låst resept");
            output.WriteEndElement();
        }
        // Closes the header row. The data row below repeats the same three existence tests, so
        // each td lines up under the th written for the same child.
        output.WriteEndElement();
        output.WriteStartElementLocalName("tr");
        firstCellTest.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(80));
        if (firstCellTest.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Collects copies of every matching child, not only the first, so ol receives all of
            // them as one sequence and decides how to render them.
            firstValues = XmlQueryNodeSequence.CreateOrReuse(firstValues);
            firstValueIterator.Create(n, m.GetAtomizedName(141), m.GetAtomizedName(80));
            while (firstValueIterator.MoveNext()) {
                firstValues.AddClone(firstValueIterator.Current);
            }
            ol(m, firstValues);
            output.WriteEndElement();
        }
        secondCellTest.Create(n, m.GetAtomizedName(142), m.GetAtomizedName(80));
        if (secondCellTest.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            // Any matching child whose string value is exactly "true" gives Ja. string.Equals
            // compares ordinally and case-sensitively, so "True" or " true" does not match.
            bool secondIsTrue = false;
            secondTrueIterator.Create(n, m.GetAtomizedName(142), m.GetAtomizedName(80));
            while (secondTrueIterator.MoveNext()) {
                if (string.Equals(secondTrueIterator.Current.Value, "true")) {
                    secondIsTrue = true;
                    break;
                }
            }
            if (secondIsTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                // Checked only when no child was "true". A child equal to "false" gives Nei, and
                // any other value leaves an empty td, because the cell is still closed below.
                // Example: values "TRUE" and "false" give Nei.
                bool secondIsFalse = false;
                secondFalseIterator.Create(n, m.GetAtomizedName(142), m.GetAtomizedName(80));
                while (secondFalseIterator.MoveNext()) {
                    if (string.Equals(secondFalseIterator.Current.Value, "false")) {
                        secondIsFalse = true;
                        break;
                    }
                }
                if (secondIsFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        // Gives the same three-way result as the second cell, applied to the children named by
        // atom 143.
        thirdCellTest.Create(n, m.GetAtomizedName(143), m.GetAtomizedName(80));
        if (thirdCellTest.MoveNext()) {
            output.WriteStartElementLocalName("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            bool thirdIsTrue = false;
            thirdTrueIterator.Create(n, m.GetAtomizedName(143), m.GetAtomizedName(80));
            while (thirdTrueIterator.MoveNext()) {
                if (string.Equals(thirdTrueIterator.Current.Value, "true")) {
                    thirdIsTrue = true;
                    break;
                }
            }
            if (thirdIsTrue) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Ja");
            }
            else {
                bool thirdIsFalse = false;
                thirdFalseIterator.Create(n, m.GetAtomizedName(143), m.GetAtomizedName(80));
                while (thirdFalseIterator.MoveNext()) {
                    if (string.Equals(thirdFalseIterator.Current.Value, "false")) {
                        thirdIsFalse = true;
                        break;
                    }
                }
                if (thirdIsFalse) {
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Nei");
                }
            }
            output.WriteEndElement();
        }
        output.WriteEndElement();
    }

    /// <summary>
    /// Writes a div with one entry per filter-67 element found anywhere in n's document, or no div
    /// when there are none. In both cases it goes on to ul for the filter-68 section.
    /// </summary>
    private static void uk(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator codeTest = default(DescendantIterator);
        XPathNavigator testRoot = default(XPathNavigator);
        DescendantIterator codes = default(DescendantIterator);
        XPathNavigator codesRoot = default(XPathNavigator);
        XPathNavigator attribute = default(XPathNavigator);
        DescendantIterator products = default(DescendantIterator);
        XPathNavigator productsRoot = default(XPathNavigator);
        DescendantIterator routes = default(DescendantIterator);
        XPathNavigator routesRoot = default(XPathNavigator);
        XmlQueryOutput output = m.Output;
        // The search starts from the document root, not from n, so the result depends only on
        // which document n belongs to.
        testRoot = SyncToNavigator(testRoot, n);
        testRoot.MoveToRoot();
        codeTest.Create(testRoot, m.GetNameFilter(67), false);
        if (codeTest.MoveNext()) {
            output.WriteStartElementLocalName("div");
            codesRoot = SyncToNavigator(codesRoot, n);
            codesRoot.MoveToRoot();
            codes.Create(codesRoot, m.GetNameFilter(67), false);
            while (codes.MoveNext()) {
                attribute = SyncToNavigator(attribute, codes.Current);
                // A missing attribute 144 becomes the empty string, which contains none of the
                // digit strings below and so falls through to the last branch.
                string codeSystem = !attribute.MoveToAttribute(m.GetAtomizedName(144), m.GetAtomizedName(1)) ? "" : attribute.Value;
                // Branches are tested in order by substring match, so a value containing both
                // "7170" and "7110" is handled by this first branch. Entries for successive code
                // elements are written back to back with no separator element between them.
                if (XsltFunctions.Contains(codeSystem, "7170")) {
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        // WriteString is the checked call, which is needed because on the first
                        // entry the div's start tag may still be open. The fixed suffix after it
                        // can then go out unchecked.
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0(ICPC-2)");
                    }
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    attribute = SyncToNavigator(attribute, codes.Current);
                    // All three attributes are optional and tested independently, so an element
                    // carrying only attribute 25 yields just the bold label followed by that
                    // attribute's text.
                    if (attribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(attribute.Value);
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7110")) {
                    // Writes the same three parts as the branch above, with the suffix (ICD-10)
                    // instead of (ICPC-2).
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0(ICD-10)");
                    }
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                        output.WriteStringUnchecked("\u00A0");
                    }
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                        output.WriteStartElementLocalName("b");
                        output.StartElementContentUnchecked();
                        output.WriteStringUnchecked("Fritekst:\u00A0");
                        output.WriteEndElement();
                        output.WriteStringUnchecked(attribute.Value);
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7434")) {
                    // Writes only the first alternative that is present: attribute 21, else
                    // attribute 25 behind a span label with class strong, else the filter-68
                    // rendering.
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                    }
                    else {
                        attribute = SyncToNavigator(attribute, codes.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            output.WriteStartElementLocalName("span");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("strong");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Fritekst:\u00A0");
                            output.WriteEndElement();
                            output.WriteStringUnchecked(attribute.Value);
                        }
                        else {
                            // The fallback walks every filter-68 element in the whole document
                            // through rr, not the children of the current code element. Two such
                            // code entries would each repeat the full list.
                            productsRoot = SyncToNavigator(productsRoot, codes.Current);
                            productsRoot.MoveToRoot();
                            products.Create(productsRoot, m.GetNameFilter(68), false);
                            while (products.MoveNext()) {
                                rr(m, products.Current);
                            }
                        }
                    }
                }
                else if (XsltFunctions.Contains(codeSystem, "7435")) {
                    // Mirrors the branch above, but hands the filter-68 elements to rs instead of
                    // rr.
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                    }
                    else {
                        attribute = SyncToNavigator(attribute, codes.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            output.WriteStartElementLocalName("span");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("strong");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Fritekst:\u00A0");
                            output.WriteEndElement();
                            output.WriteStringUnchecked(attribute.Value);
                        }
                        else {
                            routesRoot = SyncToNavigator(routesRoot, codes.Current);
                            routesRoot.MoveToRoot();
                            routes.Create(routesRoot, m.GetNameFilter(68), false);
                            while (routes.MoveNext()) {
                                rs(m, routes.Current);
                            }
                        }
                    }
                }
                else {
                    // Handles any other or missing code system: attribute 21, else attribute 25
                    // with its label, else attribute 19, written as an empty string when that is
                    // missing too.
                    attribute = SyncToNavigator(attribute, codes.Current);
                    if (attribute.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        output.WriteString(attribute.Value);
                    }
                    else {
                        attribute = SyncToNavigator(attribute, codes.Current);
                        if (attribute.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1))) {
                            output.WriteStartElementLocalName("span");
                            output.WriteStartAttributeUnchecked("class");
                            output.WriteStringUnchecked("strong");
                            output.WriteEndAttributeUnchecked();
                            output.StartElementContentUnchecked();
                            output.WriteStringUnchecked("Fritekst:\u00A0");
                            output.WriteEndElement();
                            output.WriteStringUnchecked(attribute.Value);
                        }
                        else {
                            attribute = SyncToNavigator(attribute, codes.Current);
                            output.WriteString(!attribute.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : attribute.Value);
                        }
                    }
                }
            }
            output.WriteEndElement();
        }
        // Runs whether or not the div above was written.
        ul(m, n);
    }

    /// <summary>
    /// Writes nothing when the document has no filter-68 element. Otherwise it writes one div whose
    /// content depends on whether any of those elements carries attribute 21.
    /// </summary>
    private static void ul(XmlQueryRuntime m, XPathNavigator n) {
        DescendantIterator productTest = default(DescendantIterator);
        XPathNavigator testRoot = default(XPathNavigator);
        DescendantIterator products = default(DescendantIterator);
        XPathNavigator productsRoot = default(XPathNavigator);
        XPathNavigator product = default(XPathNavigator);
        DescendantIterator allProducts = default(DescendantIterator);
        XPathNavigator allProductsRoot = default(XPathNavigator);
        DescendantIterator descriptions = default(DescendantIterator);
        XPathNavigator descriptionsRoot = default(XPathNavigator);
        XPathNavigator description = default(XPathNavigator);
        XmlQueryOutput output = m.Output;
        testRoot = SyncToNavigator(testRoot, n);
        testRoot.MoveToRoot();
        productTest.Create(testRoot, m.GetNameFilter(68), false);
        if (!productTest.MoveNext()) {
            return;
        }
        output.WriteStartElementLocalName("div");
        productsRoot = SyncToNavigator(productsRoot, n);
        productsRoot.MoveToRoot();
        products.Create(productsRoot, m.GetNameFilter(68), false);
        bool hasShortDescription = false;
        // Stops at the first element with attribute 21. The flag only records that one exists, and
        // its value is read again in the second scan below.
        while (products.MoveNext()) {
            product = SyncToNavigator(product, products.Current);
            if (product.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                hasShortDescription = true;
                break;
            }
        }
        // With no attribute 21 anywhere, every filter-68 element is passed to rq, in document
        // order, inside the div.
        if (!hasShortDescription) {
            allProductsRoot = SyncToNavigator(allProductsRoot, n);
            allProductsRoot.MoveToRoot();
            allProducts.Create(allProductsRoot, m.GetNameFilter(68), false);
            while (allProducts.MoveNext()) {
                rq(m, allProducts.Current);
            }
        }
        else {
            // The start tag is closed explicitly here because only unchecked writes follow in this
            // branch.
            output.StartElementContentUnchecked();
            descriptionsRoot = SyncToNavigator(descriptionsRoot, n);
            descriptionsRoot.MoveToRoot();
            descriptions.Create(descriptionsRoot, m.GetNameFilter(68), false);
            // The second scan finds the same first element as the loop above, so text ends up
            // holding its attribute 21 value. The empty default cannot remain, because this branch
            // runs only after such an attribute was found. Example: of three elements where only
            // the second and third have attribute 21, only the second's value is written.
            string text = "";
            while (descriptions.MoveNext()) {
                description = SyncToNavigator(description, descriptions.Current);
                if (description.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                    text = description.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(text);
        }
        // Closes the div in both branches.
        output.WriteEndElement();
    }
}
