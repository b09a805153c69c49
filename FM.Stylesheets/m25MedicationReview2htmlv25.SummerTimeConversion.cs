/*
 * Renders a timestamp string, read from the first node of a node list, as day.month.two-digit
 * year, then a non-breaking space, "kl." and hours:minutes. Positions follow XPath's 1-based
 * substring layout: year at 1–4, month at 6–7, day at 9–10, hour at 12–13 and minute at 15–16.
 * When the value contains "Z", bet asks beu for a 0 or 1 offset. It adds one hour plus that offset
 * to the time, and rolls the day, month and year over when the hour passes midnight. The Tid
 * helpers share one first-node read, and bev separately writes a node's value with letters mapped
 * to capitals.
 */
namespace FM.Stylesheets {
    using System.Collections.Generic;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    using System;
    
    
    public static partial class m25MedicationReview2htmlv25 {
        
        private static void bet(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid) {
            
            XmlQueryOutput n = m.Output;
            // An empty list or an empty value writes nothing at all.
            if (TidValue(oppgittTid).Length != 0) {
                if (XsltFunctions.Contains(TidValue(oppgittTid), "Z")) {
                    // Switches n to a result tree fragment writer so that beu's written 0 or 1 can
                    // be read back as a value; EndRtfConstruction puts n back on the outer output.
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl" +
                            "", out n);
                    beu(m, oppgittTid, 1D);
                    XPathNavigator offset = m.EndRtfConstruction(out n);
                    // Same-day case: with offset 1, hour 21 stays on the same day because 21 < 22
                    // and it prints as 21+1+1 = 23; hour 22 fails 22 < 22 and goes to the next-day
                    // branch.
                    if (TidNumber(oppgittTid, 12D, 2D) < 23D - XsltConvert.ToDouble(offset.Value)) {
                        n.WriteString(TidPart(oppgittTid, 9D, 2D));
                        n.WriteString(".");
                        n.WriteString(TidPart(oppgittTid, 6D, 2D));
                        n.WriteString(".");
                        n.WriteString(TidPart(oppgittTid, 3D, 2D));
                        n.WriteString("\u00a0kl.");
                        // XsltConvert.ToString writes 7 as "7", so a zero is prepended to keep two
                        // digits.
                        if (TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) < 10D) {
                            n.WriteString("0");
                        }
                        n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value)));
                        n.WriteString(":");
                        n.WriteString(TidPart(oppgittTid, 15D, 2D));
                    }
                    else {
                        // Next-day case: bfo's written result for this year and month is read back
                        // and compared with the day as the month's last day number.
                        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl" +
                                "", out n);
                        string year = TidPart(oppgittTid, 1D, 4D);
                        bfo(m, year, TidPart(oppgittTid, 6D, 2D));
                        double daysInMonth = XsltConvert.ToDouble(m.EndRtfConstruction(out n).Value);
                        if (daysInMonth > TidNumber(oppgittTid, 9D, 2D)) {
                            if (TidNumber(oppgittTid, 9D, 2D) + 1D < 10D) {
                                n.WriteString("0");
                            }
                            // Day + 1 is formatted the same way as the hour, with a leading zero
                            // below 10.
                            n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 9D, 2D) + 1D));
                            n.WriteString(".");
                            n.WriteString(TidPart(oppgittTid, 6D, 2D));
                            n.WriteString(".");
                            n.WriteString(TidPart(oppgittTid, 3D, 2D));
                            n.WriteString("\u00a0kl.");
                            if (TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D < 10D) {
                                n.WriteString("0");
                            }
                            // Wrapped hour: hour 22 with offset 1 gives 22+1+1-24 = 0, which is
                            // written as "0" after the padding zero, so "00".
                            n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D));
                            n.WriteString(":");
                            n.WriteString(TidPart(oppgittTid, 15D, 2D));
                        }
                        else {
                            // On the last day, months 1–11 move to day 01 of the next month, and
                            // month 12 moves to 01.01 of the next year.
                            if (TidNumber(oppgittTid, 6D, 2D) < 12D) {
                                n.WriteString("\n                      01.");
                                if (TidNumber(oppgittTid, 6D, 2D) + 1D < 10D) {
                                    n.WriteString("0");
                                }
                                n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 6D, 2D) + 1D));
                                n.WriteString(".");
                                n.WriteString(TidPart(oppgittTid, 3D, 2D));
                                n.WriteString("\u00a0kl.");
                                if (TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D < 10D) {
                                    n.WriteString("0");
                                }
                                n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D));
                                n.WriteString(":");
                                n.WriteString(TidPart(oppgittTid, 15D, 2D));
                            }
                            else {
                                n.WriteString("\n                      01.01.");
                                // A two-digit year of 99 wraps to "00" instead of becoming 100.
                                if (TidNumber(oppgittTid, 3D, 2D) == 99D) {
                                    n.WriteString("00");
                                }
                                else {
                                    if (TidNumber(oppgittTid, 3D, 2D) + 1D < 10D) {
                                        n.WriteString("0");
                                    }
                                    n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 3D, 2D) + 1D));
                                }
                                n.WriteString("\u00a0kl.");
                                if (TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D < 10D) {
                                    n.WriteString("0");
                                }
                                n.WriteString(XsltConvert.ToString(TidNumber(oppgittTid, 12D, 2D) + 1D + XsltConvert.ToDouble(offset.Value) - 24D));
                                n.WriteString(":");
                                n.WriteString(TidPart(oppgittTid, 15D, 2D));
                            }
                        }
                    }
                }
                else {
                    // Without "Z" no shift is applied, and characters 12–16 are copied as
                    // hours:minutes unchanged.
                    n.WriteString(TidPart(oppgittTid, 9D, 2D));
                    n.WriteString(".");
                    n.WriteString(TidPart(oppgittTid, 6D, 2D));
                    n.WriteString(".");
                    n.WriteString(TidPart(oppgittTid, 3D, 2D));
                    n.WriteString("\u00a0kl.");
                    n.WriteString(TidPart(oppgittTid, 12D, 5D));
                }
            }
        }
        
        /// <summary>
        /// Writes 1 when the timestamp lies between the March and October switch points and 0
        /// otherwise. It writes into whatever output m holds on entry, which in bet is the offset
        /// fragment.
        /// </summary>
        private static void beu(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid, double forskyvning) {
            XmlQueryItemSequence yearSequence = null;
            XmlQueryItemSequence monthSequence = null;
            XmlQueryNodeSequence daysSequence = null;
            XmlQueryOutput n = m.Output;
            // Captured before the fragments below reassign n, so the result goes to the caller's
            // output and not into an inner fragment.
            XmlQueryOutput output = n;
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl" +
                    "", out n);
            string year = TidPart(oppgittTid, 1D, 4D);
            bfo(m, year, TidPart(oppgittTid, 6D, 2D));
            // The days value is kept as a fragment so that it can be passed to bfn as a node and
            // also read with Value below.
            XPathNavigator daysInMonth = m.EndRtfConstruction(out n);
            m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl" +
                    "", out n);
            // Year and month reach bfn as atomic string values, and the days fragment reaches it
            // as a node, in reused sequence objects.
            yearSequence = XmlQueryItemSequence.CreateOrReuse(yearSequence, XmlILStorageConverter.StringToAtomicValue(TidPart(oppgittTid, 1D, 4D), 1, m));
            monthSequence = XmlQueryItemSequence.CreateOrReuse(monthSequence, XmlILStorageConverter.StringToAtomicValue(TidPart(oppgittTid, 6D, 2D), 1, m));
            daysSequence = XmlQueryNodeSequence.CreateOrReuse(daysSequence, daysInMonth);
            bfn(m, yearSequence, monthSequence, daysSequence);
            XPathNavigator dayOffset = m.EndRtfConstruction(out n);
            // switchDay is the days value minus bfn's written result; for example, 31 - 5 gives
            // 26.
            double switchDay = XsltConvert.ToDouble(daysInMonth.Value) - XsltConvert.ToDouble(dayOffset.Value);
            double result = 1D;
            // Months 4 to 9 keep 1, while months 1, 2, 11 and 12 give 0.
            if (TidNumber(oppgittTid, 6D, 2D) < 3D || TidNumber(oppgittTid, 6D, 2D) > 10D) {
                result = 0D;
            }
            else if (TidNumber(oppgittTid, 6D, 2D) == 3D
                    && (TidNumber(oppgittTid, 9D, 2D) < switchDay
                        || (TidNumber(oppgittTid, 9D, 2D) == switchDay && TidNumber(oppgittTid, 12D, 2D) < forskyvning + 1D))) {
                // In March, days before switchDay give 0, and so does switchDay itself while the
                // hour is below forskyvning + 1; with bet's forskyvning of 1, hour 01 gives 0 and
                // hour 02 gives 1.
                result = 0D;
            }
            else if (TidNumber(oppgittTid, 6D, 2D) == 10D
                    && (TidNumber(oppgittTid, 9D, 2D) > switchDay
                        || (TidNumber(oppgittTid, 9D, 2D) == switchDay && TidNumber(oppgittTid, 12D, 2D) > 1D - forskyvning))) {
                // In October, days after switchDay give 0, and switchDay gives 0 once the hour
                // exceeds 1 - forskyvning; with forskyvning 1, only hour 00 on that day keeps 1.
                result = 0D;
            }
            output.WriteStringUnchecked(XsltConvert.ToString(result));
        }
        
        /// <summary>
        /// Writes n's string value with each character found in the first Translate argument
        /// replaced by the character at the same position in the second, such as a by A. Characters
        /// not listed pass through unchanged.
        /// </summary>
        private static void bev(XmlQueryRuntime m, string text, XPathNavigator n) {
            XmlQueryOutput output = m.Output;
            output.WriteString(XsltFunctions.Translate(n.Value, "abcdefghijklmnopqrstuvwxyzµàáâãäåæçèéêëìíîïðñòóôõöøùúûüýþÿāăąćĉċčďđēĕėęěĝğġģĥħĩīĭįıĳĵķĺļľŀłńņňŋōŏőœŕŗřśŝşšţťŧũūŭůűųŵŷźżžſƃƅƈƌƒƕƙơƣƥƨƭưƴƶƹƽƿǅǆǈǉǋǌǎǐǒǔǖǘǚǜǝǟǡǣǥǧǩǫǭǯǲǳǵǹǻǽǿȁȃȅȇȉȋȍȏȑȓȕȗșțȝȟȣȥȧȩȫȭȯȱȳɓɔɖɗəɛɠɣɨɩɯɲɵʀʃʈʊʋʒͅάέήίαβγδεζηθικλμνξοπρςστυφχψωϊϋόύώϐϑϕϖϛϝϟϡϣϥϧϩϫϭϯϰϱϲϵабвгдежзийклмнопрстуфхцчшщъыьэюяѐёђѓєѕіїјљњћќѝўџѡѣѥѧѩѫѭѯѱѳѵѷѹѻѽѿҁҍҏґғҕҗҙқҝҟҡңҥҧҩҫҭүұҳҵҷҹһҽҿӂӄӈӌӑӓӕӗәӛӝӟӡӣӥӧөӫӭӯӱӳӵӹաբգդեզէըթժիլխծկհձղճմյնշոչպջռսվտրցւփքօֆḁḃḅḇḉḋḍḏḑḓḕḗḙḛḝḟḡḣḥḧḩḫḭḯḱḳḵḷḹḻḽḿṁṃṅṇṉṋṍṏṑṓṕṗṙṛṝṟṡṣṥṧṩṫṭṯṱṳṵṷṹṻṽṿẁẃẅẇẉẋẍẏẑẓẕẛạảấầẩẫậắằẳẵặẹẻẽếềểễệỉịọỏốồổỗộớờởỡợụủứừửữựỳỵỷỹἀἁἂἃἄἅἆἇἐἑἒἓἔἕἠἡἢἣἤἥἦἧἰἱἲἳἴἵἶἷὀὁὂὃὄὅὑὓὕὗὠὡὢὣὤὥὦὧὰάὲέὴήὶίὸόὺύὼώᾀᾁᾂᾃᾄᾅᾆᾇᾐᾑᾒᾓᾔᾕᾖᾗᾠᾡᾢᾣᾤᾥᾦᾧᾰᾱᾳιῃῐῑῠῡῥῳⅰⅱⅲⅳⅴⅵⅶⅷⅸⅹⅺⅻⅼⅽⅾⅿⓐⓑⓒⓓⓔⓕⓖⓗⓘⓙⓚⓛⓜⓝⓞⓟⓠⓡⓢⓣⓤⓥⓦⓧⓨⓩａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ𐐨𐐩𐐪𐐫𐐬𐐭𐐮𐐯𐐰𐐱𐐲𐐳𐐴𐐵𐐶𐐷𐐸𐐹𐐺𐐻𐐼𐐽𐐾𐐿𐑀𐑁𐑂𐑃𐑄𐑅𐑆𐑇𐑈𐑉𐑊𐑋𐑌𐑍", "ABCDEFGHIJKLMNOPQRSTUVWXYZΜÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖØÙÚÛÜÝÞŸĀĂĄĆĈĊČĎĐĒĔĖĘĚĜĞĠĢĤĦĨĪĬĮIĲĴĶĹĻĽĿŁŃŅŇŊŌŎŐŒŔŖŘŚŜŞŠŢŤŦŨŪŬŮŰŲŴŶŹŻŽSƂƄƇƋƑǶƘƠƢƤƧƬƯƳƵƸƼǷǄǄǇǇǊǊǍǏǑǓǕǗǙǛƎǞǠǢǤǦǨǪǬǮǱǱǴǸǺǼǾȀȂȄȆȈȊȌȎȐȒȔȖȘȚȜȞȢȤȦȨȪȬȮȰȲƁƆƉƊƏƐƓƔƗƖƜƝƟƦƩƮƱƲƷΙΆΈΉΊΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΣΤΥΦΧΨΩΪΫΌΎΏΒΘΦΠϚϜϞϠϢϤϦϨϪϬϮΚΡΣΕАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯЀЁЂЃЄЅІЇЈЉЊЋЌЍЎЏѠѢѤѦѨѪѬѮѰѲѴѶѸѺѼѾҀҌҎҐҒҔҖҘҚҜҞҠҢҤҦҨҪҬҮҰҲҴҶҸҺҼҾӁӃӇӋӐӒӔӖӘӚӜӞӠӢӤӦӨӪӬӮӰӲӴӸԱԲԳԴԵԶԷԸԹԺԻԼԽԾԿՀՁՂՃՄՅՆՇՈՉՊՋՌՍՎՏՐՑՒՓՔՕՖḀḂḄḆḈḊḌḎḐḒḔḖḘḚḜḞḠḢḤḦḨḪḬḮḰḲḴḶḸḺḼḾṀṂṄṆṈṊṌṎṐṒṔṖṘṚṜṞṠṢṤṦṨṪṬṮṰṲṴṶṸṺṼṾẀẂẄẆẈẊẌẎẐẒẔṠẠẢẤẦẨẪẬẮẰẲẴẶẸẺẼẾỀỂỄỆỈỊỌỎỐỒỔỖỘỚỜỞỠỢỤỦỨỪỬỮỰỲỴỶỸἈἉἊἋἌἍἎἏἘἙἚἛἜἝἨἩἪἫἬἭἮἯἸἹἺἻἼἽἾἿὈὉὊὋὌὍὙὛὝὟὨὩὪὫὬὭὮὯᾺΆῈΈῊΉῚΊῸΌῪΎῺΏᾈᾉᾊᾋᾌᾍᾎᾏᾘᾙᾚᾛᾜᾝᾞᾟᾨᾩᾪᾫᾬᾭᾮᾯᾸᾹᾼΙῌῘῙῨῩῬῼⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫⅬⅭⅮⅯⒶⒷⒸⒹⒺⒻⒼⒽⒾⒿⓀⓁⓂⓃⓄⓅⓆⓇⓈⓉⓊⓋⓌⓍⓎⓏＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ𐐀𐐁𐐂𐐃𐐄𐐅𐐆𐐇𐐈𐐉𐐊𐐋𐐌𐐍𐐎𐐏𐐐𐐑𐐒𐐓𐐔𐐕𐐖𐐗𐐘𐐙𐐚𐐛𐐜𐐝𐐞𐐟𐐠𐐡𐐢𐐣𐐤𐐥"));
        }
        
        private static string TidValue(IList<XPathNavigator> oppgittTid) {
            // An empty list yields "", which bet treats as nothing to print.
            return (oppgittTid.Count == 0) ? "" : oppgittTid[0].Value;
        }
        
        private static string TidPart(IList<XPathNavigator> oppgittTid, double start, double length) {
            // XPath substring counts from 1 and returns a shorter or empty string when the value
            // is too short.
            return XsltFunctions.Substring(TidValue(oppgittTid), start, length);
        }
        
        private static double TidNumber(IList<XPathNavigator> oppgittTid, double start, double length) {
            // Text that is not numeric converts to NaN, and every comparison with NaN is false.
            return XsltConvert.ToDouble(TidPart(oppgittTid, start, length));
        }
    }
}
