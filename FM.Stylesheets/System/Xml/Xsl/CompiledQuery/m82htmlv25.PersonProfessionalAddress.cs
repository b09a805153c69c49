/*
 * Renders a person's name and identifiers, a healthcare professional's type, role and name, and a
 * postal address as "div" and "b" elements written to the runtime's XmlQueryOutput. Each method
 * takes the runtime m and a context node n and reads n's child elements by local name. yo writes
 * the name and Ident block, then hands matching child elements to aiz and TeleCom children to ys;
 * yp forwards to yo, yq writes the professional block, yr the address block, and ys forwards
 * TeleAddress children to yt. Most values are read in two passes: one scan checks that a child
 * exists, a second scan takes the first match's text or attribute value. The only shared state is
 * m.Output, so each method must balance its element starts and ends and write attributes before
 * content.
 */
#pragma warning disable 1591

namespace System.Xml.Xsl.CompiledQuery {
    
    public static partial class m82htmlv25 {
        /// <summary>
        /// Writes one "div" holding GivenName, MiddleName and FamilyName followed by every Ident
        /// that is not excluded, closes it, and only then renders the children matched by atomized
        /// names 35/4 (via aiz) and the TeleCom children (via ys). Those later calls therefore
        /// write after and outside the "div", not inside it.
        /// </summary>
        private static void yo(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            // Each iterator and navigator below serves exactly one scan and is set up by Create
            // (or SyncToNavigator) right before its loop, so one scan never disturbs another.
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator identIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator excludedTypeIdIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            // Declared outside the Ident loop so the navigator from an earlier pass can be handed
            // back to SyncToNavigator on later passes.
            System.Xml.XPath.XPathNavigator excludedTypeIdNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeIdIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator typeIdNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator idPrefixIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator idSuffixIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.ElementContentIterator nameElementIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator teleComIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            // Every write in this method goes through this one output writer, so the order of
            // calls below is the order of the produced markup.
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // The "div" stays open until the WriteEndElement after the Ident loop; no attributes
            // are written on it.
            output.WriteStartElementLocalName("div");
            // Existence check: scans the element children of n and stops at the first GivenName;
            // only LocalName is compared, so a GivenName in any namespace counts.
            bool hasGivenName = false;
            givenNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (givenNameTest.MoveNext()) {
                if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    break;
                }
            }
            // Element content is started only on this branch, with the unchecked call, because
            // here nothing has yet been written inside the "div".
            if (hasGivenName) {
                output.StartElementContentUnchecked();
                string givenName = "";
                // Second scan for the value: the first GivenName's string value (the concatenated
                // text under it) replaces the empty default, which the existence check above
                // guarantees will happen.
                givenNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (givenNameValue.MoveNext()) {
                    if (string.Equals(givenNameValue.Current.LocalName, "GivenName")) {
                        givenName = givenNameValue.Current.Value;
                        break;
                    }
                }
                // The value is followed by a non-breaking space plus newline and indentation,
                // which separates it from the next name part.
                output.WriteStringUnchecked(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasMiddleName = false;
            middleNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (middleNameTest.MoveNext()) {
                if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    break;
                }
            }
            // The checked WriteString is used from here on because content is not known to be
            // started: if GivenName was absent, the "div" is still in its start state.
            if (hasMiddleName) {
                string middleName = "";
                middleNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (middleNameValue.MoveNext()) {
                    if (string.Equals(middleNameValue.Current.LocalName, "MiddleName")) {
                        middleName = middleNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasFamilyName = false;
            familyNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (familyNameTest.MoveNext()) {
                if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    break;
                }
            }
            // FamilyName follows the same check-then-read pattern as MiddleName; each part is
            // written only when its element exists, so missing parts leave no extra separator.
            if (hasFamilyName) {
                string familyName = "";
                familyNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (familyNameValue.MoveNext()) {
                    if (string.Equals(familyNameValue.Current.LocalName, "FamilyName")) {
                        familyName = familyNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            // Unlike the name parts, every Ident child is processed, in document order, not just
            // the first.
            identIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (identIterator.MoveNext()) {
                if (!string.Equals(identIterator.Current.LocalName, "Ident")) {
                    continue;
                }
                // An Ident is skipped when any of its TypeId children carries the attribute named
                // by atomized names 34/1 with the exact value "XXX".
                bool isExcluded = false;
                excludedTypeIdIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (excludedTypeIdIterator.MoveNext()) {
                    if (string.Equals(excludedTypeIdIterator.Current.LocalName, "TypeId")) {
                        excludedTypeIdNavigator = SyncToNavigator(excludedTypeIdNavigator, excludedTypeIdIterator.Current);
                        // MoveToAttribute moves the navigator onto the attribute only if it
                        // exists; the string comparison is ordinal and case-sensitive, so "xxx"
                        // does not exclude.
                        if (excludedTypeIdNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(excludedTypeIdNavigator.Value, "XXX")) {
                            isExcluded = true;
                            break;
                        }
                    }
                }
                // An excluded Ident writes nothing at all, neither the bold label nor the Id.
                if (isExcluded) {
                    continue;
                }
                // Each kept Ident gets its own "b" label; it is closed again before the Id is
                // written, so only the type and colon are bold.
                output.WriteStartElementLocalName("b");
                output.StartElementContentUnchecked();
                string typeId = "";
                // Takes the attribute 34/1 from the first TypeId child that has it; TypeId
                // children without the attribute are passed over, and if none has it the label is
                // just the colon.
                typeIdIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (typeIdIterator.MoveNext()) {
                    if (string.Equals(typeIdIterator.Current.LocalName, "TypeId")) {
                        typeIdNavigator = SyncToNavigator(typeIdNavigator, typeIdIterator.Current);
                        if (typeIdNavigator.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                            typeId = typeIdNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(typeId);
                output.WriteStringUnchecked(":\u00A0\n          ");
                output.WriteEndElement();
                // Id is read from the first Id child, once for each half; a missing Id yields ""
                // for both halves.
                string idPrefix = "";
                idPrefixIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (idPrefixIterator.MoveNext()) {
                    if (string.Equals(idPrefixIterator.Current.LocalName, "Id")) {
                        idPrefix = idPrefixIterator.Current.Value;
                        break;
                    }
                }
                // XPath substring with 1-based positions: for an Id "ABCDEFGHIJ", Substring(id, 1,
                // 6) yields "ABCDEF".
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idPrefix, 1d, 6d));
                output.WriteStringUnchecked("\u00A0\n          ");
                string idSuffix = "";
                idSuffixIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
                while (idSuffixIterator.MoveNext()) {
                    if (string.Equals(idSuffixIterator.Current.LocalName, "Id")) {
                        idSuffix = idSuffixIterator.Current.Value;
                        break;
                    }
                }
                // Substring(id, 7) yields everything from the seventh character, "GHIJ" in the
                // same example, so the two halves are separated by a non-breaking space; an Id of
                // six or fewer characters gives "" here.
                output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idSuffix, 7d));
                output.WriteStringUnchecked("\u00A0\n        ");
            }
            // Closes the "div" opened at the start; the following calls write siblings after it.
            output.WriteEndElement();
            // Matches child elements by both local name and namespace, taken from atomized-name
            // slots 35 and 4; each match goes to aiz in document order.
            nameElementIterator.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
            while (nameElementIterator.MoveNext()) {
                aiz(m, nameElementIterator.Current);
            }
            // Every TeleCom child, not only the first, is passed to ys, after any aiz output.
            teleComIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (teleComIterator.MoveNext()) {
                if (string.Equals(teleComIterator.Current.LocalName, "TeleCom")) {
                    ys(m, teleComIterator.Current);
                }
            }
        }
        
        /// <summary>
        /// Forwards to yo unchanged, so both produce identical output for the same node.
        /// </summary>
        private static void yp(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            yo(m, n);
        }
        
        /// <summary>
        /// Writes one "div" with the TypeHealthcareProfessional value, the literal joining word
        /// "og" when both type and RoleToPatient exist, the role, and the name parts, then closes
        /// it and passes every TeleCom child to ys outside it.
        /// </summary>
        private static void yq(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionTypeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionTypeAttributeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            // Like the other navigators here, kept across loop passes so SyncToNavigator can be
            // given the earlier instance.
            System.Xml.XPath.XPathNavigator professionTypeAttributeNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionTypeTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionTypeValueIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator professionTypeValueNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionTypeJoinTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleJoinTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleAttributeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator roleAttributeNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleValueIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator roleValueNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator teleComIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            output.WriteStartElementLocalName("div");
            // First checks only that a TypeHealthcareProfessional child exists; nothing in this
            // section is written otherwise.
            bool hasProfessionType = false;
            professionTypeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (professionTypeTest.MoveNext()) {
                if (string.Equals(professionTypeTest.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasProfessionType = true;
                    break;
                }
            }
            if (hasProfessionType) {
                // Decides between two renderings: true if any TypeHealthcareProfessional child
                // carries the attribute named by atomized names 36/1.
                bool hasProfessionTypeAttribute = false;
                professionTypeAttributeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (professionTypeAttributeTest.MoveNext()) {
                    if (string.Equals(professionTypeAttributeTest.Current.LocalName, "TypeHealthcareProfessional")) {
                        professionTypeAttributeNavigator = SyncToNavigator(professionTypeAttributeNavigator, professionTypeAttributeTest.Current);
                        if (professionTypeAttributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasProfessionTypeAttribute = true;
                            break;
                        }
                    }
                }
                // No such attribute: every TypeHealthcareProfessional child is passed to yw while
                // the "div" is still open and its content not started here.
                if (!hasProfessionTypeAttribute) {
                    professionTypeTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (professionTypeTemplateIterator.MoveNext()) {
                        if (string.Equals(professionTypeTemplateIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                            yw(m, professionTypeTemplateIterator.Current);
                        }
                    }
                }
                else {
                    // Attribute present: content is started and the first attribute value found is
                    // written as the type text.
                    output.StartElementContentUnchecked();
                    string professionType = "";
                    professionTypeValueIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (professionTypeValueIterator.MoveNext()) {
                        if (string.Equals(professionTypeValueIterator.Current.LocalName, "TypeHealthcareProfessional")) {
                            professionTypeValueNavigator = SyncToNavigator(professionTypeValueNavigator, professionTypeValueIterator.Current);
                            if (professionTypeValueNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                professionType = professionTypeValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(professionType);
                }
                // The checked write is needed because the yw branch does not start element content
                // in this method.
                output.WriteString("\u00A0\n      ");
            }
            // Separate scan for the joining step: the literal "og" with surrounding whitespace is
            // written only when both a TypeHealthcareProfessional and a RoleToPatient child exist,
            // e.g. type "A" and role "B" give "A", the joiner, then "B".
            bool hasProfessionTypeForJoin = false;
            professionTypeJoinTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (professionTypeJoinTest.MoveNext()) {
                if (string.Equals(professionTypeJoinTest.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasProfessionTypeForJoin = true;
                    break;
                }
            }
            if (hasProfessionTypeForJoin) {
                roleJoinTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (roleJoinTest.MoveNext()) {
                    if (string.Equals(roleJoinTest.Current.LocalName, "RoleToPatient")) {
                        output.WriteString("\n        og\u00A0\n      ");
                        // Stops after the first RoleToPatient, so the joiner is written at most
                        // once however many roles exist.
                        break;
                    }
                }
            }
            // RoleToPatient follows the same pattern as the profession type: attribute 36/1 value
            // if any RoleToPatient has it, otherwise each RoleToPatient is passed to yv.
            bool hasRole = false;
            roleTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (roleTest.MoveNext()) {
                if (string.Equals(roleTest.Current.LocalName, "RoleToPatient")) {
                    hasRole = true;
                    break;
                }
            }
            if (hasRole) {
                bool hasRoleAttribute = false;
                roleAttributeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (roleAttributeTest.MoveNext()) {
                    if (string.Equals(roleAttributeTest.Current.LocalName, "RoleToPatient")) {
                        roleAttributeNavigator = SyncToNavigator(roleAttributeNavigator, roleAttributeTest.Current);
                        if (roleAttributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasRoleAttribute = true;
                            break;
                        }
                    }
                }
                // With no attribute on any RoleToPatient, every RoleToPatient child is delegated,
                // not just the first.
                if (!hasRoleAttribute) {
                    roleTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (roleTemplateIterator.MoveNext()) {
                        if (string.Equals(roleTemplateIterator.Current.LocalName, "RoleToPatient")) {
                            yv(m, roleTemplateIterator.Current);
                        }
                    }
                }
                else {
                    string role = "";
                    roleValueIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (roleValueIterator.MoveNext()) {
                        if (string.Equals(roleValueIterator.Current.LocalName, "RoleToPatient")) {
                            roleValueNavigator = SyncToNavigator(roleValueNavigator, roleValueIterator.Current);
                            if (roleValueNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                role = roleValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    // Checked write, since when the profession type was absent no content has been
                    // started before this point.
                    output.WriteString(role);
                }
                output.WriteString("\u00A0\n      ");
            }
            // Name parts as in yo, except that GivenName also uses the checked write, because no
            // earlier step here is sure to have started content.
            bool hasGivenName = false;
            givenNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (givenNameTest.MoveNext()) {
                if (string.Equals(givenNameTest.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    break;
                }
            }
            if (hasGivenName) {
                string givenName = "";
                givenNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (givenNameValue.MoveNext()) {
                    if (string.Equals(givenNameValue.Current.LocalName, "GivenName")) {
                        givenName = givenNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString(givenName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasMiddleName = false;
            middleNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (middleNameTest.MoveNext()) {
                if (string.Equals(middleNameTest.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    break;
                }
            }
            if (hasMiddleName) {
                string middleName = "";
                middleNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (middleNameValue.MoveNext()) {
                    if (string.Equals(middleNameValue.Current.LocalName, "MiddleName")) {
                        middleName = middleNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString(middleName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            bool hasFamilyName = false;
            familyNameTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (familyNameTest.MoveNext()) {
                if (string.Equals(familyNameTest.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    break;
                }
            }
            if (hasFamilyName) {
                string familyName = "";
                familyNameValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (familyNameValue.MoveNext()) {
                    if (string.Equals(familyNameValue.Current.LocalName, "FamilyName")) {
                        familyName = familyNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString(familyName);
                output.WriteStringUnchecked("\u00A0\n      ");
            }
            // Closes the "div" opened at the top of this method, before TeleCom rendering.
            output.WriteEndElement();
            teleComIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (teleComIterator.MoveNext()) {
                if (string.Equals(teleComIterator.Current.LocalName, "TeleCom")) {
                    ys(m, teleComIterator.Current);
                }
            }
        }
        
        /// <summary>
        /// Writes an address as a "NoPrint" "div" holding a bold label, followed by sibling "div"
        /// elements for street, postal code with city, county and country; the commas between them
        /// sit in their own "NoPrint" "div" elements.
        /// </summary>
        private static void yr(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeAttributeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator typeAttributeNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeValueIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator typeValueNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator streetTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator streetValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator postalCodeTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator cityTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator streetSeparatorTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator postalCodeValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator cityValue = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countyOrCountryTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countyTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countyValueIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator countyNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countryAfterCountyTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countryTest = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.Xsl.Runtime.NodeKindContentIterator countryValueIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            System.Xml.XPath.XPathNavigator countryNavigator = default(System.Xml.XPath.XPathNavigator);
            System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
            // The class attribute must be written before StartElementContentUnchecked, since
            // attributes cannot follow element content.
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\n      \u00A0\n      ");
            // The "b" label is closed first and the outer "NoPrint" "div" right after it, so the
            // label block holds only the leading space and the label.
            output.WriteStartElementLocalName("b");
            bool hasType = false;
            typeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (typeTest.MoveNext()) {
                if (string.Equals(typeTest.Current.LocalName, "Type")) {
                    hasType = true;
                    break;
                }
            }
            // No Type child: the fixed label "Adresse:" is written.
            if (!hasType) {
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Adresse:\u00A0");
            }
            else {
                // Type present: the label is the first Type attribute 36/1 if any Type carries it;
                // otherwise every Type child is passed to yu.
                bool hasTypeAttribute = false;
                typeAttributeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (typeAttributeTest.MoveNext()) {
                    if (string.Equals(typeAttributeTest.Current.LocalName, "Type")) {
                        typeAttributeNavigator = SyncToNavigator(typeAttributeNavigator, typeAttributeTest.Current);
                        if (typeAttributeNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            hasTypeAttribute = true;
                            break;
                        }
                    }
                }
                if (!hasTypeAttribute) {
                    typeTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (typeTemplateIterator.MoveNext()) {
                        if (string.Equals(typeTemplateIterator.Current.LocalName, "Type")) {
                            yu(m, typeTemplateIterator.Current);
                        }
                    }
                }
                else {
                    output.StartElementContentUnchecked();
                    string addressType = "";
                    typeValueIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                    while (typeValueIterator.MoveNext()) {
                        if (string.Equals(typeValueIterator.Current.LocalName, "Type")) {
                            typeValueNavigator = SyncToNavigator(typeValueNavigator, typeValueIterator.Current);
                            if (typeValueNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                                addressType = typeValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked(addressType);
                }
                // Checked write because the yu branch leaves content unstarted here; the colon
                // follows both the attribute value and the yu output.
                output.WriteString(":\u00A0\n          ");
            }
            output.WriteEndElement();
            output.WriteEndElement();
            bool hasStreet = false;
            streetTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (streetTest.MoveNext()) {
                if (string.Equals(streetTest.Current.LocalName, "StreetAdr")) {
                    hasStreet = true;
                    break;
                }
            }
            // Street goes in its own "div" with the first StreetAdr's text.
            if (hasStreet) {
                output.WriteStartElementLocalName("div");
                output.StartElementContentUnchecked();
                string street = "";
                streetValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (streetValue.MoveNext()) {
                    if (string.Equals(streetValue.Current.LocalName, "StreetAdr")) {
                        street = streetValue.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(street);
                output.WriteEndElement();
            }
            // The postal line is written when either PostalCode or City exists; City is only
            // scanned when PostalCode is missing.
            bool hasPostalCodeOrCity = false;
            postalCodeTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (postalCodeTest.MoveNext()) {
                if (string.Equals(postalCodeTest.Current.LocalName, "PostalCode")) {
                    hasPostalCodeOrCity = true;
                    break;
                }
            }
            if (!hasPostalCodeOrCity) {
                cityTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (cityTest.MoveNext()) {
                    if (string.Equals(cityTest.Current.LocalName, "City")) {
                        hasPostalCodeOrCity = true;
                        break;
                    }
                }
            }
            if (hasPostalCodeOrCity) {
                // The comma before the postal line is written only when a StreetAdr exists, so an
                // address without a street does not start with a comma.
                bool hasStreetBefore = false;
                streetSeparatorTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (streetSeparatorTest.MoveNext()) {
                    if (string.Equals(streetSeparatorTest.Current.LocalName, "StreetAdr")) {
                        hasStreetBefore = true;
                        break;
                    }
                }
                if (hasStreetBefore) {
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
                // Both PostalCode and City are written even if only one exists; a missing one
                // gives "", e.g. only City "Town" writes "", the space separator, then "Town".
                string postalCode = "";
                postalCodeValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (postalCodeValue.MoveNext()) {
                    if (string.Equals(postalCodeValue.Current.LocalName, "PostalCode")) {
                        postalCode = postalCodeValue.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(postalCode);
                output.WriteStringUnchecked("\u00A0\n        ");
                string city = "";
                cityValue.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (cityValue.MoveNext()) {
                    if (string.Equals(cityValue.Current.LocalName, "City")) {
                        city = cityValue.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(city);
                // A trailing non-breaking space ends the postal line only when neither County nor
                // Country follows it.
                bool hasCountyOrCountry = false;
                countyOrCountryTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (countyOrCountryTest.MoveNext()) {
                    if (string.Equals(countyOrCountryTest.Current.LocalName, "County") || string.Equals(countyOrCountryTest.Current.LocalName, "Country")) {
                        hasCountyOrCountry = true;
                        break;
                    }
                }
                if (!hasCountyOrCountry) {
                    output.WriteStringUnchecked("\u00A0");
                }
                output.WriteEndElement();
            }
            // County, when present, is always preceded by its own comma "div", regardless of
            // whether a street or postal line came before.
            bool hasCounty = false;
            countyTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countyTest.MoveNext()) {
                if (string.Equals(countyTest.Current.LocalName, "County")) {
                    hasCounty = true;
                    break;
                }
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
                string county = "";
                // Unlike street, postal code and city, County and Country take attribute 36/1
                // rather than element text; if no County has it, "" is written.
                countyValueIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (countyValueIterator.MoveNext()) {
                    if (string.Equals(countyValueIterator.Current.LocalName, "County")) {
                        countyNavigator = SyncToNavigator(countyNavigator, countyValueIterator.Current);
                        if (countyNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            county = countyNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(county);
                // The trailing non-breaking space is written only when no Country follows.
                bool hasCountryAfterCounty = false;
                countryAfterCountyTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (countryAfterCountyTest.MoveNext()) {
                    if (string.Equals(countryAfterCountyTest.Current.LocalName, "Country")) {
                        hasCountryAfterCounty = true;
                        break;
                    }
                }
                if (!hasCountryAfterCounty) {
                    output.WriteStringUnchecked("\u00A0");
                }
                output.WriteEndElement();
            }
            // Country mirrors County, with its own comma "div" first, and always ends with a
            // non-breaking space and newline.
            bool hasCountry = false;
            countryTest.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countryTest.MoveNext()) {
                if (string.Equals(countryTest.Current.LocalName, "Country")) {
                    hasCountry = true;
                    break;
                }
            }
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
                countryValueIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (countryValueIterator.MoveNext()) {
                    if (string.Equals(countryValueIterator.Current.LocalName, "Country")) {
                        countryNavigator = SyncToNavigator(countryNavigator, countryValueIterator.Current);
                        if (countryNavigator.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
                            country = countryNavigator.Value;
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
        /// Passes each TeleAddress child of n to yt in document order; other children are ignored
        /// and nothing else is written.
        /// </summary>
        private static void ys(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
            System.Xml.Xsl.Runtime.NodeKindContentIterator teleAddressIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            teleAddressIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (teleAddressIterator.MoveNext()) {
                if (string.Equals(teleAddressIterator.Current.LocalName, "TeleAddress")) {
                    yt(m, teleAddressIterator.Current);
                }
            }
        }
    }
}

#pragma warning restore 1591
