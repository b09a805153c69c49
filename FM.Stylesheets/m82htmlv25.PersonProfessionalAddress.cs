/*
 * Renders parts of a person or professional record as HTML by writing straight to the runtime's
 * shared XmlQueryOutput, so the order of writes is the order of the output. aax writes a name and
 * identifier block, then hands address children to aiz and each TeleCom child to ys. aaz writes a
 * professional's type, role and names, then does the same for TeleCom children. aba writes an
 * address as a series of divs, abb passes each TeleAddress child to yt, and aay forwards to yo.
 * Children are matched by local name only, and for single values the first match wins.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

namespace FM.Stylesheets {
    public static partial class m82htmlv25 {
        /// <summary>
        /// Opens one div holding the given, middle and family names and every visible Ident, then
        /// closes it before rendering addresses and TeleCom children as siblings after the div.
        /// Each field uses two scans of the node's element children: one to test for the element,
        /// and a fresh iterator to read its value. Every Create restarts at the first child, so the
        /// order of the children in the source does not change the order of the output.
        /// </summary>
        private static void aax (XmlQueryRuntime runtime, XPathNavigator node) {
            NodeKindContentIterator givenNameTest = default(NodeKindContentIterator), givenNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator middleNameTest = default(NodeKindContentIterator), middleNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator familyNameTest = default(NodeKindContentIterator), familyNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator idents = default(NodeKindContentIterator), typeIdTest = default(NodeKindContentIterator);
            // These navigators start as null and are passed back into SyncToNavigator on every
            // match, so one navigator per purpose is reused across all Ident elements rather than
            // rebuilt each time.
            XPathNavigator typeIdTestNavigator = null;
            NodeKindContentIterator typeIdValue = default(NodeKindContentIterator);
            XPathNavigator typeIdValueNavigator = null;
            NodeKindContentIterator idPrefixValue = default(NodeKindContentIterator), idSuffixValue = default(NodeKindContentIterator);
            ElementContentIterator addresses = default(ElementContentIterator);
            NodeKindContentIterator teleComs = default(NodeKindContentIterator);

            // Every write below goes to this single writer, and the start of the div is not closed
            // until after the Ident loop further down.
            XmlQueryOutput output = runtime.Output;
            output.WriteStartElementLocalName ("div");

            // Records whether any direct element child is named GivenName, in any namespace; the
            // value itself is read by the next scan.
            bool hasGivenName = false;
            givenNameTest.Create (node, XPathNodeType.Element);
            while (givenNameTest.MoveNext ()) {
                if (string.Equals (givenNameTest.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    break;
                }
            }
            if (hasGivenName) {
                // The unchecked start of the div's content is only called on this branch, which is
                // why the middle and family name writes below use the checked WriteString, since
                // the content may not have been started yet.
                output.StartElementContentUnchecked ();
                string givenName = "";
                givenNameValue.Create (node, XPathNodeType.Element);
                while (givenNameValue.MoveNext ()) {
                    if (string.Equals (givenNameValue.Current.LocalName, "GivenName")) {
                        givenName = givenNameValue.Current.Value;
                        break;
                    }
                }
                // If several GivenName children exist, only the first one's string value is
                // written; a GivenName that is present but empty still produces the trailing
                // separator.
                output.WriteStringUnchecked (givenName);
                // Each name is followed by a no-break space and a newline with indentation, so an
                // empty middle name still leaves a visible gap between given and family name.
                output.WriteStringUnchecked ("\u00A0\n      ");
            }

            bool hasMiddleName = false;
            middleNameTest.Create (node, XPathNodeType.Element);
            while (middleNameTest.MoveNext ()) {
                if (string.Equals (middleNameTest.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    break;
                }
            }
            // Same test-then-read pattern as the given name; a missing MiddleName writes nothing
            // at all, not even the separator.
            if (hasMiddleName) {
                string middleName = "";
                middleNameValue.Create (node, XPathNodeType.Element);
                while (middleNameValue.MoveNext ()) {
                    if (string.Equals (middleNameValue.Current.LocalName, "MiddleName")) {
                        middleName = middleNameValue.Current.Value;
                        break;
                    }
                }
                // The checked WriteString lets the writer open the div's content here if no
                // GivenName was present.
                output.WriteString (middleName);
                output.WriteStringUnchecked ("\u00A0\n      ");
            }

            bool hasFamilyName = false;
            familyNameTest.Create (node, XPathNodeType.Element);
            while (familyNameTest.MoveNext ()) {
                if (string.Equals (familyNameTest.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    break;
                }
            }
            if (hasFamilyName) {
                string familyName = "";
                familyNameValue.Create (node, XPathNodeType.Element);
                while (familyNameValue.MoveNext ()) {
                    if (string.Equals (familyNameValue.Current.LocalName, "FamilyName")) {
                        familyName = familyNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString (familyName);
                output.WriteStringUnchecked ("\u00A0\n      ");
            }

            // Unlike the names, every Ident child is rendered, one after another in document
            // order, each as a bold type label followed by its Id split into two parts.
            idents.Create (node, XPathNodeType.Element);
            while (idents.MoveNext ()) {
                if (!string.Equals (idents.Current.LocalName, "Ident")) {
                    continue;
                }
                // The flag is reset for each Ident, so hiding one Ident does not affect the next.
                bool isHidden = false;
                typeIdTest.Create (idents.Current, XPathNodeType.Element);
                while (typeIdTest.MoveNext ()) {
                    if (string.Equals (typeIdTest.Current.LocalName, "TypeId")) {
                        typeIdTestNavigator = SyncToNavigator (typeIdTestNavigator, typeIdTest.Current);
                        // An Ident is hidden if any of its TypeId children carries the looked-up
                        // attribute with exactly the value XXX; the scan stops at the first such
                        // TypeId.
                        if (typeIdTestNavigator.MoveToAttribute (runtime.GetAtomizedName (34), runtime.GetAtomizedName (1)) && string.Equals (typeIdTestNavigator.Value, "XXX")) {
                            isHidden = true;
                            break;
                        }
                    }
                }
                // Skips the whole Ident, so no bold label and no Id text is written for it.
                if (isHidden) {
                    continue;
                }
                // The b element is opened and closed inside each iteration, so each visible Ident
                // gets its own label.
                output.WriteStartElementLocalName ("b");
                output.StartElementContentUnchecked ();
                string typeName = "";
                typeIdValue.Create (idents.Current, XPathNodeType.Element);
                while (typeIdValue.MoveNext ()) {
                    if (string.Equals (typeIdValue.Current.LocalName, "TypeId")) {
                        typeIdValueNavigator = SyncToNavigator (typeIdValueNavigator, typeIdValue.Current);
                        // The label text comes from the first TypeId whose attribute exists, which
                        // may not be the first TypeId child; if none has it, the label is empty
                        // but the colon is still written.
                        if (typeIdValueNavigator.MoveToAttribute (runtime.GetAtomizedName (34), runtime.GetAtomizedName (1))) {
                            typeName = typeIdValueNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked (typeName);
                output.WriteStringUnchecked (":\u00A0\n          ");
                output.WriteEndElement ();

                // The same first Id child is read twice, once for each part of the split.
                string idPrefix = "";
                idPrefixValue.Create (idents.Current, XPathNodeType.Element);
                while (idPrefixValue.MoveNext ()) {
                    if (string.Equals (idPrefixValue.Current.LocalName, "Id")) {
                        idPrefix = idPrefixValue.Current.Value;
                        break;
                    }
                }
                // XPath substring is 1-based, so this takes characters one to six; for an Id of
                // 12345678901 it writes 123456, and an Id shorter than six characters is written
                // whole.
                output.WriteStringUnchecked (XsltFunctions.Substring (idPrefix, 1d, 6d));
                output.WriteStringUnchecked ("\u00A0\n          ");

                // A missing Id leaves both parts as empty strings, and the separators are still
                // written.
                string idSuffix = "";
                idSuffixValue.Create (idents.Current, XPathNodeType.Element);
                while (idSuffixValue.MoveNext ()) {
                    if (string.Equals (idSuffixValue.Current.LocalName, "Id")) {
                        idSuffix = idSuffixValue.Current.Value;
                        break;
                    }
                }
                // With no length, substring returns from the seventh character to the end, so
                // 12345678901 gives 78901; for an Id of six characters or fewer this is empty.
                output.WriteStringUnchecked (XsltFunctions.Substring (idSuffix, 7d));
                output.WriteStringUnchecked ("\u00A0\n        ");
            }
            // Closes the div opened at the start; addresses and TeleCom output follow as siblings
            // of it, not inside it.
            output.WriteEndElement ();

            // Iterates element children by the two atomized names held by the runtime and passes
            // every match to aiz in document order.
            addresses.Create (node, runtime.GetAtomizedName (35), runtime.GetAtomizedName (4));
            while (addresses.MoveNext ()) {
                aiz (runtime, addresses.Current);
            }

            // Every TeleCom child is passed to ys, not just the first.
            teleComs.Create (node, XPathNodeType.Element);
            while (teleComs.MoveNext ()) {
                if (string.Equals (teleComs.Current.LocalName, "TeleCom")) {
                    ys (runtime, teleComs.Current);
                }
            }
        }

        /// <summary>
        /// Adds nothing of its own; its whole output is whatever yo writes for the same node.
        /// </summary>
        private static void aay (XmlQueryRuntime runtime, XPathNavigator node) {
            yo (runtime, node);
        }

        /// <summary>
        /// Writes one div with, in this fixed order, the professional type, an optional connector,
        /// the role toward the patient and the three name parts, then renders every TeleCom child
        /// after the div. Type and role are each taken from an attribute when one exists; otherwise
        /// each matching element is passed to a helper.
        /// </summary>
        private static void aaz (XmlQueryRuntime runtime, XPathNavigator node) {
            NodeKindContentIterator professionalTypeTest = default(NodeKindContentIterator), professionalTypeAttributeTest = default(NodeKindContentIterator);
            XPathNavigator professionalTypeTestNavigator = null;
            NodeKindContentIterator professionalTypes = default(NodeKindContentIterator), professionalTypeValue = default(NodeKindContentIterator);
            XPathNavigator professionalTypeValueNavigator = null;
            NodeKindContentIterator professionalTypeCheck = default(NodeKindContentIterator), roleCheck = default(NodeKindContentIterator);
            NodeKindContentIterator roleTest = default(NodeKindContentIterator), roleAttributeTest = default(NodeKindContentIterator);
            XPathNavigator roleTestNavigator = null;
            NodeKindContentIterator roles = default(NodeKindContentIterator), roleValue = default(NodeKindContentIterator);
            XPathNavigator roleValueNavigator = null;
            NodeKindContentIterator givenNameTest = default(NodeKindContentIterator), givenNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator middleNameTest = default(NodeKindContentIterator), middleNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator familyNameTest = default(NodeKindContentIterator), familyNameValue = default(NodeKindContentIterator);
            NodeKindContentIterator teleComs = default(NodeKindContentIterator);

            XmlQueryOutput output = runtime.Output;
            // Each part below writes its text followed by a no-break space and newline, so the
            // parts read as one line separated by spaces.
            output.WriteStartElementLocalName ("div");

            // First scan only asks whether a TypeHealthcareProfessional child exists at all;
            // whether it carries the attribute is checked separately.
            bool hasProfessionalType = false;
            professionalTypeTest.Create (node, XPathNodeType.Element);
            while (professionalTypeTest.MoveNext ()) {
                if (string.Equals (professionalTypeTest.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasProfessionalType = true;
                    break;
                }
            }
            if (hasProfessionalType) {
                bool hasProfessionalTypeText = false;
                professionalTypeAttributeTest.Create (node, XPathNodeType.Element);
                while (professionalTypeAttributeTest.MoveNext ()) {
                    if (string.Equals (professionalTypeAttributeTest.Current.LocalName, "TypeHealthcareProfessional")) {
                        professionalTypeTestNavigator = SyncToNavigator (professionalTypeTestNavigator, professionalTypeAttributeTest.Current);
                        // The element counts as having text only if it carries the attribute named
                        // by atomized names 36 and 1; the scan ends at the first element that
                        // does.
                        if (professionalTypeTestNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                            hasProfessionalTypeText = true;
                            break;
                        }
                    }
                }
                if (hasProfessionalTypeText) {
                    // Content is only started unchecked on this branch; the fallback and all later
                    // writes use checked calls that cope with the content not yet being started.
                    output.StartElementContentUnchecked ();
                    string professionalType = "";
                    professionalTypeValue.Create (node, XPathNodeType.Element);
                    while (professionalTypeValue.MoveNext ()) {
                        if (string.Equals (professionalTypeValue.Current.LocalName, "TypeHealthcareProfessional")) {
                            professionalTypeValueNavigator = SyncToNavigator (professionalTypeValueNavigator, professionalTypeValue.Current);
                            if (professionalTypeValueNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                                professionalType = professionalTypeValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked (professionalType);
                }
                else {
                    // When the element exists but none carries the attribute, every
                    // TypeHealthcareProfessional child is passed to yw instead, so several may be
                    // rendered.
                    professionalTypes.Create (node, XPathNodeType.Element);
                    while (professionalTypes.MoveNext ()) {
                        if (string.Equals (professionalTypes.Current.LocalName, "TypeHealthcareProfessional")) {
                            yw (runtime, professionalTypes.Current);
                        }
                    }
                }
                // Written on both branches, so a separator always follows the type whenever the
                // element exists.
                output.WriteString ("\u00A0\n      ");
            }

            // The connector text is written only when both a TypeHealthcareProfessional and a
            // RoleToPatient child exist, placing it between the two parts.
            bool hasTypeBeforeRole = false;
            professionalTypeCheck.Create (node, XPathNodeType.Element);
            while (professionalTypeCheck.MoveNext ()) {
                if (string.Equals (professionalTypeCheck.Current.LocalName, "TypeHealthcareProfessional")) {
                    hasTypeBeforeRole = true;
                    break;
                }
            }
            if (hasTypeBeforeRole) {
                roleCheck.Create (node, XPathNodeType.Element);
                while (roleCheck.MoveNext ()) {
                    if (string.Equals (roleCheck.Current.LocalName, "RoleToPatient")) {
                        // Written once even if several RoleToPatient children exist, because of
                        // the break that follows.
                        output.WriteString ("\n        og\u00A0\n      ");
                        break;
                    }
                }
            }

            // The role follows the same rule as the type: first element with the attribute
            // supplies the text, otherwise each RoleToPatient element goes to yv.
            bool hasRole = false;
            roleTest.Create (node, XPathNodeType.Element);
            while (roleTest.MoveNext ()) {
                if (string.Equals (roleTest.Current.LocalName, "RoleToPatient")) {
                    hasRole = true;
                    break;
                }
            }
            if (hasRole) {
                bool hasRoleText = false;
                roleAttributeTest.Create (node, XPathNodeType.Element);
                while (roleAttributeTest.MoveNext ()) {
                    if (string.Equals (roleAttributeTest.Current.LocalName, "RoleToPatient")) {
                        roleTestNavigator = SyncToNavigator (roleTestNavigator, roleAttributeTest.Current);
                        if (roleTestNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                            hasRoleText = true;
                            break;
                        }
                    }
                }
                // The value scan repeats the attribute test so that it lands on the same first
                // element that set the flag above.
                if (hasRoleText) {
                    string role = "";
                    roleValue.Create (node, XPathNodeType.Element);
                    while (roleValue.MoveNext ()) {
                        if (string.Equals (roleValue.Current.LocalName, "RoleToPatient")) {
                            roleValueNavigator = SyncToNavigator (roleValueNavigator, roleValue.Current);
                            if (roleValueNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                                role = roleValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteString (role);
                }
                else {
                    // Fallback when RoleToPatient exists but none of them carries the attribute.
                    roles.Create (node, XPathNodeType.Element);
                    while (roles.MoveNext ()) {
                        if (string.Equals (roles.Current.LocalName, "RoleToPatient")) {
                            yv (runtime, roles.Current);
                        }
                    }
                }
                // Trailing separator after the role, written on both branches.
                output.WriteString ("\u00A0\n      ");
            }

            // Name handling matches aax, except that the given name also uses the checked
            // WriteString, since the type and role parts may all be missing and the content may
            // not have been started.
            bool hasGivenName = false;
            givenNameTest.Create (node, XPathNodeType.Element);
            while (givenNameTest.MoveNext ()) {
                if (string.Equals (givenNameTest.Current.LocalName, "GivenName")) {
                    hasGivenName = true;
                    break;
                }
            }
            if (hasGivenName) {
                string givenName = "";
                givenNameValue.Create (node, XPathNodeType.Element);
                while (givenNameValue.MoveNext ()) {
                    if (string.Equals (givenNameValue.Current.LocalName, "GivenName")) {
                        givenName = givenNameValue.Current.Value;
                        break;
                    }
                }
                // Only the first GivenName child's string value is used.
                output.WriteString (givenName);
                output.WriteStringUnchecked ("\u00A0\n      ");
            }

            bool hasMiddleName = false;
            middleNameTest.Create (node, XPathNodeType.Element);
            while (middleNameTest.MoveNext ()) {
                if (string.Equals (middleNameTest.Current.LocalName, "MiddleName")) {
                    hasMiddleName = true;
                    break;
                }
            }
            if (hasMiddleName) {
                string middleName = "";
                middleNameValue.Create (node, XPathNodeType.Element);
                while (middleNameValue.MoveNext ()) {
                    if (string.Equals (middleNameValue.Current.LocalName, "MiddleName")) {
                        middleName = middleNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString (middleName);
                output.WriteStringUnchecked ("\u00A0\n      ");
            }

            bool hasFamilyName = false;
            familyNameTest.Create (node, XPathNodeType.Element);
            while (familyNameTest.MoveNext ()) {
                if (string.Equals (familyNameTest.Current.LocalName, "FamilyName")) {
                    hasFamilyName = true;
                    break;
                }
            }
            if (hasFamilyName) {
                string familyName = "";
                familyNameValue.Create (node, XPathNodeType.Element);
                while (familyNameValue.MoveNext ()) {
                    if (string.Equals (familyNameValue.Current.LocalName, "FamilyName")) {
                        familyName = familyNameValue.Current.Value;
                        break;
                    }
                }
                output.WriteString (familyName);
                output.WriteStringUnchecked ("\u00A0\n      ");
            }
            // Closes the div; nothing in it depends on TeleCom data, so the TeleCom output that
            // follows sits after it.
            output.WriteEndElement ();

            // Every TeleCom child is rendered by ys in document order.
            teleComs.Create (node, XPathNodeType.Element);
            while (teleComs.MoveNext ()) {
                if (string.Equals (teleComs.Current.LocalName, "TeleCom")) {
                    ys (runtime, teleComs.Current);
                }
            }
        }

        /// <summary>
        /// Writes an address as a sequence of sibling divs: a label div marked NoPrint, then
        /// street, postal code and city, county and country, each preceded by a NoPrint comma div
        /// when something stands before it. Each part is written only if its element exists, and
        /// single values come from the first matching child.
        /// </summary>
        private static void aba (XmlQueryRuntime runtime, XPathNavigator node) {
            NodeKindContentIterator typeTest = default(NodeKindContentIterator), typeAttributeTest = default(NodeKindContentIterator);
            XPathNavigator typeTestNavigator = null;
            NodeKindContentIterator types = default(NodeKindContentIterator), typeValue = default(NodeKindContentIterator);
            XPathNavigator typeValueNavigator = null;
            NodeKindContentIterator streetTest = default(NodeKindContentIterator), streetValue = default(NodeKindContentIterator);
            NodeKindContentIterator postalCodeTest = default(NodeKindContentIterator), cityTest = default(NodeKindContentIterator);
            NodeKindContentIterator streetSeparatorTest = default(NodeKindContentIterator), postalCodeValue = default(NodeKindContentIterator);
            NodeKindContentIterator cityValue = default(NodeKindContentIterator), regionTest = default(NodeKindContentIterator);
            NodeKindContentIterator countyTest = default(NodeKindContentIterator), countyValue = default(NodeKindContentIterator);
            XPathNavigator countyNavigator = null;
            NodeKindContentIterator countryAfterCountyTest = default(NodeKindContentIterator), countryTest = default(NodeKindContentIterator), countryValue = default(NodeKindContentIterator);
            XPathNavigator countryNavigator = null;

            XmlQueryOutput output = runtime.Output;
            // The label div gets class NoPrint, and its content is started right away with
            // unchecked calls because the attribute has already been ended.
            output.WriteStartElementLocalName ("div");
            output.WriteStartAttributeUnchecked ("class");
            output.WriteStringUnchecked ("NoPrint");
            output.WriteEndAttributeUnchecked ();
            output.StartElementContentUnchecked ();
            // The leading no-break space is written inside the label div, before the bold label.
            output.WriteStringUnchecked ("\n      \u00A0\n      ");
            output.WriteStartElementLocalName ("b");

            // Whether the label comes from the data or is a fixed text depends only on whether any
            // Type child exists.
            bool hasType = false;
            typeTest.Create (node, XPathNodeType.Element);
            while (typeTest.MoveNext ()) {
                if (string.Equals (typeTest.Current.LocalName, "Type")) {
                    hasType = true;
                    break;
                }
            }
            // With no Type child, a fixed label text is written.
            if (!hasType) {
                output.StartElementContentUnchecked ();
                output.WriteStringUnchecked ("Adresse:\u00A0");
            }
            else {
                // A Type child exists; the label comes from the attribute of the first Type that
                // has it.
                bool hasTypeText = false;
                typeAttributeTest.Create (node, XPathNodeType.Element);
                while (typeAttributeTest.MoveNext ()) {
                    if (string.Equals (typeAttributeTest.Current.LocalName, "Type")) {
                        typeTestNavigator = SyncToNavigator (typeTestNavigator, typeAttributeTest.Current);
                        if (typeTestNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                            hasTypeText = true;
                            break;
                        }
                    }
                }
                // Content is started unchecked only here; the fallback relies on the checked write
                // after it.
                if (hasTypeText) {
                    output.StartElementContentUnchecked ();
                    string typeName = "";
                    typeValue.Create (node, XPathNodeType.Element);
                    while (typeValue.MoveNext ()) {
                        if (string.Equals (typeValue.Current.LocalName, "Type")) {
                            typeValueNavigator = SyncToNavigator (typeValueNavigator, typeValue.Current);
                            if (typeValueNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                                typeName = typeValueNavigator.Value;
                                break;
                            }
                        }
                    }
                    output.WriteStringUnchecked (typeName);
                }
                else {
                    // No Type child carries the attribute, so each Type element is passed to yu in
                    // document order.
                    types.Create (node, XPathNodeType.Element);
                    while (types.MoveNext ()) {
                        if (string.Equals (types.Current.LocalName, "Type")) {
                            yu (runtime, types.Current);
                        }
                    }
                }
                // The colon follows the label whether it came from the attribute or from yu.
                output.WriteString (":\u00A0\n          ");
            }
            // The first close ends the bold label and the second ends the NoPrint label div, so
            // street and the later parts are siblings of the label div.
            output.WriteEndElement ();
            output.WriteEndElement ();

            // The street line is its own div, holding the first StreetAdr child's string value.
            bool hasStreet = false;
            streetTest.Create (node, XPathNodeType.Element);
            while (streetTest.MoveNext ()) {
                if (string.Equals (streetTest.Current.LocalName, "StreetAdr")) {
                    hasStreet = true;
                    break;
                }
            }
            if (hasStreet) {
                output.WriteStartElementLocalName ("div");
                output.StartElementContentUnchecked ();
                string street = "";
                streetValue.Create (node, XPathNodeType.Element);
                while (streetValue.MoveNext ()) {
                    if (string.Equals (streetValue.Current.LocalName, "StreetAdr")) {
                        street = streetValue.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked (street);
                output.WriteEndElement ();
            }

            // Postal code and city share one div, which is written when either element exists.
            bool hasPostalCode = false;
            postalCodeTest.Create (node, XPathNodeType.Element);
            while (postalCodeTest.MoveNext ()) {
                if (string.Equals (postalCodeTest.Current.LocalName, "PostalCode")) {
                    hasPostalCode = true;
                    break;
                }
            }
            bool hasCity = false;
            // The city is only checked when there is no postal code, since a postal code alone is
            // enough to write the line.
            if (!hasPostalCode) {
                cityTest.Create (node, XPathNodeType.Element);
                while (cityTest.MoveNext ()) {
                    if (string.Equals (cityTest.Current.LocalName, "City")) {
                        hasCity = true;
                        break;
                    }
                }
            }
            // Inside this block, a missing postal code or city is written as an empty string; for
            // example a city with no postal code writes an empty code, a no-break space and then
            // the city.
            if (hasPostalCode || hasCity) {
                bool hasStreetBefore = false;
                streetSeparatorTest.Create (node, XPathNodeType.Element);
                while (streetSeparatorTest.MoveNext ()) {
                    if (string.Equals (streetSeparatorTest.Current.LocalName, "StreetAdr")) {
                        hasStreetBefore = true;
                        break;
                    }
                }
                // The comma separator only appears when a street line stands before this one, so
                // an address without a street starts directly with the postal line.
                if (hasStreetBefore) {
                    output.WriteStartElementLocalName ("div");
                    output.WriteStartAttributeUnchecked ("class");
                    output.WriteStringUnchecked ("NoPrint");
                    output.WriteEndAttributeUnchecked ();
                    output.StartElementContentUnchecked ();
                    output.WriteStringUnchecked (",\u00A0");
                    output.WriteEndElement ();
                }
                // Postal code and city come from the first child of each name; both are read even
                // though only one of them may exist.
                output.WriteStartElementLocalName ("div");
                output.StartElementContentUnchecked ();
                string postalCode = "";
                postalCodeValue.Create (node, XPathNodeType.Element);
                while (postalCodeValue.MoveNext ()) {
                    if (string.Equals (postalCodeValue.Current.LocalName, "PostalCode")) {
                        postalCode = postalCodeValue.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked (postalCode);
                output.WriteStringUnchecked ("\u00A0\n        ");
                string city = "";
                cityValue.Create (node, XPathNodeType.Element);
                while (cityValue.MoveNext ()) {
                    if (string.Equals (cityValue.Current.LocalName, "City")) {
                        city = cityValue.Current.Value;
                        break;
                    }
                }
                // The city is written with no separator after it; any trailing space depends on
                // what follows.
                output.WriteStringUnchecked (city);
                // Checks for either a County or a Country child, since each of those brings its
                // own leading comma div.
                bool hasRegion = false;
                regionTest.Create (node, XPathNodeType.Element);
                while (regionTest.MoveNext ()) {
                    if (string.Equals (regionTest.Current.LocalName, "County") || string.Equals (regionTest.Current.LocalName, "Country")) {
                        hasRegion = true;
                        break;
                    }
                }
                // A trailing no-break space ends the line only when no county or country part
                // follows.
                if (!hasRegion) {
                    output.WriteStringUnchecked ("\u00A0");
                }
                output.WriteEndElement ();
            }

            // The county part is written only when a County child exists, with its own NoPrint
            // comma div before it even if no earlier part was written.
            bool hasCounty = false;
            countyTest.Create (node, XPathNodeType.Element);
            while (countyTest.MoveNext ()) {
                if (string.Equals (countyTest.Current.LocalName, "County")) {
                    hasCounty = true;
                    break;
                }
            }
            if (hasCounty) {
                output.WriteStartElementLocalName ("div");
                output.WriteStartAttributeUnchecked ("class");
                output.WriteStringUnchecked ("NoPrint");
                output.WriteEndAttributeUnchecked ();
                output.StartElementContentUnchecked ();
                output.WriteStringUnchecked (",\u00A0");
                output.WriteEndElement ();
                output.WriteStartElementLocalName ("div");
                output.StartElementContentUnchecked ();
                string county = "";
                countyValue.Create (node, XPathNodeType.Element);
                while (countyValue.MoveNext ()) {
                    if (string.Equals (countyValue.Current.LocalName, "County")) {
                        countyNavigator = SyncToNavigator (countyNavigator, countyValue.Current);
                        // County text comes from the attribute named by atomized names 36 and 1 on
                        // the first County that has it; if none has it, an empty string is
                        // written.
                        if (countyNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                            county = countyNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked (county);
                // Decides whether the county line needs its own trailing no-break space, which is
                // left out when a country line comes after it.
                bool hasCountryAfterCounty = false;
                countryAfterCountyTest.Create (node, XPathNodeType.Element);
                while (countryAfterCountyTest.MoveNext ()) {
                    if (string.Equals (countryAfterCountyTest.Current.LocalName, "Country")) {
                        hasCountryAfterCounty = true;
                        break;
                    }
                }
                if (!hasCountryAfterCounty) {
                    output.WriteStringUnchecked ("\u00A0");
                }
                output.WriteEndElement ();
            }

            // The country part follows the same pattern as county: a NoPrint comma div, then the
            // value in its own div.
            bool hasCountry = false;
            countryTest.Create (node, XPathNodeType.Element);
            while (countryTest.MoveNext ()) {
                if (string.Equals (countryTest.Current.LocalName, "Country")) {
                    hasCountry = true;
                    break;
                }
            }
            if (hasCountry) {
                output.WriteStartElementLocalName ("div");
                output.WriteStartAttributeUnchecked ("class");
                output.WriteStringUnchecked ("NoPrint");
                output.WriteEndAttributeUnchecked ();
                output.StartElementContentUnchecked ();
                output.WriteStringUnchecked (",\u00A0");
                output.WriteEndElement ();
                output.WriteStartElementLocalName ("div");
                output.StartElementContentUnchecked ();
                string country = "";
                countryValue.Create (node, XPathNodeType.Element);
                while (countryValue.MoveNext ()) {
                    if (string.Equals (countryValue.Current.LocalName, "Country")) {
                        countryNavigator = SyncToNavigator (countryNavigator, countryValue.Current);
                        // Uses the same attribute as the county; the first Country element that
                        // has it supplies the text.
                        if (countryNavigator.MoveToAttribute (runtime.GetAtomizedName (36), runtime.GetAtomizedName (1))) {
                            country = countryNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked (country);
                // The country is always the last part written, so it always ends with the no-break
                // space and newline.
                output.WriteStringUnchecked ("\u00A0\n      ");
                output.WriteEndElement ();
            }
        }

        /// <summary>
        /// Writes no markup of its own; each TeleAddress child is passed to yt in document order,
        /// and a node without one produces no output.
        /// </summary>
        private static void abb (XmlQueryRuntime runtime, XPathNavigator node) {
            NodeKindContentIterator teleAddresses = default(NodeKindContentIterator);
            teleAddresses.Create (node, XPathNodeType.Element);
            while (teleAddresses.MoveNext ()) {
                if (string.Equals (teleAddresses.Current.LocalName, "TeleAddress")) {
                    yt (runtime, teleAddresses.Current);
                }
            }
        }
    }
}
