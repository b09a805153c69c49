/*
 * Renders organisation, person, healthcare-professional and address elements of the source XML as
 * div and b markup, written directly to the XmlQueryOutput of the XmlQueryRuntime passed in. Each
 * method reads the child elements of navigator n by local name and keeps the first matching values
 * in locals. It then writes start tags, text and end tags in a fixed order, so the output order
 * follows the statement order rather than the document order. Sub-parts such as addresses, tele
 * addresses, types and nested organisations go to sibling methods that take the same runtime and a
 * child navigator. An element a method opens is closed by that same method, and non-breaking
 * spaces or NoPrint divs separate the text pieces.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
public static partial class utlevering_body_wrapper {
	/// <summary>
	/// Writes one div holding the organisation name. It fills in address and tele address from n's
	/// own children only when no Organisation child supplies them, and finally renders each
	/// Organisation child.
	/// </summary>
	private static void anc(XmlQueryRuntime m, XPathNavigator n) {
		XmlQueryOutput output = m.Output;
		ElementContentIterator candidates = default(ElementContentIterator);
		DescendantIterator matches = default(DescendantIterator);
		bool hasMatch = false;
		candidates.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(21));
		// Stops at the first candidate child that has at least one descendant passing name filter
		// 27; a true hasMatch skips the fallback below.
		while (!hasMatch && candidates.MoveNext()) {
			matches.Create(candidates.Current, m.GetNameFilter(27), false);
			hasMatch = matches.MoveNext();
		}
		// The fallback runs only when no candidate had such a descendant; each child selected by
		// atomized names 76/21 goes to aqo in document order.
		if (!hasMatch) {
			ElementContentIterator applied = default(ElementContentIterator);
			applied.Create(n, m.GetAtomizedName(76), m.GetAtomizedName(21));
			while (applied.MoveNext()) {
				aqo(m, applied.Current);
			}
		}
		StringConcat parentName = default(StringConcat);
		parentName.Clear();
		// SyncToNavigator with null gives a separate navigator on n, so MoveToParent moves that
		// copy and leaves n in place for the later loops.
		XPathNavigator parent = XmlQueryRuntime.SyncToNavigator(null, n);
		// At a node with no parent, parentName stays empty, so the plain branch in the div is
		// taken.
		if (parent.MoveToParent()) {
			parentName.Concat(parent.LocalName);
		}
		NodeKindContentIterator children = default(NodeKindContentIterator);
		string organisationName = "";
		children.Create(n, XPathNodeType.Element);
		// Only the first OrganisationName child counts; without one, organisationName stays empty
		// and the div gets no name text.
		while (children.MoveNext()) {
			if (string.Equals(children.Current.LocalName, "OrganisationName")) {
				organisationName = children.Current.Value;
				break;
			}
		}
		output.WriteStartElementLocalName("div");
		output.StartElementContentUnchecked();
		// Under a parent named Organisation, the name gets a NoPrint div with a nbsp-dash-nbsp
		// prefix and a trailing non-breaking space. For example, name A becomes that hidden
		// prefix, then A, then nbsp.
		if (!string.Equals(parentName.GetResult(), "Organisation")) {
			output.WriteStringUnchecked(organisationName);
		}
		else {
			output.WriteStartElementUnchecked("div");
			output.WriteStartAttributeUnchecked("class");
			output.WriteStringUnchecked("NoPrint");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("\u00A0-\u00A0");
			output.WriteEndElementUnchecked("div");
			output.WriteStringUnchecked(organisationName);
			output.WriteStringUnchecked("\u00A0\n        ");
		}
		output.WriteEndElement();
		DescendantIterator descendants = default(DescendantIterator);
		bool organisationHasAddress = false;
		children.Create(n, XPathNodeType.Element);
		// The scan stops at the first Organisation child with an Address element anywhere beneath
		// it. Calling Create again restarts children at n's first element child.
		while (!organisationHasAddress && children.MoveNext()) {
			if (!string.Equals(children.Current.LocalName, "Organisation")) {
				continue;
			}
			descendants.Create(children.Current, m.GetTypeFilter(XPathNodeType.Element), false);
			while (descendants.MoveNext()) {
				if (string.Equals(descendants.Current.LocalName, "Address")) {
					organisationHasAddress = true;
					break;
				}
			}
		}
		// n's own Address children go to amm only when no Organisation child carries an Address;
		// otherwise they are skipped.
		if (!organisationHasAddress) {
			children.Create(n, XPathNodeType.Element);
			while (children.MoveNext()) {
				if (string.Equals(children.Current.LocalName, "Address")) {
					amm(m, children.Current);
				}
			}
		}
		bool organisationHasTeleAddress = false;
		children.Create(n, XPathNodeType.Element);
		// Same scan as above, but looking for a TeleAddress anywhere under an Organisation child.
		while (!organisationHasTeleAddress && children.MoveNext()) {
			if (!string.Equals(children.Current.LocalName, "Organisation")) {
				continue;
			}
			descendants.Create(children.Current, m.GetTypeFilter(XPathNodeType.Element), false);
			while (descendants.MoveNext()) {
				if (string.Equals(descendants.Current.LocalName, "TeleAddress")) {
					organisationHasTeleAddress = true;
					break;
				}
			}
		}
		if (!organisationHasTeleAddress) {
			// Only TeleAddress elements directly inside a TeleCom child reach amo; TeleAddress
			// elements at other depths are not used here.
			NodeKindContentIterator teleAddresses = default(NodeKindContentIterator);
			children.Create(n, XPathNodeType.Element);
			while (children.MoveNext()) {
				if (!string.Equals(children.Current.LocalName, "TeleCom")) {
					continue;
				}
				teleAddresses.Create(children.Current, XPathNodeType.Element);
				while (teleAddresses.MoveNext()) {
					if (string.Equals(teleAddresses.Current.LocalName, "TeleAddress")) {
						amo(m, teleAddresses.Current);
					}
				}
			}
		}
		// Organisation children are rendered last, after this organisation's div, address and tele
		// address output.
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (string.Equals(children.Current.LocalName, "Organisation")) {
				ami(m, children.Current);
			}
		}
	}
	/// <summary>
	/// Writes one div with the person's names and each shown Ident. After the div is closed, it
	/// hands selected children to aqo and TeleCom children to amn.
	/// </summary>
	private static void ane(XmlQueryRuntime m, XPathNavigator n) {
		XmlQueryOutput output = m.Output;
		NodeKindContentIterator children = default(NodeKindContentIterator);
		string givenName = null;
		string middleName = null;
		string familyName = null;
		children.Create(n, XPathNodeType.Element);
		// Keeps the first GivenName, MiddleName and FamilyName; a repeated one fails its null
		// check and is ignored.
		while (children.MoveNext()) {
			string localName = children.Current.LocalName;
			if (givenName == null && string.Equals(localName, "GivenName")) {
				givenName = children.Current.Value;
			}
			else if (middleName == null && string.Equals(localName, "MiddleName")) {
				middleName = children.Current.Value;
			}
			else if (familyName == null && string.Equals(localName, "FamilyName")) {
				familyName = children.Current.Value;
			}
		}
		output.WriteStartElementLocalName("div");
		// Element content is started here only when a given name exists; the later parts use the
		// checked WriteString and WriteStartElementLocalName calls, not the Unchecked ones.
		if (givenName != null) {
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(givenName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		if (middleName != null) {
			output.WriteString(middleName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		if (familyName != null) {
			output.WriteString(familyName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		NodeKindContentIterator idents = default(NodeKindContentIterator);
		NodeKindContentIterator identParts = default(NodeKindContentIterator);
		// typeId is reused; SyncToNavigator repositions it on each TypeId child so MoveToAttribute
		// can move it without disturbing the identParts iterator.
		XPathNavigator typeId = null;
		idents.Create(n, XPathNodeType.Element);
		while (idents.MoveNext()) {
			if (!string.Equals(idents.Current.LocalName, "Ident")) {
				continue;
			}
			// An Ident is skipped entirely when any of its TypeId children has the attribute named
			// by atomized names 10/1 equal to the literal XXX.
			bool hidden = false;
			identParts.Create(idents.Current, XPathNodeType.Element);
			while (identParts.MoveNext()) {
				if (string.Equals(identParts.Current.LocalName, "TypeId")) {
					typeId = XmlQueryRuntime.SyncToNavigator(typeId, identParts.Current);
					if (typeId.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)) && string.Equals(typeId.Value, "XXX")) {
						hidden = true;
						break;
					}
				}
			}
			if (hidden) {
				continue;
			}
			output.WriteStartElementLocalName("b");
			output.StartElementContentUnchecked();
			// The label comes from the first TypeId child that has that attribute; if none has it,
			// an empty label followed by the colon is still written.
			string typeName = "";
			identParts.Create(idents.Current, XPathNodeType.Element);
			while (identParts.MoveNext()) {
				if (string.Equals(identParts.Current.LocalName, "TypeId")) {
					typeId = XmlQueryRuntime.SyncToNavigator(typeId, identParts.Current);
					if (typeId.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
						typeName = typeId.Value;
						break;
					}
				}
			}
			output.WriteStringUnchecked(typeName);
			output.WriteStringUnchecked(":\u00A0\n          ");
			output.WriteEndElement();
			// Only the first Id child is used; a missing Id gives an empty string, so both halves
			// below are empty.
			string id = "";
			identParts.Create(idents.Current, XPathNodeType.Element);
			while (identParts.MoveNext()) {
				if (string.Equals(identParts.Current.LocalName, "Id")) {
					id = identParts.Current.Value;
					break;
				}
			}
			// XPath substring is 1-based. For id ABCDEFGHIJK, this writes ABCDEF (characters 1 to
			// 6), and the call after the nbsp writes GHIJK (character 7 onward).
			output.WriteStringUnchecked(XsltFunctions.Substring(id, 1.0, 6.0));
			output.WriteStringUnchecked("\u00A0\n          ");
			output.WriteStringUnchecked(XsltFunctions.Substring(id, 7.0));
			output.WriteStringUnchecked("\u00A0\n        ");
		}
		output.WriteEndElement();
		// These run after the div is closed, so whatever aqo and amn write follows the div rather
		// than sitting inside it.
		ElementContentIterator applied = default(ElementContentIterator);
		applied.Create(n, m.GetAtomizedName(77), m.GetAtomizedName(21));
		while (applied.MoveNext()) {
			aqo(m, applied.Current);
		}
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (string.Equals(children.Current.LocalName, "TeleCom")) {
				amn(m, children.Current);
			}
		}
	}
	private static void anf(XmlQueryRuntime m, XPathNavigator n) {
		amj(m, n);
	}
	/// <summary>
	/// Writes a div with the professional type and role to patient, then the names, and passes
	/// TeleCom children to amn after the div is closed.
	/// </summary>
	private static void ang(XmlQueryRuntime m, XPathNavigator n) {
		XmlQueryOutput output = m.Output;
		NodeKindContentIterator children = default(NodeKindContentIterator);
		XPathNavigator attribute = null;
		output.WriteStartElementLocalName("div");
		bool hasProfessionalType = false;
		string professionalType = null;
		children.Create(n, XPathNodeType.Element);
		// The flag is set for any TypeHealthcareProfessional child, but the loop only stops at one
		// that has the attribute. If the first lacks it and the second has it, the value comes
		// from the second.
		while (children.MoveNext()) {
			if (!string.Equals(children.Current.LocalName, "TypeHealthcareProfessional")) {
				continue;
			}
			hasProfessionalType = true;
			attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
			if (attribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
				professionalType = attribute.Value;
				break;
			}
		}
		// When such children exist but none carries the attribute, each one is handed to aki
		// instead of writing a value.
		if (hasProfessionalType) {
			if (professionalType != null) {
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked(professionalType);
			}
			else {
				children.Create(n, XPathNodeType.Element);
				while (children.MoveNext()) {
					if (string.Equals(children.Current.LocalName, "TypeHealthcareProfessional")) {
						aki(m, children.Current);
					}
				}
			}
			output.WriteString("\u00A0\n      ");
		}
		bool hasRole = false;
		string role = null;
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (!string.Equals(children.Current.LocalName, "RoleToPatient")) {
				continue;
			}
			hasRole = true;
			attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
			if (attribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
				role = attribute.Value;
				break;
			}
		}
		// The joining text is written only when both a type and a role are present, so a lone type
		// or lone role stands alone.
		if (hasProfessionalType && hasRole) {
			output.WriteString("\n        og\u00A0\n      ");
		}
		// Role follows the same rule as the type: the attribute value if some RoleToPatient has
		// it, else each RoleToPatient goes to akh.
		if (hasRole) {
			if (role != null) {
				output.WriteString(role);
			}
			else {
				children.Create(n, XPathNodeType.Element);
				while (children.MoveNext()) {
					if (string.Equals(children.Current.LocalName, "RoleToPatient")) {
						akh(m, children.Current);
					}
				}
			}
			output.WriteString("\u00A0\n      ");
		}
		string givenName = null;
		string middleName = null;
		string familyName = null;
		// Names use the same first-occurrence rule as in ane; each is followed by a non-breaking
		// space.
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			string localName = children.Current.LocalName;
			if (givenName == null && string.Equals(localName, "GivenName")) {
				givenName = children.Current.Value;
			}
			else if (middleName == null && string.Equals(localName, "MiddleName")) {
				middleName = children.Current.Value;
			}
			else if (familyName == null && string.Equals(localName, "FamilyName")) {
				familyName = children.Current.Value;
			}
		}
		if (givenName != null) {
			output.WriteString(givenName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		if (middleName != null) {
			output.WriteString(middleName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		if (familyName != null) {
			output.WriteString(familyName);
			output.WriteStringUnchecked("\u00A0\n      ");
		}
		output.WriteEndElement();
		// TeleCom children are rendered after the div is closed, outside it.
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (string.Equals(children.Current.LocalName, "TeleCom")) {
				amn(m, children.Current);
			}
		}
	}
	/// <summary>
	/// Renders an address as a NoPrint heading div with a bold label, then divs for street, postal
	/// code with city, county and country, separated by NoPrint comma divs.
	/// </summary>
	private static void anh(XmlQueryRuntime m, XPathNavigator n) {
		XmlQueryOutput output = m.Output;
		NodeKindContentIterator children = default(NodeKindContentIterator);
		XPathNavigator attribute = null;
		output.WriteStartElementLocalName("div");
		output.WriteStartAttributeUnchecked("class");
		output.WriteStringUnchecked("NoPrint");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("\n      \u00A0\n      ");
		output.WriteStartElementLocalName("b");
		// The label is the attribute value of the first Type child that has it. Type children
		// without it go to akc, and with no Type child the fixed text Adresse is used.
		bool hasType = false;
		string typeName = null;
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (!string.Equals(children.Current.LocalName, "Type")) {
				continue;
			}
			hasType = true;
			attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
			if (attribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
				typeName = attribute.Value;
				break;
			}
		}
		if (hasType) {
			if (typeName != null) {
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked(typeName);
			}
			else {
				children.Create(n, XPathNodeType.Element);
				while (children.MoveNext()) {
					if (string.Equals(children.Current.LocalName, "Type")) {
						akc(m, children.Current);
					}
				}
			}
			output.WriteString(":\u00A0\n          ");
		}
		else {
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked("Adresse:\u00A0");
		}
		// Closes the b first, then the NoPrint heading div; the order matters because the b is
		// nested inside it.
		output.WriteEndElement();
		output.WriteEndElement();
		string streetAddress = null;
		string postalCode = null;
		string city = null;
		bool hasCounty = false;
		string countyName = null;
		bool hasCountry = false;
		string countryName = null;
		// Street, postal code and city keep their first element value. County and Country set
		// their flag on any occurrence and take the name from the first one with the attribute, so
		// a County lacking it still yields an empty county div.
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			string localName = children.Current.LocalName;
			if (streetAddress == null && string.Equals(localName, "StreetAdr")) {
				streetAddress = children.Current.Value;
			}
			else if (postalCode == null && string.Equals(localName, "PostalCode")) {
				postalCode = children.Current.Value;
			}
			else if (city == null && string.Equals(localName, "City")) {
				city = children.Current.Value;
			}
			else if (string.Equals(localName, "County")) {
				hasCounty = true;
				if (countyName == null) {
					attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
					if (attribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
						countyName = attribute.Value;
					}
				}
			}
			else if (string.Equals(localName, "Country")) {
				hasCountry = true;
				if (countryName == null) {
					attribute = XmlQueryRuntime.SyncToNavigator(attribute, children.Current);
					if (attribute.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
						countryName = attribute.Value;
					}
				}
			}
		}
		if (streetAddress != null) {
			output.WriteStartElementLocalName("div");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(streetAddress);
			output.WriteEndElement();
		}
		// The comma div before the postal line appears only when a street line was written.
		if (postalCode != null || city != null) {
			if (streetAddress != null) {
				output.WriteStartElementLocalName("div");
				output.WriteStartAttributeUnchecked("class");
				output.WriteStringUnchecked("NoPrint");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStringUnchecked(",\u00A0");
				output.WriteEndElement();
			}
			output.WriteStartElementLocalName("div");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(postalCode ?? "");
			output.WriteStringUnchecked("\u00A0\n        ");
			output.WriteStringUnchecked(city ?? "");
			// Only the last part ends with a non-breaking space. With PostalCode 1234 and City
			// Town and no County or Country, this div ends with nbsp; if a county follows, the
			// county div carries it instead.
			if (!hasCounty && !hasCountry) {
				output.WriteStringUnchecked("\u00A0");
			}
			output.WriteEndElement();
		}
		if (hasCounty) {
			output.WriteStartElementLocalName("div");
			output.WriteStartAttributeUnchecked("class");
			output.WriteStringUnchecked("NoPrint");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(",\u00A0");
			output.WriteEndElement();
			output.WriteStartElementLocalName("div");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(countyName ?? "");
			// The county div gets the trailing non-breaking space only when no country div
			// follows.
			if (!hasCountry) {
				output.WriteStringUnchecked("\u00A0");
			}
			output.WriteEndElement();
		}
		// The country div is always last when present, so it always ends with a non-breaking space
		// and line indentation.
		if (hasCountry) {
			output.WriteStartElementLocalName("div");
			output.WriteStartAttributeUnchecked("class");
			output.WriteStringUnchecked("NoPrint");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(",\u00A0");
			output.WriteEndElement();
			output.WriteStartElementLocalName("div");
			output.StartElementContentUnchecked();
			output.WriteStringUnchecked(countryName ?? "");
			output.WriteStringUnchecked("\u00A0\n      ");
			output.WriteEndElement();
		}
	}
	/// <summary>
	/// Passes each direct TeleAddress child of n to amo in document order; other children are
	/// ignored.
	/// </summary>
	private static void ani(XmlQueryRuntime m, XPathNavigator n) {
		NodeKindContentIterator children = default(NodeKindContentIterator);
		children.Create(n, XPathNodeType.Element);
		while (children.MoveNext()) {
			if (string.Equals(children.Current.LocalName, "TeleAddress")) {
				amo(m, children.Current);
			}
		}
	}
}
