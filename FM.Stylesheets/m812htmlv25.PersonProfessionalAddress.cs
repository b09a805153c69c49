/*
 * Renders parts of a person or healthcare-professional record as HTML through the XmlQueryOutput
 * of the XmlQueryRuntime passed in. Each method takes a context navigator, finds child elements by
 * local name only, and writes div, b, attribute and text events in document order. One method
 * writes names and an identifier list, one writes a professional's type, role and names, one
 * writes a postal address, and two only hand child nodes to other methods of the class. Each
 * optional field is read in two passes: a first scan of the element children tests that it exists,
 * and a second scan fetches the first match's text or a named attribute, whose names come from the
 * runtime's atomized-name table by index. Each start element is closed with WriteEndElement before
 * any content that belongs outside it is written.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

static public partial class m812htmlv25 {

    /// <summary>
    /// Writes one div holding the given, middle and family names and the non-excluded identifiers
    /// of the context node. After that div is closed, it hands some children to bdl and every
    /// TeleCom child to atf. Each name part is optional, and only the first child with that local
    /// name is used. Namespaces are not compared in these local-name tests.
    /// </summary>
    private static void avk(XmlQueryRuntime m, XPathNavigator n) {
        // These navigators are used for attribute lookups on TypeId children. Each SyncToNavigator
        // result is stored back, so later iterations pass the same object in rather than null.
        XPathNavigator excludeNav = null;
        XPathNavigator codeNav = null;

        // Output Method
        XmlQueryOutput output = m.Output;
        
        // Create Element: div
        output.WriteStartElementLocalName("div");
        
        // Value Of
        bool hasGivenName = false;
        // Existence test: scans the element children of the context node and stops at the first
        // whose local name is GivenName. The value itself is fetched by a second scan below.
        NodeKindContentIterator givenNameTest = new NodeKindContentIterator();
        givenNameTest.Create(n, XPathNodeType.Element);
        while (givenNameTest.MoveNext()) {
          if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
            hasGivenName = true;
            break;
          }
        }
        if (hasGivenName) {
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // The empty default is never kept here, because the test above guarantees the loop finds
          // a GivenName child. For an element, XPathNavigator.Value is the concatenated text of
          // the element and all its descendants.
          string givenName = "";
          NodeKindContentIterator givenNameIter = new NodeKindContentIterator();
          givenNameIter.Create(n, XPathNodeType.Element);
          while (givenNameIter.MoveNext()) {
            if (string.Equals(givenNameIter.Current.LocalName, "GivenName")) {
              givenName = givenNameIter.Current.Value;
              break;
            }
          }
          output.WriteStringUnchecked(givenName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }

        // Value Of
        bool hasMiddleName = false;
        // Same two-pass, first-match rule as for GivenName, applied to MiddleName.
        NodeKindContentIterator middleNameTest = new NodeKindContentIterator();
        middleNameTest.Create(n, XPathNodeType.Element);
        while (middleNameTest.MoveNext()) {
          if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
            hasMiddleName = true;
            break;
          }
        }
        if (hasMiddleName) {
          string middleName = "";
          NodeKindContentIterator middleNameIter = new NodeKindContentIterator();
          middleNameIter.Create(n, XPathNodeType.Element);
          while (middleNameIter.MoveNext()) {
            if (string.Equals(middleNameIter.Current.LocalName, "MiddleName")) {
              middleName = middleNameIter.Current.Value;
              break;
            }
          }
          output.WriteString(middleName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }

        // Value Of
        bool hasFamilyName = false;
        // Same two-pass, first-match rule, applied to FamilyName.
        NodeKindContentIterator familyNameTest = new NodeKindContentIterator();
        familyNameTest.Create(n, XPathNodeType.Element);
        while (familyNameTest.MoveNext()) {
          if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
            hasFamilyName = true;
            break;
          }
        }
        if (hasFamilyName) {
          string familyName = "";
          NodeKindContentIterator familyNameIter = new NodeKindContentIterator();
          familyNameIter.Create(n, XPathNodeType.Element);
          while (familyNameIter.MoveNext()) {
            if (string.Equals(familyNameIter.Current.LocalName, "FamilyName")) {
              familyName = familyNameIter.Current.Value;
              break;
            }
          }
          output.WriteString(familyName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        // For Each
        NodeKindContentIterator identIter = new NodeKindContentIterator();
        identIter.Create(n, XPathNodeType.Element);
        while (identIter.MoveNext()) {
          if (!string.Equals(identIter.Current.LocalName, "Ident")) continue;

          // An Ident is excluded when any of its TypeId children carries the attribute named by
          // atomized indexes 34 and 1 with the exact value XXX. TypeId children that lack the
          // attribute, or have another value, do not exclude it, and the scan goes on to the next
          // TypeId.
          bool excluded = false;
          NodeKindContentIterator excludeIter = new NodeKindContentIterator();
          excludeIter.Create(identIter.Current, XPathNodeType.Element);
          while (excludeIter.MoveNext()) {
            if (string.Equals(excludeIter.Current.LocalName, "TypeId")) {
              // The attribute move is made on excludeNav, which SyncToNavigator sets from the
              // current TypeId. It is not made on excludeIter.Current directly.
              excludeNav = SyncToNavigator(excludeNav, excludeIter.Current);
              if (excludeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(excludeNav.Value, "XXX")) {
                excluded = true;
                break;
              }
            }
          }
          // An excluded Ident writes nothing at all, neither the bold code nor the Id.
          if (excluded) continue;
            
          // Create Element: b
          output.WriteStartElementLocalName("b");
          
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // Value Of
          string code = "";
          NodeKindContentIterator codeIter = new NodeKindContentIterator();
          codeIter.Create(identIter.Current, XPathNodeType.Element);
          while (codeIter.MoveNext()) {
            if (string.Equals(codeIter.Current.LocalName, "TypeId")) {
              // Same navigator reuse as in the exclusion test, with a separate navigator variable.
              codeNav = SyncToNavigator(codeNav, codeIter.Current);
              if (codeNav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                code = codeNav.Value;
                break;
              }
            }
          }
          output.WriteStringUnchecked(code);
          
          // Text Node
          output.WriteStringUnchecked(":\u00A0\n          ");
          
          // Close Element: b
          output.WriteEndElement();
          
          // Value Of
          string firstId = "";
          NodeKindContentIterator firstIdIter = new NodeKindContentIterator();
          firstIdIter.Create(identIter.Current, XPathNodeType.Element);
          while (firstIdIter.MoveNext()) {
            if (string.Equals(firstIdIter.Current.LocalName, "Id")) {
              firstId = firstIdIter.Current.Value;
              break;
            }
          }
          // An Id of six characters or fewer is printed whole here and leaves the second piece
          // empty. A missing Id leaves both pieces empty, but the separators are still written.
          output.WriteStringUnchecked(XsltFunctions.Substring(firstId, 1.0, 6.0));
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n          ");
          
          // Value Of
          string restId = "";
          // The second scan re-fetches the value of the same first Id child.
          NodeKindContentIterator restIdIter = new NodeKindContentIterator();
          restIdIter.Create(identIter.Current, XPathNodeType.Element);
          while (restIdIter.MoveNext()) {
            if (string.Equals(restIdIter.Current.LocalName, "Id")) {
              restId = restIdIter.Current.Value;
              break;
            }
          }
          // With one argument, Substring returns everything from position 7 to the end.
          output.WriteStringUnchecked(XsltFunctions.Substring(restId, 7.0));
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n        ");
        }
        
        // Close Element: div
        output.WriteEndElement();
        
        // Call Template
        ElementContentIterator elementIter = new ElementContentIterator();
        // Calls bdl for each child element that matches the local name and namespace at atomized
        // indexes 35 and 4. This pass runs before the TeleCom pass, so its output comes first.
        elementIter.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
        while (true) {
          if (! elementIter.MoveNext()) {
            break;
          }
          bdl(m, elementIter.Current);
        }
        
        // Apply Templates
        NodeKindContentIterator teleComIter = new NodeKindContentIterator();
        // Passes every TeleCom child to atf in document order and skips all other children.
        teleComIter.Create(n, XPathNodeType.Element);
        while (true) {
          if (! teleComIter.MoveNext()) {
            break;
          }
          if (string.Equals( teleComIter.Current.LocalName, "TeleCom")) atf(m, teleComIter.Current);
        }
    }

    /// <summary>
    /// Writes nothing itself. All output for the context node comes from atb, called with the same
    /// runtime and navigator.
    /// </summary>
    private static void avl(XmlQueryRuntime m, XPathNavigator n) {

      // Output Method
      XmlQueryOutput o0 = m.Output;
      
      atb(m, n);
    }

    /// <summary>
    /// Writes a div holding the professional type, a connector, the role towards the patient and
    /// the names, then hands each TeleCom child to atf after the div closes. Type and role each
    /// print either an attribute value or, when no child of that name has the attribute, whatever
    /// the applied method writes.
    /// </summary>
    private static void avm(XmlQueryRuntime m, XPathNavigator n) {
        // There is one pair of navigators per choice: the Test navigator serves the existence
        // check and the other serves the value fetch.
        XPathNavigator professionalTestNav = null;
        XPathNavigator professionalNav = null;
        XPathNavigator roleTestNav = null;
        XPathNavigator roleNav = null;

        // Output Method
        XmlQueryOutput output = m.Output;
        
        // Create Element: div
        output.WriteStartElementLocalName("div");
        
        // Choose
        bool hasProfessional = false;
        NodeKindContentIterator professionalTest = new NodeKindContentIterator();
        professionalTest.Create(n, XPathNodeType.Element);
        while (professionalTest.MoveNext()) {
          if (string.Equals(professionalTest.Current.LocalName, "TypeHealthcareProfessional")) {
            hasProfessional = true;
            break;
          }
        }
        if (hasProfessional) {
          // Chooses between two renderings. If any TypeHealthcareProfessional child has the
          // attribute named by atomized indexes 36 and 1, that attribute is printed; otherwise
          // each such child is handed to atj.
          bool hasProfessionalName = false;
          NodeKindContentIterator professionalNameTest = new NodeKindContentIterator();
          professionalNameTest.Create(n, XPathNodeType.Element);
          while (professionalNameTest.MoveNext()) {
            if (string.Equals(professionalNameTest.Current.LocalName, "TypeHealthcareProfessional")) {
              professionalTestNav = SyncToNavigator(professionalTestNav, professionalNameTest.Current);
              if (professionalTestNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                hasProfessionalName = true;
                break;
              }
            }
          }

          if (hasProfessionalName) {
            // Complete Start Tag
            output.StartElementContentUnchecked();
            
            // Value Of
            string professionalName = "";
            // The value comes from the first TypeHealthcareProfessional child that has the
            // attribute, which need not be the first such child overall.
            NodeKindContentIterator professionalIter = new NodeKindContentIterator();
            professionalIter.Create(n, XPathNodeType.Element);
            while (professionalIter.MoveNext()) {
              if (string.Equals(professionalIter.Current.LocalName, "TypeHealthcareProfessional")) {
                professionalNav = SyncToNavigator(professionalNav, professionalIter.Current);
                if (professionalNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                  professionalName = professionalNav.Value;
                  break;
                }
              }
            }
            output.WriteStringUnchecked(professionalName);
          }
          else {
            // Apply Templates
            NodeKindContentIterator professionalApply = new NodeKindContentIterator();
            professionalApply.Create(n, XPathNodeType.Element);
            while (professionalApply.MoveNext()) {
              // atj is applied to every TypeHealthcareProfessional child, not only the first.
              if (string.Equals(professionalApply.Current.LocalName, "TypeHealthcareProfessional")) atj(m, professionalApply.Current);
            }
          }

          // Text Node
          output.WriteString("\u00A0\n      ");
        }
        
        // If
        NodeKindContentIterator professionalCheck = new NodeKindContentIterator();
        // The connector text is written only when the context node has both a
        // TypeHealthcareProfessional child and a RoleToPatient child. The inner break and the
        // unconditional outer break make it appear at most once. The RoleToPatient scan runs over
        // the context node's children, not over the matched professional element.
        professionalCheck.Create(n, XPathNodeType.Element);
        while (professionalCheck.MoveNext()) {
          if (!string.Equals(professionalCheck.Current.LocalName, "TypeHealthcareProfessional")) continue;
          NodeKindContentIterator roleCheck = new NodeKindContentIterator();
          roleCheck.Create(n, XPathNodeType.Element);
          while (roleCheck.MoveNext()) {
            if (!string.Equals(roleCheck.Current.LocalName, "RoleToPatient")) continue;

            // Text Node
            output.WriteString("\n        og\u00A0\n      ");
            break;
          }
          break;
        }
        
        // Choose
        bool hasRole = false;
        NodeKindContentIterator roleTest = new NodeKindContentIterator();
        roleTest.Create(n, XPathNodeType.Element);
        while (roleTest.MoveNext()) {
          if (string.Equals(roleTest.Current.LocalName, "RoleToPatient")) {
            hasRole = true;
            break;
          }
        }
        if (hasRole) {
          // Same attribute-or-apply choice as for the professional type, applied to RoleToPatient
          // children with ati.
          bool hasRoleName = false;
          NodeKindContentIterator roleNameTest = new NodeKindContentIterator();
          roleNameTest.Create(n, XPathNodeType.Element);
          while (roleNameTest.MoveNext()) {
            if (string.Equals(roleNameTest.Current.LocalName, "RoleToPatient")) {
              roleTestNav = SyncToNavigator(roleTestNav, roleNameTest.Current);
              if (roleTestNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                hasRoleName = true;
                break;
              }
            }
          }

          if (hasRoleName) {
            // Value Of
            string roleName = "";
            // The first RoleToPatient child carrying the attribute supplies the printed value.
            NodeKindContentIterator roleIter = new NodeKindContentIterator();
            roleIter.Create(n, XPathNodeType.Element);
            while (roleIter.MoveNext()) {
              if (string.Equals(roleIter.Current.LocalName, "RoleToPatient")) {
                roleNav = SyncToNavigator(roleNav, roleIter.Current);
                if (roleNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                  roleName = roleNav.Value;
                  break;
                }
              }
            }
            output.WriteString(roleName);
          }
          else {
            // Apply Templates
            NodeKindContentIterator roleApply = new NodeKindContentIterator();
            roleApply.Create(n, XPathNodeType.Element);
            while (roleApply.MoveNext()) {
              // ati is applied to every RoleToPatient child when none of them has the attribute.
              if (string.Equals(roleApply.Current.LocalName, "RoleToPatient")) ati(m, roleApply.Current);
            }
          }

          // Text Node
          output.WriteString("\u00A0\n      ");
        }
        
        // Value Of
        bool hasGivenName = false;
        // Name parts follow the same first-match, two-pass rule as the name block of avk, with a
        // separator after each present part.
        NodeKindContentIterator givenNameTest = new NodeKindContentIterator();
        givenNameTest.Create(n, XPathNodeType.Element);
        while (givenNameTest.MoveNext()) {
          if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
            hasGivenName = true;
            break;
          }
        }
        if (hasGivenName) {
          string givenName = "";
          NodeKindContentIterator givenNameIter = new NodeKindContentIterator();
          givenNameIter.Create(n, XPathNodeType.Element);
          while (givenNameIter.MoveNext()) {
            if (string.Equals(givenNameIter.Current.LocalName, "GivenName")) {
              givenName = givenNameIter.Current.Value;
              break;
            }
          }
          output.WriteString(givenName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        // Value Of
        bool hasMiddleName = false;
        NodeKindContentIterator middleNameTest = new NodeKindContentIterator();
        middleNameTest.Create(n, XPathNodeType.Element);
        while (middleNameTest.MoveNext()) {
          if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
            hasMiddleName = true;
            break;
          }
        }
        if (hasMiddleName) {
          string middleName = "";
          NodeKindContentIterator middleNameIter = new NodeKindContentIterator();
          middleNameIter.Create(n, XPathNodeType.Element);
          while (middleNameIter.MoveNext()) {
            if (string.Equals(middleNameIter.Current.LocalName, "MiddleName")) {
              middleName = middleNameIter.Current.Value;
              break;
            }
          }
          output.WriteString(middleName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        // Value Of
        bool hasFamilyName = false;
        NodeKindContentIterator familyNameTest = new NodeKindContentIterator();
        familyNameTest.Create(n, XPathNodeType.Element);
        while (familyNameTest.MoveNext()) {
          if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
            hasFamilyName = true;
            break;
          }
        }
        if (hasFamilyName) {
          string familyName = "";
          NodeKindContentIterator familyNameIter = new NodeKindContentIterator();
          familyNameIter.Create(n, XPathNodeType.Element);
          while (familyNameIter.MoveNext()) {
            if (string.Equals(familyNameIter.Current.LocalName, "FamilyName")) {
              familyName = familyNameIter.Current.Value;
              break;
            }
          }
          output.WriteString(familyName);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");
        }
        
        // Close Element: div
        output.WriteEndElement();
        
        // Apply Templates
        NodeKindContentIterator teleComIter = new NodeKindContentIterator();
        // TeleCom children go to atf only after the div is closed, so their output is placed after
        // it.
        teleComIter.Create(n, XPathNodeType.Element);
        while (true) {
          if (! teleComIter.MoveNext()) {
            break;
          }
          if (string.Equals( teleComIter.Current.LocalName, "TeleCom")) atf(m, teleComIter.Current);
        }
    }

    /// <summary>
    /// Writes an address as a run of sibling divs: a NoPrint label div with a bold address type,
    /// then optional street, postal code and city, county and country divs. Comma separators sit in
    /// their own NoPrint divs, apart from the value divs. County and country print an attribute of
    /// those elements, while street, postal code and city print element text.
    /// </summary>
    private static void avn(XmlQueryRuntime m, XPathNavigator n) {
        // These navigators are used for attribute lookups on Type, County and Country children,
        // each kept for reuse through SyncToNavigator.
        XPathNavigator typeTestNav = null;
        XPathNavigator typeNav = null;
        XPathNavigator countyNav = null;
        XPathNavigator countryNav = null;

        // Output Method
        XmlQueryOutput output = m.Output;
        
        // Create Element: div
        output.WriteStartElementLocalName("div");
        
        // Complete Start Tag
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        
        // Text Node
        output.WriteStringUnchecked("\n      \u00A0\n      ");
        
        // Create Element: b
        output.WriteStartElementLocalName("b");
        
        // Choose
        bool hasType = false;
        // With no Type child, the label falls back to the fixed text Adresse plus a colon and a
        // non-breaking space. Otherwise it is the type's attribute or the output of ath.
        NodeKindContentIterator typeTest = new NodeKindContentIterator();
        typeTest.Create(n, XPathNodeType.Element);
        while (typeTest.MoveNext()) {
          if (string.Equals(typeTest.Current.LocalName, "Type")) {
            hasType = true;
            break;
          }
        }
        if (!hasType) {
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // Text Node
          output.WriteStringUnchecked("Adresse:\u00A0");
        }
        else {
          // When a Type child exists, the choice is whether any Type child has the attribute at
          // atomized indexes 36 and 1.
          bool hasTypeName = false;
          NodeKindContentIterator typeNameTest = new NodeKindContentIterator();
          typeNameTest.Create(n, XPathNodeType.Element);
          while (typeNameTest.MoveNext()) {
            if (string.Equals(typeNameTest.Current.LocalName, "Type")) {
              typeTestNav = SyncToNavigator(typeTestNav, typeNameTest.Current);
              if (typeTestNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                hasTypeName = true;
                break;
              }
            }
          }

          if (hasTypeName) {
            // Complete Start Tag
            output.StartElementContentUnchecked();
            
            // Value Of
            string typeName = "";
            // The first Type child carrying the attribute supplies the label.
            NodeKindContentIterator typeIter = new NodeKindContentIterator();
            typeIter.Create(n, XPathNodeType.Element);
            while (typeIter.MoveNext()) {
              if (string.Equals(typeIter.Current.LocalName, "Type")) {
                typeNav = SyncToNavigator(typeNav, typeIter.Current);
                if (typeNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                  typeName = typeNav.Value;
                  break;
                }
              }
            }
            output.WriteStringUnchecked(typeName);
          }
          else {
            // Apply Templates
            NodeKindContentIterator typeApply = new NodeKindContentIterator();
            typeApply.Create(n, XPathNodeType.Element);
            while (typeApply.MoveNext()) {
              // ath is applied to every Type child when none has the attribute.
              if (string.Equals(typeApply.Current.LocalName, "Type")) ath(m, typeApply.Current);
            }
          }

          // Text Node
          output.WriteString(":\u00A0\n          ");
        }

        // Close Element: b
        output.WriteEndElement();

        // Close Element: div
        output.WriteEndElement();
        
        // If
        bool hasStreetAdr = false;
        // A street div is written only when a StreetAdr child exists. It holds the text of the
        // first such child.
        NodeKindContentIterator streetAdrTest = new NodeKindContentIterator();
        streetAdrTest.Create(n, XPathNodeType.Element);
        while (streetAdrTest.MoveNext()) {
          if (string.Equals(streetAdrTest.Current.LocalName, "StreetAdr")) {
            hasStreetAdr = true;
            break;
          }
        }
        if (hasStreetAdr) {
          // Create Element: div
          output.WriteStartElementLocalName("div");
          output.StartElementContentUnchecked();
          
          // Value Of
          string streetAdr = "";
          NodeKindContentIterator streetAdrIter = new NodeKindContentIterator();
          streetAdrIter.Create(n, XPathNodeType.Element);
          while (streetAdrIter.MoveNext()) {
            if (string.Equals(streetAdrIter.Current.LocalName, "StreetAdr")) {
              streetAdr = streetAdrIter.Current.Value;
              break;
            }
          }
          output.WriteStringUnchecked(streetAdr);
          
          // Close Element: div
          output.WriteEndElement();
        }
        
        // If: PostalCode or City
        bool hasPostalCodeOrCity = false;
        // True when a PostalCode child exists or, failing that, a City child. The City scan is
        // skipped once PostalCode has been found.
        NodeKindContentIterator postalCodeTest = new NodeKindContentIterator();
        postalCodeTest.Create(n, XPathNodeType.Element);
        while (postalCodeTest.MoveNext()) {
          if (string.Equals(postalCodeTest.Current.LocalName, "PostalCode")) {
            hasPostalCodeOrCity = true;
            break;
          }
        }
        if (!hasPostalCodeOrCity) {
          NodeKindContentIterator cityTest = new NodeKindContentIterator();
          cityTest.Create(n, XPathNodeType.Element);
          while (cityTest.MoveNext()) {
            if (string.Equals(cityTest.Current.LocalName, "City")) {
              hasPostalCodeOrCity = true;
              break;
            }
          }
        }
        if (hasPostalCodeOrCity) {
          // If
          bool hasStreetAdrBefore = false;
          // A comma div is placed before the postal line only when a street line was written
          // above. StreetAdr is scanned again for this.
          NodeKindContentIterator streetAdrCheck = new NodeKindContentIterator();
          streetAdrCheck.Create(n, XPathNodeType.Element);
          while (streetAdrCheck.MoveNext()) {
            if (string.Equals(streetAdrCheck.Current.LocalName, "StreetAdr")) {
              hasStreetAdrBefore = true;
              break;
            }
          }
          if (hasStreetAdrBefore) {
            // Create Element: div
            output.WriteStartElementLocalName("div");
            
            // Complete Start Tag
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            
            // Text Node
            output.WriteStringUnchecked(",\u00A0");
            
            // Close Element: div
            output.WriteEndElement();
          }

          // Create Element: div
          output.WriteStartElementLocalName("div");
          
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // Value Of
          string postalCode = "";
          NodeKindContentIterator postalCodeIter = new NodeKindContentIterator();
          postalCodeIter.Create(n, XPathNodeType.Element);
          while (postalCodeIter.MoveNext()) {
            if (string.Equals(postalCodeIter.Current.LocalName, "PostalCode")) {
              postalCode = postalCodeIter.Current.Value;
              break;
            }
          }
          output.WriteStringUnchecked(postalCode);
          
          // Text Node
          output.WriteStringUnchecked("\u00A0\n        ");
          
          // Value Of
          string city = "";
          NodeKindContentIterator cityIter = new NodeKindContentIterator();
          cityIter.Create(n, XPathNodeType.Element);
          while (cityIter.MoveNext()) {
            if (string.Equals(cityIter.Current.LocalName, "City")) {
              city = cityIter.Current.Value;
              break;
            }
          }
          output.WriteStringUnchecked(city);
          
          // Choose
          bool hasCountyOrCountry = false;
          // A trailing non-breaking space is added only when neither a County nor a Country child
          // exists. Otherwise the comma div that follows supplies the separation.
          NodeKindContentIterator regionTest = new NodeKindContentIterator();
          regionTest.Create(n, XPathNodeType.Element);
          while (regionTest.MoveNext()) {
            if (string.Equals(regionTest.Current.LocalName, "County") || string.Equals(regionTest.Current.LocalName, "Country")) {
              hasCountyOrCountry = true;
              break;
            }
          }
          if (!hasCountyOrCountry) {
            // Text Node
            output.WriteStringUnchecked("\u00A0");
          }

          // Close Element: div
          output.WriteEndElement();
        }
        
        // Choose
        bool hasCounty = false;
        // The county block writes its comma div whenever a County child exists, even if no street
        // or postal line came before it.
        NodeKindContentIterator countyTest = new NodeKindContentIterator();
        countyTest.Create(n, XPathNodeType.Element);
        while (countyTest.MoveNext()) {
          if (string.Equals(countyTest.Current.LocalName, "County")) {
            hasCounty = true;
            break;
          }
        }
        if (hasCounty) {
          // Create Element: div
          output.WriteStartElementLocalName("div");
          
          // Complete Start Tag
          output.WriteStartAttributeUnchecked("class");
          output.WriteStringUnchecked("NoPrint");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          
          // Text Node
          output.WriteStringUnchecked(",\u00A0");
          
          // Close Element: div
          output.WriteEndElement();
          
          // Create Element: div
          output.WriteStartElementLocalName("div");
          
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // Value Of
          string countyName = "";
          // The county text is the attribute at indexes 36 and 1 of the first County child that
          // has it. If none has it, an empty value div is still written.
          NodeKindContentIterator countyIter = new NodeKindContentIterator();
          countyIter.Create(n, XPathNodeType.Element);
          while (countyIter.MoveNext()) {
            if (string.Equals(countyIter.Current.LocalName, "County")) {
              countyNav = SyncToNavigator(countyNav, countyIter.Current);
              if (countyNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                countyName = countyNav.Value;
                break;
              }
            }
          }
          output.WriteStringUnchecked(countyName);
          
          // Choose
          bool hasCountryAfterCounty = false;
          // A trailing non-breaking space is added only when no Country child follows.
          NodeKindContentIterator countryAfterCountyTest = new NodeKindContentIterator();
          countryAfterCountyTest.Create(n, XPathNodeType.Element);
          while (countryAfterCountyTest.MoveNext()) {
            if (string.Equals(countryAfterCountyTest.Current.LocalName, "Country")) {
              hasCountryAfterCounty = true;
              break;
            }
          }
          if (!hasCountryAfterCounty) {
            // Text Node
            output.WriteStringUnchecked("\u00A0");
          }

          // Close Element: div
          output.WriteEndElement();
        }
        
        // If
        bool hasCountry = false;
        // The country block writes a comma div and then a value div that always ends in a
        // non-breaking space and indentation.
        NodeKindContentIterator countryTest = new NodeKindContentIterator();
        countryTest.Create(n, XPathNodeType.Element);
        while (countryTest.MoveNext()) {
          if (string.Equals(countryTest.Current.LocalName, "Country")) {
            hasCountry = true;
            break;
          }
        }
        if (hasCountry) {
          // Create Element: div
          output.WriteStartElementLocalName("div");
          
          // Complete Start Tag
          output.WriteStartAttributeUnchecked("class");
          output.WriteStringUnchecked("NoPrint");
          output.WriteEndAttributeUnchecked();
          output.StartElementContentUnchecked();
          
          // Text Node
          output.WriteStringUnchecked(",\u00A0");
          
          // Close Element: div
          output.WriteEndElement();
          
          // Create Element: div
          output.WriteStartElementLocalName("div");
          
          // Complete Start Tag
          output.StartElementContentUnchecked();
          
          // Value Of
          string countryName = "";
          // The first Country child carrying the attribute supplies the country text, or an empty
          // string if none has it.
          NodeKindContentIterator countryIter = new NodeKindContentIterator();
          countryIter.Create(n, XPathNodeType.Element);
          while (countryIter.MoveNext()) {
            if (string.Equals(countryIter.Current.LocalName, "Country")) {
              countryNav = SyncToNavigator(countryNav, countryIter.Current);
              if (countryNav.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                countryName = countryNav.Value;
                break;
              }
            }
          }
          output.WriteStringUnchecked(countryName);

          // Text Node
          output.WriteStringUnchecked("\u00A0\n      ");

          // Close Element: div
          output.WriteEndElement();
        }
    }

    /// <summary>
    /// Writes nothing itself. It applies atg to every TeleAddress child in document order and
    /// ignores all other children.
    /// </summary>
    private static void avo(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator i_0 = new NodeKindContentIterator();

        // Output Method
        XmlQueryOutput o0 = m.Output;
        
        // Apply Templates
        i_0.Create(n, XPathNodeType.Element);
        while (true) {
          if (! i_0.MoveNext()) {
            break;
          }
          if (string.Equals( i_0.Current.LocalName, "TeleAddress")) atg(m, i_0.Current);
        }
    }

}
