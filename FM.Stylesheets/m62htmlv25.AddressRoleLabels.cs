/*
 * Writes HTML fragments for an address element and its contact entries into the XmlQueryOutput
 * held by the XmlQueryRuntime, so every method appends to whatever element the caller currently
 * has open. qj renders one address: a NoPrint heading div with a bold label, then divs for street,
 * postal code and city, county and country, with NoPrint comma divs between the parts. qk hands
 * each TeleAddress child element to ql, which picks a bold label from the prefix of an attribute
 * value and writes one div per entry. qm and qn turn code attribute values into fixed Norwegian
 * labels and write nothing for a code they do not list; qj calls qm when a Type element has no
 * label attribute of its own.
 */
#pragma warning disable 1591, 0162, 0219

using System;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;
using System.Xml.XPath;

public static partial class m62htmlv25
{

		/// <summary>
		/// Each child lookup below starts a new NodeKindContentIterator over the element children
		/// of n and matches on local name only. The first matching child wins, and later duplicates
		/// are ignored. An iterator is never reused after a break.
		/// </summary>
		private static void qj(XmlQueryRuntime m, XPathNavigator n)
		{
		XmlQueryOutput f = (XmlQueryOutput) m.Output;
		NodeKindContentIterator c1 = default(NodeKindContentIterator), c2 = default(NodeKindContentIterator), c2_1 = default(NodeKindContentIterator), c3 = default(NodeKindContentIterator);
		NodeKindContentIterator c3_1 = default(NodeKindContentIterator), c4 = default(NodeKindContentIterator), c5 = default(NodeKindContentIterator), c6 = default(NodeKindContentIterator), c7 = default(NodeKindContentIterator), c8 = default(NodeKindContentIterator), c9 = default(NodeKindContentIterator), c10 = default(NodeKindContentIterator), c11 = default(NodeKindContentIterator), c12 = default(NodeKindContentIterator);
		NodeKindContentIterator c12_1 = default(NodeKindContentIterator), c13 = default(NodeKindContentIterator), c14 = default(NodeKindContentIterator);
		XPathNavigator n0 = default(XPathNavigator), n1 = default(XPathNavigator), n2 = default(XPathNavigator), n3 = default(XPathNavigator);

		// The heading div has class NoPrint. The b element opened below stays open until the two
		// WriteEndElement calls after the label branches.
		f.WriteStartElementLocalName("div");
		f.WriteStartAttributeUnchecked("class");
		f.WriteStringUnchecked(@"NoPrint");
		f.WriteEndAttributeUnchecked();
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked("\n      \u00A0\n      ");
		f.WriteStartElementLocalName("b");

		// Without any Type child the heading falls back to "Adresse:" with a trailing no-break
		// space. That text already holds its colon, so the shared ":" suffix below is written only
		// in the else branch.
		bool hasType = false;
		c1.Create(n, XPathNodeType.Element);
		while (c1.MoveNext())
		{
		if (System.String.Equals(c1.Current.LocalName, "Type"))
		{
		hasType = true;
		break;
		}
		}

		if (!hasType)
		{
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked("Adresse:\u00A0");
		}
		else
		{
		// Checks whether some Type child carries the attribute named by atomized names 21 and 1.
		// If one does, that attribute's text is used as the label instead of a code lookup.
		bool hasTypeText = false;
		c2.Create(n, XPathNodeType.Element);
		while (c2.MoveNext())
		{
		if (System.String.Equals(c2.Current.LocalName, "Type"))
		{
		n0 = XmlQueryRuntime.SyncToNavigator(n0, c2.Current);
		if (n0.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		hasTypeText = true;
		break;
		}
		}
		}

		if (hasTypeText)
		{
		f.StartElementContentUnchecked();
		string s0 = "";
		// Scans again to fetch the value. The scan stops at the same first Type child that set
		// hasTypeText, so the label written comes from that element.
		c3.Create(n, XPathNodeType.Element);
		while (c3.MoveNext())
		{
		if (System.String.Equals(c3.Current.LocalName, "Type"))
		{
		n1 = XmlQueryRuntime.SyncToNavigator(n1, c3.Current);
		if (n1.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		s0 = n1.Value;
		break;
		}
		}
		}
		f.WriteStringUnchecked(s0);
		}
		else
		{
		// No Type child has the label attribute, so every Type child goes to qm, which writes a
		// label from its code. For example, a Type whose code is "PST" yields the heading
		// "Postadresse:" followed by a no-break space. An unknown code writes nothing, which
		// leaves only the colon.
		c2_1.Create(n, XPathNodeType.Element);
		while (c2_1.MoveNext())
		{
		if (System.String.Equals(c2_1.Current.LocalName, "Type"))
		{
		qm(m, c2_1.Current);
		}
		}
		}
		// WriteString is used here rather than the unchecked variant, because qm may already have
		// begun the element content.
		f.WriteString(":\u00A0\n          ");
		}
		f.WriteEndElement();
		f.WriteEndElement();

		// The street div is written only when a StreetAdr child exists. Its text is the string
		// value of the first StreetAdr child, meaning all of its descendant text joined together.
		bool hasStreet = false;
		c3_1.Create(n, XPathNodeType.Element);
		while (c3_1.MoveNext())
		{
		if (System.String.Equals(c3_1.Current.LocalName, "StreetAdr"))
		{
		hasStreet = true;
		break;
		}
		}
		if (hasStreet)
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		string s1 = "";
		c4.Create(n, XPathNodeType.Element);
		while (c4.MoveNext())
		{
		if (System.String.Equals(c4.Current.LocalName, "StreetAdr"))
		{
		s1 = c4.Current.Value;
		break;
		}
		}
		f.WriteStringUnchecked(s1);
		f.WriteEndElement();
		}

