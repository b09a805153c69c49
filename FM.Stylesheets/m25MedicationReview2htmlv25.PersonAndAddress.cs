/*
 * Renders person, healthcare-professional and address elements of an XML source as HTML fragments,
 * writing everything through the runtime's shared XmlQueryOutput. Each routine takes the runtime
 * and a context navigator and finds child elements by local name with NodeKindContentIterator
 * scans. The order of write calls is the order of the output markup. Most optional fields use two
 * scans: one tests whether a child exists and a second fetches the first match, so later
 * duplicates are ignored. TeleCom children are passed to bgw, which forwards each TeleAddress
 * child to bgx.
 */
using System;
using System.Xml.Xsl;

public static partial class m25MedicationReview2htmlv25
{
    /// <summary>
    /// Writes one div holding the given, middle and family names, then each Ident as a bold type
    /// label followed by its Id split in two parts. After the div closes it emits output for
    /// selected children and for every TeleCom child. A missing child produces no text, and only
    /// the first child of each name is used.
    /// </summary>
    private static void bgs(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        // Declared once per call and passed back into SyncToNavigator on every pass, so each Ident
        // iteration reuses these two variables for its attribute probes.
        System.Xml.XPath.XPathNavigator typeIdCheckNavigator = null;
        System.Xml.XPath.XPathNavigator typeIdNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        // Element content of this div is started explicitly only in the GivenName branch. The
        // middle and family names are written with the checked WriteString, unlike the given name.
        output.WriteStartElementLocalName("div");

        bool hasGivenName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        // Existence test: scans element children in document order and stops at the first
        // GivenName. The element filter skips text and other node kinds.
        givenNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (givenNameCheck.MoveNext())
        {
            if (String.Equals(givenNameCheck.Current.LocalName, "GivenName"))
            {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName)
        {
            output.StartElementContentUnchecked();
            // Defaults to empty, so the write below outputs nothing extra if no match is fetched;
            // this loop runs only after the existence test succeeded.
            string givenName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            givenNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (givenNameIterator.MoveNext())
            {
                if (String.Equals(givenNameIterator.Current.LocalName, "GivenName"))
                {
                    givenName = givenNameIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(givenName);
            // Each name part is followed by a no-break space and an indented newline, so adjacent
            // parts never run together: given A and family B render as A, no-break space, B,
            // no-break space.
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        bool hasMiddleName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        middleNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (middleNameCheck.MoveNext())
        {
            if (String.Equals(middleNameCheck.Current.LocalName, "MiddleName"))
            {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName)
        {
            string middleName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            middleNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (middleNameIterator.MoveNext())
            {
                if (String.Equals(middleNameIterator.Current.LocalName, "MiddleName"))
                {
                    middleName = middleNameIterator.Current.Value;
                    break;
                }
            }
            // Checked write: when no GivenName exists, the div content has not been started
            // explicitly before this point.
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        bool hasFamilyName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        familyNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (familyNameCheck.MoveNext())
        {
            if (String.Equals(familyNameCheck.Current.LocalName, "FamilyName"))
            {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName)
        {
            string familyName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            familyNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (familyNameIterator.MoveNext())
            {
                if (String.Equals(familyNameIterator.Current.LocalName, "FamilyName"))
                {
                    familyName = familyNameIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        // Walks every Ident child, not just the first, so several identifiers each get their own
        // bold label and Id pair, in source order.
        System.Xml.Xsl.Runtime.NodeKindContentIterator identIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        identIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (identIterator.MoveNext())
        {
            if (!String.Equals(identIterator.Current.LocalName, "Ident")) continue;

            // An Ident is excluded when any of its TypeId children has the attribute read through
            // atomized names 8 and 1 with exactly the literal value "XXX". String.Equals on two
            // strings compares ordinally and case-sensitively.
            bool isExcluded = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeIdCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            typeIdCheck.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (typeIdCheck.MoveNext())
            {
                if (String.Equals(typeIdCheck.Current.LocalName, "TypeId"))
                {
                    // The same navigator variable is resynchronised to each TypeId in turn;
                    // MoveToAttribute is called on the returned navigator, not on the iterator's
                    // Current.
                    typeIdCheckNavigator = SyncToNavigator(typeIdCheckNavigator, typeIdCheck.Current);
                    if (typeIdCheckNavigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && String.Equals(typeIdCheckNavigator.Value, "XXX"))
                    {
                        isExcluded = true;
                        break;
                    }
                }
            }
            // Excluded Idents produce no output at all, neither a label nor an Id.
            if (isExcluded) continue;

            output.WriteStartElementLocalName("b");
            output.StartElementContentUnchecked();
            // The label is the attribute value of the first TypeId child that has the attribute.
            // If none has it, an empty label is still written, followed by the colon.
            string typeId = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeIdIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            typeIdIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (typeIdIterator.MoveNext())
            {
                if (String.Equals(typeIdIterator.Current.LocalName, "TypeId"))
                {
                    typeIdNavigator = SyncToNavigator(typeIdNavigator, typeIdIterator.Current);
                    if (typeIdNavigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)))
                    {
                        typeId = typeIdNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(typeId);
            // The colon and no-break space are written before the end tag, so they sit inside the
            // bold element with the label.
            output.WriteStringUnchecked(":\u00A0\u000A          ");
            output.WriteEndElement();

            // The Id text is read twice, once for each half, each time from the first Id child of
            // this Ident.
            string idStart = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator idStartIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            idStartIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (idStartIterator.MoveNext())
            {
                if (String.Equals(idStartIterator.Current.LocalName, "Id"))
                {
                    idStart = idStartIterator.Current.Value;
                    break;
                }
            }
            // XPath substring with 1-based positions, taking characters 1 through 6. An Id of
            // 12345678901 yields 123456. An Id shorter than six characters is returned whole, and
            // the second half is then empty.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idStart, 1d, 6d));
            output.WriteStringUnchecked("\u00A0\u000A          ");

            string idRest = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator idRestIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            idRestIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (idRestIterator.MoveNext())
            {
                if (String.Equals(idRestIterator.Current.LocalName, "Id"))
                {
                    idRest = idRestIterator.Current.Value;
                    break;
                }
            }
            // Substring from position 7 to the end, the remainder after the first six characters.
            // With 12345678901 it yields 78901.
            output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idRest, 7d));
            // The trailing no-break space and newline separate this Ident from the next bold
            // label.
            output.WriteStringUnchecked("\u00A0\u000A        ");
        }
        // Closes the outer div, so the output below is a sibling of the name block, not part of
        // it.
        output.WriteEndElement();

        System.Xml.Xsl.Runtime.ElementContentIterator childIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // The names returned by GetAtomizedName(35) and GetAtomizedName(7) are passed as local
        // name and namespace. Each matching child goes to bhu in document order.
        childIterator.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(7));
        while (childIterator.MoveNext())
        {
            bhu(m, childIterator.Current);
        }

        System.Xml.Xsl.Runtime.NodeKindContentIterator teleComIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        teleComIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        // Every TeleCom child, not only the first, is rendered through bgw, after the children
        // handled above.
        while (teleComIterator.MoveNext())
        {
            if (String.Equals(teleComIterator.Current.LocalName, "TeleCom"))
            {
                bgw(m, teleComIterator.Current);
            }
        }
    }

    /// <summary>
    /// Delegates unchanged to bgs, so both routines produce identical output for the same node.
    /// </summary>
    private static void bgt(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        bgs(m, n);
    }

    /// <summary>
    /// Writes one div for a healthcare professional: the profession, a joining text when a role is
    /// also present, the role, then the name parts, each followed by a no-break space. TeleCom
    /// children are rendered after the div is closed.
    /// </summary>
    private static void bgu(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        // One navigator per probe or fetch, each resynchronised by SyncToNavigator on every loop
        // pass within this call.
        System.Xml.XPath.XPathNavigator professionCheckNavigator = null;
        System.Xml.XPath.XPathNavigator professionNavigator = null;
        System.Xml.XPath.XPathNavigator roleCheckNavigator = null;
        System.Xml.XPath.XPathNavigator roleNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");

        bool hasProfession = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator professionExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        professionExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (professionExists.MoveNext())
        {
            if (String.Equals(professionExists.Current.LocalName, "TypeHealthcareProfessional"))
            {
                hasProfession = true;
                break;
            }
        }
        if (hasProfession)
        {
            // The profession is shown from the attribute read through atomized names 25 and 1 when
            // any TypeHealthcareProfessional child has it. Otherwise each such child is passed to
            // bgk.
            bool hasProfessionAttribute = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator professionAttributeCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            professionAttributeCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (professionAttributeCheck.MoveNext())
            {
                if (String.Equals(professionAttributeCheck.Current.LocalName, "TypeHealthcareProfessional"))
                {
                    professionCheckNavigator = SyncToNavigator(professionCheckNavigator, professionAttributeCheck.Current);
                    // If the first TypeHealthcareProfessional lacks the attribute, the scan
                    // continues to later children of that name, so a later one that has it still
                    // selects the attribute branch.
                    if (professionCheckNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasProfessionAttribute = true;
                        break;
                    }
                }
            }
            if (hasProfessionAttribute)
            {
                output.StartElementContentUnchecked();
                string profession = "";
                System.Xml.Xsl.Runtime.NodeKindContentIterator professionIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                professionIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (professionIterator.MoveNext())
                {
                    if (String.Equals(professionIterator.Current.LocalName, "TypeHealthcareProfessional"))
                    {
                        professionNavigator = SyncToNavigator(professionNavigator, professionIterator.Current);
                        if (professionNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            // The value comes from the first TypeHealthcareProfessional that has
                            // the attribute, the same element the check above stopped at.
                            profession = professionNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(profession);
            }
            else
            {
                // This branch runs for every TypeHealthcareProfessional child, so several such
                // children each contribute output in source order.
                System.Xml.Xsl.Runtime.NodeKindContentIterator professionTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                professionTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (professionTemplateIterator.MoveNext())
                {
                    if (String.Equals(professionTemplateIterator.Current.LocalName, "TypeHealthcareProfessional"))
                    {
                        bgk(m, professionTemplateIterator.Current);
                    }
                }
            }
            // Written after either branch with the checked WriteString, since element content is
            // started explicitly only in the attribute branch.
            output.WriteString("\u00A0\u000A      ");
        }

        // Writes the joining text only when both a TypeHealthcareProfessional and a RoleToPatient
        // child exist. The inner scan restarts from the parent node, so the two children can
        // appear in either order.
        System.Xml.Xsl.Runtime.NodeKindContentIterator professionAndRoleCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        professionAndRoleCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (professionAndRoleCheck.MoveNext())
        {
            if (!String.Equals(professionAndRoleCheck.Current.LocalName, "TypeHealthcareProfessional")) continue;
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleAfterProfessionCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            roleAfterProfessionCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (roleAfterProfessionCheck.MoveNext())
            {
                if (!String.Equals(roleAfterProfessionCheck.Current.LocalName, "RoleToPatient")) continue;
                // The joining text has its own leading newline and trailing no-break space and
                // sits between the profession's separator and the role.
                output.WriteString("\u000A        og\u00A0\u000A      ");
                break;
            }
            // Breaks whether or not a role was found, so the joining text appears at most once
            // even with several TypeHealthcareProfessional children.
            break;
        }

        bool hasRole = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator roleExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        roleExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (roleExists.MoveNext())
        {
            if (String.Equals(roleExists.Current.LocalName, "RoleToPatient"))
            {
                hasRole = true;
                break;
            }
        }
        if (hasRole)
        {
            // Mirrors the profession logic: attribute through atomized names 25 and 1 from the
            // first RoleToPatient that has it, otherwise each RoleToPatient child is passed to
            // bgj.
            bool hasRoleAttribute = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator roleAttributeCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            roleAttributeCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (roleAttributeCheck.MoveNext())
            {
                if (String.Equals(roleAttributeCheck.Current.LocalName, "RoleToPatient"))
                {
                    roleCheckNavigator = SyncToNavigator(roleCheckNavigator, roleAttributeCheck.Current);
                    if (roleCheckNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasRoleAttribute = true;
                        break;
                    }
                }
            }
            if (hasRoleAttribute)
            {
                string role = "";
                System.Xml.Xsl.Runtime.NodeKindContentIterator roleIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                roleIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (roleIterator.MoveNext())
                {
                    if (String.Equals(roleIterator.Current.LocalName, "RoleToPatient"))
                    {
                        roleNavigator = SyncToNavigator(roleNavigator, roleIterator.Current);
                        if (roleNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            role = roleNavigator.Value;
                            break;
                        }
                    }
                }
                // Checked write, because with no profession attribute written this may be the
                // first text of the div.
                output.WriteString(role);
            }
            else
            {
                System.Xml.Xsl.Runtime.NodeKindContentIterator roleTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                roleTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (roleTemplateIterator.MoveNext())
                {
                    if (String.Equals(roleTemplateIterator.Current.LocalName, "RoleToPatient"))
                    {
                        bgj(m, roleTemplateIterator.Current);
                    }
                }
            }
            // Separator after the role in both branches, so any following given name stays apart
            // from it.
            output.WriteString("\u00A0\u000A      ");
        }

        // The name parts repeat the bgs pattern, but all three use the checked WriteString because
        // earlier content here is optional.
        bool hasGivenName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        givenNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (givenNameCheck.MoveNext())
        {
            if (String.Equals(givenNameCheck.Current.LocalName, "GivenName"))
            {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName)
        {
            string givenName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator givenNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            givenNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (givenNameIterator.MoveNext())
            {
                if (String.Equals(givenNameIterator.Current.LocalName, "GivenName"))
                {
                    givenName = givenNameIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(givenName);
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        bool hasMiddleName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        middleNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (middleNameCheck.MoveNext())
        {
            if (String.Equals(middleNameCheck.Current.LocalName, "MiddleName"))
            {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName)
        {
            string middleName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator middleNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            middleNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (middleNameIterator.MoveNext())
            {
                if (String.Equals(middleNameIterator.Current.LocalName, "MiddleName"))
                {
                    middleName = middleNameIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        bool hasFamilyName = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        familyNameCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (familyNameCheck.MoveNext())
        {
            if (String.Equals(familyNameCheck.Current.LocalName, "FamilyName"))
            {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName)
        {
            string familyName = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator familyNameIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            familyNameIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (familyNameIterator.MoveNext())
            {
                if (String.Equals(familyNameIterator.Current.LocalName, "FamilyName"))
                {
                    familyName = familyNameIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\u000A      ");
        }

        // Closes the div before the TeleCom output, so contact details follow the name block as
        // siblings, as in bgs.
        output.WriteEndElement();
        System.Xml.Xsl.Runtime.NodeKindContentIterator teleComIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        teleComIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (teleComIterator.MoveNext())
        {
            if (String.Equals(teleComIterator.Current.LocalName, "TeleCom"))
            {
                bgw(m, teleComIterator.Current);
            }
        }
    }

    /// <summary>
    /// Writes an address as a run of sibling divs: a bold label div, then street, postal code with
    /// city, county and country. NoPrint divs hold the comma separators between parts. Each part
    /// appears only when its element exists. County and country show an attribute value, while
    /// street, postal code and city show element text.
    /// </summary>
    private static void bgv(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.XPath.XPathNavigator typeCheckNavigator = null;
        System.Xml.XPath.XPathNavigator typeNavigator = null;
        System.Xml.XPath.XPathNavigator countyNavigator = null;
        System.Xml.XPath.XPathNavigator countryNavigator = null;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        // The NoPrint class is set on the label div and on the separator divs, but never on the
        // divs holding address values.
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // Leading whitespace text goes into the label div before its bold element opens.
        output.WriteStringUnchecked("\u000A      \u00A0\u000A      ");
        output.WriteStartElementLocalName("b");

        bool hasType = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator typeExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        typeExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (typeExists.MoveNext())
        {
            if (String.Equals(typeExists.Current.LocalName, "Type"))
            {
                hasType = true;
                break;
            }
        }
        // With no Type child, the fixed label text is used, and the bold element's content is
        // started explicitly in this branch.
        if (!hasType)
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Adresse:\u00A0");
        }
        else
        {
            // When Type exists, the label is the attribute of the first Type that has it. Only
            // when none has it is each Type child passed to bge.
            bool hasTypeAttribute = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator typeAttributeCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            typeAttributeCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (typeAttributeCheck.MoveNext())
            {
                if (String.Equals(typeAttributeCheck.Current.LocalName, "Type"))
                {
                    typeCheckNavigator = SyncToNavigator(typeCheckNavigator, typeAttributeCheck.Current);
                    if (typeCheckNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasTypeAttribute = true;
                        break;
                    }
                }
            }
            if (hasTypeAttribute)
            {
                output.StartElementContentUnchecked();
                string type = "";
                System.Xml.Xsl.Runtime.NodeKindContentIterator typeIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                typeIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (typeIterator.MoveNext())
                {
                    if (String.Equals(typeIterator.Current.LocalName, "Type"))
                    {
                        typeNavigator = SyncToNavigator(typeNavigator, typeIterator.Current);
                        if (typeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            type = typeNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteStringUnchecked(type);
            }
            else
            {
                System.Xml.Xsl.Runtime.NodeKindContentIterator typeTemplateIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
                typeTemplateIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (typeTemplateIterator.MoveNext())
                {
                    if (String.Equals(typeTemplateIterator.Current.LocalName, "Type"))
                    {
                        bge(m, typeTemplateIterator.Current);
                    }
                }
            }
            // The colon is appended in both Type branches, but not after the fixed label, which
            // already ends with its own no-break space.
            output.WriteString(":\u00A0\u000A          ");
        }
        output.WriteEndElement();
        // The second end tag closes the label div, so the street and later divs are its siblings,
        // not its children.
        output.WriteEndElement();

        bool hasStreet = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator streetExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        streetExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (streetExists.MoveNext())
        {
            if (String.Equals(streetExists.Current.LocalName, "StreetAdr"))
            {
                hasStreet = true;
                break;
            }
        }
        if (hasStreet)
        {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            string street = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator streetIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            streetIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (streetIterator.MoveNext())
            {
                if (String.Equals(streetIterator.Current.LocalName, "StreetAdr"))
                {
                    // XPathNavigator.Value of an element is its full string value, so any
                    // descendant text of StreetAdr is included.
                    street = streetIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(street);
            output.WriteEndElement();
        }

        // The postal line is emitted when either PostalCode or City exists; City is scanned only
        // when no PostalCode was found.
        bool hasPostalCodeOrCity = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator postalCodeExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        postalCodeExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (postalCodeExists.MoveNext())
        {
            if (String.Equals(postalCodeExists.Current.LocalName, "PostalCode"))
            {
                hasPostalCodeOrCity = true;
                break;
            }
        }
        if (!hasPostalCodeOrCity)
        {
            System.Xml.Xsl.Runtime.NodeKindContentIterator cityExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            cityExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (cityExists.MoveNext())
            {
                if (String.Equals(cityExists.Current.LocalName, "City"))
                {
                    hasPostalCodeOrCity = true;
                    break;
                }
            }
        }
        if (hasPostalCodeOrCity)
        {
            // A comma separator div precedes the postal line only when a street exists, so an
            // address without a street starts directly with the postal code.
            bool hasStreetBefore = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator streetBeforeCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            streetBeforeCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (streetBeforeCheck.MoveNext())
            {
                if (String.Equals(streetBeforeCheck.Current.LocalName, "StreetAdr"))
                {
                    hasStreetBefore = true;
                    break;
                }
            }
            if (hasStreetBefore)
            {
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
            // Postal code and city both default to empty. PostalCode 1234 with City Town gives
            // 1234, no-break space, newline, Town; with only a City the line starts with the
            // no-break space.
            string postalCode = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator postalCodeIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            postalCodeIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (postalCodeIterator.MoveNext())
            {
                if (String.Equals(postalCodeIterator.Current.LocalName, "PostalCode"))
                {
                    postalCode = postalCodeIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(postalCode);
            output.WriteStringUnchecked("\u00A0\u000A        ");
            string city = "";
            System.Xml.Xsl.Runtime.NodeKindContentIterator cityIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            cityIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (cityIterator.MoveNext())
            {
                if (String.Equals(cityIterator.Current.LocalName, "City"))
                {
                    city = cityIterator.Current.Value;
                    break;
                }
            }
            output.WriteStringUnchecked(city);

            // A trailing no-break space is added only when neither County nor Country is present,
            // since either of those is preceded by its own comma separator div.
            bool hasCountyOrCountry = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator countyOrCountryCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            countyOrCountryCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countyOrCountryCheck.MoveNext())
            {
                if (String.Equals(countyOrCountryCheck.Current.LocalName, "County") || String.Equals(countyOrCountryCheck.Current.LocalName, "Country"))
                {
                    hasCountyOrCountry = true;
                    break;
                }
            }
            if (!hasCountyOrCountry)
            {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }

        bool hasCounty = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator countyExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        countyExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (countyExists.MoveNext())
        {
            if (String.Equals(countyExists.Current.LocalName, "County"))
            {
                hasCounty = true;
                break;
            }
        }
        // County is written whenever present and is preceded by a comma separator even when no
        // street or postal line came before, so it can open the address values with a comma.
        if (hasCounty)
        {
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
            System.Xml.Xsl.Runtime.NodeKindContentIterator countyIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            countyIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countyIterator.MoveNext())
            {
                if (String.Equals(countyIterator.Current.LocalName, "County"))
                {
                    // The shown value is the attribute from atomized names 25 and 1 on the first
                    // County that has it, not the County text. If no County has it, the div holds
                    // only the spacing written below.
                    countyNavigator = SyncToNavigator(countyNavigator, countyIterator.Current);
                    if (countyNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        county = countyNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(county);

            bool hasCountryAfterCounty = false;
            System.Xml.Xsl.Runtime.NodeKindContentIterator countryAfterCountyCheck = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            countryAfterCountyCheck.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countryAfterCountyCheck.MoveNext())
            {
                if (String.Equals(countryAfterCountyCheck.Current.LocalName, "Country"))
                {
                    hasCountryAfterCounty = true;
                    break;
                }
            }
            // Trailing no-break space only when no Country follows to end the address.
            if (!hasCountryAfterCounty)
            {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }

        bool hasCountry = false;
        System.Xml.Xsl.Runtime.NodeKindContentIterator countryExists = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        countryExists.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (countryExists.MoveNext())
        {
            if (String.Equals(countryExists.Current.LocalName, "Country"))
            {
                hasCountry = true;
                break;
            }
        }
        // Country follows the County pattern: a NoPrint comma separator, then the attribute of the
        // first Country that has it.
        if (hasCountry)
        {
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
            System.Xml.Xsl.Runtime.NodeKindContentIterator countryIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
            countryIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (countryIterator.MoveNext())
            {
                if (String.Equals(countryIterator.Current.LocalName, "Country"))
                {
                    countryNavigator = SyncToNavigator(countryNavigator, countryIterator.Current);
                    if (countryNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        country = countryNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(country);
            // Country always ends with a no-break space and newline, as the last part of the
            // address.
            output.WriteStringUnchecked("\u00A0\u000A      ");
            output.WriteEndElement();
        }
    }

    /// <summary>
    /// Forwards every TeleAddress child of the given node to bgx in document order. Other children
    /// are ignored, and nothing is written here directly.
    /// </summary>
    private static void bgw(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.NodeKindContentIterator teleAddressIterator = default(System.Xml.Xsl.Runtime.NodeKindContentIterator);
        teleAddressIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (teleAddressIterator.MoveNext())
        {
            if (String.Equals(teleAddressIterator.Current.LocalName, "TeleAddress"))
            {
                bgx(m, teleAddressIterator.Current);
            }
        }
    }
}
