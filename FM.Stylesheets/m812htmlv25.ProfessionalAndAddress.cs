public static partial class m812htmlv25 {

    /// <summary>
    /// awj writes one div holding a person's name line, built from the element children of n, and
    /// then emits the TeleCom children after that div closes. Each part is found by a fresh scan of
    /// the children. As a result, the output order is professional type, role, given name, middle
    /// name and family name, whatever order the source elements come in.
    /// </summary>
    private static void awj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
      output.WriteStartElementLocalName("div");

      // hasProfessional records that at least one TypeHealthcareProfessional child exists.
      // professionalHasAttribute records that one of them carries the attribute named by atomized
      // names 36 and 1. The scan stops at the first child with that attribute, so
      // professionalAttribute is left on that attribute for the write below.
      bool hasProfessional = false;
      bool professionalHasAttribute = false;
      System.Xml.XPath.XPathNavigator professionalAttribute = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator professionals = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      professionals.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (professionals.MoveNext()) {
        if (string.Equals(professionals.Current.LocalName, "TypeHealthcareProfessional")) {
          hasProfessional = true;
          professionalAttribute = SyncToNavigator(professionalAttribute, professionals.Current);
          // A TypeHealthcareProfessional child without the attribute does not stop the scan. The
          // loop goes on to later children of the same name, so any one of them can supply the
          // value.
          if (professionalAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            professionalHasAttribute = true;
            break;
          }
        }
      }
      if (hasProfessional) {
        // Only one attribute value is written, the first one found. The template branch below
        // passes every TypeHealthcareProfessional child to atj, in document order.
        if (professionalHasAttribute) {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked(professionalAttribute.Value);
        } else {
          System.Xml.Xsl.Runtime.NodeKindContentIterator professionalTemplates = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
          professionalTemplates.Create(n, System.Xml.XPath.XPathNodeType.Element);
          while (professionalTemplates.MoveNext()) {
            if (string.Equals(professionalTemplates.Current.LocalName, "TypeHealthcareProfessional")) {
              atj(m, professionalTemplates.Current);
            }
          }
        }
        // A trailing no-break space, newline and indent separate the professional part from what
        // follows. They are written only when that part exists.
        output.WriteString("\u00A0\n      ");
      }

      // This is the same two-flag scan as above, for RoleToPatient children. It uses the same
      // attribute names, 36 and 1.
      bool hasRole = false;
      bool roleHasAttribute = false;
      System.Xml.XPath.XPathNavigator roleAttribute = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator roles = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      roles.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (roles.MoveNext()) {
        if (string.Equals(roles.Current.LocalName, "RoleToPatient")) {
          hasRole = true;
          roleAttribute = SyncToNavigator(roleAttribute, roles.Current);
          if (roleAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            roleHasAttribute = true;
            break;
          }
        }
      }
      // The joining text "og" is written only when both parts exist. If there is a professional
      // with no role, or a role with no professional, nothing joins them.
      if (hasProfessional && hasRole) {
        output.WriteString("\n        og\u00A0\n      ");
      }
      if (hasRole) {
        // If no RoleToPatient child carries the attribute, each RoleToPatient child is passed to
        // ati in document order.
        if (roleHasAttribute) {
          output.WriteString(roleAttribute.Value);
        } else {
          System.Xml.Xsl.Runtime.NodeKindContentIterator roleTemplates = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
          roleTemplates.Create(n, System.Xml.XPath.XPathNodeType.Element);
          while (roleTemplates.MoveNext()) {
            if (string.Equals(roleTemplates.Current.LocalName, "RoleToPatient")) {
              ati(m, roleTemplates.Current);
            }
          }
        }
        output.WriteString("\u00A0\n      ");
      }

      // Only the first GivenName child is used, through its XPathNavigator.Value, which joins all
      // descendant text. An empty GivenName still yields "" rather than null, so the no-break
      // space separator is still written for it.
      string givenName = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator givenNames = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      givenNames.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (givenNames.MoveNext()) {
        if (string.Equals(givenNames.Current.LocalName, "GivenName")) {
          givenName = givenNames.Current.Value;
          break;
        }
      }
      if (givenName != null) {
        output.WriteString(givenName);
        output.WriteStringUnchecked("\u00A0\n      ");
      }

      // MiddleName follows the same first-match rule as GivenName. A missing element writes
      // nothing at all, not even the separator.
      string middleName = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator middleNames = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      middleNames.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (middleNames.MoveNext()) {
        if (string.Equals(middleNames.Current.LocalName, "MiddleName")) {
          middleName = middleNames.Current.Value;
          break;
        }
      }
      if (middleName != null) {
        output.WriteString(middleName);
        output.WriteStringUnchecked("\u00A0\n      ");
      }

      // FamilyName follows the same first-match rule. It keeps the trailing separator even though
      // it is the last part of the name line.
      string familyName = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator familyNames = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      familyNames.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (familyNames.MoveNext()) {
        if (string.Equals(familyNames.Current.LocalName, "FamilyName")) {
          familyName = familyNames.Current.Value;
          break;
        }
      }
      if (familyName != null) {
        output.WriteString(familyName);
        output.WriteStringUnchecked("\u00A0\n      ");
      }

      // The name div closes before the TeleCom loop. The output of atf for each TeleCom child
      // therefore lands after the div as a sibling, not inside it.
      output.WriteEndElement();
      System.Xml.Xsl.Runtime.NodeKindContentIterator teleComs = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      teleComs.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (teleComs.MoveNext()) {
        if (string.Equals(teleComs.Current.LocalName, "TeleCom")) {
          atf(m, teleComs.Current);
        }
      }
    }

    /// <summary>
    /// awk writes an address block for n. It starts with a NoPrint div holding a bold heading, then
    /// writes separate divs for the street, the postal code with the city, the county and the
    /// country. Each of those after the first is preceded by a NoPrint div holding a comma and a
    /// no-break space. One child scan collects the street, postal code and city values and flags
    /// whether County and Country exist. Those two get their own scans later, because their text
    /// comes from an attribute.
    /// </summary>
    private static void awk(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
      output.WriteStartElementLocalName("div");
      output.WriteStartAttributeUnchecked("class");
      output.WriteStringUnchecked("NoPrint");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStringUnchecked("\n      \u00A0\n      ");
      output.WriteStartElementLocalName("b");

      bool hasType = false;
      bool typeHasAttribute = false;
      System.Xml.XPath.XPathNavigator typeAttribute = null;
      System.Xml.Xsl.Runtime.NodeKindContentIterator types = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      types.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (types.MoveNext()) {
        if (string.Equals(types.Current.LocalName, "Type")) {
          hasType = true;
          typeAttribute = SyncToNavigator(typeAttribute, types.Current);
          if (typeAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            typeHasAttribute = true;
            break;
          }
        }
      }
      // With no Type child, the heading is the fixed text "Adresse:" plus a no-break space.
      // Otherwise it is the attribute value of the first Type child that has one. If no Type child
      // has the attribute, each Type child is passed to ath, followed by a colon.
      if (!hasType) {
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Adresse:\u00A0");
      } else {
        if (typeHasAttribute) {
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked(typeAttribute.Value);
        } else {
          System.Xml.Xsl.Runtime.NodeKindContentIterator typeTemplates = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
          typeTemplates.Create(n, System.Xml.XPath.XPathNodeType.Element);
          while (typeTemplates.MoveNext()) {
            if (string.Equals(typeTemplates.Current.LocalName, "Type")) {
              ath(m, typeTemplates.Current);
            }
          }
        }
        output.WriteString(":\u00A0\n          ");
      }
      // The two end-element calls close the bold element and then the NoPrint div, so the heading
      // stands as its own block before the address lines.
      output.WriteEndElement();
      output.WriteEndElement();

      // The null checks keep the first StreetAdr, PostalCode and City values. A later duplicate
      // fails its check, and the rest of the chain does not match its name, so it is ignored.
      // County and Country only set flags here.
      string street = null;
      string postalCode = null;
      string city = null;
      bool hasCounty = false;
      bool hasCountry = false;
      System.Xml.Xsl.Runtime.NodeKindContentIterator parts = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      parts.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (parts.MoveNext()) {
        string localName = parts.Current.LocalName;
        if (street == null && string.Equals(localName, "StreetAdr")) {
          street = parts.Current.Value;
        } else if (postalCode == null && string.Equals(localName, "PostalCode")) {
          postalCode = parts.Current.Value;
        } else if (city == null && string.Equals(localName, "City")) {
          city = parts.Current.Value;
        } else if (string.Equals(localName, "County")) {
          hasCounty = true;
        } else if (string.Equals(localName, "Country")) {
          hasCountry = true;
        }
      }

      if (street != null) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked(street);
        output.WriteEndElement();
      }

      // The postal/city div is written when either value is present, and the missing one becomes
      // "". For example, with only City "X", the div holds a no-break space, a newline and then
      // "X". The comma separator is written before it only if a street div was written.
      if (postalCode != null || city != null) {
        if (street != null) {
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
        // The trailing no-break space goes only on the last line of the block. It is written here
        // only when neither a County line nor a Country line follows.
        if (!hasCounty && !hasCountry) {
          output.WriteStringUnchecked("\u00A0");
        }
        output.WriteEndElement();
      }

      // The county separator is written whenever a County child exists, whether or not a street or
      // postal line precedes it.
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
        // The county text is the attribute named by 36 and 1 on the first County child that has
        // it. If no County child has it, county stays "" and an empty div is written.
        string county = "";
        System.Xml.XPath.XPathNavigator countyAttribute = null;
        System.Xml.Xsl.Runtime.NodeKindContentIterator counties = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
        counties.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (counties.MoveNext()) {
          if (string.Equals(counties.Current.LocalName, "County")) {
            countyAttribute = SyncToNavigator(countyAttribute, counties.Current);
            if (countyAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              county = countyAttribute.Value;
              break;
            }
          }
        }
        output.WriteStringUnchecked(county);
        // The county line gets the trailing no-break space only when no Country line follows it.
        if (!hasCountry) {
          output.WriteStringUnchecked("\u00A0");
        }
        output.WriteEndElement();
      }

      // The country line always comes last when present. It always ends with a no-break space, a
      // newline and an indent.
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
        string country = "";
        System.Xml.XPath.XPathNavigator countryAttribute = null;
        System.Xml.Xsl.Runtime.NodeKindContentIterator countries = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
        countries.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (countries.MoveNext()) {
          if (string.Equals(countries.Current.LocalName, "Country")) {
            countryAttribute = SyncToNavigator(countryAttribute, countries.Current);
            if (countryAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              country = countryAttribute.Value;
              break;
            }
          }
        }
        output.WriteStringUnchecked(country);
        output.WriteStringUnchecked("\u00A0\n      ");
        output.WriteEndElement();
      }
    }

    /// <summary>
    /// awl writes nothing of its own. It passes each TeleAddress element child of n to atg, in
    /// document order.
    /// </summary>
    private static void awl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.NodeKindContentIterator teleAddresses = new System.Xml.Xsl.Runtime.NodeKindContentIterator();
      teleAddresses.Create(n, System.Xml.XPath.XPathNodeType.Element);
      while (teleAddresses.MoveNext()) {
        if (string.Equals(teleAddresses.Current.LocalName, "TeleAddress")) {
          atg(m, teleAddresses.Current);
        }
      }
    }

    /// <summary>
    /// awm writes one div for a single address element n. The bold label is chosen from the prefix
    /// of the attribute named by atomized names 34 and 1.
    /// </summary>
    private static void awm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
      System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
      System.Xml.XPath.XPathNavigator addressAttribute = null;
      addressAttribute = SyncToNavigator(addressAttribute, n);
      // A missing attribute gives "". That value matches none of the prefixes, so control reaches
      // the sibling-based fallbacks below.
      string address = addressAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? addressAttribute.Value : "";

      // For tel: and callto:, only the text after the first colon is shown. For example,
      // "tel:12345" gives "12345" and "callto:abc" gives "abc".
      if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "tel:") || System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "callto:")) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Telefon:");
        output.WriteEndElementUnchecked("b");
        output.WriteStringUnchecked("\u00A0");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
        output.WriteStringUnchecked("\u00A0\n        ");
        output.WriteEndElement();
      } else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "fax:")) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Fax:");
        output.WriteEndElementUnchecked("b");
        output.WriteStringUnchecked("\u00A0");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
        output.WriteStringUnchecked("\u00A0\n        ");
        output.WriteEndElement();
      } else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "mailto:")) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("e-post:");
        output.WriteEndElementUnchecked("b");
        output.WriteStringUnchecked("\u00A0");
        output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
        output.WriteStringUnchecked("\u00A0\n        ");
        output.WriteEndElement();
      } else if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(address, "http:")) {
        output.WriteStartElementLocalName("div");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("b");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Web:");
        output.WriteEndElementUnchecked("b");
        output.WriteStringUnchecked("\u00A0");
        output.WriteStringUnchecked(address);
        output.WriteStringUnchecked("\u00A0\n        ");
        output.WriteEndElement();
      } else {
        // The label comes from the first preceding element sibling that carries the attribute
        // named by 36 and 1. This iterator runs in document order, so that sibling is the earliest
        // one, not the nearest. The full address is written unchanged after the label.
        string siblingLabel = null;
        System.Xml.XPath.XPathNavigator labelAttribute = null;
        System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator labelSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
        labelSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
        while (labelSiblings.MoveNext()) {
          labelAttribute = SyncToNavigator(labelAttribute, labelSiblings.Current);
          if (labelAttribute.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            siblingLabel = labelAttribute.Value;
            break;
          }
        }

        if (siblingLabel != null) {
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();
          output.WriteStartElementUnchecked("b");
          output.StartElementContentUnchecked();
          output.WriteStringUnchecked(siblingLabel);
          output.WriteStringUnchecked(":\n          ");
          output.WriteEndElementUnchecked("b");
          output.WriteStringUnchecked("\u00A0");
          output.WriteStringUnchecked(address);
          output.WriteEndElement();
        } else {
          // This branch is reached only when no preceding sibling supplied a label. It checks
          // whether any preceding element sibling carries the address attribute named by 34 and 1.
          bool siblingHasAddress = false;
          System.Xml.XPath.XPathNavigator siblingAttribute = null;
          System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator addressSiblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
          addressSiblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
          while (addressSiblings.MoveNext()) {
            siblingAttribute = SyncToNavigator(siblingAttribute, addressSiblings.Current);
            if (siblingAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
              siblingHasAddress = true;
              break;
            }
          }

          if (siblingHasAddress) {
            output.WriteStartElementLocalName("div");
            output.WriteStartElementLocalName("b");
            // When such a sibling exists, every preceding element sibling is passed to atk. A
            // colon and a newline are written after each, inside the bold element, and then the
            // full address follows.
            System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator siblings = new System.Xml.Xsl.Runtime.PrecedingSiblingDocOrderIterator();
            siblings.Create(n, m.GetTypeFilter(System.Xml.XPath.XPathNodeType.Element));
            while (siblings.MoveNext()) {
              atk(m, siblings.Current);
              output.WriteString(":\n            ");
            }
            output.WriteEndElement();
            output.WriteStringUnchecked("\u00A0\n          ");
            output.WriteStringUnchecked(address);
            output.WriteEndElement();
          } else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(address, ":")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontakt:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(address, ":"));
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
          } else {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kontakt:");
            output.WriteEndElementUnchecked("b");
            output.WriteStringUnchecked("\u00A0");
            output.WriteStringUnchecked(address);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
          }
        }
      }
    }
}
