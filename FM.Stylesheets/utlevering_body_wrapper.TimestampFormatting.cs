/*
 * Formats a timestamp string held in the first node of a node list as a day.month.two-digit-year
 * text, followed by a non-breaking space, "kl." and hours:minutes, and writes it straight to the
 * XSLT query output. akt reads the fields from fixed character positions. When the value carries a
 * "Z", akt adds one hour plus a 0-or-1 value that aku computes into a temporary result tree
 * fragment, and carries any overflow into the next day, month or year. aku chooses that value from
 * the month, the day, the hour and a boundary day derived from the helpers alp and alo, whose
 * output is also captured as fragments. akv writes a node's value with the listed lowercase
 * letters turned to uppercase. Each fragment is opened with StartRtfConstruction and closed with
 * EndRtfConstruction, which swap the writer held in n, so the calls must stay paired.
 */
using System.Collections.Generic;
using System.Xml.Xsl.Runtime;

public static partial class utlevering_body_wrapper {
    
    /// <summary>
    /// Writes nothing when the list is empty or its first value is empty. Substring positions are
    /// XPath 1-based: for "2023-05-17T14:30:00Z", chars 1-4 give 2023, chars 3-4 give 23, 6-7 give
    /// the month 05, 9-10 the day 17, 12-13 the hour 14 and 15-16 the minutes 30.
    /// </summary>
    private static void akt(XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid) {
        XmlQueryOutput n = m.Output;
        // Each pair of -1 followed by ++ yields index 0, so every read below takes the first
        // node's string value, or the empty string when the list is empty.
        int @as = -1;
        @as++;
        if ((@as >= oppgittTid.Count ? "" : oppgittTid[@as].Value).Length != 0) {
            int by = -1;
            by++;
            // A value containing "Z" is shifted by the computed hours. Any other value is printed
            // with its time copied as it is.
            if (XsltFunctions.Contains(by >= oppgittTid.Count ? "" : oppgittTid[by].Value, "Z")) {
                // Redirects n into a new fragment so that the 0 or 1 written by aku lands there
                // rather than in the page. EndRtfConstruction restores n and returns the fragment
                // as @do.
                m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
                aku(m, oppgittTid, 1);
                System.Xml.XPath.XPathNavigator @do = m.EndRtfConstruction(out n);
                int @if = -1;
                @if++;
                // The date stays the same only while the shifted hour, hour + 1 + @do, is 23 or
                // less. With @do = 1, hour 21 gives 23 and stays here, while hour 22 goes to the
                // rollover branch.
                if (XsltConvert.ToDouble(XsltFunctions.Substring(@if >= oppgittTid.Count ? "" : oppgittTid[@if].Value, 12, 2)) < (23 - (XsltConvert.ToDouble(@do.Value)))) {
                    XmlQueryOutput bix = n;
                    int @in = -1;
                    @in++;
                    // Same-day output is day.month.yy, for example "17.05.23".
                    bix.WriteString(XsltFunctions.Substring(@in >= oppgittTid.Count ? "" : oppgittTid[@in].Value, 9, 2));
                    n.WriteString(".");
                    XmlQueryOutput biz = n;
                    int @is = -1;
                    @is++;
                    biz.WriteString(XsltFunctions.Substring(@is >= oppgittTid.Count ? "" : oppgittTid[@is].Value, 6, 2));
                    n.WriteString(".");
                    XmlQueryOutput bjb = n;
                    int no = -1;
                    no++;
                    bjb.WriteString(XsltFunctions.Substring(no >= oppgittTid.Count ? "" : oppgittTid[no].Value, 3, 2));
                    n.WriteString("\u00A0kl.");
                    int on = -1;
                    on++;
                    // XsltConvert.ToString writes a double without leading zeros, so hours below
                    // 10 get a "0" first. For example, 14 + 1 + 1 prints "16" and 7 + 1 + 0 prints
                    // "08".
                    if ((((XsltConvert.ToDouble(XsltFunctions.Substring(on >= oppgittTid.Count ? "" : oppgittTid[on].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) < 10) {
                        n.WriteString("0");
                    }
                    XmlQueryOutput bje = n;
                    int or = -1;
                    or++;
                    bje.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring(or >= oppgittTid.Count ? "" : oppgittTid[or].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))));
                    n.WriteString(":");
                    XmlQueryOutput bjg = n;
                    int add = -1;
                    add++;
                    bjg.WriteString(XsltFunctions.Substring(add >= oppgittTid.Count ? "" : oppgittTid[add].Value, 15, 2));
                }
                else {
                    // Rollover case: alp receives the four-digit year and the month. Its text
                    // output, read as a number into bjm, is the bound that the day is compared
                    // against.
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
                    XmlQueryRuntime bji = m;
                    int all = -1;
                    all++;
                    string bjk = XsltFunctions.Substring(all >= oppgittTid.Count ? "" : oppgittTid[all].Value, 1, 4);
                    int and = -1;
                    and++;
                    alp(bji, bjk, XsltFunctions.Substring(and >= oppgittTid.Count ? "" : oppgittTid[and].Value, 6, 2));
                    // The fragment is closed before any date text is written, so n again points at
                    // the caller's output.
                    double bjm = XsltConvert.ToDouble(m.EndRtfConstruction(out n).Value);
                    int bhv = -1;
                    bhv++;
                    // While bjm is greater than the day, only the day is incremented. For example,
                    // bjm 31 and day 17 print "18".
                    if ((bjm > (XsltConvert.ToDouble(XsltFunctions.Substring(bhv >= oppgittTid.Count ? "" : oppgittTid[bhv].Value, 9, 2))))) {
                        int bhw = -1;
                        bhw++;
                        if (((XsltConvert.ToDouble(XsltFunctions.Substring(bhw >= oppgittTid.Count ? "" : oppgittTid[bhw].Value, 9, 2))) + 1) < 10) {
                            n.WriteString("0");
                        }
                        XmlQueryOutput bjp = n;
                        int bhx = -1;
                        bhx++;
                        bjp.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(bhx >= oppgittTid.Count ? "" : oppgittTid[bhx].Value, 9, 2))) + 1));
                        n.WriteString(".");
                        XmlQueryOutput bjr = n;
                        int bhy = -1;
                        bhy++;
                        bjr.WriteString(XsltFunctions.Substring(bhy >= oppgittTid.Count ? "" : oppgittTid[bhy].Value, 6, 2));
                        n.WriteString(".");
                        XmlQueryOutput bjt = n;
                        int bhz = -1;
                        bhz++;
                        bjt.WriteString(XsltFunctions.Substring(bhz >= oppgittTid.Count ? "" : oppgittTid[bhz].Value, 3, 2));
                        n.WriteString("\u00A0kl.");
                        int bia = -1;
                        bia++;
                        // The hour wraps by subtracting 24. Hour 23 with @do = 1 gives 23 + 1 + 1
                        // - 24 = 1, which prints as "01".
                        if ((((((XsltConvert.ToDouble(XsltFunctions.Substring(bia >= oppgittTid.Count ? "" : oppgittTid[bia].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24) < 10)) {
                            n.WriteString("0");
                        }
                        XmlQueryOutput bjw = n;
                        int bib = -1;
                        bib++;
                        bjw.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring(bib >= oppgittTid.Count ? "" : oppgittTid[bib].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24));
                        n.WriteString(":");
                        XmlQueryOutput bjy = n;
                        int bic = -1;
                        bic++;
                        bjy.WriteString(XsltFunctions.Substring(bic >= oppgittTid.Count ? "" : oppgittTid[bic].Value, 15, 2));
                    }
                    else {
                        int bid = -1;
                        bid++;
                        // The day has reached bjm. Months before 12 move to day 01 of the next
                        // month, and month 12 moves to 01.01 of the next year.
                        if ((XsltConvert.ToDouble(XsltFunctions.Substring(bid >= oppgittTid.Count ? "" : oppgittTid[bid].Value, 6, 2))) < 12) {
                            // This literal starts with a newline and spaces before "01.", which
                            // the same-day and next-day branches do not write.
                            n.WriteString("\n                      01.");
                            int bie = -1;
                            bie++;
                            if (((XsltConvert.ToDouble(XsltFunctions.Substring(bie >= oppgittTid.Count ? "" : oppgittTid[bie].Value, 6, 2))) + 1) < 10) {
                                n.WriteString("0");
                            }
                            XmlQueryOutput bkc = n;
                            int bif = -1;
                            bif++;
                            // The next month is zero-padded the same way as the hour, so month 05
                            // prints "06".
                            bkc.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(bif >= oppgittTid.Count ? "" : oppgittTid[bif].Value, 6, 2))) + 1));
                            n.WriteString(".");
                            XmlQueryOutput bke = n;
                            int big = -1;
                            big++;
                            bke.WriteString(XsltFunctions.Substring(big >= oppgittTid.Count ? "" : oppgittTid[big].Value, 3, 2));
                            n.WriteString("\u00A0kl.");
                            int bih = -1;
                            bih++;
                            if (((((XsltConvert.ToDouble(XsltFunctions.Substring(bih >= oppgittTid.Count ? "" : oppgittTid[bih].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24) < 10) {
                                n.WriteString("0");
                            }
                            XmlQueryOutput bkh = n;
                            int bii = -1;
                            bii++;
                            bkh.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring(bii >= oppgittTid.Count ? "" : oppgittTid[bii].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24));
                            n.WriteString(":");
                            XmlQueryOutput bkj = n;
                            int bij = -1;
                            bij++;
                            bkj.WriteString(XsltFunctions.Substring(bij >= oppgittTid.Count ? "" : oppgittTid[bij].Value, 15, 2));
                        }
                        else {
                            n.WriteString("\n                      01.01.");
                            int bik = -1;
                            bik++;
                            int bil;
                            int bim;
                            // The two-digit year wraps from 99 to "00". Other years are
                            // incremented and padded, so 23 becomes "24" and 05 becomes "06".
                            if ((XsltConvert.ToDouble(XsltFunctions.Substring(bik >= oppgittTid.Count ? "" : oppgittTid[bik].Value, 3, 2))) == 99) {
                                n.WriteString("00");
                            }
                            else {
                                bil = -1;
                                bil++;
                                if (((XsltConvert.ToDouble(XsltFunctions.Substring(bil >= oppgittTid.Count ? "" : oppgittTid[bil].Value, 3, 2))) + 1) < 10) {
                                    n.WriteString("0");
                                }
                                XmlQueryOutput bkn = n;
                                bim = -1;
                                bim++;
                                bkn.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring(bim >= oppgittTid.Count ? "" : oppgittTid[bim].Value, 3, 2))) + 1));
                            }
                            n.WriteString("\u00A0kl.");
                            int bin = -1;
                            bin++;
                            if (((((XsltConvert.ToDouble(XsltFunctions.Substring(bin >= oppgittTid.Count ? "" : oppgittTid[bin].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24) < 10) {
                                n.WriteString("0");
                            }
                            XmlQueryOutput bkq = n;
                            int bio = -1;
                            bio++;
                            bkq.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring(bio >= oppgittTid.Count ? "" : oppgittTid[bio].Value, 12, 2))) + 1) + (XsltConvert.ToDouble(@do.Value))) - 24));
                            n.WriteString(":");
                            XmlQueryOutput bks = n;
                            int bip = -1;
                            bip++;
                            bks.WriteString(XsltFunctions.Substring(bip >= oppgittTid.Count ? "" : oppgittTid[bip].Value, 15, 2));
                        }
                    }
                }
            }
            else {
                // Without "Z" every field is copied unchanged, and chars 12-16 give "HH:MM" in one
                // piece, for example "14:30".
                XmlQueryOutput bku = n;
                int biq = -1;
                biq++;
                bku.WriteString(XsltFunctions.Substring(biq >= oppgittTid.Count ? "" : oppgittTid[biq].Value, 9, 2));
                n.WriteString(".");
                XmlQueryOutput bkw = n;
                int bir = -1;
                bir++;
                bkw.WriteString(XsltFunctions.Substring(bir >= oppgittTid.Count ? "" : oppgittTid[bir].Value, 6, 2));
                n.WriteString(".");
                XmlQueryOutput bky = n;
                int bis = -1;
                bis++;
                bky.WriteString(XsltFunctions.Substring(bis >= oppgittTid.Count ? "" : oppgittTid[bis].Value, 3, 2));
                n.WriteString("\u00A0kl.");
                XmlQueryOutput bla = n;
                int bit = -1;
                bit++;
                bla.WriteString(XsltFunctions.Substring(bit >= oppgittTid.Count ? "" : oppgittTid[bit].Value, 12, 5));
            }
        }
    }
    
    /// <summary>
    /// Writes "1" or "0" to the writer that is current on entry, based on the first node's month,
    /// day and hour. forskyvning moves the hour cut-offs on the boundary day; akt passes 1.
    /// </summary>
    private static void aku(XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid, double forskyvning) {
        XmlQueryItemSequence @if = default;
        XmlQueryItemSequence @is = default;
        XmlQueryNodeSequence on = default;
        XmlQueryOutput n = m.Output;
        // bic keeps the writer in use on entry, because the StartRtfConstruction calls below
        // replace n. The final result goes through bic to the caller's target.
        XmlQueryOutput bic = n;
        // The output of alp for the four-digit year and the month is captured as the fragment @do.
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
        XmlQueryRuntime bid = m;
        int @as = -1;
        @as++;
        string bif = XsltFunctions.Substring(@as >= oppgittTid.Count ? "" : oppgittTid[@as].Value, 1, 4);
        int by = -1;
        by++;
        alp(bid, bif, XsltFunctions.Substring(by >= oppgittTid.Count ? "" : oppgittTid[by].Value, 6, 2));
        System.Xml.XPath.XPathNavigator @do = m.EndRtfConstruction(out n);
        // alo receives the year and the month, each wrapped by CreateOrReuse as a one-item atomic
        // sequence, plus @do as a node sequence. Its output becomes or, and @do minus or is the
        // boundary day used in every comparison below.
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
        XmlQueryRuntime bih = m;
        XmlQueryItemSequence bii = @if;
        int @in = -1;
        @in++;
        @if = XmlQueryItemSequence.CreateOrReuse(bii, ((System.Xml.XPath.XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(@in >= oppgittTid.Count ? "" : oppgittTid[@in].Value, 1, 4), 1, m))));
        XmlQueryItemSequence bik = @if;
        XmlQueryItemSequence bil = @is;
        int no = -1;
        no++;
        @is = XmlQueryItemSequence.CreateOrReuse(bil, ((System.Xml.XPath.XPathItem)(XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(no >= oppgittTid.Count ? "" : oppgittTid[no].Value, 6, 2), 1, m))));
        XmlQueryItemSequence bin = @is;
        on = XmlQueryNodeSequence.CreateOrReuse(on, @do);
        alo(bih, bik, bin, on);
        System.Xml.XPath.XPathNavigator or = m.EndRtfConstruction(out n);
        // biy starts at 0, and only months 3 through 10 can raise it to 1.
        double biy = 0;
        int add = -1;
        add++;
        if (!((XsltConvert.ToDouble(XsltFunctions.Substring(add >= oppgittTid.Count ? "" : oppgittTid[add].Value, 6, 2))) < 3)) {
            int all = -1;
            all++;
            if (!((XsltConvert.ToDouble(XsltFunctions.Substring(all >= oppgittTid.Count ? "" : oppgittTid[all].Value, 6, 2))) > 10)) {
                int and = -1;
                and++;
                bool forOmlegging = false;
                int bhv;
                int bhw;
                int bhx;
                // In month 3, days before the boundary day keep 0, and so does the boundary day
                // itself while the hour is below forskyvning + 1. For example, with boundary day
                // 26 and forskyvning 1, day 26 at hour 01 keeps 0, while hour 02 gives 1.
                if (((XsltConvert.ToDouble(XsltFunctions.Substring(and >= oppgittTid.Count ? "" : oppgittTid[and].Value, 6, 2))) == 3)) {
                    bhv = -1;
                    bhv++;
                    if (((XsltConvert.ToDouble(XsltFunctions.Substring(bhv >= oppgittTid.Count ? "" : oppgittTid[bhv].Value, 9, 2))) < ((XsltConvert.ToDouble(@do.Value)) - (XsltConvert.ToDouble(or.Value))))) {
                        forOmlegging = true;
                    }
                    else {
                        bhw = -1;
                        bhw++;
                        if (((XsltConvert.ToDouble(XsltFunctions.Substring(bhw >= oppgittTid.Count ? "" : oppgittTid[bhw].Value, 9, 2))) == ((XsltConvert.ToDouble(@do.Value)) - (XsltConvert.ToDouble(or.Value))))) {
                            bhx = -1;
                            bhx++;
                            if (((XsltConvert.ToDouble(XsltFunctions.Substring(bhx >= oppgittTid.Count ? "" : oppgittTid[bhx].Value, 12, 2))) < (forskyvning + 1))) {
                                forOmlegging = true;
                            }
                        }
                    }
                }
                // Months 4 to 9, and month 3 past the cut-off, give 1.
                if (!forOmlegging) {
                    int bhy = -1;
                    bhy++;
                    if (((XsltConvert.ToDouble(XsltFunctions.Substring(bhy >= oppgittTid.Count ? "" : oppgittTid[bhy].Value, 6, 2))) != 10)) {
                        biy = 1;
                    }
                    else {
                        // In month 10, days before the boundary day give 1 and later days keep 0.
                        // On the boundary day the value is 1 only while the hour is at most 1 -
                        // forskyvning, so with forskyvning 1 only hour 00 gives 1.
                        int bhz = -1;
                        bhz++;
                        if (!((XsltConvert.ToDouble(XsltFunctions.Substring(bhz >= oppgittTid.Count ? "" : oppgittTid[bhz].Value, 9, 2))) > ((XsltConvert.ToDouble(@do.Value)) - (XsltConvert.ToDouble(or.Value))))) {
                            int bia = -1;
                            bia++;
                            if (((XsltConvert.ToDouble(XsltFunctions.Substring(bia >= oppgittTid.Count ? "" : oppgittTid[bia].Value, 9, 2))) != ((XsltConvert.ToDouble(@do.Value)) - (XsltConvert.ToDouble(or.Value))))) {
                                biy = 1;
                            }
                            else {
                                int bib = -1;
                                bib++;
                                if (!((XsltConvert.ToDouble(XsltFunctions.Substring(bib >= oppgittTid.Count ? "" : oppgittTid[bib].Value, 12, 2))) > (1 - forskyvning))) {
                                    biy = 1;
                                }
                            }
                        }
                    }
                }
            }
        }
        bic.WriteStringUnchecked(XsltConvert.ToString(biy));
    }
    
    /// <summary>
    /// Writes n's string value to the current output. Translate replaces each character from the
    /// first list with the character at the same position in the second, mapping the listed
    /// lowercase letters of several scripts to uppercase. Characters not in the list pass through
    /// unchanged.
    /// </summary>
    private static void akv(XmlQueryRuntime m, string text, System.Xml.XPath.XPathNavigator n) {
        XmlQueryOutput @as = m.Output;
        @as.WriteString(XsltFunctions.Translate(n.Value, "abcdefghijklmnopqrstuvwxyzµàáâãäåæçèéêëìíîïðñòóôõöøùúûüýþÿāăąćĉċčďđēĕėęěĝğġģĥħĩīĭįıĳĵķĺļľŀłńņňŋōŏőœŕŗřśŝşšţťŧũūŭůűųŵŷźżžſƃƅƈƌƒƕƙơƣƥƨƭưƴƶƹƽƿǅǆǈǉǋǌǎǐǒǔǖǘǚǜǝǟǡǣǥǧǩǫǭǯǲǳǵǹǻǽǿȁȃȅȇȉȋȍȏȑȓȕȗșțȝȟȣȥȧȩȫȭȯȱȳɓɔɖɗəɛɠɣɨɩɯɲɵʀʃʈʊʋʒͅάέήίαβγδεζηθικλμνξοπρςστυφχψωϊϋόύώϐϑϕϖϛϝϟϡϣϥϧϩϫϭϯϰϱϲϵабвгдежзийклмнопрстуфхцчшщъыьэюяѐёђѓєѕіїјљњћќѝўџѡѣѥѧѩѫѭѯѱѳѵѷѹѻѽѿҁҍҏґғҕҗҙқҝҟҡңҥҧҩҫҭүұҳҵҷҹһҽҿӂӄӈӌӑӓӕӗәӛӝӟӡӣӥӧөӫӭӯӱӳӵӹաբգդեզէըթժիլխծկհձղճմյնշոչպջռսվտրցւփքօֆḁḃḅḇḉḋḍḏḑḓḕḗḙḛḝḟḡḣḥḧḩḫḭḯḱḳḵḷḹḻḽḿṁṃṅṇṉṋṍṏṑṓṕṗṙṛṝṟṡṣṥṧṩṫṭṯṱṳṵṷṹṻṽṿẁẃẅẇẉẋẍẏẑẓẕẛạảấầẩẫậắằẳẵặẹẻẽếềểễệỉịọỏốồổỗộớờởỡợụủứừửữựỳỵỷỹἀἁἂἃἄἅἆἇἐἑἒἓἔἕἠἡἢἣἤἥἦἧἰἱἲἳἴἵἶἷὀὁὂὃὄὅὑὓὕὗὠὡὢὣὤὥὦὧὰάὲέὴήὶίὸόὺύὼώᾀᾁᾂᾃᾄᾅᾆᾇᾐᾑᾒᾓᾔᾕᾖᾗᾠᾡᾢᾣᾤᾥᾦᾧᾰᾱᾳιῃῐῑῠῡῥῳⅰⅱⅲⅳⅴⅵⅶⅷⅸⅹⅺⅻⅼⅽⅾⅿⓐⓑⓒⓓⓔⓕⓖⓗⓘⓙⓚⓛⓜⓝⓞⓟⓠⓡⓢⓣⓤⓥⓦⓧⓨⓩａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ𐐨𐐩𐐪𐐫𐐬𐐭𐐮𐐯𐐰𐐱𐐲𐐳𐐴𐐵𐐶𐐷𐐸𐐹𐐺𐐻𐐼𐐽𐐾𐐿𐑀𐑁𐑂𐑃𐑄𐑅𐑆𐑇𐑈𐑉𐑊𐑋𐑌𐑍", "ABCDEFGHIJKLMNOPQRSTUVWXYZΜÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖØÙÚÛÜÝÞŸĀĂĄĆĈĊČĎĐĒĔĖĘĚĜĞĠĢĤĦĨĪĬĮIĲĴĶĹĻĽĿŁŃŅŇŊŌŎŐŒŔŖŘŚŜŞŠŢŤŦŨŪŬŮŰŲŴŶŹŻŽSƂƄƇƋƑǶƘƠƢƤƧƬƯƳƵƸƼǷǄǄǇǇǊǊǍǏǑǓǕǗǙǛƎǞǠǢǤǦǨǪǬǮǱǱǴǸǺǼǾȀȂȄȆȈȊȌȎȐȒȔȖȘȚȜȞȢȤȦȨȪȬȮȰȲƁƆƉƊƏƐƓƔƗƖƜƝƟƦƩƮƱƲƷΙΆΈΉΊΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΣΤΥΦΧΨΩΪΫΌΎΏΒΘΦΠϚϜϞϠϢϤϦϨϪϬϮΚΡΣΕАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯЀЁЂЃЄЅІЇЈЉЊЋЌЍЎЏѠѢѤѦѨѪѬѮѰѲѴѶѸѺѼѾҀҌҎҐҒҔҖҘҚҜҞҠҢҤҦҨҪҬҮҰҲҴҶҸҺҼҾӁӃӇӋӐӒӔӖӘӚӜӞӠӢӤӦӨӪӬӮӰӲӴӸԱԲԳԴԵԶԷԸԹԺԻԼԽԾԿՀՁՂՃՄՅՆՇՈՉՊՋՌՍՎՏՐՑՒՓՔՕՖḀḂḄḆḈḊḌḎḐḒḔḖḘḚḜḞḠḢḤḦḨḪḬḮḰḲḴḶḸḺḼḾṀṂṄṆṈṊṌṎṐṒṔṖṘṚṜṞṠṢṤṦṨṪṬṮṰṲṴṶṸṺṼṾẀẂẄẆẈẊẌẎẐẒẔṠẠẢẤẦẨẪẬẮẰẲẴẶẸẺẼẾỀỂỄỆỈỊỌỎỐỒỔỖỘỚỜỞỠỢỤỦỨỪỬỮỰỲỴỶỸἈἉἊἋἌἍἎἏἘἙἚἛἜἝἨἩἪἫἬἭἮἯἸἹἺἻἼἽἾἿὈὉὊὋὌὍὙὛὝὟὨὩὪὫὬὭὮὯᾺΆῈΈῊΉῚΊῸΌῪΎῺΏᾈᾉᾊᾋᾌᾍᾎᾏᾘᾙᾚᾛᾜᾝᾞᾟᾨᾩᾪᾫᾬᾭᾮᾯᾸᾹᾼΙῌῘῙῨῩῬῼⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫⅬⅭⅮⅯⒶⒷⒸⒹⒺⒻⒼⒽⒾⒿⓀⓁⓂⓃⓄⓅⓆⓇⓈⓉⓊⓋⓌⓍⓎⓏＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ𐐀𐐁𐐂𐐃𐐄𐐅𐐆𐐇𐐈𐐉𐐊𐐋𐐌𐐍𐐎𐐏𐐐𐐑𐐒𐐓𐐔𐐕𐐖𐐗𐐘𐐙𐐚𐐛𐐜𐐝𐐞𐐟𐐠𐐡𐐢𐐣𐐤𐐥"));
    }
}