		// The postal block appears when either PostalCode or City exists, and City is checked only
		// if PostalCode is missing. A missing part is written as an empty string, so a City-only
		// address still produces the div, starting with a no-break space.
		bool hasPostalOrCity = false;
		c5.Create(n, XPathNodeType.Element);
		while (c5.MoveNext())
		{
		if (System.String.Equals(c5.Current.LocalName, "PostalCode"))
		{
		hasPostalOrCity = true;
		break;
		}
		}
		if (!hasPostalOrCity)
		{
		c6.Create(n, XPathNodeType.Element);
		while (c6.MoveNext())
		{
		if (System.String.Equals(c6.Current.LocalName, "City"))
		{
		hasPostalOrCity = true;
		break;
		}
		}
		}
		if (hasPostalOrCity)
		{
		// Repeats the StreetAdr test so that the comma separator appears only when the street div
		// above was written.
		bool streetBefore = false;
		c7.Create(n, XPathNodeType.Element);
		while (c7.MoveNext())
		{
		if (System.String.Equals(c7.Current.LocalName, "StreetAdr"))
		{
		streetBefore = true;
		break;
		}
		}
		if (streetBefore)
		{
		f.WriteStartElementLocalName("div");
		f.WriteStartAttributeUnchecked("class");
		f.WriteStringUnchecked(@"NoPrint");
		f.WriteEndAttributeUnchecked();
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(",\u00A0");
		f.WriteEndElement();
		}

		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		string s2 = "";
		c8.Create(n, XPathNodeType.Element);
		while (c8.MoveNext())
		{
		if (System.String.Equals(c8.Current.LocalName, "PostalCode"))
		{
		s2 = c8.Current.Value;
		break;
		}
		}
		f.WriteStringUnchecked(s2);
		f.WriteStringUnchecked("\u00A0\n        ");
		string s3 = "";
		c9.Create(n, XPathNodeType.Element);
		while (c9.MoveNext())
		{
		if (System.String.Equals(c9.Current.LocalName, "City"))
		{
		s3 = c9.Current.Value;
		break;
		}
		}
		f.WriteStringUnchecked(s3);
		// A trailing no-break space is added only when neither County nor Country follows.
		// Otherwise the comma div of the next part provides the spacing.
		bool hasRegion = false;
		c10.Create(n, XPathNodeType.Element);
		while (c10.MoveNext())
		{
		if (System.String.Equals(c10.Current.LocalName, "County") || System.String.Equals(c10.Current.LocalName, "Country"))
		{
		hasRegion = true;
		break;
		}
		}
		if (!hasRegion)
		{
		f.WriteStringUnchecked("\u00A0");
		}
		f.WriteEndElement();
		}

