using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class utlevering_body_wrapper
{
    private static void WriteOneLineDoc(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator iter0 = default(DescendantIterator);
        XPathNavigator node0 = null;
        ElementContentIterator iter2 = default(ElementContentIterator);
        XmlQueryNodeSequence seq1 = null;
        ElementContentIterator iter3 = default(ElementContentIterator);
        ElementContentIterator iter4 = default(ElementContentIterator);
        ElementContentIterator iter5 = default(ElementContentIterator);
        ElementContentIterator iter6 = default(ElementContentIterator);
        ElementContentIterator iter7 = default(ElementContentIterator);
        DescendantIterator iter8 = default(DescendantIterator);
        XPathNavigator node1 = null;
        DescendantIterator iter9 = default(DescendantIterator);
        XPathNavigator node3 = null;
        DescendantIterator iter10 = default(DescendantIterator);
        XPathNavigator node5 = null;
        ElementContentIterator iter12 = default(ElementContentIterator);
        ElementContentIterator iter13 = default(ElementContentIterator);
        ElementContentIterator iter14 = default(ElementContentIterator);
        ElementContentIterator iter15 = default(ElementContentIterator);
        ElementContentIterator iter16 = default(ElementContentIterator);
        ElementContentIterator iter17 = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("One-line-doc");
        output.WriteEndAttributeUnchecked();
        node0 = SyncToNavigator(node0, n);
        node0.MoveToRoot();
        iter0.Create(node0, m.GetNameFilter(0), false);
        while (iter0.MoveNext())
        {
            output.WriteStartElementLocalName("h2");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Resept\n          ");
            iter2.Create(iter0.Current, m.GetAtomizedName(24), m.GetAtomizedName(23));
            if (iter2.MoveNext())
            {
                output.WriteStartElementLocalName("font");
                output.WriteStartAttributeUnchecked("size");
                output.WriteStringUnchecked("2");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("- Oppdatert FEST:\n              ");
                XmlQueryRuntime runtime0 = m;
                seq1 = XmlQueryNodeSequence.CreateOrReuse(seq1);
                XmlQueryNodeSequence seq2 = seq1;
                iter3.Create(iter0.Current, m.GetAtomizedName(24), m.GetAtomizedName(23));
                while (iter3.MoveNext())
                {
                    seq2.AddClone(iter3.Current);
                    seq2 = seq1;
                }
                utlevering_body_wrapper.akp(runtime0, seq1);
                output.WriteEndElement();
            }
            output.WriteEndElement();
            output.WriteStartElementUnchecked("table");
            output.WriteStartElementLocalName("tbody");
            iter4.Create(iter0.Current, m.GetAtomizedName(25), m.GetAtomizedName(23));
            if (iter4.MoveNext())
            {
                iter5.Create(iter0.Current, m.GetAtomizedName(25), m.GetAtomizedName(23));
                while (iter5.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter5.Current);
                }
            }
            iter6.Create(iter0.Current, m.GetAtomizedName(26), m.GetAtomizedName(23));
            if (iter6.MoveNext())
            {
                iter7.Create(iter0.Current, m.GetAtomizedName(26), m.GetAtomizedName(23));
                while (iter7.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter7.Current);
                }
            }
            aqe(m, iter0.Current);
            output.WriteEndElement();
            output.WriteEndElementUnchecked("table");
            node1 = SyncToNavigator(node1, iter0.Current);
            node1.MoveToRoot();
            iter8.Create(node1, m.GetNameFilter(1), false);
            if (iter8.MoveNext())
                WriteDosage(m, iter0.Current);
            node3 = SyncToNavigator(node3, iter0.Current);
            node3.MoveToRoot();
            iter9.Create(node3, m.GetNameFilter(2), false);
            if (iter9.MoveNext())
            {
                node5 = SyncToNavigator(node5, iter0.Current);
                node5.MoveToRoot();
                iter10.Create(node5, m.GetNameFilter(2), false);
                while (iter10.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter10.Current);
                }
            }
            iter12.Create(iter0.Current, m.GetAtomizedName(30), m.GetAtomizedName(23));
            if (iter12.MoveNext())
            {
                iter13.Create(iter0.Current, m.GetAtomizedName(30), m.GetAtomizedName(23));
                while (iter13.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter13.Current);
                }
            }
            iter14.Create(iter0.Current, m.GetAtomizedName(31), m.GetAtomizedName(23));
            if (iter14.MoveNext())
            {
                iter15.Create(iter0.Current, m.GetAtomizedName(31), m.GetAtomizedName(23));
                while (iter15.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter15.Current);
                }
            }
            iter16.Create(iter0.Current, m.GetAtomizedName(32), m.GetAtomizedName(23));
            if (iter16.MoveNext())
            {
                iter17.Create(iter0.Current, m.GetAtomizedName(32), m.GetAtomizedName(23));
                while (iter17.MoveNext())
                {
                    utlevering_body_wrapper.aqo(m, iter17.Current);
                }
            }
        }
        output.WriteEndElement();
    }

    private static void WriteProductHeader(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator iter0 = default(ElementContentIterator);
        DescendantIterator iter1 = default(DescendantIterator);
        XPathNavigator node0 = null;
        ElementContentIterator iter2 = default(ElementContentIterator);
        DescendantIterator iter3 = default(DescendantIterator);
        XPathNavigator node1 = null;
        DescendantIterator iter4 = default(DescendantIterator);
        XPathNavigator node2 = null;
        ElementContentIterator iter5 = default(ElementContentIterator);
        DescendantIterator iter6 = default(DescendantIterator);
        XPathNavigator node3 = null;
        ElementContentIterator iter7 = default(ElementContentIterator);
        XPathNavigator node4 = null;
        DescendantIterator iter8 = default(DescendantIterator);
        XPathNavigator node5 = null;
        ElementContentIterator iter9 = default(ElementContentIterator);
        DescendantIterator iter10 = default(DescendantIterator);
        XmlQueryOutput output = m.Output;
        bool hasRow = true;
        iter0.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(23));
        if (!iter0.MoveNext())
        {
            node0 = SyncToNavigator(node0, n);
            node0.MoveToRoot();
            iter1.Create(node0, m.GetNameFilter(6), false);
            if (!iter1.MoveNext())
            {
                iter2.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
                if (!iter2.MoveNext())
                {
                    node2 = SyncToNavigator(node2, n);
                    node2.MoveToRoot();
                    iter3.Create(node2, m.GetNameFilter(10), false);
                    if (!iter3.MoveNext())
                    {
                        node4 = SyncToNavigator(node4, n);
                        node4.MoveToRoot();
                        iter4.Create(node4, m.GetNameFilter(8), false);
                        hasRow = iter4.MoveNext();
                    }
                }
            }
        }
        if (hasRow)
        {
            output.WriteStartElementLocalName("tr");
            bool combined = false;
            iter5.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(23));
            if (iter5.MoveNext())
            {
                node1 = SyncToNavigator(node1, n);
                node1.MoveToRoot();
                iter6.Create(node1, m.GetNameFilter(6), false);
                if (iter6.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe/Navn");
                    output.WriteEndElementUnchecked("th");
                    combined = true;
                }
            }
            if (!combined)
            {
                iter7.Create(n, m.GetAtomizedName(40), m.GetAtomizedName(23));
                if (iter7.MoveNext())
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Produktgruppe");
                    output.WriteEndElementUnchecked("th");
                }
                node3 = SyncToNavigator(node3, n);
                node3.MoveToRoot();
                iter8.Create(node3, m.GetNameFilter(6), false);
                if (iter8.MoveNext())
                {
                    output.WriteStartElementLocalName("th");
                    output.WriteStartAttributeUnchecked("width");
                    output.WriteStringUnchecked("25%");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked("Navn");
                    output.WriteEndElement();
                }
            }
            iter9.Create(n, m.GetAtomizedName(41), m.GetAtomizedName(23));
            if (iter9.MoveNext())
            {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Antall");
                output.WriteEndElement();
            }
            node5 = SyncToNavigator(node5, n);
            node5.MoveToRoot();
            iter10.Create(node5, m.GetNameFilter(8), false);
            if (iter10.MoveNext())
            {
                output.WriteStartElementLocalName("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Atc");
                output.WriteEndElement();
            }
            output.WriteEndElement();
            utlevering_body_wrapper.apu(m, n);
        }
        utlevering_body_wrapper.apt(m, n);
    }

    private static void WriteDosage(XmlQueryRuntime m, XPathNavigator n)
    {
        DescendantIterator iter0 = default(DescendantIterator);
        XPathNavigator node0 = null;
        DescendantIterator iter1 = default(DescendantIterator);
        XPathNavigator node1 = null;
        DescendantIterator iter2 = default(DescendantIterator);
        XPathNavigator node2 = null;
        XPathNavigator node3 = null;
        DescendantIterator iter3 = default(DescendantIterator);
        XPathNavigator node4 = null;
        XPathNavigator node5 = null;
        DescendantIterator iter4 = default(DescendantIterator);
        XPathNavigator node6 = null;
        XPathNavigator node7 = null;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Dosering");
        node0 = SyncToNavigator(node0, n);
        node0.MoveToRoot();
        iter0.Create(node0, m.GetNameFilter(11), false);
        if (iter0.MoveNext())
            output.WriteStringUnchecked("\u00A0ved\u00A0behov");
        node2 = SyncToNavigator(node2, n);
        node2.MoveToRoot();
        iter1.Create(node2, m.GetNameFilter(5), false);
        if (iter1.MoveNext())
        {
            output.WriteStartElementLocalName("font");
            output.WriteStartAttributeUnchecked("size");
            output.WriteStringUnchecked("2");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("- Doseringsenhet:\u00A0\n          ");
            node4 = SyncToNavigator(node4, n);
            node4.MoveToRoot();
            iter2.Create(node4, m.GetNameFilter(5), false);
            string str = "";
            while (iter2.MoveNext())
            {
                node3 = SyncToNavigator(node3, iter2.Current);
                if (node3.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1)))
                {
                    str = node3.Value;
                    break;
                }
            }
            if (!string.Equals(XsltConvert.ToString(XsltConvert.ToDouble(str)), "NaN"))
            {
                node6 = SyncToNavigator(node6, n);
                node6.MoveToRoot();
                iter3.Create(node6, m.GetNameFilter(5), false);
                while (iter3.MoveNext())
                {
                    node7 = SyncToNavigator(node7, iter3.Current);
                    if (node7.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1)))
                        utlevering_body_wrapper.akg(m, node7);
                }
            }
            else
            {
                XmlQueryOutput xmlQueryOutput = output;
                node5 = SyncToNavigator(node5, n);
                node5.MoveToRoot();
                iter4.Create(node5, m.GetNameFilter(5), false);
                string local = "";
                while (iter4.MoveNext())
                {
                    node1 = SyncToNavigator(node1, iter4.Current);
                    if (node1.MoveToAttribute(m.GetAtomizedName(44), m.GetAtomizedName(1)))
                    {
                        local = node1.Value;
                        break;
                    }
                }
                xmlQueryOutput.WriteStringUnchecked(local);
            }
            output.WriteEndElement();
        }
        output.WriteEndElement();
        utlevering_body_wrapper.apj(m, n);
    }

    private static void WriteInstitutedBy(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator iter0 = default(ElementContentIterator);
        ElementContentIterator iter1 = default(ElementContentIterator);
        ElementContentIterator iter2 = default(ElementContentIterator);
        ElementContentIterator iter3 = default(ElementContentIterator);
        ElementContentIterator iter4 = default(ElementContentIterator);
        ElementContentIterator iter5 = default(ElementContentIterator);
        ElementContentIterator iter6 = default(ElementContentIterator);
        ElementContentIterator iter7 = default(ElementContentIterator);
        ElementContentIterator iter8 = default(ElementContentIterator);
        ElementContentIterator iter9 = default(ElementContentIterator);
        ElementContentIterator iter10 = default(ElementContentIterator);
        ElementContentIterator iter11 = default(ElementContentIterator);
        ElementContentIterator iter12 = default(ElementContentIterator);
        ElementContentIterator iter13 = default(ElementContentIterator);
        ElementContentIterator iter14 = default(ElementContentIterator);
        ElementContentIterator iter15 = default(ElementContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Instituert av");
        output.WriteEndElement();
        output.WriteStartElementLocalName("table");
        output.WriteStartElementLocalName("tbody");
        iter0.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
        if (iter0.MoveNext())
        {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("th");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("HER-id");
            output.WriteEndElementUnchecked("th");

            bool hasInst = false;
            iter1.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
            while (!hasInst && iter1.MoveNext())
            {
                iter2.Create(iter1.Current, m.GetAtomizedName(51), m.GetAtomizedName(23));
                hasInst = iter2.MoveNext();
            }
            if (hasInst)
            {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Inst");
                output.WriteEndElementUnchecked("th");
            }

            bool hasDept = false;
            iter3.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
            while (!hasDept && iter3.MoveNext())
            {
                iter4.Create(iter3.Current, m.GetAtomizedName(52), m.GetAtomizedName(23));
                hasDept = iter4.MoveNext();
            }
            if (hasDept)
            {
                output.WriteStartElementUnchecked("th");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStringUnchecked("Dept");
                output.WriteEndElementUnchecked("th");
            }
            output.WriteEndElementUnchecked("tr");

            output.WriteStartElementUnchecked("tr");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("td");
            output.WriteStartAttributeUnchecked("width");
            output.WriteStringUnchecked("25%");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            string herId = "";
            bool herIdFound = false;
            iter5.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
            while (!herIdFound && iter5.MoveNext())
            {
                iter6.Create(iter5.Current, m.GetAtomizedName(11), m.GetAtomizedName(23));
                while (iter6.MoveNext())
                {
                    iter7.Create(iter6.Current, m.GetAtomizedName(15), m.GetAtomizedName(14));
                    if (iter7.MoveNext())
                    {
                        herId = iter7.Current.Value;
                        herIdFound = true;
                        break;
                    }
                }
            }
            output.WriteStringUnchecked(herId);
            output.WriteEndElementUnchecked("td");

            hasInst = false;
            iter8.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
            while (!hasInst && iter8.MoveNext())
            {
                iter9.Create(iter8.Current, m.GetAtomizedName(51), m.GetAtomizedName(23));
                hasInst = iter9.MoveNext();
            }
            if (hasInst)
            {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                string inst = "";
                iter10.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
                while (iter10.MoveNext())
                {
                    iter11.Create(iter10.Current, m.GetAtomizedName(51), m.GetAtomizedName(23));
                    if (iter11.MoveNext())
                    {
                        inst = iter11.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(inst);
                output.WriteEndElementUnchecked("td");
            }

            hasDept = false;
            iter12.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
            while (!hasDept && iter12.MoveNext())
            {
                iter13.Create(iter12.Current, m.GetAtomizedName(52), m.GetAtomizedName(23));
                hasDept = iter13.MoveNext();
            }
            if (hasDept)
            {
                output.WriteStartElementUnchecked("td");
                output.WriteStartAttributeUnchecked("width");
                output.WriteStringUnchecked("25%");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                string dept = "";
                iter14.Create(n, m.GetAtomizedName(50), m.GetAtomizedName(23));
                while (iter14.MoveNext())
                {
                    iter15.Create(iter14.Current, m.GetAtomizedName(52), m.GetAtomizedName(23));
                    if (iter15.MoveNext())
                    {
                        dept = iter15.Current.Value;
                        break;
                    }
                }
                output.WriteStringUnchecked(dept);
                output.WriteEndElementUnchecked("td");
            }
            output.WriteEndElementUnchecked("tr");
        }
        utlevering_body_wrapper.aph(m, n);
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteStartElementLocalName("p");
        output.WriteEndElement();
    }

    private static void WriteDispensingRequest(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator iter0 = default(ElementContentIterator);
        XPathNavigator node0 = null;
        ElementContentIterator iter1 = default(ElementContentIterator);
        XPathNavigator node1 = null;
        ElementContentIterator iter2 = default(ElementContentIterator);
        XPathNavigator node2 = null;
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("h2");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Ekspederingsanmodning - \n      ");
        bool hasText = false;
        iter0.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(23));
        while (!hasText && iter0.MoveNext())
        {
            node0 = SyncToNavigator(node0, iter0.Current);
            hasText = node0.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1));
        }
        if (!hasText)
        {
            output.WriteStartElementUnchecked("b");
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Metode - Kodet: ");
            output.WriteEndElementUnchecked("b");
            XmlQueryOutput xmlQueryOutput = output;
            iter1.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(23));
            string local = "";
            while (iter1.MoveNext())
            {
                node1 = SyncToNavigator(node1, iter1.Current);
                if (node1.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1)))
                {
                    local = node1.Value;
                    break;
                }
            }
            xmlQueryOutput.WriteStringUnchecked(local);
        }
        else
        {
            XmlQueryOutput xmlQueryOutput1 = output;
            iter2.Create(n, m.GetAtomizedName(53), m.GetAtomizedName(23));
            string local1 = "";
            while (iter2.MoveNext())
            {
                node2 = SyncToNavigator(node2, iter2.Current);
                if (node2.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1)))
                {
                    local1 = node2.Value;
                    break;
                }
            }
            xmlQueryOutput1.WriteStringUnchecked(local1);
        }
        output.WriteEndElement();
        utlevering_body_wrapper.apf(m, n);
    }
}
