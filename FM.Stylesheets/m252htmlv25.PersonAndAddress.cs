using System;
using System.CodeDom.Compiler;

[GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m252htmlv25
{
    private static void na(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.NodeKindContentIterator childIterator = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator identIterator = default;
        System.Xml.Xsl.Runtime.NodeKindContentIterator identChildIterator = default;
        System.Xml.XPath.XPathNavigator attributeNavigator = default;
        System.Xml.Xsl.Runtime.ElementContentIterator teleAddressIterator = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");

        bool hasGivenName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "GivenName"))
            {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName)
        {
            output.StartElementContentUnchecked();
            string givenName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "GivenName"))
                {
                    givenName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasMiddleName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "MiddleName"))
            {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName)
        {
            string middleName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "MiddleName"))
                {
                    middleName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasFamilyName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "FamilyName"))
            {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName)
        {
            string familyName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "FamilyName"))
                {
                    familyName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        identIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (identIterator.MoveNext())
        {
            if (!string.Equals(identIterator.Current.LocalName, "Ident"))
            {
                continue;
            }
            bool isHidden = false;
            identChildIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (identChildIterator.MoveNext())
            {
                if (string.Equals(identChildIterator.Current.LocalName, "TypeId"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, identChildIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)) && string.Equals(attributeNavigator.Value, "XXX"))
                    {
                        isHidden = true;
                        break;
                    }
                }
            }
            if (isHidden)
            {
                continue;
            }
            output.WriteStartElementLocalName("b");
            output.StartElementContentUnchecked();
            string typeId = "";
            identChildIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (identChildIterator.MoveNext())
            {
                if (string.Equals(identChildIterator.Current.LocalName, "TypeId"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, identChildIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(8), m.GetAtomizedName(1)))
                    {
                        typeId = attributeNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteString(typeId);
            output.WriteStringUnchecked(":\u00A0\n          ");
            output.WriteEndElement();

            string idStart = "";
            identChildIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (identChildIterator.MoveNext())
            {
                if (string.Equals(identChildIterator.Current.LocalName, "Id"))
                {
                    idStart = identChildIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idStart, 1, 6));
            output.WriteStringUnchecked("\u00A0\n          ");

            string idEnd = "";
            identChildIterator.Create(identIterator.Current, System.Xml.XPath.XPathNodeType.Element);
            while (identChildIterator.MoveNext())
            {
                if (string.Equals(identChildIterator.Current.LocalName, "Id"))
                {
                    idEnd = identChildIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(idEnd, 7));
            output.WriteStringUnchecked("\u00A0\n        ");
        }
        output.WriteEndElement();

        teleAddressIterator.Create(n, m.GetAtomizedName(39), m.GetAtomizedName(7));
        while (teleAddressIterator.MoveNext())
        {
            od(m, teleAddressIterator.Current);
        }

        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "TeleCom"))
            {
                ne(m, childIterator.Current);
            }
        }
    }
    private static void nb(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        na(m, n);
    }
    private static void nc(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.NodeKindContentIterator childIterator = default;
        System.Xml.XPath.XPathNavigator attributeNavigator = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");

        bool hasProfessionalType = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional"))
            {
                hasProfessionalType = true;
                break;
            }
        }
        if (hasProfessionalType)
        {
            bool hasProfessionalTypeCode = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasProfessionalTypeCode = true;
                        break;
                    }
                }
            }
            if (hasProfessionalTypeCode)
            {
                output.StartElementContentUnchecked();
                string professionalType = "";
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional"))
                    {
                        attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            professionalType = attributeNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteString(professionalType);
            }
            else
            {
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "TypeHealthcareProfessional"))
                    {
                        mr(m, childIterator.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }

        bool hasRoleToPatient = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "RoleToPatient"))
            {
                hasRoleToPatient = true;
                break;
            }
        }
        if (hasProfessionalType && hasRoleToPatient)
        {
            output.WriteString("\n        og\u00A0\n      ");
        }
        if (hasRoleToPatient)
        {
            bool hasRoleCode = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "RoleToPatient"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasRoleCode = true;
                        break;
                    }
                }
            }
            if (hasRoleCode)
            {
                string role = "";
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "RoleToPatient"))
                    {
                        attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            role = attributeNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteString(role);
            }
            else
            {
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "RoleToPatient"))
                    {
                        mq(m, childIterator.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }

        bool hasGivenName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "GivenName"))
            {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName)
        {
            string givenName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "GivenName"))
                {
                    givenName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(givenName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasMiddleName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "MiddleName"))
            {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName)
        {
            string middleName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "MiddleName"))
                {
                    middleName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(middleName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }

        bool hasFamilyName = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "FamilyName"))
            {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName)
        {
            string familyName = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "FamilyName"))
                {
                    familyName = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(familyName);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        output.WriteEndElement();

        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "TeleCom"))
            {
                ne(m, childIterator.Current);
            }
        }
    }
    private static void nd(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.NodeKindContentIterator childIterator = default;
        System.Xml.XPath.XPathNavigator attributeNavigator = default;
        System.Xml.Xsl.Runtime.XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("\n      \u00A0\n      ");
        output.WriteStartElementLocalName("b");

        bool hasType = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "Type"))
            {
                hasType = true;
                break;
            }
        }
        if (!hasType)
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Adresse:\u00A0");
        }
        else
        {
            bool hasTypeCode = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "Type"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        hasTypeCode = true;
                        break;
                    }
                }
            }
            if (hasTypeCode)
            {
                output.StartElementContentUnchecked();
                string addressType = "";
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "Type"))
                    {
                        attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                        if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            addressType = attributeNavigator.Value;
                            break;
                        }
                    }
                }
                output.WriteString(addressType);
            }
            else
            {
                childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
                while (childIterator.MoveNext())
                {
                    if (string.Equals(childIterator.Current.LocalName, "Type"))
                    {
                        ml(m, childIterator.Current);
                    }
                }
            }
            output.WriteString(":\u00A0\n          ");
        }
        output.WriteEndElement();
        output.WriteEndElement();

        bool hasStreet = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "StreetAdr"))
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
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "StreetAdr"))
                {
                    street = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(street);
            output.WriteEndElement();
        }

        bool hasPostalCodeOrCity = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "PostalCode"))
            {
                hasPostalCodeOrCity = true;
                break;
            }
        }
        if (!hasPostalCodeOrCity)
        {
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "City"))
                {
                    hasPostalCodeOrCity = true;
                    break;
                }
            }
        }
        if (hasPostalCodeOrCity)
        {
            bool hasStreetBefore = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "StreetAdr"))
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
            string postalCode = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "PostalCode"))
                {
                    postalCode = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(postalCode);
            output.WriteStringUnchecked("\u00A0\n        ");
            string city = "";
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "City"))
                {
                    city = childIterator.Current.Value;
                    break;
                }
            }
            output.WriteString(city);
            bool hasCountyOrCountry = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "County") || string.Equals(childIterator.Current.LocalName, "Country"))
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
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "County"))
            {
                hasCounty = true;
                break;
            }
        }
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
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "County"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        county = attributeNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteString(county);
            bool hasCountryAfterCounty = false;
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "Country"))
                {
                    hasCountryAfterCounty = true;
                    break;
                }
            }
            if (!hasCountryAfterCounty)
            {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }

        bool hasCountry = false;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "Country"))
            {
                hasCountry = true;
                break;
            }
        }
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
            childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
            while (childIterator.MoveNext())
            {
                if (string.Equals(childIterator.Current.LocalName, "Country"))
                {
                    attributeNavigator = System.Xml.Xsl.Runtime.XmlQueryRuntime.SyncToNavigator(attributeNavigator, childIterator.Current);
                    if (attributeNavigator.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        country = attributeNavigator.Value;
                        break;
                    }
                }
            }
            output.WriteString(country);
            output.WriteStringUnchecked("\u00A0\n      ");
            output.WriteEndElement();
        }
    }
    private static void ne(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.NodeKindContentIterator childIterator = default;
        childIterator.Create(n, System.Xml.XPath.XPathNodeType.Element);
        while (childIterator.MoveNext())
        {
            if (string.Equals(childIterator.Current.LocalName, "TeleAddress"))
            {
                nf(m, childIterator.Current);
            }
        }
    }
}