		// Unlike street, postal code and city, the county text comes from the attribute named by
		// atomized names 21 and 1 on the first County child that has it, not from the element's
		// own text. It is empty if no County child carries that attribute.
		bool hasCounty = false;
		c11.Create(n, XPathNodeType.Element);
		while (c11.MoveNext())
		{
		if (System.String.Equals(c11.Current.LocalName, "County"))
		{
		hasCounty = true;
		break;
		}
		}
		if (hasCounty)
		{
		f.WriteStartElementLocalName("div");
		f.WriteStartAttributeUnchecked("class");
		f.WriteStringUnchecked(@"NoPrint");
		f.WriteEndAttributeUnchecked();
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(",\u00A0");
		f.WriteEndElement();
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		string s4 = "";
		c12.Create(n, XPathNodeType.Element);
		while (c12.MoveNext())
		{
		if (System.String.Equals(c12.Current.LocalName, "County"))
		{
		n2 = XmlQueryRuntime.SyncToNavigator(n2, c12.Current);
		if (n2.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		s4 = n2.Value;
		break;
		}
		}
		}
		f.WriteStringUnchecked(s4);
		// The trailing no-break space is left out when a Country child follows, matching the rule
		// used for the postal block.
		bool countryAfter = false;
		c12_1.Create(n, XPathNodeType.Element);
		while (c12_1.MoveNext())
		{
		if (System.String.Equals(c12_1.Current.LocalName, "Country"))
		{
		countryAfter = true;
		break;
		}
		}
		if (!countryAfter)
		{
		f.WriteStringUnchecked("\u00A0");
		}
		f.WriteEndElement();
		}

