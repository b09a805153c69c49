public static partial class m82htmlv25
{
    /// <summary>
    /// Writes a fixed Norwegian label for the code held in one attribute of the context node n. The
    /// attribute is found by the atomized local name and namespace pair 34 and 1, and its value is
    /// matched exactly against the case strings. Anything unmatched, including a missing attribute,
    /// is handed to ThemeDonecontains_chapter_1 with the same m and n.
    /// </summary>
    private static void ThemeDonecontains_chapter(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        // Every label in this method goes to the runtime's output writer at whatever position the
        // caller has reached in the result.
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
        // The attribute lookup runs on the navigator returned here, while the default branch
        // passes the original n on.
        nav = SyncToNavigator(nav, n);
        // MoveToAttribute returns false when the node has no such attribute, which leaves code
        // null, and a C# string switch sends null to default. Example: the value "-50" writes
        // "Ondartet kreftsykdom", while "-050" or " -50" match no case and take the fallback.
        string code = nav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? nav.Value : null;
        switch (code)
        {
            // Matching is by exact string equality, so the order of the cases has no effect. The
            // negative values are compared as text and are never parsed as numbers.
            case "-20":
                v.WriteString("Tromboseprofylakse ved kirurgi");
                break;
            case "-22":
                v.WriteString("Sekundærprofylakse etter hjerteinfarkt");
                break;
            case "-26":
                v.WriteString("Etablert aterosklerotisk sykdom (sekundærprevensjon)");
                break;
            case "-27":
                v.WriteString("Betydelig forhøyet risiko for å utvikle aterosklerotisk sykdom (primærprevensjon)");
                break;
            case "-40":
                v.WriteString("Behandlingskrevende tørre øyne");
                break;
            case "-50":
                v.WriteString("Ondartet kreftsykdom");
                break;
            case "-51":
                v.WriteString("Organtransplantasjon");
                break;
            case "-11":
                v.WriteString("Antikoagulasjon - teknisk bruk");
                break;
            case "-70":
                v.WriteString("Betydelige atferdsproblemer som krever behandling");
                break;
            case "-62":
                v.WriteString("Forebygging av kortikosteroidindusert osteoporose");
                break;
            case "-52":
                v.WriteString("Palliativ behandling for svulst med metastaser");
                break;
            case "-71":
                v.WriteString("Kroniske, sterke smerter");
                break;
            case "-73":
                v.WriteString("Behandlingskrevende forstyrrelse i stemningsleie ved psykisk lidelse");
                break;
            case "-74":
                v.WriteString("Behandlingskrevende angstsymptomer ved psykisk lidelse");
                break;
            case "-72":
                v.WriteString("Behandlingskrevende psykotiske eller psykosenære symptomer ved psykisk lidelse");
                break;
            case "-90":
                v.WriteString("Palliativ behandling i livets sluttfase");
                break;
            case "-61":
                v.WriteString("Forebygging av legemiddelinduserte mage- og duodenalsår hos risikopasienter");
                break;
            case "-54":
                v.WriteString("Risiko for tilbakefall av ondartet kreftsykdom");
                break;
            case "-53":
                v.WriteString("Kvalme, forstoppelse eller diaré ved kreftsykdom");
                break;
            case "-91":
                v.WriteString("Oppløsnings-/fortynningsvæsker og tilleggslegemidler");
                break;
            case "-98":
                v.WriteString("Ind. refusjon §10a (vedtak før 3.3.2008)");
                break;
            case "-81":
                v.WriteString("Bivirkninger ved tuberkulosebehandling");
                break;
            case "-97":
                v.WriteString("Ind. refusjon §2 (vedtak før 3.3.2008)");
                break;
            case "-75":
                v.WriteString("Opioidindusert forstoppelse hos pasienter som kun kan oppnå tilstrekkelig effekt av opioidreseptorantagonist");
                break;
            // An unknown code is not an error here. A new code gets its own text only when a case
            // is added for it; otherwise whatever ThemeDonecontains_chapter_1 writes for the node
            // appears.
            default:
                ThemeDonecontains_chapter_1(m, n);
                break;
        }
    } // End m82htmlv25.ThemeDonecontains_chapter(XmlQueryRuntime, XPathNavigator)

    /// <summary>
    /// Writes nothing itself. It forwards the context node and the constant 7435d to addtext_es, so
    /// the output depends entirely on that method.
    /// </summary>
    private static void Throw(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        addtext_es(m, n, 7435d);
    } // End m82htmlv25.Throw(XmlQueryRuntime, XPathNavigator)

    /// <summary>
    /// Uses the same attribute lookup as ThemeDonecontains_chapter to map a code to a short
    /// Norwegian form or unit word. Unmatched or missing values go to the same
    /// ThemeDonecontains_chapter_1 fallback.
    /// </summary>
    private static void Throw_1(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, n);
        // Example: the value "8" writes "ml" and "0" writes "(Ingen)". An absent attribute gives
        // null and reaches default.
        string code = nav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? nav.Value : null;
        switch (code)
        {
            case "21":
                v.WriteStringUnchecked("vaginaltablett");
                break;
            case "15":
                v.WriteStringUnchecked("kule");
                break;
            case "16":
                v.WriteStringUnchecked("plaster");
                break;
            case "17":
                v.WriteStringUnchecked("IE");
                break;
            case "18":
                v.WriteStringUnchecked("tyggetablett");
                break;
            case "14":
                v.WriteStringUnchecked("tampong");
                break;
            case "20":
                v.WriteStringUnchecked("vagitorie");
                break;
            case "8":
                v.WriteStringUnchecked("ml");
                break;
            case "60":
                v.WriteStringUnchecked("vaginalring");
                break;
            case "64":
                v.WriteStringUnchecked("g");
                break;
            case "19":
                v.WriteStringUnchecked("dose");
                break;
            case "13":
                v.WriteStringUnchecked("tablett");
                break;
            case "12":
                v.WriteStringUnchecked("stikkpille");
                break;
            case "9":
                v.WriteStringUnchecked("pose");
                break;
            case "7":
                v.WriteStringUnchecked("klyster");
                break;
            case "6":
                v.WriteStringUnchecked("kapsel");
                break;
            case "4":
                v.WriteStringUnchecked("dusj");
                break;
            case "3":
                v.WriteStringUnchecked("dr\u00E5pe");
                break;
            case "1":
                v.WriteStringUnchecked("ampulle");
                break;
            // "0" is a listed code with its own label. Only a missing attribute or an unlisted
            // value reaches the fallback.
            case "0":
                v.WriteStringUnchecked("(Ingen)");
                break;
            case "65":
                v.WriteStringUnchecked("tyggegummi");
                break;
            case "11":
                v.WriteStringUnchecked("spr\u00F8yte");
                break;
            case "69":
                v.WriteStringUnchecked("instillasjon");
                break;
            case "67":
                v.WriteStringUnchecked("pumpetrykk");
                break;
            case "76":
                v.WriteStringUnchecked("implantat");
                break;
            case "77":
                v.WriteStringUnchecked("kompress");
                break;
            case "75":
                v.WriteStringUnchecked("innlegg");
                break;
            case "72":
                v.WriteStringUnchecked("\u00F8yelamell");
                break;
            case "70":
                v.WriteStringUnchecked("mg");
                break;
            case "68":
                v.WriteStringUnchecked("spray");
                break;
            case "66":
                v.WriteStringUnchecked("pipette");
                break;
            case "71":
                v.WriteStringUnchecked("bukkalfilm");
                break;
            case "74":
                v.WriteStringUnchecked("mikrog");
                break;
            case "78":
                v.WriteStringUnchecked("tr\u00E5d");
                break;
            case "79":
                v.WriteStringUnchecked("E");
                break;
            case "80":
                v.WriteStringUnchecked("penn");
                break;
            case "81":
                v.WriteStringUnchecked("hgl");
                break;
            case "82":
                v.WriteStringUnchecked("KIU");
                break;
            case "84":
                v.WriteStringUnchecked("bukkaltablett");
                break;
            case "86":
                v.WriteStringUnchecked("orale morfinekvivalenter");
                break;
            case "85":
                v.WriteStringUnchecked("pute");
                break;
            case "83":
                v.WriteStringUnchecked("sublingvalfilm");
                break;
            case "87":
                v.WriteStringUnchecked("dosetrinn");
                break;
            case "88":
                v.WriteStringUnchecked("IU");
                break;
            default:
                ThemeDonecontains_chapter_1(m, n);
                break;
        }
    } // End m82htmlv25.Throw_1(XmlQueryRuntime, XPathNavigator)

    /// <summary>
    /// Same lookup and fallback as the two methods above, but with a four-entry table for "1", "2",
    /// "3" and "9". A value such as "4" is written by ThemeDonecontains_chapter_1 instead.
    /// </summary>
    private static void Throw_2(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        System.Xml.XPath.XPathNavigator nav = default(System.Xml.XPath.XPathNavigator);
        nav = SyncToNavigator(nav, n);
        string code = nav.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) ? nav.Value : null;
        switch (code)
        {
            case "9":
                v.WriteStringUnchecked("Annet");
                break;
            case "3":
                v.WriteStringUnchecked("Kroppsoverflate");
                break;
            case "2":
                v.WriteStringUnchecked("Alder");
                break;
            case "1":
                v.WriteStringUnchecked("Vekt");
                break;
            default:
                ThemeDonecontains_chapter_1(m, n);
                break;
        }
    } // End m82htmlv25.Throw_2(XmlQueryRuntime, XPathNavigator)

    /// <summary>
    /// Applies ThemeDonebody_2 to each child element of n whose local name and namespace are the
    /// atomized names 31 and 4, one at a time in document order. When no child matches, nothing is
    /// written. Throw_4 does the same for the same names.
    /// </summary>
    private static void Throw_3(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        // The iterator is a struct that is used in place. Create binds it to the parent and the
        // name before the first MoveNext, and each MoveNext advances to the next matching child
        // until it returns false.
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (true)
        {
            if (!children.MoveNext())
                break;
            // Current is the matching child at this step, so ThemeDonebody_2 gets that child as
            // its context rather than n.
            ThemeDonebody_2(m, children.Current);
        }
    } // End m82htmlv25.Throw_3(XmlQueryRuntime, XPathNavigator)

    private static void Throw_4(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator children = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        children.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (true)
        {
            if (!children.MoveNext())
                break;
            ThemeDonebody_2(m, children.Current);
        }
    } // End m82htmlv25.Throw_4(XmlQueryRuntime, XPathNavigator)

    /// <summary>
    /// Makes four passes over the children of n, one for each element name (atomized names 31, 25,
    /// 32 and 33, all with namespace 4), and hands each match to ThemeDonebody_2. Each pass
    /// finishes before the next begins, so the output is grouped by name and does not follow
    /// document order. Example: if a name-25 child comes before a name-31 child, the name-31 child
    /// is still processed first.
    /// </summary>
    private static void Throw_5(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n)
    {
        System.Xml.Xsl.Runtime.XmlQueryOutput v = m.Output;
        System.Xml.Xsl.Runtime.ElementContentIterator first = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        first.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
        while (true)
        {
            if (!first.MoveNext())
                break;
            ThemeDonebody_2(m, first.Current);
        }
        // Each pass creates its own iterator, so where an earlier pass stopped has no effect on
        // this one.
        System.Xml.Xsl.Runtime.ElementContentIterator second = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        second.Create(n, m.GetAtomizedName(25), m.GetAtomizedName(4));
        while (true)
        {
            if (!second.MoveNext())
                break;
            ThemeDonebody_2(m, second.Current);
        }
        System.Xml.Xsl.Runtime.ElementContentIterator third = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        third.Create(n, m.GetAtomizedName(32), m.GetAtomizedName(4));
        while (true)
        {
            if (!third.MoveNext())
                break;
            ThemeDonebody_2(m, third.Current);
        }
        // A child whose name matches none of the four is skipped by every pass and produces no
        // output.
        System.Xml.Xsl.Runtime.ElementContentIterator fourth = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        fourth.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
        while (true)
        {
            if (!fourth.MoveNext())
                break;
            ThemeDonebody_2(m, fourth.Current);
        }
    } // End m82htmlv25.Throw_5(XmlQueryRuntime, XPathNavigator)
}
