/*
 * Turns a coded attribute value on the current XML node into display text while a compiled XSLT
 * stylesheet writes its output. Two lookup methods read one attribute, found by the atomized local
 * name and namespace at indices 10 and 1 of the runtime's name table, and test it against a fixed
 * list of codes in a chain of nested if/else branches. WriteReimbursementCondition knows 24 codes
 * written with a leading minus and writes a Norwegian condition text; WriteUnitName knows 44 codes
 * without a minus and writes a unit or dosage-form word. At most one branch can match, because no
 * code repeats within a chain, and a missing attribute or an unknown value hands the node to
 * content instead. WriteDispensingBody forwards the runtime and node to utlevering_body with a
 * fixed numeric argument, and all three methods share nothing but the runtime passed in.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class utlevering_body_wrapper {
    
    
    /// <summary>
    /// Tests the attribute against each code in the order written, starting at "-20" and ending at
    /// "-75". The first exact match writes its text and ends the chain. Order does not change which
    /// text a value gets, because no code repeats. It does set how much work is done: a value of
    /// "-75" is looked up and compared 24 times before its text is written. If the attribute is
    /// absent or holds an unlisted value, the node goes to content and this method writes nothing
    /// itself.
    /// </summary>
    private static void WriteReimbursementCondition(XmlQueryRuntime runtime, XPathNavigator current) {
        // There is one navigator per test, and each starts null. Every branch syncs its own
        // navigator to current before moving it, so no test reads from a position left behind by
        // another. When adding a code, add a matching variable here and use it only in that code's
        // branch.
        XPathNavigator idMinus20 = null;
        XPathNavigator idMinus22 = null;
        XPathNavigator idMinus26 = null;
        XPathNavigator idMinus27 = null;
        XPathNavigator idMinus40 = null;
        XPathNavigator idMinus50 = null;
        XPathNavigator idMinus51 = null;
        XPathNavigator idMinus11 = null;
        XPathNavigator idMinus70 = null;
        XPathNavigator idMinus62 = null;
        XPathNavigator idMinus52 = null;
        XPathNavigator idMinus71 = null;
        XPathNavigator idMinus73 = null;
        XPathNavigator idMinus74 = null;
        XPathNavigator idMinus72 = null;
        XPathNavigator idMinus90 = null;
        XPathNavigator idMinus61 = null;
        XPathNavigator idMinus54 = null;
        XPathNavigator idMinus53 = null;
        XPathNavigator idMinus91 = null;
        XPathNavigator idMinus98 = null;
        XPathNavigator idMinus81 = null;
        XPathNavigator idMinus97 = null;
        XPathNavigator idMinus75 = null;
        // Fetched once, so every branch writes its text through the same XmlQueryOutput taken from
        // the runtime.
        XmlQueryOutput output = runtime.Output;
        // SyncToNavigator positions idMinus20 on current's node. MoveToAttribute then moves
        // idMinus20, not current, so current stays on the element. That matters for the later
        // tests and for the fallback call to content.
        idMinus20 = XmlQueryRuntime.SyncToNavigator(idMinus20, current);
        // && short-circuits, so Value is read only after the move to the attribute succeeded.
        // string.Equals compares ordinally and over the whole string: "-20" matches, but "-020", "
        // -20" and "20" do not.
        if ((idMinus20.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus20.Value, "-20"))) {
            // This is the only output for a "-20" node. The else chain below is skipped entirely,
            // and the method returns without calling content.
            output.WriteString("Tromboseprofylakse ved kirurgi");
        }
        else {
            // Reached when the attribute is missing or is not "-20". Each level starts again from
            // current's node, so an earlier move cannot shift where this test looks.
            idMinus22 = XmlQueryRuntime.SyncToNavigator(idMinus22, current);
            // Uses the same name pair and the same ordinal comparison as the first test; only the
            // expected code changes. Example: "-22" fails the "-20" comparison above, passes here,
            // and writes exactly one text.
            if ((idMinus22.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus22.Value, "-22"))) {
                output.WriteString("Sekundærprofylakse etter hjerteinfarkt");
            }
            else {
                // Every following level repeats the same three steps: sync a fresh navigator to
                // current, move it to the attribute, and compare against one literal. A missing
                // attribute therefore fails at every level in turn rather than stopping the chain
                // early.
                idMinus26 = XmlQueryRuntime.SyncToNavigator(idMinus26, current);
                if ((idMinus26.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus26.Value, "-26"))) {
                    output.WriteString("Etablert aterosklerotisk sykdom (sekundærprevensjon)");
                }
                else {
                    // Reached only after "-20", "-22" and "-26" have each failed. A value of "-27"
                    // costs four lookups and comparisons before its text is written.
                    idMinus27 = XmlQueryRuntime.SyncToNavigator(idMinus27, current);
                    if ((idMinus27.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus27.Value, "-27"))) {
                        // The literal is split across two lines with +. Both halves are constants
                        // joined at compile time, so one string is written. An edit to the text
                        // must keep the closing parenthesis in the second half.
                        output.WriteString("Betydelig forhøyet risiko for å utvikle aterosklerotisk sykdom (primærprevensjon" +
                                ")");
                    }
                    else {
                        idMinus40 = XmlQueryRuntime.SyncToNavigator(idMinus40, current);
                        // The comparison is on text, not numbers. "-40.0" or "-40 " differ from
                        // "-40" as strings and fall through to the following tests.
                        if ((idMinus40.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus40.Value, "-40"))) {
                            output.WriteString("Behandlingskrevende tørre øyne");
                        }
                        else {
                            // A value such as "-5" or "-500" shares digits with "-50" but fails
                            // here, because string.Equals compares the whole string, not a prefix.
                            idMinus50 = XmlQueryRuntime.SyncToNavigator(idMinus50, current);
                            if ((idMinus50.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus50.Value, "-50"))) {
                                output.WriteString("Ondartet kreftsykdom");
                            }
                            else {
                                idMinus51 = XmlQueryRuntime.SyncToNavigator(idMinus51, current);
                                // When "-51" matches, one text is written and the method returns.
                                // No other attribute or child of current is read anywhere in this
                                // method.
                                if ((idMinus51.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus51.Value, "-51"))) {
                                    output.WriteString("Organtransplantasjon");
                                }
                                else {
                                    // The codes are not in numeric order: "-11" is tested here,
                                    // after "-51", while "-40" came before. Position affects only
                                    // how many comparisons run, never which text a listed code
                                    // produces.
                                    idMinus11 = XmlQueryRuntime.SyncToNavigator(idMinus11, current);
                                    if ((idMinus11.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus11.Value, "-11"))) {
                                        output.WriteString("Antikoagulasjon - teknisk bruk");
                                    }
                                    else {
                                        // From here, the codes in the 70s, 60s and 50s interleave.
                                        // Nesting grows by one level per code, so a new code
                                        // placed in the innermost else, just before the content
                                        // fallback, leaves every existing match unchanged.
                                        idMinus70 = XmlQueryRuntime.SyncToNavigator(idMinus70, current);
                                        if ((idMinus70.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus70.Value, "-70"))) {
                                            output.WriteString("Betydelige atferdsproblemer som krever behandling");
                                        }
                                        else {
                                            idMinus62 = XmlQueryRuntime.SyncToNavigator(idMinus62, current);
                                            // Ten tests deep: a value of "-62" has already passed
                                            // through nine syncs, attribute moves and failed
                                            // comparisons before matching here.
                                            if ((idMinus62.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus62.Value, "-62"))) {
                                                output.WriteString("Forebygging av kortikosteroidindusert osteoporose");
                                            }
                                            else {
                                                idMinus52 = XmlQueryRuntime.SyncToNavigator(idMinus52, current);
                                                // "-52" sits between "-62" and "-71" in the chain.
                                                // Because each value matches at most one literal,
                                                // moving this branch elsewhere would change the
                                                // comparison count but not the output.
                                                if ((idMinus52.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus52.Value, "-52"))) {
                                                    output.WriteString("Palliativ behandling for svulst med metastaser");
                                                }
                                                else {
                                                    idMinus71 = XmlQueryRuntime.SyncToNavigator(idMinus71, current);
                                                    // "-71" is compared after "-70". The two share a
                                                    // prefix but differ as whole strings, so each
                                                    // reaches only its own text.
                                                    if ((idMinus71.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus71.Value, "-71"))) {
                                                        output.WriteString("Kroniske, sterke smerter");
                                                    }
                                                    else {
                                                        idMinus73 = XmlQueryRuntime.SyncToNavigator(idMinus73, current);
                                                        // "-73", "-74" and "-72" are tested in that order.
                                                        // Only one of them can equal a given value, so
                                                        // swapping these branches would not change any
                                                        // output.
                                                        if ((idMinus73.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus73.Value, "-73"))) {
                                                            output.WriteString("Behandlingskrevende forstyrrelse i stemningsleie ved psykisk lidelse");
                                                        }
                                                        else {
                                                            idMinus74 = XmlQueryRuntime.SyncToNavigator(idMinus74, current);
                                                            // Example trace: "-74" fails the thirteen
                                                            // comparisons above, then matches here and writes
                                                            // one constant text.
                                                            if ((idMinus74.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus74.Value, "-74"))) {
                                                                output.WriteString("Behandlingskrevende angstsymptomer ved psykisk lidelse");
                                                            }
                                                            else {
                                                                idMinus72 = XmlQueryRuntime.SyncToNavigator(idMinus72, current);
                                                                if ((idMinus72.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus72.Value, "-72"))) {
                                                                    // Another split literal. The two halves join at
                                                                    // compile time, so the word they divide is written
                                                                    // whole; keep both halves together when editing.
                                                                    output.WriteString("Behandlingskrevende psykotiske eller psykosenære symptomer ved psykisk li" +
                                                                            "delse");
                                                                }
                                                                else {
                                                                    // Example trace: "-90" fails the 15 comparisons
                                                                    // above, each with its own navigator sync and
                                                                    // attribute move, and then matches here.
                                                                    idMinus90 = XmlQueryRuntime.SyncToNavigator(idMinus90, current);
                                                                    if ((idMinus90.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus90.Value, "-90"))) {
                                                                        output.WriteString("Palliativ behandling i livets sluttfase");
                                                                    }
                                                                    else {
                                                                        idMinus61 = XmlQueryRuntime.SyncToNavigator(idMinus61, current);
                                                                        if ((idMinus61.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus61.Value, "-61"))) {
                                                                            // The text is again split into two constant halves.
                                                                            // What is written is their compile-time
                                                                            // concatenation, with no space added at the join.
                                                                            output.WriteString("Forebygging av legemiddelinduserte mage- og duodenalsår hos risikopasien" +
                                                                                    "ter");
                                                                        }
                                                                        else {
                                                                            idMinus54 = XmlQueryRuntime.SyncToNavigator(idMinus54, current);
                                                                            // "-54" is tested before "-53". Both are
                                                                            // whole-string comparisons, so neither can match the
                                                                            // other's value.
                                                                            if ((idMinus54.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus54.Value, "-54"))) {
                                                                                output.WriteString("Risiko for tilbakefall av ondartet kreftsykdom");
                                                                            }
                                                                            else {
                                                                                idMinus53 = XmlQueryRuntime.SyncToNavigator(idMinus53, current);
                                                                                // Reached only if all 18 earlier codes failed. "-53"
                                                                                // matches here on the 19th comparison.
                                                                                if ((idMinus53.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus53.Value, "-53"))) {
                                                                                    output.WriteString("Kvalme, forstoppelse eller diaré ved kreftsykdom");
                                                                                }
                                                                                else {
                                                                                    idMinus91 = XmlQueryRuntime.SyncToNavigator(idMinus91, current);
                                                                                    // The leading minus is part of each code. "91"
                                                                                    // without the sign differs from "-91" as a string
                                                                                    // and does not match here, even though WriteUnitName
                                                                                    // reads the same attribute.
                                                                                    if ((idMinus91.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus91.Value, "-91"))) {
                                                                                        output.WriteString("Oppløsnings-/fortynningsvæsker og tilleggslegemidler");
                                                                                    }
                                                                                    else {
                                                                                        idMinus98 = XmlQueryRuntime.SyncToNavigator(idMinus98, current);
                                                                                        if ((idMinus98.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus98.Value, "-98"))) {
                                                                                            // The text is a constant; no part of it comes from
                                                                                            // the input node, so the same code always yields the
                                                                                            // same characters.
                                                                                            output.WriteString("Ind. refusjon §10a (vedtak før 3.3.2008)");
                                                                                        }
                                                                                        else {
                                                                                            idMinus81 = XmlQueryRuntime.SyncToNavigator(idMinus81, current);
                                                                                            // Reached after 21 failed comparisons. "-81" matches
                                                                                            // here on the 22nd.
                                                                                            if ((idMinus81.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus81.Value, "-81"))) {
                                                                                                output.WriteString("Bivirkninger ved tuberkulosebehandling");
                                                                                            }
                                                                                            else {
                                                                                                idMinus97 = XmlQueryRuntime.SyncToNavigator(idMinus97, current);
                                                                                                if ((idMinus97.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus97.Value, "-97"))) {
                                                                                                    // Like the "-98" branch, this writes a constant
                                                                                                    // text. The two literals are separate, so a change
                                                                                                    // to one is not carried over to the other.
                                                                                                    output.WriteString("Ind. refusjon §2 (vedtak før 3.3.2008)");
                                                                                                }
                                                                                                else {
                                                                                                    idMinus75 = XmlQueryRuntime.SyncToNavigator(idMinus75, current);
                                                                                                    // "-75" is the last listed code. A value reaching
                                                                                                    // this test has already failed 23 comparisons.
                                                                                                    if ((idMinus75.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(idMinus75.Value, "-75"))) {
                                                                                                        // The longest condition text is also built from two
                                                                                                        // constant halves joined at compile time and written
                                                                                                        // as one string.
                                                                                                        output.WriteString("Opioidindusert forstoppelse hos pasienter som kun kan oppnå tilstrekkelig e" +
                                                                                                                "ffekt av opioidreseptorantagonist");
                                                                                                    }
                                                                                                    else {
                                                                                                        // Fallback for an absent attribute or any value
                                                                                                        // outside the 24 codes, for example "-99", "" or
                                                                                                        // "20". Control and the unmoved current node pass to
                                                                                                        // content, and this method writes no text of its
                                                                                                        // own.
                                                                                                        content(runtime, current);
                                                                                                        // Leaves right after content returns, so nothing
                                                                                                        // from this method is written after the fallback's
                                                                                                        // output.
                                                                                                        return;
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
    /// Adds no logic of its own. The same runtime and node go straight to utlevering_body, together
    /// with a constant whose use is decided inside that method.
    /// </summary>
    private static void WriteDispensingBody(XmlQueryRuntime runtime, XPathNavigator current) {
        XmlQueryOutput output = runtime.Output;
        // The d suffix makes 7435 a double literal, so utlevering_body receives a floating-point
        // value, not an int.
        utlevering_body(runtime, current, 7435d);
    }
    
    /// <summary>
    /// Reads the same attribute as WriteReimbursementCondition, but against 44 codes without a
    /// minus sign, and writes a short unit or dosage-form word for the first exact match. The chain
    /// starts at "21", then "15", and is not sorted, so cost depends on position: "88" is reached
    /// only after 43 failed comparisons. An absent attribute, or an unlisted value such as "2",
    /// "5", "10", "73" or "-20", falls through to content.
    /// </summary>
    private static void WriteUnitName(XmlQueryRuntime runtime, XPathNavigator current) {
        // Each of the 44 navigators is used by exactly one test, in the same pattern as the
        // reimbursement lookup. Each variable name carries the code it tests, so keep the name and
        // the literal in step when editing.
        XPathNavigator id21 = null;
        XPathNavigator id15 = null;
        XPathNavigator id16 = null;
        XPathNavigator id17 = null;
        XPathNavigator id18 = null;
        XPathNavigator id14 = null;
        XPathNavigator id20 = null;
        XPathNavigator id8 = null;
        XPathNavigator id60 = null;
        XPathNavigator id64 = null;
        XPathNavigator id19 = null;
        XPathNavigator id13 = null;
        XPathNavigator id12 = null;
        XPathNavigator id9 = null;
        XPathNavigator id7 = null;
        XPathNavigator id6 = null;
        XPathNavigator id4 = null;
        XPathNavigator id3 = null;
        XPathNavigator id1 = null;
        XPathNavigator id0 = null;
        XPathNavigator id65 = null;
        XPathNavigator id11 = null;
        XPathNavigator id69 = null;
        XPathNavigator id67 = null;
        XPathNavigator id76 = null;
        XPathNavigator id77 = null;
        XPathNavigator id75 = null;
        XPathNavigator id72 = null;
        XPathNavigator id70 = null;
        XPathNavigator id68 = null;
        XPathNavigator id66 = null;
        XPathNavigator id71 = null;
        XPathNavigator id74 = null;
        XPathNavigator id78 = null;
        XPathNavigator id79 = null;
        XPathNavigator id80 = null;
        XPathNavigator id81 = null;
        XPathNavigator id82 = null;
        XPathNavigator id84 = null;
        XPathNavigator id86 = null;
        XPathNavigator id85 = null;
        XPathNavigator id83 = null;
        XPathNavigator id87 = null;
        XPathNavigator id88 = null;
        // Fetched once. Every branch below writes through it with WriteStringUnchecked, whereas
        // WriteReimbursementCondition uses WriteString, so a new branch here should use the same
        // call as its neighbours.
        XmlQueryOutput output = runtime.Output;
        // Sync and move work as in the reimbursement lookup: id21 moves to the attribute, while
        // current stays on the element for later tests and for content.
        id21 = XmlQueryRuntime.SyncToNavigator(id21, current);
        // Uses the same name pair, indices 10 and 1, as every other test in the file, so both
        // lookups read one attribute. The comparison is whole-string and ordinal: "21" matches,
        // but "021" and "21.0" do not.
        if ((id21.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id21.Value, "21"))) {
            output.WriteStringUnchecked("vaginaltablett");
        }
        else {
            // Reached when the attribute is missing or is not "21". A fresh navigator is synced so
            // this test starts from current's node again.
            id15 = XmlQueryRuntime.SyncToNavigator(id15, current);
            if ((id15.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id15.Value, "15"))) {
                output.WriteStringUnchecked("kule");
            }
            else {
                // A value of "16" costs three lookups and comparisons: "21" and "15" fail first.
                id16 = XmlQueryRuntime.SyncToNavigator(id16, current);
                if ((id16.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id16.Value, "16"))) {
                    output.WriteStringUnchecked("plaster");
                }
                else {
                    // Single-digit and two-digit codes share leading characters, but "1" and "17"
                    // never match each other because the whole string is compared.
                    id17 = XmlQueryRuntime.SyncToNavigator(id17, current);
                    if ((id17.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id17.Value, "17"))) {
                        // Unit words are written exactly as the literals hold them, including the
                        // upper case of "IE" here and of "E", "KIU" and "IU" further down.
                        output.WriteStringUnchecked("IE");
                    }
                    else {
                        // "18" is the fifth code tested. Its word is written only if "21", "15",
                        // "16" and "17" all failed.
                        id18 = XmlQueryRuntime.SyncToNavigator(id18, current);
                        if ((id18.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id18.Value, "18"))) {
                            output.WriteStringUnchecked("tyggetablett");
                        }
                        else {
                            // "14" comes after "18", which shows the chain is in no numeric order.
                            // Position changes only the comparison count, never which word a code
                            // gets.
                            id14 = XmlQueryRuntime.SyncToNavigator(id14, current);
                            if ((id14.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id14.Value, "14"))) {
                                output.WriteStringUnchecked("tampong");
                            }
                            else {
                                // "20" is tested seventh. "-20" from the reimbursement codes would
                                // not match here, because the minus sign makes it a different
                                // string.
                                id20 = XmlQueryRuntime.SyncToNavigator(id20, current);
                                if ((id20.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id20.Value, "20"))) {
                                    output.WriteStringUnchecked("vagitorie");
                                }
                                else {
                                    id8 = XmlQueryRuntime.SyncToNavigator(id8, current);
                                    // Matching is on the exact text "8". A value of "08" would not
                                    // reach this word and would fall through to content.
                                    if ((id8.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id8.Value, "8"))) {
                                        output.WriteStringUnchecked("ml");
                                    }
                                    else {
                                        // Example trace: "60" fails the eight comparisons above,
                                        // each with its own sync and attribute move, and then
                                        // matches here.
                                        id60 = XmlQueryRuntime.SyncToNavigator(id60, current);
                                        if ((id60.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id60.Value, "60"))) {
                                            output.WriteStringUnchecked("vaginalring");
                                        }
                                        else {
                                            id64 = XmlQueryRuntime.SyncToNavigator(id64, current);
                                            if ((id64.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id64.Value, "64"))) {
                                                // This method adds no spacing around the word it
                                                // writes; code "64", for example, writes the single
                                                // character g.
                                                output.WriteStringUnchecked("g");
                                            }
                                            else {
                                                // "19" is tested only after "64", although it is
                                                // smaller. The order of the literals is the only
                                                // order that matters here.
                                                id19 = XmlQueryRuntime.SyncToNavigator(id19, current);
                                                if ((id19.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id19.Value, "19"))) {
                                                    output.WriteStringUnchecked("dose");
                                                }
                                                else {
                                                    // "13" and "12" are tested next to each other, in
                                                    // descending order. Each can match only its own
                                                    // value.
                                                    id13 = XmlQueryRuntime.SyncToNavigator(id13, current);
                                                    if ((id13.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id13.Value, "13"))) {
                                                        output.WriteStringUnchecked("tablett");
                                                    }
                                                    else {
                                                        id12 = XmlQueryRuntime.SyncToNavigator(id12, current);
                                                        if ((id12.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id12.Value, "12"))) {
                                                            output.WriteStringUnchecked("stikkpille");
                                                        }
                                                        else {
                                                            // Single-digit codes begin to cluster from here:
                                                            // "9", "7", "6", "4", "3", "1" and "0" follow one
                                                            // another in the chain.
                                                            id9 = XmlQueryRuntime.SyncToNavigator(id9, current);
                                                            if ((id9.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id9.Value, "9"))) {
                                                                output.WriteStringUnchecked("pose");
                                                            }
                                                            else {
                                                                id7 = XmlQueryRuntime.SyncToNavigator(id7, current);
                                                                if ((id7.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id7.Value, "7"))) {
                                                                    output.WriteStringUnchecked("klyster");
                                                                }
                                                                else {
                                                                    // A value of "6" reaches this test after 15 failed
                                                                    // comparisons and matches on the 16th.
                                                                    id6 = XmlQueryRuntime.SyncToNavigator(id6, current);
                                                                    if ((id6.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id6.Value, "6"))) {
                                                                        output.WriteStringUnchecked("kapsel");
                                                                    }
                                                                    else {
                                                                        id4 = XmlQueryRuntime.SyncToNavigator(id4, current);
                                                                        if ((id4.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id4.Value, "4"))) {
                                                                            output.WriteStringUnchecked("dusj");
                                                                        }
                                                                        else {
                                                                            // "3" is tested eighteenth. The written word
                                                                            // contains a non-ASCII letter, which passes to the
                                                                            // output as part of the constant.
                                                                            id3 = XmlQueryRuntime.SyncToNavigator(id3, current);
                                                                            if ((id3.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id3.Value, "3"))) {
                                                                                output.WriteStringUnchecked("dråpe");
                                                                            }
                                                                            else {
                                                                                // "1" does not match "11" or "13", because
                                                                                // string.Equals needs the whole value to be equal.
                                                                                id1 = XmlQueryRuntime.SyncToNavigator(id1, current);
                                                                                if ((id1.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id1.Value, "1"))) {
                                                                                    output.WriteStringUnchecked("ampulle");
                                                                                }
                                                                                else {
                                                                                    id0 = XmlQueryRuntime.SyncToNavigator(id0, current);
                                                                                    if ((id0.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id0.Value, "0"))) {
                                                                                        // Code "0" is not the same as a missing attribute. A
                                                                                        // node without the attribute fails this test too and
                                                                                        // reaches content, whereas a value of "0" writes the
                                                                                        // parenthesised text.
                                                                                        output.WriteStringUnchecked("(Ingen)");
                                                                                    }
                                                                                    else {
                                                                                        // Codes from "65" to "88" run from here to the end,
                                                                                        // out of numeric order. "73" is not among them, so
                                                                                        // that value falls through to content.
                                                                                        id65 = XmlQueryRuntime.SyncToNavigator(id65, current);
                                                                                        if ((id65.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id65.Value, "65"))) {
                                                                                            output.WriteStringUnchecked("tyggegummi");
                                                                                        }
                                                                                        else {
                                                                                            // "11" appears here, far from "12" and "13" earlier.
                                                                                            // It still matches only the exact value "11".
                                                                                            id11 = XmlQueryRuntime.SyncToNavigator(id11, current);
                                                                                            if ((id11.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id11.Value, "11"))) {
                                                                                                output.WriteStringUnchecked("sprøyte");
                                                                                            }
                                                                                            else {
                                                                                                // Example trace: "69" fails the 22 comparisons above
                                                                                                // and matches here on the 23rd.
                                                                                                id69 = XmlQueryRuntime.SyncToNavigator(id69, current);
                                                                                                if ((id69.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id69.Value, "69"))) {
                                                                                                    output.WriteStringUnchecked("instillasjon");
                                                                                                }
                                                                                                else {
                                                                                                    id67 = XmlQueryRuntime.SyncToNavigator(id67, current);
                                                                                                    if ((id67.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id67.Value, "67"))) {
                                                                                                        output.WriteStringUnchecked("pumpetrykk");
                                                                                                    }
                                                                                                    else {
                                                                                                        // "76" and "77" are tested before "75". Because each
                                                                                                        // value matches at most one literal, this order
                                                                                                        // never changes the word written.
                                                                                                        id76 = XmlQueryRuntime.SyncToNavigator(id76, current);
                                                                                                        if ((id76.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id76.Value, "76"))) {
                                                                                                            output.WriteStringUnchecked("implantat");
                                                                                                        }
                                                                                                        else {
                                                                                                            id77 = XmlQueryRuntime.SyncToNavigator(id77, current);
                                                                                                            if ((id77.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id77.Value, "77"))) {
                                                                                                                output.WriteStringUnchecked("kompress");
                                                                                                            }
                                                                                                            else {
                                                                                                                id75 = XmlQueryRuntime.SyncToNavigator(id75, current);
                                                                                                                if ((id75.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id75.Value, "75"))) {
                                                                                                                    output.WriteStringUnchecked("innlegg");
                                                                                                                }
                                                                                                                else {
                                                                                                                    // "72" writes a word containing a non-ASCII letter.
                                                                                                                    // Like every word in this method, it is a constant,
                                                                                                                    // independent of the node.
                                                                                                                    id72 = XmlQueryRuntime.SyncToNavigator(id72, current);
                                                                                                                    if ((id72.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id72.Value, "72"))) {
                                                                                                                        output.WriteStringUnchecked("øyelamell");
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        // Mass units are spread across the chain: "64"
                                                                                                                        // writes g, "70" writes mg and "74" writes mikrog.
                                                                                                                        // Each is decided only by its own exact code.
                                                                                                                        id70 = XmlQueryRuntime.SyncToNavigator(id70, current);
                                                                                                                        if ((id70.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id70.Value, "70"))) {
                                                                                                                            output.WriteStringUnchecked("mg");
                                                                                                                        }
                                                                                                                        else {
                                                                                                                            id68 = XmlQueryRuntime.SyncToNavigator(id68, current);
                                                                                                                            if ((id68.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id68.Value, "68"))) {
                                                                                                                                output.WriteStringUnchecked("spray");
                                                                                                                            }
                                                                                                                            else {
                                                                                                                                // "66" is tested thirty-first, after "68". The
                                                                                                                                // numeric gap between them has no effect on
                                                                                                                                // matching.
                                                                                                                                id66 = XmlQueryRuntime.SyncToNavigator(id66, current);
                                                                                                                                if ((id66.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id66.Value, "66"))) {
                                                                                                                                    output.WriteStringUnchecked("pipette");
                                                                                                                                }
                                                                                                                                else {
                                                                                                                                    id71 = XmlQueryRuntime.SyncToNavigator(id71, current);
                                                                                                                                    if ((id71.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id71.Value, "71"))) {
                                                                                                                                        output.WriteStringUnchecked("bukkalfilm");
                                                                                                                                    }
                                                                                                                                    else {
                                                                                                                                        // Example trace: "74" fails 32 comparisons,
                                                                                                                                        // including "72" and "70", before matching here.
                                                                                                                                        id74 = XmlQueryRuntime.SyncToNavigator(id74, current);
                                                                                                                                        if ((id74.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id74.Value, "74"))) {
                                                                                                                                            output.WriteStringUnchecked("mikrog");
                                                                                                                                        }
                                                                                                                                        else {
                                                                                                                                            id78 = XmlQueryRuntime.SyncToNavigator(id78, current);
                                                                                                                                            if ((id78.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id78.Value, "78"))) {
                                                                                                                                                output.WriteStringUnchecked("tråd");
                                                                                                                                            }
                                                                                                                                            else {
                                                                                                                                                // "79" writes a single capital letter, so its output
                                                                                                                                                // is only one character long.
                                                                                                                                                id79 = XmlQueryRuntime.SyncToNavigator(id79, current);
                                                                                                                                                if ((id79.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id79.Value, "79"))) {
                                                                                                                                                    output.WriteStringUnchecked("E");
                                                                                                                                                }
                                                                                                                                                else {
                                                                                                                                                    id80 = XmlQueryRuntime.SyncToNavigator(id80, current);
                                                                                                                                                    if ((id80.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id80.Value, "80"))) {
                                                                                                                                                        output.WriteStringUnchecked("penn");
                                                                                                                                                    }
                                                                                                                                                    else {
                                                                                                                                                        // "81" is also a text in the reimbursement lookup
                                                                                                                                                        // only as "-81". Without the minus, it matches here
                                                                                                                                                        // in this chain.
                                                                                                                                                        id81 = XmlQueryRuntime.SyncToNavigator(id81, current);
                                                                                                                                                        if ((id81.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id81.Value, "81"))) {
                                                                                                                                                            output.WriteStringUnchecked("hgl");
                                                                                                                                                        }
                                                                                                                                                        else {
                                                                                                                                                            // Reached after 37 failed comparisons. "82" writes a
                                                                                                                                                            // three-letter upper-case word.
                                                                                                                                                            id82 = XmlQueryRuntime.SyncToNavigator(id82, current);
                                                                                                                                                            if ((id82.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id82.Value, "82"))) {
                                                                                                                                                                output.WriteStringUnchecked("KIU");
                                                                                                                                                            }
                                                                                                                                                            else {
                                                                                                                                                                // "84" is tested before "86", "85" and "83". The
                                                                                                                                                                // order differs from the numeric one without
                                                                                                                                                                // affecting results.
                                                                                                                                                                id84 = XmlQueryRuntime.SyncToNavigator(id84, current);
                                                                                                                                                                if ((id84.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id84.Value, "84"))) {
                                                                                                                                                                    output.WriteStringUnchecked("bukkaltablett");
                                                                                                                                                                }
                                                                                                                                                                else {
                                                                                                                                                                    id86 = XmlQueryRuntime.SyncToNavigator(id86, current);
                                                                                                                                                                    if ((id86.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id86.Value, "86"))) {
                                                                                                                                                                        // The only result in this chain made of two words.
                                                                                                                                                                        // The literal itself holds the space between them.
                                                                                                                                                                        output.WriteStringUnchecked("orale morfinekvivalenter");
                                                                                                                                                                    }
                                                                                                                                                                    else {
                                                                                                                                                                        id85 = XmlQueryRuntime.SyncToNavigator(id85, current);
                                                                                                                                                                        if ((id85.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id85.Value, "85"))) {
                                                                                                                                                                            output.WriteStringUnchecked("pute");
                                                                                                                                                                        }
                                                                                                                                                                        else {
                                                                                                                                                                            // "83" is tested forty-second, after "85". A value
                                                                                                                                                                            // of "83" therefore costs 42 lookups and
                                                                                                                                                                            // comparisons.
                                                                                                                                                                            id83 = XmlQueryRuntime.SyncToNavigator(id83, current);
                                                                                                                                                                            if ((id83.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id83.Value, "83"))) {
                                                                                                                                                                                output.WriteStringUnchecked("sublingvalfilm");
                                                                                                                                                                            }
                                                                                                                                                                            else {
                                                                                                                                                                                // The second-to-last code. Only "88" remains before
                                                                                                                                                                                // the fallback.
                                                                                                                                                                                id87 = XmlQueryRuntime.SyncToNavigator(id87, current);
                                                                                                                                                                                if ((id87.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id87.Value, "87"))) {
                                                                                                                                                                                    output.WriteStringUnchecked("dosetrinn");
                                                                                                                                                                                }
                                                                                                                                                                                else {
                                                                                                                                                                                    // "88" is the last listed code. A value reaching
                                                                                                                                                                                    // this test has already failed 43 comparisons, each
                                                                                                                                                                                    // with its own sync and attribute move.
                                                                                                                                                                                    id88 = XmlQueryRuntime.SyncToNavigator(id88, current);
                                                                                                                                                                                    if ((id88.MoveToAttribute(runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)) && string.Equals(id88.Value, "88"))) {
                                                                                                                                                                                        output.WriteStringUnchecked("IU");
                                                                                                                                                                                    }
                                                                                                                                                                                    else {
                                                                                                                                                                                        // Fallback for a missing attribute or any value
                                                                                                                                                                                        // outside the 44 codes, such as "2", "" or "-20".
                                                                                                                                                                                        // The unmoved current node goes to content, and this
                                                                                                                                                                                        // method writes nothing of its own.
                                                                                                                                                                                        content(runtime, current);
                                                                                                                                                                                        // Leaves right after content returns, so no unit
                                                                                                                                                                                        // word is written after the fallback output.
                                                                                                                                                                                        return;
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
}