		// Country follows the same pattern as County. It has a comma div, then a div whose text is
		// the attribute value, then a fixed trailing no-break space and newline.
		bool hasCountry = false;
		c13.Create(n, XPathNodeType.Element);
		while (c13.MoveNext())
		{
		if (System.String.Equals(c13.Current.LocalName, "Country"))
		{
		hasCountry = true;
		break;
		}
		}
		if (hasCountry)
		{
		f.WriteStartElementLocalName("div");
		f.WriteStartAttributeUnchecked("class");
		f.WriteStringUnchecked(@"NoPrint");
		f.WriteEndAttributeUnchecked();
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(",\u00A0");
		f.WriteEndElement();
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		string s5 = "";
		c14.Create(n, XPathNodeType.Element);
		while (c14.MoveNext())
		{
		if (System.String.Equals(c14.Current.LocalName, "Country"))
		{
		n3 = XmlQueryRuntime.SyncToNavigator(n3, c14.Current);
		if (n3.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		s5 = n3.Value;
		break;
		}
		}
		}
		f.WriteStringUnchecked(s5);
		f.WriteStringUnchecked("\u00A0\n      ");
		f.WriteEndElement();
		}
		}

		/// <summary>
		/// Only element children named TeleAddress are passed on, one ql call each in document
		/// order. Other children produce no output.
		/// </summary>
		private static void qk(XmlQueryRuntime m, XPathNavigator n)
		{
		XmlQueryOutput f = (XmlQueryOutput) m.Output;
		NodeKindContentIterator c1 = default(NodeKindContentIterator);

		c1.Create(n, XPathNodeType.Element);
		while (c1.MoveNext())
		{
		if (System.String.Equals(c1.Current.LocalName, "TeleAddress"))
		{
		ql(m, c1.Current);
		}
		}
		}

		private static void ql(XmlQueryRuntime m, XPathNavigator n)
		{
		XmlQueryOutput f = (XmlQueryOutput) m.Output;
		XPathNavigator n0 = null, n1 = null, n2 = null, n3 = null;
		PrecedingSiblingDocOrderIterator c1 = default(PrecedingSiblingDocOrderIterator);
		PrecedingSiblingDocOrderIterator c2 = default(PrecedingSiblingDocOrderIterator);
		PrecedingSiblingDocOrderIterator c3 = default(PrecedingSiblingDocOrderIterator);
		PrecedingSiblingDocOrderIterator c4 = default(PrecedingSiblingDocOrderIterator);

		// The address text is the attribute named by atomized names 19 and 1, or an empty string
		// when absent. An empty address matches no prefix and falls through to the final Kontakt
		// branch with empty text.
		n0 = XmlQueryRuntime.SyncToNavigator(n0, n);
		string address = !n0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? "" : n0.Value;

		// Prefixes are tested in order, and both tel: and callto: give a Telefon row.
		// SubstringAfter cuts at the first colon, so "tel:12345678" is shown as "12345678".
		if (XsltFunctions.StartsWith(address, "tel:") || XsltFunctions.StartsWith(address, "callto:"))
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"Telefon:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(XsltFunctions.SubstringAfter(address, ":"));
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		else if (XsltFunctions.StartsWith(address, "fax:"))
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"Fax:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(XsltFunctions.SubstringAfter(address, ":"));
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		else if (XsltFunctions.StartsWith(address, "mailto:"))
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"e-post:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(XsltFunctions.SubstringAfter(address, ":"));
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		else if (XsltFunctions.StartsWith(address, "http:"))
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"Web:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(address);
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		else
		{
		bool hasLabel = false;
		// The iterator walks the preceding sibling elements of this TeleAddress in document order.
		// It looks for one carrying the label attribute named by atomized names 21 and 1.
		c1.Create(n, m.GetTypeFilter(XPathNodeType.Element));
		while (c1.MoveNext())
		{
		n1 = XmlQueryRuntime.SyncToNavigator(n1, c1.Current);
		if (n1.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		hasLabel = true;
		break;
		}
		}

		if (hasLabel)
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		string s0 = "";
		// Takes the label from the first such preceding sibling in document order. This is the
		// same element found by the scan above, and it is followed by a colon and then the full
		// address.
		c4.Create(n, m.GetTypeFilter(XPathNodeType.Element));
		while (c4.MoveNext())
		{
		n3 = XmlQueryRuntime.SyncToNavigator(n3, c4.Current);
		if (n3.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
		{
		s0 = n3.Value;
		break;
		}
		}
		f.WriteStringUnchecked(s0);
		f.WriteStringUnchecked(":\n          ");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(address);
		f.WriteEndElement();
		}
		else
		{
		// With no labelled sibling, the method next looks for a preceding sibling element that
		// carries the code attribute named by atomized names 19 and 1.
		bool hasCode = false;
		c2.Create(n, m.GetTypeFilter(XPathNodeType.Element));
		while (c2.MoveNext())
		{
		n2 = XmlQueryRuntime.SyncToNavigator(n2, c2.Current);
		if (n2.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)))
		{
		hasCode = true;
		break;
		}
		}

		if (hasCode)
		{
		// These elements are opened with the checked writer calls and without an explicit
		// StartElementContentUnchecked, because qp writes into the b element before its content is
		// otherwise begun.
		f.WriteStartElementLocalName("div");
		f.WriteStartElementLocalName("b");
		// Every preceding sibling element is passed to qp, not only the one that has the code, and
		// a colon follows each call. With two preceding siblings the bold text therefore holds two
		// entries, each ending in a colon.
		c3.Create(n, m.GetTypeFilter(XPathNodeType.Element));
		while (c3.MoveNext())
		{
		qp(m, c3.Current);
		f.WriteString(":\n            ");
		}
		f.WriteEndElement();
		f.WriteStringUnchecked("\u00A0\n          ");
		f.WriteStringUnchecked(address);
		f.WriteEndElement();
		}
		else if (XsltFunctions.Contains(address, ":"))
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"Kontakt:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(XsltFunctions.SubstringAfter(address, ":"));
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		else
		{
		f.WriteStartElementLocalName("div");
		f.StartElementContentUnchecked();
		f.WriteStartElementUnchecked("b");
		f.StartElementContentUnchecked();
		f.WriteStringUnchecked(@"Kontakt:");
		f.WriteEndElementUnchecked("b");
		f.WriteStringUnchecked("\u00A0");
		f.WriteStringUnchecked(address);
		f.WriteStringUnchecked("\u00A0\n        ");
		f.WriteEndElement();
		}
		}
		}
		}

		private static void qm(XmlQueryRuntime m, XPathNavigator n)
		{
		XmlQueryOutput f = (XmlQueryOutput) m.Output;
		XPathNavigator n0 = null;

		n0 = XmlQueryRuntime.SyncToNavigator(n0, n);
		// A missing code attribute gives null. String.Equals(null, "H") is false, so no branch
		// matches and nothing is written. Matching is exact and case-sensitive, so "pst" yields no
		// label.
		string code = n0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? n0.Value : null;

		if (System.String.Equals(code, "H"))
		{
		f.WriteString(@"Bostedsadresse");
		}
		else if (System.String.Equals(code, "HP"))
		{
		f.WriteString(@"Folkeregisteradresse");
		}
		else if (System.String.Equals(code, "HV"))
		{
		f.WriteString(@"Ferieadresse");
		}
		else if (System.String.Equals(code, "INV"))
		{
		f.WriteString(@"Faktureringsadresse");
		}
		else if (System.String.Equals(code, "PST"))
		{
		f.WriteString(@"Postadresse");
		}
		else if (System.String.Equals(code, "RES"))
		{
		f.WriteString(@"Besøksadresse");
		}
		else if (System.String.Equals(code, "TMP"))
		{
		f.WriteString(@"Midlertidig adresse");
		}
		else if (System.String.Equals(code, "WP"))
		{
		f.WriteString(@"Arbeidsadresse");
		}
		else if (System.String.Equals(code, "BAD"))
		{
		f.WriteString("Ubrukelig\u00A0adresse");
		}
		}

		private static void qn(XmlQueryRuntime m, XPathNavigator n)
		{
		XmlQueryOutput f = (XmlQueryOutput) m.Output;
		XPathNavigator n0 = null;

		n0 = XmlQueryRuntime.SyncToNavigator(n0, n);
		// The codes "1" through "14" are compared as strings. A padded value such as "01" or " 1"
		// matches nothing and writes no text, as does a missing attribute, which gives null.
		string code = n0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) ? n0.Value : null;

		if (System.String.Equals(code, "1"))
		{
		f.WriteString("Pasientansvarlig\u00A0lege");
		}
		else if (System.String.Equals(code, "2"))
		{
		f.WriteString("Pasientansvarlig\u00A0psykolog");
		}
		else if (System.String.Equals(code, "3"))
		{
		f.WriteString("Behandlingsansvarlig\u00A0lege");
		}
		else if (System.String.Equals(code, "4"))
		{
		f.WriteString(@"Journalansvarlig");
		}
		else if (System.String.Equals(code, "5"))
		{
		f.WriteString(@"Informasjonsansvarlig");
		}
		else if (System.String.Equals(code, "6"))
		{
		f.WriteString(@"Fastlege");
		}
		else if (System.String.Equals(code, "7"))
		{
		// Multi-word labels are joined with no-break spaces so the output does not wrap inside a
		// label. The other labels in this method and in qm are single words, except qm's TMP
		// label, which uses a plain space.
		f.WriteString("Faglig\u00A0ansvarlig\u00A0for\u00A0vedtak\u00A0i\u00A0psykisk\u00A0helsevern");
		}
		else if (System.String.Equals(code, "8"))
		{
		f.WriteString("Koordinator\u00A0Individuel\u00A0plan");
		}
		else if (System.String.Equals(code, "9"))
		{
		f.WriteString(@"Primærkontakt");
		}
		else if (System.String.Equals(code, "10"))
		{
		f.WriteString("Utskrivende\u00A0lege");
		}
		else if (System.String.Equals(code, "11"))
		{
		f.WriteString("Utskrivende\u00A0sykepleier");
		}
		else if (System.String.Equals(code, "12"))
		{
		f.WriteString("Instituerende\u00A0lege");
		}
		else if (System.String.Equals(code, "13"))
		{
		f.WriteString("Innleggende\u00A0lege");
		}
		else if (System.String.Equals(code, "14"))
		{
		f.WriteString("Ansvarlig\u00A0jordmor");
		}
		}
}
#pragma warning restore 1591, 0162, 0219
