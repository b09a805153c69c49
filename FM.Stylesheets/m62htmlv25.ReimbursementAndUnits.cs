/*
 * Turns coded attribute values on an XML node into fixed Norwegian display text written to the
 * query output, and passes selected child elements on for further output. rr, rt and ru each read
 * one attribute of the context node, found by the same pair of atomized names. Each compares the
 * value exactly against its own fixed list of codes and writes the label of the first match. When
 * the attribute is absent or its value is not listed, they pass the node to ro instead. rs hands
 * the node to rn with a fixed number; rv, rw and rx walk child elements of the node by name and
 * give each one to wf, rx covering four names in a fixed order. Every method writes through the
 * runtime m's Output, so each must be called when the output is at the place where its text
 * belongs.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m62htmlv25
{
    /// <summary>
    /// Writes the label for one of 24 negative codes. It tests the attribute's value against each
    /// code in turn and stops at the first match. Example: for a value of "-51", the tests for
    /// "-20", "-22", "-26", "-27", "-40" and "-50" fail, the seventh test matches and
    /// "Organtransplantasjon" is written. Only one label is ever written per call, and nothing is
    /// written here when ro is reached.
    /// </summary>
    private static void rr(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // One navigator variable per test. Each is filled only when its test is reached, so after
        // an early match the later ones stay default and are never touched. The chain is longer
        // than this list, and the deeper tests declare their own navigators inside their branches.
        System.Xml.XPath.XPathNavigator v0 = default(System.Xml.XPath.XPathNavigator), v1 = default(System.Xml.XPath.XPathNavigator), v2 = default(System.Xml.XPath.XPathNavigator), v3 = default(System.Xml.XPath.XPathNavigator), v4 = default(System.Xml.XPath.XPathNavigator), v5 = default(System.Xml.XPath.XPathNavigator), v6 = default(System.Xml.XPath.XPathNavigator), v7 = default(System.Xml.XPath.XPathNavigator), v8 = default(System.Xml.XPath.XPathNavigator), v9 = default(System.Xml.XPath.XPathNavigator), v10 = default(System.Xml.XPath.XPathNavigator), v11 = default(System.Xml.XPath.XPathNavigator), v12 = default(System.Xml.XPath.XPathNavigator), v13 = default(System.Xml.XPath.XPathNavigator), v14 = default(System.Xml.XPath.XPathNavigator), v15 = default(System.Xml.XPath.XPathNavigator), v16 = default(System.Xml.XPath.XPathNavigator), v17 = default(System.Xml.XPath.XPathNavigator), v18 = default(System.Xml.XPath.XPathNavigator);
        // Captured once; each label write in the chain goes through this output. The fallback ro
        // is given m rather than this local.
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v19 = m.Output;
        // The attribute test is made on a navigator synced to n, not on n itself. MoveToAttribute
        // repositions the navigator it is called on, so n stays on the element for the following
        // tests and for ro.
        v0 = SyncToNavigator(v0, n);
        // MoveToAttribute takes atomized name 19 as the local name and atomized name 1 as the
        // namespace URI. It returns false when the node has no such attribute, and && then skips
        // the value read. string.Equals is ordinal and exact: "-20" matches, while "-020", " -20"
        // and "20" do not.
        if (v0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v0.Value, "-20")) {
            // WriteString emits the label as text at the output's current position. No element or
            // attribute is opened around it here.
            v19.WriteString(@"Tromboseprofylakse ved kirurgi");
        }
        else {
            // Reached only when the first test failed. The same attribute is looked up again from
            // n through a fresh navigator, rather than by reusing v0.
            v1 = SyncToNavigator(v1, n);
            if (v1.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v1.Value, "-22")) {
                // Each branch writes one fixed string and nothing else. To change a label, edit
                // only the literal; the code it belongs to sits on the test line just above.
                v19.WriteString(@"Sekundærprofylakse etter hjerteinfarkt");
            }
            else {
                v2 = SyncToNavigator(v2, n);
                // The codes are all distinct, so any value can match at most one branch.
                // Reordering the tests therefore changes how many lookups a value costs, but not
                // which label it gets.
                if (v2.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v2.Value, "-26")) {
                    v19.WriteString(@"Etablert aterosklerotisk sykdom (sekundærprevensjon)");
                }
                else {
                    v3 = SyncToNavigator(v3, n);
                    if (v3.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v3.Value, "-27")) {
                        v19.WriteString(@"Betydelig forhøyet risiko for å utvikle aterosklerotisk sykdom (primærprevensjon)");
                    }
                    else {
                        v4 = SyncToNavigator(v4, n);
                        if (v4.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v4.Value, "-40")) {
                            v19.WriteString(@"Behandlingskrevende tørre øyne");
                        }
                        else {
                            v5 = SyncToNavigator(v5, n);
                            if (v5.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v5.Value, "-50")) {
                                v19.WriteString(@"Ondartet kreftsykdom");
                            }
                            else {
                                v6 = SyncToNavigator(v6, n);
                                if (v6.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v6.Value, "-51")) {
                                    v19.WriteString(@"Organtransplantasjon");
                                }
                                else {
                                    v7 = SyncToNavigator(v7, n);
                                    // "-11" sits between "-51" and "-70": the codes are not in
                                    // numeric order, so look a code up by its value, not by its
                                    // position. A new code must not repeat an existing one,
                                    // because the earlier branch would always win and the new
                                    // label would never appear.
                                    if (v7.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v7.Value, "-11")) {
                                        v19.WriteString(@"Antikoagulasjon - teknisk bruk");
                                    }
                                    else {
                                        v8 = SyncToNavigator(v8, n);
                                        if (v8.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v8.Value, "-70")) {
                                            v19.WriteString(@"Betydelige atferdsproblemer som krever behandling");
                                        }
                                        else {
                                            v9 = SyncToNavigator(v9, n);
                                            // "-62" is tested before "-52", and "-61" and "-54"
                                            // come much later. This again shows that neighbouring
                                            // numbers are not grouped together.
                                            if (v9.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v9.Value, "-62")) {
                                                v19.WriteString(@"Forebygging av kortikosteroidindusert osteoporose");
                                            }
                                            else {
                                                v10 = SyncToNavigator(v10, n);
                                                if (v10.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v10.Value, "-52")) {
                                                    v19.WriteString(@"Palliativ behandling for svulst med metastaser");
                                                }
                                                else {
                                                    v11 = SyncToNavigator(v11, n);
                                                    if (v11.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v11.Value, "-71")) {
                                                        v19.WriteString(@"Kroniske, sterke smerter");
                                                    }
                                                    else {
                                                        v12 = SyncToNavigator(v12, n);
                                                        if (v12.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v12.Value, "-73")) {
                                                            v19.WriteString(@"Behandlingskrevende forstyrrelse i stemningsleie ved psykisk lidelse");
                                                        }
                                                        else {
                                                            v13 = SyncToNavigator(v13, n);
                                                            if (v13.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v13.Value, "-74")) {
                                                                v19.WriteString(@"Behandlingskrevende angstsymptomer ved psykisk lidelse");
                                                            }
                                                            else {
                                                                v14 = SyncToNavigator(v14, n);
                                                                if (v14.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v14.Value, "-72")) {
                                                                    v19.WriteString(@"Behandlingskrevende psykotiske eller psykosenære symptomer ved psykisk lidelse");
                                                                }
                                                                else {
                                                                    v15 = SyncToNavigator(v15, n);
                                                                    if (v15.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v15.Value, "-90")) {
                                                                        v19.WriteString(@"Palliativ behandling i livets sluttfase");
                                                                    }
                                                                    else {
                                                                        v16 = SyncToNavigator(v16, n);
                                                                        if (v16.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v16.Value, "-61")) {
                                                                            v19.WriteString(@"Forebygging av legemiddelinduserte mage- og duodenalsår hos risikopasienter");
                                                                        }
                                                                        else {
                                                                            v17 = SyncToNavigator(v17, n);
                                                                            if (v17.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v17.Value, "-54")) {
                                                                                v19.WriteString(@"Risiko for tilbakefall av ondartet kreftsykdom");
                                                                            }
                                                                            else {
                                                                                v18 = SyncToNavigator(v18, n);
                                                                                // "-53" follows "-54". A value only reaches this
                                                                                // test after 18 earlier mismatches, each of which
                                                                                // costs one navigator sync and one attribute lookup.
                                                                                if (v18.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v18.Value, "-53")) {
                                                                                    v19.WriteString(@"Kvalme, forstoppelse eller diaré ved kreftsykdom");
                                                                                }
                                                                                else {
                                                                                    // From the twentieth test onward, each navigator is
                                                                                    // declared inside the branch that uses it. It
                                                                                    // therefore exists only on paths where every earlier
                                                                                    // test has failed.
                                                                                    System.Xml.XPath.XPathNavigator v20 = default(System.Xml.XPath.XPathNavigator);
                                                                                    v20 = SyncToNavigator(v20, n);
                                                                                    // "-91" writes a label that contains a slash. It
                                                                                    // goes through the same WriteString call as the
                                                                                    // plain labels.
                                                                                    if (v20.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v20.Value, "-91")) {
                                                                                        v19.WriteString(@"Oppløsnings-/fortynningsvæsker og tilleggslegemidler");
                                                                                    }
                                                                                    else {
                                                                                        System.Xml.XPath.XPathNavigator v21 = default(System.Xml.XPath.XPathNavigator);
                                                                                        v21 = SyncToNavigator(v21, n);
                                                                                        // "-98" and "-97" are tested in separate,
                                                                                        // non-adjacent branches, with "-81" between them.
                                                                                        // Each has its own label literal.
                                                                                        if (v21.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v21.Value, "-98")) {
                                                                                            v19.WriteString(@"Ind. refusjon §10a (vedtak før 3.3.2008)");
                                                                                        }
                                                                                        else {
                                                                                            System.Xml.XPath.XPathNavigator v22 = default(System.Xml.XPath.XPathNavigator);
                                                                                            v22 = SyncToNavigator(v22, n);
                                                                                            // "-81" follows the same pattern: a fresh navigator
                                                                                            // is synced to n, the attribute is tested, and the
                                                                                            // label is written on an exact match.
                                                                                            if (v22.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v22.Value, "-81")) {
                                                                                                v19.WriteString(@"Bivirkninger ved tuberkulosebehandling");
                                                                                            }
                                                                                            else {
                                                                                                System.Xml.XPath.XPathNavigator v23 = default(System.Xml.XPath.XPathNavigator);
                                                                                                v23 = SyncToNavigator(v23, n);
                                                                                                if (v23.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v23.Value, "-97")) {
                                                                                                    v19.WriteString(@"Ind. refusjon §2 (vedtak før 3.3.2008)");
                                                                                                }
                                                                                                else {
                                                                                                    System.Xml.XPath.XPathNavigator v24 = default(System.Xml.XPath.XPathNavigator);
                                                                                                    v24 = SyncToNavigator(v24, n);
                                                                                                    // "-75" is the last listed code. A value that
                                                                                                    // reaches this line has failed all 23 earlier tests,
                                                                                                    // so the worst case is 24 attribute lookups before
                                                                                                    // the fallback.
                                                                                                    if (v24.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v24.Value, "-75")) {
                                                                                                        v19.WriteString(@"Opioidindusert forstoppelse hos pasienter som kun kan oppnå tilstrekkelig effekt av opioidreseptorantagonist");
                                                                                                    }
                                                                                                    else {
                                                                                                        // Both an absent attribute and an unlisted value end
                                                                                                        // here with n unchanged. Examples are an empty
                                                                                                        // string, "-99", or "20" written without its minus
                                                                                                        // sign. rr itself writes nothing on this path.
                                                                                                        ro(m, n);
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
    /// Writes nothing of its own. It forwards the context node to rn together with the fixed number
    /// 7435, so any output from this call comes from rn.
    /// </summary>
    private static void rs(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v0 = m.Output;
        // The d suffix passes 7435 as a double rather than an int.
        rn(m, n, 7435d);
    }

    /// <summary>
    /// Writes a unit or form word for one of 44 non-negative codes. It uses the same
    /// first-exact-match chain as rr, reads the same attribute, and falls back to ro in the same
    /// way. Example: for "64", the tests for "21", "15", "16", "17", "18", "14", "20", "8" and "60"
    /// fail, the tenth test matches, and "g" is written. Labels here go through
    /// WriteStringUnchecked rather than the WriteString used by rr; new branches should match the
    /// call their neighbours use.
    /// </summary>
    private static void rt(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // v0 to v24 cover the first 25 tests. Tests from the twenty-sixth onward declare their own
        // navigators inside their branches.
        System.Xml.XPath.XPathNavigator v0 = default(System.Xml.XPath.XPathNavigator), v1 = default(System.Xml.XPath.XPathNavigator), v2 = default(System.Xml.XPath.XPathNavigator), v3 = default(System.Xml.XPath.XPathNavigator), v4 = default(System.Xml.XPath.XPathNavigator), v5 = default(System.Xml.XPath.XPathNavigator), v6 = default(System.Xml.XPath.XPathNavigator), v7 = default(System.Xml.XPath.XPathNavigator), v8 = default(System.Xml.XPath.XPathNavigator), v9 = default(System.Xml.XPath.XPathNavigator), v10 = default(System.Xml.XPath.XPathNavigator), v11 = default(System.Xml.XPath.XPathNavigator), v12 = default(System.Xml.XPath.XPathNavigator), v13 = default(System.Xml.XPath.XPathNavigator), v14 = default(System.Xml.XPath.XPathNavigator), v15 = default(System.Xml.XPath.XPathNavigator), v16 = default(System.Xml.XPath.XPathNavigator), v17 = default(System.Xml.XPath.XPathNavigator), v18 = default(System.Xml.XPath.XPathNavigator), v19 = default(System.Xml.XPath.XPathNavigator), v20 = default(System.Xml.XPath.XPathNavigator), v21 = default(System.Xml.XPath.XPathNavigator), v22 = default(System.Xml.XPath.XPathNavigator), v23 = default(System.Xml.XPath.XPathNavigator), v24 = default(System.Xml.XPath.XPathNavigator);
        // All label writes in this method go through this one output.
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v27 = m.Output;
        v0 = SyncToNavigator(v0, n);
        // The attribute is located by atomized names 19 and 1, exactly as in rr, but here the
        // codes carry no sign. A value of "-21" therefore matches nothing in this list and falls
        // through to ro.
        if (v0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v0.Value, "21")) {
            v27.WriteStringUnchecked(@"vaginaltablett");
        }
        else {
            v1 = SyncToNavigator(v1, n);
            if (v1.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v1.Value, "15")) {
                v27.WriteStringUnchecked(@"kule");
            }
            else {
                v2 = SyncToNavigator(v2, n);
                if (v2.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v2.Value, "16")) {
                    v27.WriteStringUnchecked(@"plaster");
                }
                else {
                    v3 = SyncToNavigator(v3, n);
                    if (v3.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v3.Value, "17")) {
                        // "17" writes "IE" in upper case. Labels go out exactly as stored, so any
                        // change to the case of a literal shows up directly in the output.
                        v27.WriteStringUnchecked(@"IE");
                    }
                    else {
                        v4 = SyncToNavigator(v4, n);
                        if (v4.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v4.Value, "18")) {
                            v27.WriteStringUnchecked(@"tyggetablett");
                        }
                        else {
                            v5 = SyncToNavigator(v5, n);
                            if (v5.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v5.Value, "14")) {
                                v27.WriteStringUnchecked(@"tampong");
                            }
                            else {
                                v6 = SyncToNavigator(v6, n);
                                if (v6.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v6.Value, "20")) {
                                    v27.WriteStringUnchecked(@"vagitorie");
                                }
                                else {
                                    v7 = SyncToNavigator(v7, n);
                                    // "8" matches only the whole string "8". "80", "81" and "88"
                                    // have their own branches further down, because the comparison
                                    // is on the full value and never on a prefix.
                                    if (v7.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v7.Value, "8")) {
                                        v27.WriteStringUnchecked(@"ml");
                                    }
                                    else {
                                        v8 = SyncToNavigator(v8, n);
                                        if (v8.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v8.Value, "60")) {
                                            v27.WriteStringUnchecked(@"vaginalring");
                                        }
                                        else {
                                            v9 = SyncToNavigator(v9, n);
                                            if (v9.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v9.Value, "64")) {
                                                // "64" writes "g". This is the worked example from
                                                // the method comment, reached after nine failed
                                                // tests.
                                                v27.WriteStringUnchecked(@"g");
                                            }
                                            else {
                                                v10 = SyncToNavigator(v10, n);
                                                if (v10.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v10.Value, "19")) {
                                                    // "19" writes "dose". A value of "9" does not match
                                                    // here; it is caught later by its own test.
                                                    v27.WriteStringUnchecked(@"dose");
                                                }
                                                else {
                                                    v11 = SyncToNavigator(v11, n);
                                                    if (v11.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v11.Value, "13")) {
                                                        v27.WriteStringUnchecked(@"tablett");
                                                    }
                                                    else {
                                                        v12 = SyncToNavigator(v12, n);
                                                        if (v12.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v12.Value, "12")) {
                                                            v27.WriteStringUnchecked(@"stikkpille");
                                                        }
                                                        else {
                                                            v13 = SyncToNavigator(v13, n);
                                                            if (v13.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v13.Value, "9")) {
                                                                v27.WriteStringUnchecked(@"pose");
                                                            }
                                                            else {
                                                                v14 = SyncToNavigator(v14, n);
                                                                if (v14.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v14.Value, "7")) {
                                                                    v27.WriteStringUnchecked(@"klyster");
                                                                }
                                                                else {
                                                                    v15 = SyncToNavigator(v15, n);
                                                                    if (v15.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v15.Value, "6")) {
                                                                        v27.WriteStringUnchecked(@"kapsel");
                                                                    }
                                                                    else {
                                                                        v16 = SyncToNavigator(v16, n);
                                                                        if (v16.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v16.Value, "4")) {
                                                                            v27.WriteStringUnchecked(@"dusj");
                                                                        }
                                                                        else {
                                                                            v17 = SyncToNavigator(v17, n);
                                                                            if (v17.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v17.Value, "3")) {
                                                                                v27.WriteStringUnchecked(@"dråpe");
                                                                            }
                                                                            else {
                                                                                v18 = SyncToNavigator(v18, n);
                                                                                if (v18.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v18.Value, "1")) {
                                                                                    v27.WriteStringUnchecked(@"ampulle");
                                                                                }
                                                                                else {
                                                                                    v19 = SyncToNavigator(v19, n);
                                                                                    // "0" is a listed code and writes "(Ingen)". An
                                                                                    // absent attribute never reaches this write, because
                                                                                    // MoveToAttribute fails in every test and control
                                                                                    // goes to ro. A zero and a missing attribute are
                                                                                    // therefore handled differently.
                                                                                    if (v19.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v19.Value, "0")) {
                                                                                        v27.WriteStringUnchecked(@"(Ingen)");
                                                                                    }
                                                                                    else {
                                                                                        v20 = SyncToNavigator(v20, n);
                                                                                        if (v20.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v20.Value, "65")) {
                                                                                            v27.WriteStringUnchecked(@"tyggegummi");
                                                                                        }
                                                                                        else {
                                                                                            v21 = SyncToNavigator(v21, n);
                                                                                            if (v21.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v21.Value, "11")) {
                                                                                                v27.WriteStringUnchecked(@"sprøyte");
                                                                                            }
                                                                                            else {
                                                                                                v22 = SyncToNavigator(v22, n);
                                                                                                if (v22.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v22.Value, "69")) {
                                                                                                    v27.WriteStringUnchecked(@"instillasjon");
                                                                                                }
                                                                                                else {
                                                                                                    v23 = SyncToNavigator(v23, n);
                                                                                                    if (v23.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v23.Value, "67")) {
                                                                                                        v27.WriteStringUnchecked(@"pumpetrykk");
                                                                                                    }
                                                                                                    else {
                                                                                                        v24 = SyncToNavigator(v24, n);
                                                                                                        if (v24.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v24.Value, "76")) {
                                                                                                            v27.WriteStringUnchecked(@"implantat");
                                                                                                        }
                                                                                                        else {
                                                                                                            // The twenty-sixth test. Its navigator is created
                                                                                                            // only after 25 mismatches.
                                                                                                            System.Xml.XPath.XPathNavigator v28 = default(System.Xml.XPath.XPathNavigator);
                                                                                                            v28 = SyncToNavigator(v28, n);
                                                                                                            if (v28.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v28.Value, "77")) {
                                                                                                                v27.WriteStringUnchecked(@"kompress");
                                                                                                            }
                                                                                                            else {
                                                                                                                System.Xml.XPath.XPathNavigator v29 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                v29 = SyncToNavigator(v29, n);
                                                                                                                if (v29.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v29.Value, "75")) {
                                                                                                                    v27.WriteStringUnchecked(@"innlegg");
                                                                                                                }
                                                                                                                else {
                                                                                                                    System.Xml.XPath.XPathNavigator v30 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                    v30 = SyncToNavigator(v30, n);
                                                                                                                    if (v30.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v30.Value, "72")) {
                                                                                                                        v27.WriteStringUnchecked(@"øyelamell");
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        System.Xml.XPath.XPathNavigator v31 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                        v31 = SyncToNavigator(v31, n);
                                                                                                                        if (v31.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v31.Value, "70")) {
                                                                                                                            // "70" and "74" are separate codes with separate
                                                                                                                            // labels, tested far apart in the chain. Each keeps
                                                                                                                            // its own literal.
                                                                                                                            v27.WriteStringUnchecked(@"mg");
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            System.Xml.XPath.XPathNavigator v32 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                            v32 = SyncToNavigator(v32, n);
                                                                                                                            if (v32.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v32.Value, "68")) {
                                                                                                                                v27.WriteStringUnchecked(@"spray");
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                System.Xml.XPath.XPathNavigator v33 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                v33 = SyncToNavigator(v33, n);
                                                                                                                                if (v33.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v33.Value, "66")) {
                                                                                                                                    v27.WriteStringUnchecked(@"pipette");
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    System.Xml.XPath.XPathNavigator v34 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                    v34 = SyncToNavigator(v34, n);
                                                                                                                                    if (v34.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v34.Value, "71")) {
                                                                                                                                        v27.WriteStringUnchecked(@"bukkalfilm");
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        System.Xml.XPath.XPathNavigator v35 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                        v35 = SyncToNavigator(v35, n);
                                                                                                                                        if (v35.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v35.Value, "74")) {
                                                                                                                                            v27.WriteStringUnchecked(@"mikrog");
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            System.Xml.XPath.XPathNavigator v36 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                            v36 = SyncToNavigator(v36, n);
                                                                                                                                            if (v36.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v36.Value, "78")) {
                                                                                                                                                v27.WriteStringUnchecked(@"tråd");
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                System.Xml.XPath.XPathNavigator v37 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                v37 = SyncToNavigator(v37, n);
                                                                                                                                                if (v37.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v37.Value, "79")) {
                                                                                                                                                    // "79" writes the single letter "E". Like every
                                                                                                                                                    // label here, it is written without any surrounding
                                                                                                                                                    // text.
                                                                                                                                                    v27.WriteStringUnchecked(@"E");
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    System.Xml.XPath.XPathNavigator v38 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                    v38 = SyncToNavigator(v38, n);
                                                                                                                                                    if (v38.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v38.Value, "80")) {
                                                                                                                                                        v27.WriteStringUnchecked(@"penn");
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        System.Xml.XPath.XPathNavigator v39 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                        v39 = SyncToNavigator(v39, n);
                                                                                                                                                        if (v39.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v39.Value, "81")) {
                                                                                                                                                            v27.WriteStringUnchecked(@"hgl");
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            System.Xml.XPath.XPathNavigator v40 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                            v40 = SyncToNavigator(v40, n);
                                                                                                                                                            if (v40.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v40.Value, "82")) {
                                                                                                                                                                v27.WriteStringUnchecked(@"KIU");
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                System.Xml.XPath.XPathNavigator v41 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                v41 = SyncToNavigator(v41, n);
                                                                                                                                                                if (v41.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v41.Value, "84")) {
                                                                                                                                                                    v27.WriteStringUnchecked(@"bukkaltablett");
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    System.Xml.XPath.XPathNavigator v42 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                    v42 = SyncToNavigator(v42, n);
                                                                                                                                                                    if (v42.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v42.Value, "86")) {
                                                                                                                                                                        // "86" writes a multi-word label and is tested
                                                                                                                                                                        // before "85". The chain is not in numeric order, so
                                                                                                                                                                        // search by value when adding or changing a code.
                                                                                                                                                                        v27.WriteStringUnchecked(@"orale morfinekvivalenter");
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        System.Xml.XPath.XPathNavigator v43 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                        v43 = SyncToNavigator(v43, n);
                                                                                                                                                                        if (v43.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v43.Value, "85")) {
                                                                                                                                                                            v27.WriteStringUnchecked(@"pute");
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            System.Xml.XPath.XPathNavigator v44 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                            v44 = SyncToNavigator(v44, n);
                                                                                                                                                                            if (v44.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v44.Value, "83")) {
                                                                                                                                                                                v27.WriteStringUnchecked(@"sublingvalfilm");
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                System.Xml.XPath.XPathNavigator v45 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                                v45 = SyncToNavigator(v45, n);
                                                                                                                                                                                if (v45.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v45.Value, "87")) {
                                                                                                                                                                                    v27.WriteStringUnchecked(@"dosetrinn");
                                                                                                                                                                                }
                                                                                                                                                                                else {
                                                                                                                                                                                    System.Xml.XPath.XPathNavigator v46 = default(System.Xml.XPath.XPathNavigator);
                                                                                                                                                                                    v46 = SyncToNavigator(v46, n);
                                                                                                                                                                                    // "88" is the last listed code. An unlisted value
                                                                                                                                                                                    // costs 44 syncs and attribute lookups before it
                                                                                                                                                                                    // falls through.
                                                                                                                                                                                    if (v46.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v46.Value, "88")) {
                                                                                                                                                                                        v27.WriteStringUnchecked(@"IU");
                                                                                                                                                                                    }
                                                                                                                                                                                    else {
                                                                                                                                                                                        // Reached for an absent attribute, an empty value,
                                                                                                                                                                                        // or any code not listed. Examples are "2", "5",
                                                                                                                                                                                        // "10" and "89", all of which are gaps in the list
                                                                                                                                                                                        // above. n is passed on unchanged.
                                                                                                                                                                                        ro(m, n);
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
    /// Writes one of four labels for the codes "9", "3", "2" and "1", with the same exact-match
    /// chain and ro fallback as rr and rt. Example: for "2", the tests for "9" and "3" fail and
    /// "Alder" is written.
    /// </summary>
    private static void ru(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        // One navigator for each of the four tests. Each is synced from n only when its test is
        // reached.
        System.Xml.XPath.XPathNavigator v0 = default(System.Xml.XPath.XPathNavigator), v1 = default(System.Xml.XPath.XPathNavigator), v2 = default(System.Xml.XPath.XPathNavigator), v3 = default(System.Xml.XPath.XPathNavigator);
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v4 = m.Output;
        v0 = SyncToNavigator(v0, n);
        // "9" is tested first. Because the comparison is on the whole string, a value such as "19"
        // or "09" does not match it.
        if (v0.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v0.Value, "9")) {
            v4.WriteStringUnchecked(@"Annet");
        }
        else {
            v1 = SyncToNavigator(v1, n);
            if (v1.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v1.Value, "3")) {
                // "3" writes "Kroppsoverflate". It is only tested after "9" has failed.
                v4.WriteStringUnchecked(@"Kroppsoverflate");
            }
            else {
                v2 = SyncToNavigator(v2, n);
                if (v2.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v2.Value, "2")) {
                    v4.WriteStringUnchecked(@"Alder");
                }
                else {
                    v3 = SyncToNavigator(v3, n);
                    // "1" is the last code, so a value that reaches this test has already failed
                    // the three before it.
                    if (v3.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && string.Equals(v3.Value, "1")) {
                        v4.WriteStringUnchecked(@"Vekt");
                    }
                    else {
                        // Values outside the four codes go to ro with n unchanged. Examples are
                        // "0", "4" or an empty string, as well as an absent attribute.
                        ro(m, n);
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each child element of n whose atomized local name is 16 and namespace is 4, calls wf
    /// with that child, in document order. Nothing happens when there is no such child.
    /// </summary>
    private static void rv(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v0 = m.Output;
        // ElementContentIterator is a struct, since default gives a usable value on which Create
        // can be called. Create must run before the first MoveNext.
        global::System.Xml.Xsl.Runtime.ElementContentIterator v1 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        // Create takes the context node, then the local name, then the namespace URI. It iterates
        // only the direct children of n, not deeper descendants.
        v1.Create(n, m.GetAtomizedName(16), m.GetAtomizedName(4));
        while (v1.MoveNext()) {
            // Current is the matched child at this step; it is handed to wf before the iterator
            // advances.
            wf(m, v1.Current);
        }
    }

    /// <summary>
    /// Has the same body as rv: children with names 16 and 4, each passed to wf. The two are
    /// separate copies, so an edit to one does not change the other.
    /// </summary>
    private static void rw(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v0 = m.Output;
        global::System.Xml.Xsl.Runtime.ElementContentIterator v1 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        // The iterator is created fresh on each call and starts at n's first child, whatever rv or
        // earlier calls have done.
        v1.Create(n, m.GetAtomizedName(16), m.GetAtomizedName(4));
        while (v1.MoveNext()) {
            // wf receives each matched child in turn, in document order within this one name.
            wf(m, v1.Current);
        }
    }

    /// <summary>
    /// Makes four passes over n's direct children, all in namespace 4, for local names 16, 10, 17
    /// and 18 in that order. Output is grouped by name, not by document order. Example: children X
    /// (name 16), Y (name 10) and Z (name 16) reach wf as X, Z, Y. A child with any other name is
    /// skipped.
    /// </summary>
    private static void rx(global::System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Xml.XPath.XPathNavigator n) {
        global::System.Xml.Xsl.Runtime.XmlQueryOutput v0 = m.Output;
        global::System.Xml.Xsl.Runtime.ElementContentIterator v1 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        // The first pass matches the same name pair that rv and rw use.
        v1.Create(n, m.GetAtomizedName(16), m.GetAtomizedName(4));
        while (v1.MoveNext()) {
            // Every child with name 16 is handled before any child with name 10 is looked at.
            wf(m, v1.Current);
        }
        // A separate iterator struct for the second pass. It starts again from n's first child, so
        // the end position of the first pass does not carry over.
        global::System.Xml.Xsl.Runtime.ElementContentIterator v2 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        // Local name 10 with the same namespace 4 as the other passes.
        v2.Create(n, m.GetAtomizedName(10), m.GetAtomizedName(4));
        while (v2.MoveNext()) {
            wf(m, v2.Current);
        }
        // The third pass, for local name 17. It only begins after every name-10 child has been
        // passed to wf.
        global::System.Xml.Xsl.Runtime.ElementContentIterator v3 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        v3.Create(n, m.GetAtomizedName(17), m.GetAtomizedName(4));
        while (v3.MoveNext()) {
            wf(m, v3.Current);
        }
        // The last pass, for local name 18. Swapping the order of these blocks would change the
        // order in which wf is called, and so the order of whatever wf writes.
        global::System.Xml.Xsl.Runtime.ElementContentIterator v4 = default(global::System.Xml.Xsl.Runtime.ElementContentIterator);
        v4.Create(n, m.GetAtomizedName(18), m.GetAtomizedName(4));
        while (v4.MoveNext()) {
            // Each name-18 child goes to wf. After this loop the method returns with nothing more
            // written.
            wf(m, v4.Current);
        }
    }
}
