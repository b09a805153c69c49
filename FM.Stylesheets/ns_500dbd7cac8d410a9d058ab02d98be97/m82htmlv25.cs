namespace ns_500dbd7cac8d410a9d058ab02d98be97 {
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using xml = System.Xml;
    using xsl = System.Xml.Xsl;
    using msxsl = System.Xml.Xsl.Runtime;
    using xs = System.Xml.Schema;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class m82htmlv25 {

        private static void acx(msxsl.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n, IList<System.Xml.XPath.XPathItem> start, IList<System.Xml.XPath.XPathItem> slutt, IList<System.Xml.XPath.XPathItem> teller, IList<System.Xml.XPath.XPathItem> intervall, IList<System.Xml.XPath.XPathItem> teller2, IList<System.Xml.XPath.XPathItem> fastDagerPaa, IList<System.Xml.XPath.XPathItem> fastDagerAv, IList<System.Xml.XPath.XPathItem> fasteUkedager, IList<System.Xml.XPath.XPathItem> nyDose, System.Xml.XPath.XPathNavigator ukedag) {
            msxsl.XmlQueryOutput output = m.Output;
            msxsl.XmlQueryItemSequence marker = null;
            marker = msxsl.XmlQueryItemSequence.CreateOrReuse(marker, msxsl.XmlILStorageConverter.StringToAtomicValue("*", 1, m));
            zj(m, n, ukedag, 1d, marker, 1d);
        }
    }
}
