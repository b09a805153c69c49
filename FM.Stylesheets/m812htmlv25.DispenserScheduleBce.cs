/*
 * Renders parts of an HTML table into the query runtime's output from the XML under a context
 * node. bce and bcf each write a header row and a matching data row from the first children with
 * given names, and add cells or rows only when certain children exist. bci visits every matching
 * row element in the whole document and builds text fragments for each row: its own concatenated
 * entries, those of a preceding sibling row, and copies sorted by two keys, some passed through
 * atx, ari and atz. It writes a header row when a row's text changes, then hands the fragments to
 * bck and calls bcj for every row. All writes go through m.Output, and bci swaps its writer while
 * building fragments.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25 {

	// Template
	private static void bce(XmlQueryRuntime m, XPathNavigator n) {
		// Writes a header row of two 25% th cells, then a data row whose two td cells hold the
		// string value of the first child of n with each of two names.
		XmlQueryOutput doc = m.Output;
		doc.WriteStartElementLocalName("tr");
		doc.StartElementContentUnchecked();
		doc.WriteStartElementUnchecked("th");
		doc.WriteStartAttributeUnchecked("width");
		doc.WriteStringUnchecked("25%");
		doc.WriteEndAttributeUnchecked();
		doc.StartElementContentUnchecked();
		doc.WriteStringUnchecked("Utleverer");
		doc.WriteEndElementUnchecked("th");
		doc.WriteStartElementUnchecked("th");
		doc.WriteStartAttributeUnchecked("width");
		doc.WriteStringUnchecked("25%");
		doc.WriteEndAttributeUnchecked();
		doc.StartElementContentUnchecked();
		doc.WriteStringUnchecked("Orgnr. utlev.");
		doc.WriteEndElementUnchecked("th");
		// The row is opened with the checked local-name call, so it is closed with the checked
		// WriteEndElement, not the unchecked form used for the cells.
		doc.WriteEndElement();
		doc.WriteStartElementLocalName("tr");
		doc.StartElementContentUnchecked();
		doc.WriteStartElementUnchecked("td");
		doc.WriteStartAttributeUnchecked("width");
		doc.WriteStringUnchecked("25%");
		doc.WriteEndAttributeUnchecked();
		doc.StartElementContentUnchecked();
		ElementContentIterator dispenserIterator = new ElementContentIterator();
		dispenserIterator.Create(n, m.GetAtomizedName(111), m.GetAtomizedName(14));
		// MoveNext is called once, so only the first matching child counts. A missing child still
		// yields an empty cell, which keeps the data row aligned with the header.
		doc.WriteStringUnchecked(dispenserIterator.MoveNext() ? dispenserIterator.Current.Value : "");
		doc.WriteEndElementUnchecked("td");
		doc.WriteStartElementUnchecked("td");
		doc.WriteStartAttributeUnchecked("width");
		doc.WriteStringUnchecked("25%");
		doc.WriteEndAttributeUnchecked();
		doc.StartElementContentUnchecked();
		ElementContentIterator orgNumberIterator = new ElementContentIterator();
		orgNumberIterator.Create(n, m.GetAtomizedName(112), m.GetAtomizedName(14));
		doc.WriteStringUnchecked(orgNumberIterator.MoveNext() ? orgNumberIterator.Current.Value : "");
		doc.WriteEndElementUnchecked("td");
		doc.WriteEndElement();
		ElementContentIterator remarkIterator = new ElementContentIterator();
		remarkIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
		// The two remark rows exist only when at least one remark child is present. Its text is
		// read again by a fresh iterator further down.
		if (remarkIterator.MoveNext()) {
			doc.WriteStartElementLocalName("tr");
			doc.StartElementContentUnchecked();
			doc.WriteStartElementUnchecked("th");
			doc.WriteStartAttributeUnchecked("colspan");
			doc.WriteStringUnchecked("3");
			doc.WriteEndAttributeUnchecked();
			doc.StartElementContentUnchecked();
			doc.WriteStringUnchecked("Merknad");
			doc.WriteEndElementUnchecked("th");
			doc.WriteEndElement();
			// The tr is opened before the branch, so each branch only picks the colspan and writes
			// the same first remark text.
			doc.WriteStartElementLocalName("tr");
			ElementContentIterator conditionIterator = new ElementContentIterator();
			conditionIterator.Create(n, m.GetAtomizedName(102), m.GetAtomizedName(14));
			// If a child with this other name exists, the remark cell spans 3 columns; otherwise
			// it spans 2.
			if (conditionIterator.MoveNext()) {
				doc.StartElementContentUnchecked();
				doc.WriteStartElementUnchecked("td");
				doc.WriteStartAttributeUnchecked("colspan");
				doc.WriteStringUnchecked("3");
				doc.WriteEndAttributeUnchecked();
				doc.StartElementContentUnchecked();
				ElementContentIterator remarkTextIterator = new ElementContentIterator();
				remarkTextIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
				doc.WriteStringUnchecked(remarkTextIterator.MoveNext() ? remarkTextIterator.Current.Value : "");
				doc.WriteEndElementUnchecked("td");
			}
			else {
				doc.StartElementContentUnchecked();
				doc.WriteStartElementUnchecked("td");
				doc.WriteStartAttributeUnchecked("colspan");
				doc.WriteStringUnchecked("2");
				doc.WriteEndAttributeUnchecked();
				doc.StartElementContentUnchecked();
				ElementContentIterator remarkTextIterator = new ElementContentIterator();
				remarkTextIterator.Create(n, m.GetAtomizedName(113), m.GetAtomizedName(14));
				doc.WriteStringUnchecked(remarkTextIterator.MoveNext() ? remarkTextIterator.Current.Value : "");
				doc.WriteEndElementUnchecked("td");
			}
			// Closes the remark data row opened before the branch.
			doc.WriteEndElement();
		}
	}

	// Template
	private static void bcf(XmlQueryRuntime m, XPathNavigator n) {
		// Writes nothing unless n has at least one child with the first name. The header row and
		// the data row repeat the same existence tests, so both rows get the same number of cells.
		ElementContentIterator prescriberIterator = new ElementContentIterator();
		ElementContentIterator childIterator = new ElementContentIterator();
		ElementContentIterator grandchildIterator = new ElementContentIterator();
		XPathNavigator attributeNavigator = null;
		bool found;
		string value;
		XmlQueryOutput doc = m.Output;
		prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
		if (prescriberIterator.MoveNext()) {
			doc.WriteStartElementLocalName("tr");
			doc.StartElementContentUnchecked();
			doc.WriteStartElementUnchecked("th");
			doc.WriteStartAttributeUnchecked("width");
			doc.WriteStringUnchecked("25%");
			doc.WriteEndAttributeUnchecked();
			doc.StartElementContentUnchecked();
			doc.WriteStringUnchecked("HPR-id");
			doc.WriteEndElementUnchecked("th");
			found = false;
			// Create restarts the reused iterator at the first child of n. Every scan must
			// re-create it, because the earlier loop left it advanced.
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			// The test asks whether any such child has a grandchild with this name.
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			// found stays true when the first loop matched, so this second loop runs only when no
			// grandchild with the first name exists anywhere. The test is therefore satisfied by
			// either of the two names.
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			if (found) {
				doc.WriteStartElementUnchecked("th");
				doc.WriteStartAttributeUnchecked("width");
				doc.WriteStringUnchecked("25%");
				doc.WriteEndAttributeUnchecked();
				doc.StartElementContentUnchecked();
				doc.WriteStringUnchecked("Navn");
				doc.WriteEndElementUnchecked("th");
			}
			// Repeats the existence test for a third grandchild name, which decides whether a
			// third header cell is written.
			found = false;
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			if (found) {
				doc.WriteStartElementUnchecked("th");
				doc.WriteStartAttributeUnchecked("width");
				doc.WriteStringUnchecked("25%");
				doc.WriteEndAttributeUnchecked();
				doc.StartElementContentUnchecked();
				doc.WriteStringUnchecked("Spesialitet");
				doc.WriteEndElementUnchecked("th");
			}
			doc.WriteEndElement();
			doc.WriteStartElementLocalName("tr");
			doc.StartElementContentUnchecked();
			doc.WriteStartElementUnchecked("td");
			doc.WriteStartAttributeUnchecked("width");
			doc.WriteStringUnchecked("25%");
			doc.WriteEndAttributeUnchecked();
			doc.StartElementContentUnchecked();
			// value starts empty, so when nothing matches an empty cell is still written.
			value = "";
			found = false;
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(115), m.GetAtomizedName(14));
				// The nested loops stop at the first child, in document order, that has a
				// grandchild matching this different name and namespace pair.
				while (!found && childIterator.MoveNext()) {
					grandchildIterator.Create(childIterator.Current, m.GetAtomizedName(67), m.GetAtomizedName(68));
					if (grandchildIterator.MoveNext()) {
						value = grandchildIterator.Current.Value;
						found = true;
					}
				}
			}
			doc.WriteStringUnchecked(value);
			doc.WriteEndElementUnchecked("td");
			// Repeats the header's two-name test, so the data cell appears exactly when its header
			// cell did.
			found = false;
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			if (found) {
				doc.WriteStartElementUnchecked("td");
				doc.WriteStartAttributeUnchecked("width");
				doc.WriteStringUnchecked("25%");
				doc.WriteEndAttributeUnchecked();
				doc.StartElementContentUnchecked();
				// The cell joins the first value found for each name with a non-breaking space.
				// For example, values A and B give A, the space, then B; if only A exists, A is
				// followed by the space alone.
				value = "";
				found = false;
				prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
				while (!found && prescriberIterator.MoveNext()) {
					childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(91), m.GetAtomizedName(14));
					if (childIterator.MoveNext()) {
						value = childIterator.Current.Value;
						found = true;
					}
				}
				doc.WriteStringUnchecked(value);
				doc.WriteStringUnchecked("\u00a0");
				value = "";
				found = false;
				prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
				while (!found && prescriberIterator.MoveNext()) {
					childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(92), m.GetAtomizedName(14));
					if (childIterator.MoveNext()) {
						value = childIterator.Current.Value;
						found = true;
					}
				}
				doc.WriteStringUnchecked(value);
				doc.WriteEndElementUnchecked("td");
			}
			// Same third-name test as the header, so the row keeps the header's cell count.
			found = false;
			prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
			while (!found && prescriberIterator.MoveNext()) {
				childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
				found = childIterator.MoveNext();
			}
			if (found) {
				doc.WriteStartElementUnchecked("td");
				doc.WriteStartAttributeUnchecked("width");
				doc.WriteStringUnchecked("25%");
				doc.WriteEndAttributeUnchecked();
				// Here null means not found, unlike the empty strings used elsewhere, so an
				// attribute that exists but is empty still counts as found.
				value = null;
				prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
				while (value == null && prescriberIterator.MoveNext()) {
					childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
					while (value == null && childIterator.MoveNext()) {
						// The navigator is positioned on the current child before MoveToAttribute
						// moves it onto the attribute. The next child therefore needs a new sync.
						attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
						if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1)))
							value = attributeNavigator.Value;
					}
				}
				// When no child carries the first attribute, the cell holds a bold literal label
				// followed by the first value of a second attribute, or by empty text.
				if (value != null) {
					// Content is started separately in each branch because the width attribute
					// must be complete before any text or child element.
					doc.StartElementContentUnchecked();
					doc.WriteStringUnchecked(value);
				}
				else {
					doc.StartElementContentUnchecked();
					doc.WriteStartElementUnchecked("b");
					doc.StartElementContentUnchecked();
					doc.WriteStringUnchecked("Kodet: ");
					doc.WriteEndElementUnchecked("b");
					value = "";
					found = false;
					prescriberIterator.Create(n, m.GetAtomizedName(114), m.GetAtomizedName(14));
					while (!found && prescriberIterator.MoveNext()) {
						childIterator.Create(prescriberIterator.Current, m.GetAtomizedName(93), m.GetAtomizedName(14));
						while (!found && childIterator.MoveNext()) {
							attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
							if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
								value = attributeNavigator.Value;
								found = true;
							}
						}
					}
					doc.WriteStringUnchecked(value);
				}
				doc.WriteEndElementUnchecked("td");
			}
			doc.WriteEndElement();
		}
	}

	// Template
	private static void bci(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
		// The node sequences and sort accumulators are declared once and reset with CreateOrReuse
		// or Create for each row, so the same objects are refilled on every pass.
		XmlQueryNodeSequence rows = null, sortedByArea = null, areaInput = null, sortedByClock = null, clockInput = null, uniqueClockInput = null, areaHeaderInput = null, clockHeaderInput = null;
		XmlSortKeyAccumulator areaSortKeys = new XmlSortKeyAccumulator();
		XmlSortKeyAccumulator clockSortKeys = new XmlSortKeyAccumulator();
		DescendantIterator rowIterator = new DescendantIterator();
		DescendantIterator descendantIterator = new DescendantIterator();
		PrecedingSiblingIterator siblingIterator = new PrecedingSiblingIterator();
		ElementContentIterator entryIterator = new ElementContentIterator();
		ElementContentIterator childIterator = new ElementContentIterator();
		XPathNavigator rootNavigator = null, attributeNavigator = null;
		string value;
		XmlQueryOutput doc = m.Output;
		// Rows are gathered from the document root, not from n, so every matching element in the
		// document is visited and position counts across all of them. The rows are cloned so they
		// stay valid after the iterator moves on.
		rows = XmlQueryNodeSequence.CreateOrReuse(rows);
		rootNavigator = SyncToNavigator(rootNavigator, n);
		rootNavigator.MoveToRoot();
		rowIterator.Create(rootNavigator, m.GetNameFilter(13), false);
		while (rowIterator.MoveNext()) {
			rows.AddClone(rowIterator.Current);
		}
		// position is incremented before use, so the first row gets 1, as with the 1-based XPath
		// position().
		int position = 0;
		int index = -1;
		while (true) {
			index++;
			if (index >= rows.Count) break;
			XPathNavigator row = rows[index];
			position++;
			entryIterator.Create(row, m.GetAtomizedName(78), m.GetAtomizedName(41));
			// Only rows with at least one entry child get fragments, headers and bck. bcj at the
			// end of the loop still runs for every row.
			if (entryIterator.MoveNext()) {
				// StartRtfConstruction redirects doc to a new fragment. The matching
				// EndRtfConstruction returns the fragment and gives back the previous writer, so
				// starts and ends must pair up.
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				entryIterator.Create(row, m.GetAtomizedName(78), m.GetAtomizedName(41));
				// Each entry contributes the first value of the attribute on its first child that
				// has one, then the text of its other child. Entries (X, 08) and (Y, 20) thus give
				// X08Y20.
				while (entryIterator.MoveNext()) {
					value = "";
					childIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
					while (childIterator.MoveNext()) {
						attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
						if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
							value = attributeNavigator.Value;
							break;
						}
					}
					doc.WriteStringUnchecked(value);
					childIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
					doc.WriteStringUnchecked(childIterator.MoveNext() ? childIterator.Current.Value : "");
				}
				XPathNavigator currentTimeDose = m.EndRtfConstruction(out doc);
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				// Only the first sibling row the iterator yields is concatenated, because the
				// counter breaks on the second. A row with no preceding sibling row leaves
				// previousTimeDose empty.
				int siblingCount = 0;
				siblingIterator.Create(row, m.GetNameFilter(13));
				while (siblingIterator.MoveNext()) {
					siblingCount++;
					if (siblingCount > 1) break;
					entryIterator.Create(siblingIterator.Current, m.GetAtomizedName(78), m.GetAtomizedName(41));
					while (entryIterator.MoveNext()) {
						value = "";
						childIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
						while (childIterator.MoveNext()) {
							attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
							if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
								value = attributeNavigator.Value;
								break;
							}
						}
						doc.WriteStringUnchecked(value);
						childIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
						doc.WriteStringUnchecked(childIterator.MoveNext() ? childIterator.Current.Value : "");
					}
				}
				XPathNavigator previousTimeDose = m.EndRtfConstruction(out doc);
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				// Rebuilds the entries in the order of their attribute value and then writes only
				// those values, so unionOmrade holds the attribute values concatenated in sorted
				// order.
				sortedByArea = XmlQueryNodeSequence.CreateOrReuse(sortedByArea);
				areaSortKeys.Create();
				entryIterator.Create(row, m.GetAtomizedName(78), m.GetAtomizedName(41));
				while (entryIterator.MoveNext()) {
					sortedByArea.AddClone(entryIterator.Current);
					XmlCollation areaCollation = m.GetCollation(0);
					value = "";
					childIterator.Create(entryIterator.Current, m.GetAtomizedName(79), m.GetAtomizedName(41));
					while (childIterator.MoveNext()) {
						attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
						if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
							value = attributeNavigator.Value;
							break;
						}
					}
					areaSortKeys.AddStringSortKey(areaCollation, value);
					// FinishSortKeys is called once per entry, closing that node's key set, so
					// each entry has exactly one string key under collation 0.
					areaSortKeys.FinishSortKeys();
				}
				sortedByArea.SortByKeys(areaSortKeys.Keys);
				int areaIndex = -1;
				while (true) {
					areaIndex++;
					if (areaIndex >= sortedByArea.Count) break;
					XPathNavigator entry = sortedByArea[areaIndex];
					value = "";
					childIterator.Create(entry, m.GetAtomizedName(79), m.GetAtomizedName(41));
					while (childIterator.MoveNext()) {
						attributeNavigator = SyncToNavigator(attributeNavigator, childIterator.Current);
						if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
							value = attributeNavigator.Value;
							break;
						}
					}
					doc.WriteStringUnchecked(value);
				}
				XPathNavigator unionOmrade = m.EndRtfConstruction(out doc);
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				// The sorted fragment is passed to atx as a one-node sequence. Whatever atx writes
				// becomes unionUnikOmrade.
				areaInput = XmlQueryNodeSequence.CreateOrReuse(areaInput, unionOmrade);
				atx(m, areaInput);
				XPathNavigator unionUnikOmrade = m.EndRtfConstruction(out doc);
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				sortedByClock = XmlQueryNodeSequence.CreateOrReuse(sortedByClock);
				clockSortKeys.Create();
				entryIterator.Create(row, m.GetAtomizedName(78), m.GetAtomizedName(41));
				while (entryIterator.MoveNext()) {
					sortedByClock.AddClone(entryIterator.Current);
					XmlCollation clockCollation = m.GetCollation(0);
					childIterator.Create(entryIterator.Current, m.GetAtomizedName(80), m.GetAtomizedName(41));
					// An entry without the other child gets an empty key rather than being
					// skipped, so keys and nodes stay paired.
					clockSortKeys.AddStringSortKey(clockCollation, childIterator.MoveNext() ? childIterator.Current.Value : "");
					clockSortKeys.FinishSortKeys();
				}
				sortedByClock.SortByKeys(clockSortKeys.Keys);
				int clockIndex = -1;
				while (true) {
					clockIndex++;
					if (clockIndex >= sortedByClock.Count) break;
					XPathNavigator entry = sortedByClock[clockIndex];
					childIterator.Create(entry, m.GetAtomizedName(80), m.GetAtomizedName(41));
					while (childIterator.MoveNext()) {
						// The outer fragment writer is saved before a nested fragment is opened
						// for ari's output. That output's whitespace-normalized string value is
						// then written to the saved writer, while EndRtfConstruction hands back
						// the outer writer.
						XmlQueryOutput output = doc;
						m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
						clockInput = XmlQueryNodeSequence.CreateOrReuse(clockInput, childIterator.Current);
						ari(m, clockInput);
						output.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out doc).Value));
					}
				}
				XPathNavigator unionKlokke = m.EndRtfConstruction(out doc);
				m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.5.xsl", out doc);
				// The sorted clock text goes through atz the same way, producing unionUnikKlokke.
				uniqueClockInput = XmlQueryNodeSequence.CreateOrReuse(uniqueClockInput, unionKlokke);
				atz(m, uniqueClockInput);
				XPathNavigator unionUnikKlokke = m.EndRtfConstruction(out doc);
				// The header row is written only when the row's text differs from the previous
				// row's and is not a prefix of it. Current X08 with previous X08Y20 skips the
				// header; current X08 with an empty previous writes it.
				if (!string.Equals(currentTimeDose.Value, previousTimeDose.Value) && !XsltFunctions.StartsWith(previousTimeDose.Value, currentTimeDose.Value)) {
					doc.WriteStartElementLocalName("tr");
					childIterator.Create(row, m.GetAtomizedName(74), m.GetAtomizedName(41));
					if (childIterator.MoveNext()) {
						// Row content is started only inside this branch, so the following th
						// cells use checked writes that can start it themselves.
						doc.StartElementContentUnchecked();
						doc.WriteStartElementUnchecked("th");
						doc.StartElementContentUnchecked();
						doc.WriteStringUnchecked("Dato");
						doc.WriteEndElementUnchecked("th");
					}
					// These tests look at descendants of the row, not only its children, to decide
					// which header cells appear.
					descendantIterator.Create(row, m.GetNameFilter(28), false);
					if (descendantIterator.MoveNext()) {
						doc.WriteStartElementLocalName("th");
						doc.StartElementContentUnchecked();
						doc.WriteStringUnchecked("Infusjonshastighet");
						doc.WriteEndElement();
					}
					descendantIterator.Create(row, m.GetNameFilter(44), false);
					if (descendantIterator.MoveNext()) {
						areaHeaderInput = XmlQueryNodeSequence.CreateOrReuse(areaHeaderInput, unionUnikOmrade);
						aty(m, areaHeaderInput);
					}
					descendantIterator.Create(row, m.GetNameFilter(45), false);
					if (descendantIterator.MoveNext()) {
						clockHeaderInput = XmlQueryNodeSequence.CreateOrReuse(clockHeaderInput, unionUnikKlokke);
						aua(m, clockHeaderInput);
					}
					doc.WriteEndElement();
				}
				// Position and total row count are passed as doubles, along with all six fragments
				// and doseringOK.
				bck(m, row, XsltConvert.ToDouble(position), XsltConvert.ToDouble(rows.Count), unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
			}
			bcj(m, row, XsltConvert.ToDouble(position), doseringOK);
		}
	}

	// Template
	private static void bcj(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator doseringOK) {
		// Passes its arguments unchanged to bcl.
		XmlQueryOutput doc = m.Output;
		bcl(m, n, position, doseringOK);
	}

	// Template
	private static void bck(XmlQueryRuntime m, XPathNavigator n, double position, double end, XPathNavigator unionUnikKlokke, XPathNavigator unionKlokke, XPathNavigator unionUnikOmrade, XPathNavigator unionOmrade, XPathNavigator previousTimeDose, XPathNavigator currentTimeDose, XPathNavigator doseringOK) {
		// Passes its arguments unchanged to bcq.
		XmlQueryOutput doc = m.Output;
		bcq(m, n, position, end, unionUnikKlokke, unionKlokke, unionUnikOmrade, unionOmrade, previousTimeDose, currentTimeDose, doseringOK);
	}
}
