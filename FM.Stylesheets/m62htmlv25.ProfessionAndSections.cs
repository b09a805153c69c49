/*
 * Turns code attributes and child elements of the context node into HTML text, headings and small
 * tables, all written to the runtime's current output m.Output. Two lookup methods compare one
 * attribute value against a fixed code table and write at most one Norwegian label. Three section
 * methods write fixed headings and then call or read the node's children. qq hands the collected
 * children to oo and then calls wa. qr and qs build header and data rows of 25%-wide cells, and qr
 * lets vz add to the same table body. Every element a section method opens is closed before it
 * returns.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

public static partial class m62htmlv25
{

    /// <summary>
    /// Writes the display label for one of 29 codes held in the attribute with atomized names 19
    /// and 1 on the context node n; for example "LE" writes Lege and "FA2" writes
    /// Reseptarfarmasøyt.
    /// </summary>
    private static void qo(XmlQueryRuntime m, XPathNavigator n)
    {
        // There is one navigator variable per code tested, and each stays null until its branch is
        // reached, so a match on an early code leaves all later ones untouched.
        XPathNavigator navAA = null, navAT = null, navAU = null, navBI = null, navET = null, navFA1 = null, navFA2 = null, navFO = null, navFT = null, navHE = null, navHF = null, navHP = null, navJO = null, navKE = null, navKI = null, navLE = null, navOA = null, navOI = null, navOP = null, navOR = null, navPE = null, navPS = null, navRA = null, navSP = null, navTH = null, navTL = null, navTP = null, navTT = null, navVP = null;
        // Only text is written here, never an element or attribute, so the label becomes part of
        // whatever element the caller has open.
        XmlQueryOutput q = m.Output;
        navAA = SyncToNavigator(navAA, n);
        // Each test moves to the attribute named by atomized names 19 and 1 and compares its value
        // with one code using ordinal, case-sensitive equality, so "aa" or " AA" matches nothing.
        // If the attribute is absent, MoveToAttribute returns false in every branch and nothing is
        // written.
        if (navAA.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
              && string.Equals(navAA.Value, "AA"))
        {
            q.WriteString("Ambulansearbeider");
        }
        else
        {
            // Codes are tried in a fixed order inside nested else branches. Because all the codes
            // are distinct, at most one can equal the value, so the order changes only how many
            // comparisons run, not which label is written.
            navAT = SyncToNavigator(navAT, n);
            if (navAT.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                   && string.Equals(navAT.Value, "AT"))
            {
                q.WriteString("Apotektekniker");
            }
            else
            {
                navAU = SyncToNavigator(navAU, n);
                if (navAU.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                       && string.Equals(navAU.Value, "AU"))
                {
                    q.WriteString("Audiograf");
                }
                else
                {
                    navBI = SyncToNavigator(navBI, n);
                    if (navBI.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                           && string.Equals(navBI.Value, "BI"))
                    {
                        q.WriteString("Bioingeniør");
                    }
                    else
                    {
                        navET = SyncToNavigator(navET, n);
                        if (navET.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                               && string.Equals(navET.Value, "ET"))
                        {
                            q.WriteString("Ergoterapeut");
                        }
                        else
                        {
                            // This three-character code is compared whole, so a value of "FA"
                            // alone matches neither FA1 nor FA2, and "FA12" matches neither.
                            navFA1 = SyncToNavigator(navFA1, n);
                            if (navFA1.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                   && string.Equals(navFA1.Value, "FA1"))
                            {
                                q.WriteString("Provisorfarmasøyt");
                            }
                            else
                            {
                                navFA2 = SyncToNavigator(navFA2, n);
                                if (navFA2.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                       && string.Equals(navFA2.Value, "FA2"))
                                {
                                    q.WriteString("Reseptarfarmasøyt");
                                }
                                else
                                {
                                    navFO = SyncToNavigator(navFO, n);
                                    if (navFO.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                           && string.Equals(navFO.Value, "FO"))
                                    {
                                        q.WriteString("Fotterapeut");
                                    }
                                    else
                                    {
                                        navFT = SyncToNavigator(navFT, n);
                                        if (navFT.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                               && string.Equals(navFT.Value, "FT"))
                                        {
                                            q.WriteString("Fysioterapeut");
                                        }
                                        else
                                        {
                                            navHE = SyncToNavigator(navHE, n);
                                            if (navHE.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                   && string.Equals(navHE.Value, "HE"))
                                            {
                                                q.WriteString("Helsesekretær");
                                            }
                                            else
                                            {
                                                navHF = SyncToNavigator(navHF, n);
                                                if (navHF.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                       && string.Equals(navHF.Value, "HF"))
                                                {
                                                    q.WriteString("Helsefagarbeider");
                                                }
                                                else
                                                {
                                                    // The value HP maps to Hjelpepleier in this table,
                                                    // while qp maps the same value HP to a different
                                                    // label. Each lookup keeps its own code table, so
                                                    // the caller's choice of method decides the meaning.
                                                    navHP = SyncToNavigator(navHP, n);
                                                    if (navHP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                           && string.Equals(navHP.Value, "HP"))
                                                    {
                                                        q.WriteString("Hjelpepleier");
                                                    }
                                                    else
                                                    {
                                                        navJO = SyncToNavigator(navJO, n);
                                                        if (navJO.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                               && string.Equals(navJO.Value, "JO"))
                                                        {
                                                            q.WriteString("Jordmor");
                                                        }
                                                        else
                                                        {
                                                            navKE = SyncToNavigator(navKE, n);
                                                            if (navKE.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                   && string.Equals(navKE.Value, "KE"))
                                                            {
                                                                q.WriteString("Klinisk ernæringsfysiolog");
                                                            }
                                                            else
                                                            {
                                                                navKI = SyncToNavigator(navKI, n);
                                                                if (navKI.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                       && string.Equals(navKI.Value, "KI"))
                                                                {
                                                                    q.WriteString("Kiropraktor");
                                                                }
                                                                else
                                                                {
                                                                    navLE = SyncToNavigator(navLE, n);
                                                                    if (navLE.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                           && string.Equals(navLE.Value, "LE"))
                                                                    {
                                                                        q.WriteString("Lege");
                                                                    }
                                                                    else
                                                                    {
                                                                        navOA = SyncToNavigator(navOA, n);
                                                                        if (navOA.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                               && string.Equals(navOA.Value, "OA"))
                                                                        {
                                                                            q.WriteString("Omsorgsarbeider");
                                                                        }
                                                                        else
                                                                        {
                                                                            navOI = SyncToNavigator(navOI, n);
                                                                            if (navOI.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                   && string.Equals(navOI.Value, "OI"))
                                                                            {
                                                                                q.WriteString("Ortopedingeniør");
                                                                            }
                                                                            else
                                                                            {
                                                                                navOP = SyncToNavigator(navOP, n);
                                                                                if (navOP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                       && string.Equals(navOP.Value, "OP"))
                                                                                {
                                                                                    q.WriteString("Optiker");
                                                                                }
                                                                                else
                                                                                {
                                                                                    navOR = SyncToNavigator(navOR, n);
                                                                                    if (navOR.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                           && string.Equals(navOR.Value, "OR"))
                                                                                    {
                                                                                        q.WriteString("Ortoptist");
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        navPE = SyncToNavigator(navPE, n);
                                                                                        if (navPE.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                               && string.Equals(navPE.Value, "PE"))
                                                                                        {
                                                                                            q.WriteString("Perfusjonist");
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            navPS = SyncToNavigator(navPS, n);
                                                                                            if (navPS.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                   && string.Equals(navPS.Value, "PS"))
                                                                                            {
                                                                                                q.WriteString("Psykolog");
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                navRA = SyncToNavigator(navRA, n);
                                                                                                if (navRA.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                       && string.Equals(navRA.Value, "RA"))
                                                                                                {
                                                                                                    q.WriteString("Radiograf");
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    navSP = SyncToNavigator(navSP, n);
                                                                                                    if (navSP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                           && string.Equals(navSP.Value, "SP"))
                                                                                                    {
                                                                                                        q.WriteString("Sykepleier");
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // TH, TL, TP and TT share a first letter but are
                                                                                                        // four separate entries, and only an exact
                                                                                                        // two-character match selects one of them.
                                                                                                        navTH = SyncToNavigator(navTH, n);
                                                                                                        if (navTH.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                               && string.Equals(navTH.Value, "TH"))
                                                                                                        {
                                                                                                            q.WriteString("Tannhelsesekretær");
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            navTL = SyncToNavigator(navTL, n);
                                                                                                            if (navTL.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                                   && string.Equals(navTL.Value, "TL"))
                                                                                                            {
                                                                                                                q.WriteString("Tannlege");
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                navTP = SyncToNavigator(navTP, n);
                                                                                                                if (navTP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                                       && string.Equals(navTP.Value, "TP"))
                                                                                                                {
                                                                                                                    q.WriteString("Tannpleier");
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    navTT = SyncToNavigator(navTT, n);
                                                                                                                    if (navTT.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                                           && string.Equals(navTT.Value, "TT"))
                                                                                                                    {
                                                                                                                        q.WriteString("Tanntekniker");
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // This is the last code in the chain. With no final
                                                                                                                        // else, a value outside the 29 listed codes produces
                                                                                                                        // no output at all, not even an empty string.
                                                                                                                        navVP = SyncToNavigator(navVP, n);
                                                                                                                        if (navVP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                                                                                               && string.Equals(navVP.Value, "VP"))
                                                                                                                        {
                                                                                                                            q.WriteString("Vernepleier");
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes a label for one of eleven codes in the same attribute as qo (atomized names 19 and
    /// 1), using a separate table; for example "MC" writes Mobiltelefon and "H" writes Hjemme.
    /// </summary>
    private static void qp(XmlQueryRuntime m, XPathNavigator n)
    {
        XPathNavigator navHP = null, navMC = null, navHV = null, navF = null, navPG = null, navAS = null, navWC = null, navWP = null, navWD = null, navEC = null, navH = null;
        XmlQueryOutput q = m.Output;
        // The pattern matches qo: each branch reads the attribute afresh through its own navigator
        // variable and compares the whole value ordinally.
        navHP = SyncToNavigator(navHP, n);
        if (navHP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
              && string.Equals(navHP.Value, "HP"))
        {
            q.WriteString("Hovedtelefon");
        }
        else
        {
            navMC = SyncToNavigator(navMC, n);
            if (navMC.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                   && string.Equals(navMC.Value, "MC"))
            {
                q.WriteString("Mobiltelefon");
            }
            else
            {
                navHV = SyncToNavigator(navHV, n);
                if (navHV.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                       && string.Equals(navHV.Value, "HV"))
                {
                    q.WriteString("Ferietelefon");
                }
                else
                {
                    // The single-letter code F is compared whole, so a value that merely starts
                    // with F, such as "FX", does not match here.
                    navF = SyncToNavigator(navF, n);
                    if (navF.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                           && string.Equals(navF.Value, "F"))
                    {
                        q.WriteString("Fax");
                    }
                    else
                    {
                        navPG = SyncToNavigator(navPG, n);
                        if (navPG.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                               && string.Equals(navPG.Value, "PG"))
                        {
                            q.WriteString("Personsøker");
                        }
                        else
                        {
                            navAS = SyncToNavigator(navAS, n);
                            if (navAS.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                   && string.Equals(navAS.Value, "AS"))
                            {
                                q.WriteString("Telefonsvarer");
                            }
                            else
                            {
                                navWC = SyncToNavigator(navWC, n);
                                if (navWC.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                       && string.Equals(navWC.Value, "WC"))
                                {
                                    q.WriteString("Arbeidsplass,\u00A0sentralbord");
                                }
                                else
                                {
                                    navWP = SyncToNavigator(navWP, n);
                                    if (navWP.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                           && string.Equals(navWP.Value, "WP"))
                                    {
                                        q.WriteString("Arbeidsplass");
                                    }
                                    else
                                    {
                                        navWD = SyncToNavigator(navWD, n);
                                        if (navWD.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                               && string.Equals(navWD.Value, "WD"))
                                        {
                                            q.WriteString("Arbeidsplass,\u00A0direktenummer");
                                        }
                                        else
                                        {
                                            navEC = SyncToNavigator(navEC, n);
                                            if (navEC.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                   && string.Equals(navEC.Value, "EC"))
                                            {
                                                q.WriteString("Nødnummer");
                                            }
                                            else
                                            {
                                                // This is the last code tried. An unmatched value or
                                                // a missing attribute leaves the output unchanged.
                                                navH = SyncToNavigator(navH, n);
                                                if (navH.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))
                                                       && string.Equals(navH.Value, "H"))
                                                {
                                                    q.WriteString("Hjemme");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the h1 heading for the Utlevering section, with oo output inside it, and then calls
    /// wa with the same node for what follows the heading.
    /// </summary>
    private static void qq(XmlQueryRuntime m, XPathNavigator n)
    {
        XmlQueryOutput q = m.Output;
        q.WriteStartElementLocalName("h1");
        q.StartElementContentUnchecked();
        // The fixed text ends with a newline and tabs, and these become part of the h1 text
        // content ahead of whatever oo writes.
        q.WriteStringUnchecked("Utlevering\u00A0\u00A0-\u00A0\n\t\t\t");
        XmlQueryRuntime runtime = m;
        // Gathers the matching child elements into a single node sequence, so oo receives them all
        // in one call.
        XmlQueryNodeSequence nodes = null;
        // With a null argument, CreateOrReuse supplies a new, empty sequence.
        nodes = XmlQueryNodeSequence.CreateOrReuse(nodes);
        XmlQueryNodeSequence target = nodes;
        ElementContentIterator children = default(ElementContentIterator);
        // ElementContentIterator visits only the element children of n whose local name and
        // namespace match atomized names 22 and 8, in document order, and not deeper descendants.
        children.Create(n, m.GetAtomizedName(22), m.GetAtomizedName(8));
        while (children.MoveNext())
        {
            // AddClone stores a copy of the iterator's current position. Without the copy, each
            // stored entry would follow the iterator as it moves on.
            target.AddClone(children.Current);
            target = nodes;
        }
        // oo is called while the h1 is still open, so anything it writes lands inside the heading.
        // When n has no matching child, the sequence is empty and oo is still called.
        oo(runtime, nodes);
        // The heading is closed before wa runs, so wa's output becomes a sibling after the h1
        // rather than nesting inside it.
        q.WriteEndElement();
        wa(m, n);
    }

    /// <summary>
    /// Writes the Intervensjon heading, then a table whose header row and data row each get up to
    /// two 25%-wide cells: one for children named by atom 23 and one for children named by atom 24,
    /// both in namespace 8. vz then adds to the same table body.
    /// </summary>
    private static void qr(XmlQueryRuntime m, XPathNavigator n)
    {
        // Each iterator is a separate struct in its default state and is created once for a single
        // forward pass, because an advanced iterator cannot be rewound.
        ElementContentIterator codeCheck = default(ElementContentIterator), typeCheck = default(ElementContentIterator), codeHeaderCheck = default(ElementContentIterator), typeHeaderCheck = default(ElementContentIterator), codeCellCheck = default(ElementContentIterator), codeProbe = default(ElementContentIterator);
        XPathNavigator codeProbeNav = null;
        ElementContentIterator codeFallback = default(ElementContentIterator);
        XPathNavigator codeFallbackNav = null;
        ElementContentIterator codeScan = default(ElementContentIterator);
        XPathNavigator codeScanNav = null;
        ElementContentIterator typeCellCheck = default(ElementContentIterator), typeProbe = default(ElementContentIterator);
        XPathNavigator typeProbeNav = null;
        ElementContentIterator typeFallback = default(ElementContentIterator);
        XPathNavigator typeFallbackNav = null;
        ElementContentIterator typeScan = default(ElementContentIterator);
        XPathNavigator typeScanNav = null;
        XmlQueryOutput q = m.Output;
        // The h2 is closed before the table opens, so the heading and the table are siblings.
        q.WriteStartElementLocalName("h2");
        q.StartElementContentUnchecked();
        q.WriteStringUnchecked("Intervensjon");
        q.WriteEndElement();
        // The table and tbody stay open across the row logic and the vz call, and both are closed
        // at the very end.
        q.WriteStartElementLocalName("table");
        q.WriteStartElementLocalName("tbody");
        // The row pair is written only when n has a child of either kind, and the 24 check runs
        // only if no 23-named child exists. With neither, the tbody holds only what vz writes.
        codeCheck.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
        bool hasRows = codeCheck.MoveNext();
        if (!hasRows)
        {
            typeCheck.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
            hasRows = typeCheck.MoveNext();
        }
        if (hasRows)
        {
            q.WriteStartElementLocalName("tr");
            // Each column test starts a new iterator from n. As a result, the header row and the
            // data row always agree on which of the two columns exist.
            codeHeaderCheck.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
            if (codeHeaderCheck.MoveNext())
            {
                // StartElementContentUnchecked ends the tr start tag before the unchecked th
                // writer runs. The second header cell uses the checked WriteStartElementLocalName,
                // which works whether or not this branch ran.
                q.StartElementContentUnchecked();
                q.WriteStartElementUnchecked("th");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                q.WriteStringUnchecked("Intervensjonskode");
                q.WriteEndElementUnchecked("th");
            }
            typeHeaderCheck.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
            if (typeHeaderCheck.MoveNext())
            {
                q.WriteStartElementLocalName("th");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                q.WriteStringUnchecked("Endringstype");
                q.WriteEndElement();
            }
            q.WriteEndElement();
            q.WriteStartElementLocalName("tr");
            codeCellCheck.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
            if (codeCellCheck.MoveNext())
            {
                q.StartElementContentUnchecked();
                q.WriteStartElementUnchecked("td");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                XmlQueryOutput codeOutput = q;
                // The first data cell prefers the attribute named by atom 25 and falls back to the
                // one named by atom 21. The probe loop only decides which of the two to read, and
                // the later scan reads it from the first child that has it.
                bool codeHasPrimary = false;
                codeProbe.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
                while (codeProbe.MoveNext())
                {
                    codeProbeNav = SyncToNavigator(codeProbeNav, codeProbe.Current);
                    if (codeProbeNav.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                    {
                        codeHasPrimary = true;
                        break;
                    }
                }
                // Example: children [A with 21="x", B with 25="y"] give "y", because B carries
                // attribute 25, while child A alone gives "x". If no 23-named child has either
                // attribute, the string stays empty and an empty td is still written.
                string codeText = "";
                if (codeHasPrimary)
                {
                    codeScan.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
                    while (codeScan.MoveNext())
                    {
                        codeScanNav = SyncToNavigator(codeScanNav, codeScan.Current);
                        if (codeScanNav.MoveToAttribute(m.GetAtomizedName(25), m.GetAtomizedName(1)))
                        {
                            codeText = codeScanNav.Value;
                            break;
                        }
                    }
                }
                else
                {
                    codeFallback.Create(n, m.GetAtomizedName(23), m.GetAtomizedName(8));
                    while (codeFallback.MoveNext())
                    {
                        codeFallbackNav = SyncToNavigator(codeFallbackNav, codeFallback.Current);
                        if (codeFallbackNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
                        {
                            codeText = codeFallbackNav.Value;
                            break;
                        }
                    }
                }
                // codeOutput is the same writer as q, so the chosen text goes directly into the
                // open td.
                codeOutput.WriteStringUnchecked(codeText);
                q.WriteEndElementUnchecked("td");
            }
            typeCellCheck.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
            if (typeCellCheck.MoveNext())
            {
                q.WriteStartElementLocalName("td");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                XmlQueryOutput typeOutput = q;
                // The second data cell uses a different pair of attributes on the 24-named
                // children: it prefers the one named by atom 21 and falls back to the one named by
                // atom 19.
                bool typeHasPrimary = false;
                typeProbe.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
                while (typeProbe.MoveNext())
                {
                    typeProbeNav = SyncToNavigator(typeProbeNav, typeProbe.Current);
                    if (typeProbeNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
                    {
                        typeHasPrimary = true;
                        break;
                    }
                }
                // Example: if no 24-named child carries attribute 21 but one has 19="N", the cell
                // shows N. If any child has 21="E", then E is used, even when an earlier child
                // carries 19.
                string typeText = "";
                if (typeHasPrimary)
                {
                    typeScan.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
                    while (typeScan.MoveNext())
                    {
                        typeScanNav = SyncToNavigator(typeScanNav, typeScan.Current);
                        if (typeScanNav.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1)))
                        {
                            typeText = typeScanNav.Value;
                            break;
                        }
                    }
                }
                else
                {
                    typeFallback.Create(n, m.GetAtomizedName(24), m.GetAtomizedName(8));
                    while (typeFallback.MoveNext())
                    {
                        typeFallbackNav = SyncToNavigator(typeFallbackNav, typeFallback.Current);
                        if (typeFallbackNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)))
                        {
                            typeText = typeFallbackNav.Value;
                            break;
                        }
                    }
                }
                typeOutput.WriteStringUnchecked(typeText);
                q.WriteEndElement();
            }
            q.WriteEndElement();
        }
        // vz writes inside the open tbody after the optional rows, so it runs even when n has no
        // 23- or 24-named child.
        vz(m, n);
        // These two closes end the tbody and then the table, in reverse order of how they were
        // opened.
        q.WriteEndElement();
        q.WriteEndElement();
    }

    /// <summary>
    /// Writes the Utleverer heading, then a table built like qr's: up to two 25%-wide cells per
    /// row, one for children named by atom 26 and one for children named by atom 27, both in
    /// namespace 8. Unlike qr, it calls no helper after the rows.
    /// </summary>
    private static void qs(XmlQueryRuntime m, XPathNavigator n)
    {
        ElementContentIterator orgCheck = default(ElementContentIterator), hierarchyCheck = default(ElementContentIterator), idHeaderCheck = default(ElementContentIterator), idOrgs = default(ElementContentIterator), idChildren = default(ElementContentIterator);
        XPathNavigator idNav = null;
        ElementContentIterator nameHeaderCheck = default(ElementContentIterator), orgCellCheck = default(ElementContentIterator), nameOrgs = default(ElementContentIterator), nameChildren = default(ElementContentIterator), hierarchyCellCheck = default(ElementContentIterator), hierarchyValue = default(ElementContentIterator);
        XmlQueryOutput q = m.Output;
        q.WriteStartElementLocalName("h2");
        q.StartElementContentUnchecked();
        q.WriteStringUnchecked("Utleverer");
        q.WriteEndElement();
        q.WriteStartElementLocalName("table");
        q.WriteStartElementLocalName("tbody");
        // The rows appear only if n has a 26-named or a 27-named child, and the 27 check runs only
        // when no 26-named child exists.
        orgCheck.Create(n, m.GetAtomizedName(26), m.GetAtomizedName(8));
        bool hasRows = orgCheck.MoveNext();
        if (!hasRows)
        {
            hierarchyCheck.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(8));
            hasRows = hierarchyCheck.MoveNext();
        }
        if (hasRows)
        {
            q.WriteStartElementLocalName("tr");
            idHeaderCheck.Create(n, m.GetAtomizedName(26), m.GetAtomizedName(8));
            if (idHeaderCheck.MoveNext())
            {
                q.StartElementContentUnchecked();
                q.WriteStartElementUnchecked("th");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                // This header wraps a value taken from the data in "HER-id (" and ")", so its text
                // changes from node to node instead of being fixed.
                q.WriteStringUnchecked("HER-id (");
                XmlQueryOutput idOutput = q;
                string idText = "";
                bool idFound = false;
                // Searches the 26-named children in order and, inside each, its children named by
                // atoms 28 and 29, taking attribute 19 from the first that has it. idFound also
                // stops the outer loop, because break leaves only the inner one. Example: if the
                // first 26-named child has no such attribute and the second has 19="123", the
                // header reads HER-id (123). If none is found, it reads HER-id ().
                idOrgs.Create(n, m.GetAtomizedName(26), m.GetAtomizedName(8));
                while (!idFound && idOrgs.MoveNext())
                {
                    idChildren.Create(idOrgs.Current, m.GetAtomizedName(28), m.GetAtomizedName(29));
                    while (idChildren.MoveNext())
                    {
                        idNav = SyncToNavigator(idNav, idChildren.Current);
                        if (idNav.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)))
                        {
                            idText = idNav.Value;
                            idFound = true;
                            break;
                        }
                    }
                }
                idOutput.WriteStringUnchecked(idText);
                q.WriteStringUnchecked(")");
                q.WriteEndElementUnchecked("th");
            }
            nameHeaderCheck.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(8));
            if (nameHeaderCheck.MoveNext())
            {
                q.WriteStartElementLocalName("th");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                q.WriteStringUnchecked("Organisasjonsnavn");
                q.WriteEndElement();
            }
            q.WriteEndElement();
            q.WriteStartElementLocalName("tr");
            orgCellCheck.Create(n, m.GetAtomizedName(26), m.GetAtomizedName(8));
            if (orgCellCheck.MoveNext())
            {
                q.StartElementContentUnchecked();
                q.WriteStartElementUnchecked("td");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                // The first data cell takes the string value of the first child named by atoms 30
                // and 29, scanning the 26-named children in order and stopping at the first one
                // that has such a child. If none has one, the cell is written empty.
                XmlQueryOutput nameOutput = q;
                string nameText = "";
                nameOrgs.Create(n, m.GetAtomizedName(26), m.GetAtomizedName(8));
                while (nameOrgs.MoveNext())
                {
                    nameChildren.Create(nameOrgs.Current, m.GetAtomizedName(30), m.GetAtomizedName(29));
                    // Only the first matching child of each 26-named child is checked before the
                    // loop either stops or moves to the next 26-named child.
                    if (nameChildren.MoveNext())
                    {
                        nameText = nameChildren.Current.Value;
                        break;
                    }
                }
                nameOutput.WriteStringUnchecked(nameText);
                q.WriteEndElementUnchecked("td");
            }
            hierarchyCellCheck.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(8));
            if (hierarchyCellCheck.MoveNext())
            {
                q.WriteStartElementLocalName("td");
                q.WriteStartAttributeUnchecked("width");
                q.WriteStringUnchecked("25%");
                q.WriteEndAttributeUnchecked();
                q.StartElementContentUnchecked();
                XmlQueryOutput hierarchyOutput = q;
                // The second data cell writes the full string value of the first 27-named child,
                // meaning all of its descendant text joined together, not just one attribute.
                hierarchyValue.Create(n, m.GetAtomizedName(27), m.GetAtomizedName(8));
                hierarchyOutput.WriteStringUnchecked(!hierarchyValue.MoveNext() ? "" : hierarchyValue.Current.Value);
                q.WriteEndElement();
            }
            q.WriteEndElement();
        }
        // Closes the tbody and then the table. When n has neither a 26-named nor a 27-named child,
        // the output is the heading followed by a table with an empty tbody.
        q.WriteEndElement();
        q.WriteEndElement();
    }
}
