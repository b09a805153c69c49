namespace FM.Stylesheets
{
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m82htmlv25 {

        private static void ahz(XmlQueryRuntime m, XPathNavigator n, double position, XPathNavigator doseringOK) {
            XmlQueryOutput _output = m.Output;
            ElementContentIterator _iterator6 = new ElementContentIterator();
            _iterator6.Create(n, m.GetAtomizedName(57), m.GetAtomizedName(41));
            if (_iterator6.MoveNext()) {
                if ((position == 1)) {
                    _output.WriteStartElementLocalName("tr");
                    {
                        XPathNavigator n2 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n2.MoveToParent()) {
                            DescendantIterator _iterator1 = new DescendantIterator();
                            _iterator1.Create(n2, m.GetNameFilter(27), false);
                            if (_iterator1.MoveNext()) {
                                _output.StartElementContentUnchecked();
                                _output.WriteStartElementUnchecked("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Start");
                                _output.WriteEndElementUnchecked("th");
                            }
                        }
                    }
                    {
                        XPathNavigator n4 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n4.MoveToParent()) {
                            DescendantIterator _iterator2 = new DescendantIterator();
                            _iterator2.Create(n4, m.GetNameFilter(49), false);
                            if (_iterator2.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Slutt");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n6 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n6.MoveToParent()) {
                            DescendantIterator _iterator3 = new DescendantIterator();
                            _iterator3.Create(n6, m.GetNameFilter(17), false);
                            if (_iterator3.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Enkeltdose");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n8 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n8.MoveToParent()) {
                            DescendantIterator _iterator5 = new DescendantIterator();
                            _iterator5.Create(n8, m.GetNameFilter(28), false);
                            if (_iterator5.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Infusjonshastighet");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n10 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n10.MoveToParent()) {
                            DescendantIterator _iterator7 = new DescendantIterator();
                            _iterator7.Create(n10, m.GetNameFilter(50), false);
                            if (_iterator7.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Maks\u00A0døgndose");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n12 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n12.MoveToParent()) {
                            DescendantIterator _iterator8 = new DescendantIterator();
                            _iterator8.Create(n12, m.GetNameFilter(51), false);
                            if (_iterator8.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Maks\u00A0dose i\u00A0tidsrom");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n14 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n14.MoveToParent()) {
                            DescendantIterator _iterator9 = new DescendantIterator();
                            _iterator9.Create(n14, m.GetNameFilter(52), false);
                            if (_iterator9.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Tidsrom\u00A0for maks\u00A0dose");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n16 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n16.MoveToParent()) {
                            DescendantIterator _iterator10 = new DescendantIterator();
                            _iterator10.Create(n16, m.GetNameFilter(53), false);
                            if (_iterator10.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Minimum\u00A0dose innenfor\u00A0tidsintervall");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    {
                        XPathNavigator n18 = XmlQueryRuntime.SyncToNavigator(null, n);
                        if (n18.MoveToParent()) {
                            DescendantIterator _iterator11 = new DescendantIterator();
                            _iterator11.Create(n18, m.GetNameFilter(47), false);
                            if (_iterator11.MoveNext()) {
                                _output.WriteStartElementLocalName("th");
                                _output.StartElementContentUnchecked();
                                _output.WriteStringUnchecked("Tidsintervall");
                                _output.WriteEndElement();
                            }
                        }
                    }
                    _output.WriteEndElement();
                }
                aia(m, n, doseringOK);
                return;
            }
            return;
        }

        private static void aia(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
            XmlQueryOutput _output = m.Output;
            _output.WriteStartElementLocalName("tr");
            {
                XPathNavigator n5 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n5.MoveToParent()) {
                    DescendantIterator _iterator3 = new DescendantIterator();
                    _iterator3.Create(n5, m.GetNameFilter(27), false);
                    if (_iterator3.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        ElementContentIterator _iterator7 = new ElementContentIterator();
                        _iterator7.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                        if (_iterator7.MoveNext()) {
                            XmlQueryNodeSequence startValues = XmlQueryNodeSequence.CreateOrReuse(null);
                            ElementContentIterator _iterator8 = new ElementContentIterator();
                            _iterator8.Create(n, m.GetAtomizedName(74), m.GetAtomizedName(41));
                            XPathNavigator n6 = null;
                            while (_iterator8.MoveNext()) {
                                n6 = XmlQueryRuntime.SyncToNavigator(n6, _iterator8.Current);
                                if (n6.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    startValues.AddClone(n6);
                                }
                            }
                            wr(m, startValues, 0d);
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            {
                XPathNavigator n1 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n1.MoveToParent()) {
                    DescendantIterator _iterator1 = new DescendantIterator();
                    _iterator1.Create(n1, m.GetNameFilter(49), false);
                    if (_iterator1.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        ElementContentIterator _iterator5 = new ElementContentIterator();
                        _iterator5.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(41));
                        if (_iterator5.MoveNext()) {
                            XmlQueryNodeSequence endValues = XmlQueryNodeSequence.CreateOrReuse(null);
                            ElementContentIterator _iterator6 = new ElementContentIterator();
                            _iterator6.Create(n, m.GetAtomizedName(122), m.GetAtomizedName(41));
                            XPathNavigator n7 = null;
                            while (_iterator6.MoveNext()) {
                                n7 = XmlQueryRuntime.SyncToNavigator(n7, _iterator6.Current);
                                if (n7.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    endValues.AddClone(n7);
                                }
                            }
                            wr(m, endValues, 0d);
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            {
                XPathNavigator n2 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n2.MoveToParent()) {
                    DescendantIterator _iterator2 = new DescendantIterator();
                    _iterator2.Create(n2, m.GetNameFilter(17), false);
                    if (_iterator2.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        DescendantIterator _iterator11 = new DescendantIterator();
                        _iterator11.Create(n, m.GetNameFilter(17), false);
                        if (_iterator11.MoveNext()) {
                            _output.StartElementContentUnchecked();
                            DescendantIterator _iterator12 = new DescendantIterator();
                            _iterator12.Create(n, m.GetNameFilter(17), false);
                            string tmp13 = "";
                            XPathNavigator n13 = null;
                            while (_iterator12.MoveNext()) {
                                n13 = XmlQueryRuntime.SyncToNavigator(n13, _iterator12.Current);
                                if (n13.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tmp13 = n13.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp13);
                            _output.WriteStringUnchecked("\u00A0");
                            DescendantIterator _iterator14 = new DescendantIterator();
                            _iterator14.Create(n, m.GetNameFilter(17), false);
                            string tmp15 = "";
                            XPathNavigator n15 = null;
                            while (_iterator14.MoveNext()) {
                                n15 = XmlQueryRuntime.SyncToNavigator(n15, _iterator14.Current);
                                if (n15.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                                    tmp15 = n15.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp15);
                        }
                        else {
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("-");
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            aib(m, n, doseringOK);
            _output.WriteEndElement();
        }

        private static void aic(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
            XmlQueryOutput _output = m.Output;
            {
                XPathNavigator n33 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n33.MoveToParent()) {
                    DescendantIterator _iterator32 = new DescendantIterator();
                    _iterator32.Create(n33, m.GetNameFilter(51), false);
                    if (_iterator32.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        DescendantIterator _iterator35 = new DescendantIterator();
                        _iterator35.Create(n, m.GetNameFilter(51), false);
                        if (_iterator35.MoveNext()) {
                            _output.StartElementContentUnchecked();
                            DescendantIterator _iterator36 = new DescendantIterator();
                            _iterator36.Create(n, m.GetNameFilter(51), false);
                            string tmp37 = "";
                            XPathNavigator n37 = null;
                            while (_iterator36.MoveNext()) {
                                n37 = XmlQueryRuntime.SyncToNavigator(n37, _iterator36.Current);
                                if (n37.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tmp37 = n37.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp37);
                            _output.WriteStringUnchecked("\u00A0");
                            DescendantIterator _iterator38 = new DescendantIterator();
                            _iterator38.Create(n, m.GetNameFilter(51), false);
                            string tmp39 = "";
                            XPathNavigator n39 = null;
                            while (_iterator38.MoveNext()) {
                                n39 = XmlQueryRuntime.SyncToNavigator(n39, _iterator38.Current);
                                if (n39.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                                    tmp39 = n39.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp39);
                        }
                        else {
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("-");
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            {
                XPathNavigator n41 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n41.MoveToParent()) {
                    DescendantIterator _iterator48 = new DescendantIterator();
                    _iterator48.Create(n41, m.GetNameFilter(52), false);
                    if (_iterator48.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        DescendantIterator _iterator51 = new DescendantIterator();
                        _iterator51.Create(n, m.GetNameFilter(52), false);
                        if (_iterator51.MoveNext()) {
                            _output.StartElementContentUnchecked();
                            DescendantIterator _iterator52 = new DescendantIterator();
                            _iterator52.Create(n, m.GetNameFilter(52), false);
                            string tmp53 = "";
                            XPathNavigator n53 = null;
                            while (_iterator52.MoveNext()) {
                                n53 = XmlQueryRuntime.SyncToNavigator(n53, _iterator52.Current);
                                if (n53.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tmp53 = n53.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp53);
                            _output.WriteStringUnchecked("\u00A0");
                            DescendantIterator _iterator54 = new DescendantIterator();
                            _iterator54.Create(n, m.GetNameFilter(52), false);
                            string tmp55 = "";
                            XPathNavigator n55 = null;
                            while (_iterator54.MoveNext()) {
                                n55 = XmlQueryRuntime.SyncToNavigator(n55, _iterator54.Current);
                                if (n55.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                                    tmp55 = n55.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp55);
                        }
                        else {
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("-");
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            {
                XPathNavigator n43 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n43.MoveToParent()) {
                    DescendantIterator _iterator44 = new DescendantIterator();
                    _iterator44.Create(n43, m.GetNameFilter(53), false);
                    if (_iterator44.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        DescendantIterator _iterator45 = new DescendantIterator();
                        _iterator45.Create(n, m.GetNameFilter(53), false);
                        if (_iterator45.MoveNext()) {
                            _output.StartElementContentUnchecked();
                            DescendantIterator _iterator46 = new DescendantIterator();
                            _iterator46.Create(n, m.GetNameFilter(53), false);
                            string tmp47 = "";
                            XPathNavigator n47 = null;
                            while (_iterator46.MoveNext()) {
                                n47 = XmlQueryRuntime.SyncToNavigator(n47, _iterator46.Current);
                                if (n47.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tmp47 = n47.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp47);
                            _output.WriteStringUnchecked("\u00A0");
                            DescendantIterator _iterator49 = new DescendantIterator();
                            _iterator49.Create(n, m.GetNameFilter(53), false);
                            string tmp50 = "";
                            XPathNavigator n50 = null;
                            while (_iterator49.MoveNext()) {
                                n50 = XmlQueryRuntime.SyncToNavigator(n50, _iterator49.Current);
                                if (n50.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                                    tmp50 = n50.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp50);
                        }
                        else {
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("-");
                        }
                        _output.WriteEndElement();
                    }
                }
            }
            aid(m, n, doseringOK);
        }

        private static void aid(XmlQueryRuntime m, XPathNavigator n, XPathNavigator doseringOK) {
            XmlQueryOutput _output = m.Output;
            {
                XPathNavigator n57 = XmlQueryRuntime.SyncToNavigator(null, n);
                if (n57.MoveToParent()) {
                    DescendantIterator _iterator56 = new DescendantIterator();
                    _iterator56.Create(n57, m.GetNameFilter(47), false);
                    if (_iterator56.MoveNext()) {
                        _output.WriteStartElementLocalName("td");
                        _output.WriteStartAttributeUnchecked("width");
                        _output.WriteStringUnchecked("25%");
                        _output.WriteEndAttributeUnchecked();
                        DescendantIterator _iterator59 = new DescendantIterator();
                        _iterator59.Create(n, m.GetNameFilter(47), false);
                        if (_iterator59.MoveNext()) {
                            _output.StartElementContentUnchecked();
                            DescendantIterator _iterator60 = new DescendantIterator();
                            _iterator60.Create(n, m.GetNameFilter(47), false);
                            string tmp61 = "";
                            XPathNavigator n61 = null;
                            while (_iterator60.MoveNext()) {
                                n61 = XmlQueryRuntime.SyncToNavigator(n61, _iterator60.Current);
                                if (n61.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
                                    tmp61 = n61.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp61);
                            _output.WriteStringUnchecked("\u00A0");
                            DescendantIterator _iterator62 = new DescendantIterator();
                            _iterator62.Create(n, m.GetNameFilter(47), false);
                            string tmp63 = "";
                            XPathNavigator n63 = null;
                            while (_iterator62.MoveNext()) {
                                n63 = XmlQueryRuntime.SyncToNavigator(n63, _iterator62.Current);
                                if (n63.MoveToAttribute(m.GetAtomizedName(58), m.GetAtomizedName(1))) {
                                    tmp63 = n63.Value;
                                    break;
                                }
                            }
                            _output.WriteStringUnchecked(tmp63);
                        }
                        else {
                            _output.StartElementContentUnchecked();
                            _output.WriteStringUnchecked("-");
                        }
                        _output.WriteEndElement();
                    }
                }
            }
        }
    }
}
