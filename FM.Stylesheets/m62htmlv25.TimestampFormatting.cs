/*
 * Formats timestamp strings as "dd.mm.yy kl.HH:MM" and writes upper-cased node text to the XSLT
 * output. The timestamp fields are read by fixed 1-based positions: year 1–4, month 6–7, day 9–10,
 * hour 12–13, minutes 15–16. For a UTC timestamp (one containing "Z"), oq calls os for a 0/1
 * summer-time flag and adds one hour plus that flag; if that runs past midnight it calls pm for
 * the month's day count to roll the date forward. Each helper's text is captured in a result tree
 * fragment and read back as a number instead of reaching the page. ot writes a node's value with
 * listed characters swapped for their counterparts.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;
using System;

public static partial class m62htmlv25
{
    /// <summary>
    /// Writes the first item of oppgittTid as a display timestamp, shifting UTC times to local time
    /// and carrying the date over day, month and year boundaries.
    /// </summary>
    private static void oq(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid)
    {
        XmlQueryOutput output = runtime.Output;
        // An empty sequence gives an empty string, and then nothing at all is written.
        string tid = oppgittTid.Count == 0 ? "" : oppgittTid[0].Value;
        if (tid.Length != 0)
        {
            // The "Z" may appear anywhere in the string; without one, the time is printed as
            // given.
            if (XsltFunctions.Contains(tid, "Z"))
            {
                // StartRtfConstruction points output at a fragment builder, so whatever os writes
                // is captured; EndRtfConstruction below points output back at the caller's writer
                // before any visible text is written.
                runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                os(runtime, oppgittTid, 1d);
                XPathNavigator summerTime = runtime.EndRtfConstruction(out output);
                double shift = XsltConvert.ToDouble(summerTime.Value);
                double hour = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 12d, 2d));
                // Local hour is UTC plus one plus the summer-time flag, so 22 UTC becomes 24 in
                // summer and 23 in winter.
                double localHour = hour + 1d + shift;
                // True when the local hour stays below 24 on the same day. Example:
                // "2021-01-10T08:05:00Z" has shift 0 and localHour 9, and prints "10.01.21
                // kl.09:05".
                if (hour < 23d - shift)
                {
                    output.WriteString(XsltFunctions.Substring(tid, 9d, 2d));
                    output.WriteString(".");
                    output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                    output.WriteString(".");
                    output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                    // The non-breaking space keeps the date and "kl." together when the line
                    // wraps.
                    output.WriteString("\u00a0kl.");
                    // XsltConvert.ToString gives 9 rather than 09, so single digits are padded by
                    // hand here and in each branch below.
                    if (localHour < 10d)
                    {
                        output.WriteString("0");
                    }
                    output.WriteString(XsltConvert.ToString(localHour));
                    output.WriteString(":");
                    output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                }
                else
                {
                    // Local time has reached the next day, so the month length from pm decides
                    // whether the day, the month or the year rolls over.
                    runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out output);
                    pm(runtime, XsltFunctions.Substring(tid, 1d, 4d), XsltFunctions.Substring(tid, 6d, 2d));
                    double daysInMonth = XsltConvert.ToDouble(runtime.EndRtfConstruction(out output).Value);
                    double day = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 9d, 2d));
                    double month = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 6d, 2d));
                    // Example: "2021-07-15T22:30:00Z" has shift 1 and localHour 24, and 31 > 15,
                    // so it prints "16.07.21 kl.00:30".
                    if (daysInMonth > day)
                    {
                        if (day + 1d < 10d)
                        {
                            output.WriteString("0");
                        }
                        output.WriteString(XsltConvert.ToString(day + 1d));
                        output.WriteString(".");
                        output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                        output.WriteString(".");
                        output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                        output.WriteString("\u00a0kl.");
                        if (localHour - 24d < 10d)
                        {
                            output.WriteString("0");
                        }
                        // Subtracting 24 gives the hour after midnight: 0 or 1, since hour is at
                        // least 22 in this branch.
                        output.WriteString(XsltConvert.ToString(localHour - 24d));
                        output.WriteString(":");
                        output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                    }
                    else
                    {
                        // Last day of the month: the output moves to the first of the next month,
                        // or to 1 January if the month is 12.
                        if (month < 12d)
                        {
                            // This text begins with a newline and indentation, which are written
                            // into the output along with the date.
                            output.WriteString("\n                      01.");
                            if (month + 1d < 10d)
                            {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(month + 1d));
                            output.WriteString(".");
                            output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                            output.WriteString("\u00a0kl.");
                            if (localHour - 24d < 10d)
                            {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(localHour - 24d));
                            output.WriteString(":");
                            output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                        }
                        else
                        {
                            output.WriteString("\n                      01.01.");
                            double year = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 3d, 2d));
                            // The two-digit year wraps from 99 to 00. Other years are incremented
                            // and padded, so 09 becomes 10 and 05 becomes 06.
                            if (year == 99d)
                            {
                                output.WriteString("00");
                            }
                            else
                            {
                                if (year + 1d < 10d)
                                {
                                    output.WriteString("0");
                                }
                                output.WriteString(XsltConvert.ToString(year + 1d));
                            }
                            output.WriteString("\u00a0kl.");
                            if (localHour - 24d < 10d)
                            {
                                output.WriteString("0");
                            }
                            output.WriteString(XsltConvert.ToString(localHour - 24d));
                            output.WriteString(":");
                            output.WriteString(XsltFunctions.Substring(tid, 15d, 2d));
                        }
                    }
                }
            }
            else
            {
                // Without "Z" no conversion is done: characters 12–16 ("HH:MM") are copied
                // unchanged.
                output.WriteString(XsltFunctions.Substring(tid, 9d, 2d));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(tid, 6d, 2d));
                output.WriteString(".");
                output.WriteString(XsltFunctions.Substring(tid, 3d, 2d));
                output.WriteString("\u00a0kl.");
                output.WriteString(XsltFunctions.Substring(tid, 12d, 5d));
            }
        }
    }


    /// <summary>
    /// Writes "1" if the timestamp falls in summer time, otherwise "0". forskyvning moves the hour
    /// thresholds on the change days; oq passes 1.
    /// </summary>
    private static void os(XmlQueryRuntime runtime, IList<XPathNavigator> oppgittTid, double forskyvning)
    {
        XmlQueryItemSequence yearSequence = default(XmlQueryItemSequence), monthSequence = default(XmlQueryItemSequence);
        XmlQueryNodeSequence daysSequence = default(XmlQueryNodeSequence);
        XmlQueryOutput writer = runtime.Output;
        // output keeps the caller's writer, because writer is reassigned by each fragment
        // construction below and must not receive the final flag.
        XmlQueryOutput output = writer;
        string tid = oppgittTid.Count == 0 ? "" : oppgittTid[0].Value;
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out writer);
        pm(runtime, XsltFunctions.Substring(tid, 1d, 4d), XsltFunctions.Substring(tid, 6d, 2d));
        XPathNavigator daysInMonth = runtime.EndRtfConstruction(out writer);
        runtime.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out writer);
        // Year and month are wrapped as atomic item sequences, and the day count as a node
        // sequence, because pl takes its arguments in that form.
        yearSequence = XmlQueryItemSequence.CreateOrReuse(yearSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(tid, 1d, 4d), 1, runtime));
        monthSequence = XmlQueryItemSequence.CreateOrReuse(monthSequence, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(tid, 6d, 2d), 1, runtime));
        daysSequence = XmlQueryNodeSequence.CreateOrReuse(daysSequence, daysInMonth);
        pl(runtime, yearSequence, monthSequence, daysSequence);
        XPathNavigator dayOffset = runtime.EndRtfConstruction(out writer);
        double month = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 6d, 2d));
        double day = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 9d, 2d));
        double hour = XsltConvert.ToDouble(XsltFunctions.Substring(tid, 12d, 2d));
        // changeDay is the month's day count minus the number returned by pl. Both are read back
        // as numbers from the fragments.
        double changeDay = XsltConvert.ToDouble(daysInMonth.Value) - XsltConvert.ToDouble(dayOffset.Value);
        double summerTime = 0d;
        // Only months 3 to 10 can be summer time; months 4 to 9 always give 1.
        if (!(month < 3d) && !(month > 10d))
        {
            // March counts as before the change on earlier days, and on the change day before hour
            // forskyvning+1. With 1 passed in, hour 01 on that day gives 0 and hour 02 gives 1.
            bool beforeChange = month == 3d && (day < changeDay || (day == changeDay && hour < forskyvning + 1d));
            if (!beforeChange)
            {
                // October keeps summer time before changeDay, and on changeDay only while the hour
                // is at most 1 - forskyvning. With 1 passed in, only hour 00 still counts as
                // summer time.
                if (month != 10d)
                {
                    summerTime = 1d;
                }
                else if (!(day > changeDay) && (day != changeDay || !(hour > 1d - forskyvning)))
                {
                    summerTime = 1d;
                }
            }
        }
        output.WriteStringUnchecked(XsltConvert.ToString(summerTime));
    }


    /// <summary>
    /// Writes node's value with case mapped; text is not read.
    /// </summary>
    private static void ot(XmlQueryRuntime runtime, string text, XPathNavigator node)
    {
        var output = runtime.Output;
        // Translate replaces each character found in the first string with the character at the
        // same position in the second; characters not listed pass through unchanged.
        output.WriteString(XsltFunctions.Translate(node.Value, "abcdefghijklmnopqrstuvwxyzµàáâãäåæçèéêëìíîïðñòóôõöøùúûüýþÿāăąćĉċčďđēĕėęěĝğġģĥħĩīĭįıĳĵķĺļľŀłńņňŋōŏőœŕŗřśŝşšţťŧũūŭůűųŵŷźżžſƃƅƈƌƒƕƙơƣƥƨƭưƴƶƹƽƿǅǆǈǉǋǌǎǐǒǔǖǘǚǜǝǟǡǣǥǧǩǫǭǯǲǳǵǹǻǽǿȁȃȅȇȉȋȍȏȑȓȕȗșțȝȟȣȥȧȩȫȭȯȱȳɓɔɖɗəɛɠɣɨɩɯɲɵʀʃʈʊʋʒͅάέήίαβγδεζηθικλμνξοπρςστυφχψωϊϋόύώϐϑϕϖϛϝϟϡϣϥϧϩϫϭϯϰϱϲϵабвгдежзийклмнопрстуфхцчшщъыьэюяѐёђѓєѕіїјљњћќѝўџѡѣѥѧѩѫѭѯѱѳѵѷѹѻѽѿҁҍҏґғҕҗҙқҝҟҡңҥҧҩҫҭүұҳҵҷҹһҽҿӂӄӈӌӑӓӕӗәӛӝӟӡӣӥӧөӫӭӯӱӳӵӹաբգդեզէըթժիլխծկհձղճմյնշոչպջռսվտրցւփքօֆḁḃḅḇḉḋḍḏḑḓḕḗḙḛḝḟḡḣḥḧḩḫḭḯḱḳḵḷḹḻḽḿṁṃṅṇṉṋṍṏṑṓṕṗṙṛṝṟṡṣṥṧṩṫṭṯṱṳṵṷṹṻṽṿẁẃẅẇẉẋẍẏẑẓẕẛạảấầẩẫậắằẳẵặẹẻẽếềểễệỉịọỏốồổỗộớờởỡợụủứừửữựỳỵỷỹἀἁἂἃἄἅἆἇἐἑἒἓἔἕἠἡἢἣἤἥἦἧἰἱἲἳἴἵἶἷὀὁὂὃὄὅὑὓὕὗὠὡὢὣὤὥὦὧὰάὲέὴήὶίὸόὺύὼώᾀᾁᾂᾃᾄᾅᾆᾇᾐᾑᾒᾓᾔᾕᾖᾗᾠᾡᾢᾣᾤᾥᾦᾧᾰᾱᾳιῃῐῑῠῡῥῳⅰⅱⅲⅳⅴⅵⅶⅷⅸⅹⅺⅻⅼⅽⅾⅿⓐⓑⓒⓓⓔⓕⓖⓗⓘⓙⓚⓛⓜⓝⓞⓟⓠⓡⓢⓣⓤⓥⓦⓧⓨⓩａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ𐐨𐐩𐐪𐐫𐐬𐐭𐐮𐐯𐐰𐐱𐐲𐐳𐐴𐐵𐐶𐐷𐐸𐐹𐐺𐐻𐐼𐐽𐐾𐐿𐑀𐑁𐑂𐑃𐑄𐑅𐑆𐑇𐑈𐑉𐑊𐑋𐑌𐑍", "ABCDEFGHIJKLMNOPQRSTUVWXYZΜÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖØÙÚÛÜÝÞŸĀĂĄĆĈĊČĎĐĒĔĖĘĚĜĞĠĢĤĦĨĪĬĮIĲĴĶĹĻĽĿŁŃŅŇŊŌŎŐŒŔŖŘŚŜŞŠŢŤŦŨŪŬŮŰŲŴŶŹŻŽSƂƄƇƋƑǶƘƠƢƤƧƬƯƳƵƸƼǷǄǄǇǇǊǊǍǏǑǓǕǗǙǛƎǞǠǢǤǦǨǪǬǮǱǱǴǸǺǼǾȀȂȄȆȈȊȌȎȐȒȔȖȘȚȜȞȢȤȦȨȪȬȮȰȲƁƆƉƊƏƐƓƔƗƖƜƝƟƦƩƮƱƲƷΙΆΈΉΊΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΣΤΥΦΧΨΩΪΫΌΎΏΒΘΦΠϚϜϞϠϢϤϦϨϪϬϮΚΡΣΕАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯЀЁЂЃЄЅІЇЈЉЊЋЌЍЎЏѠѢѤѦѨѪѬѮѰѲѴѶѸѺѼѾҀҌҎҐҒҔҖҘҚҜҞҠҢҤҦҨҪҬҮҰҲҴҶҸҺҼҾӁӃӇӋӐӒӔӖӘӚӜӞӠӢӤӦӨӪӬӮӰӲӴӸԱԲԳԴԵԶԷԸԹԺԻԼԽԾԿՀՁՂՃՄՅՆՇՈՉՊՋՌՍՎՏՐՑՒՓՔՕՖḀḂḄḆḈḊḌḎḐḒḔḖḘḚḜḞḠḢḤḦḨḪḬḮḰḲḴḶḸḺḼḾṀṂṄṆṈṊṌṎṐṒṔṖṘṚṜṞṠṢṤṦṨṪṬṮṰṲṴṶṸṺṼṾẀẂẄẆẈẊẌẎẐẒẔṠẠẢẤẦẨẪẬẮẰẲẴẶẸẺẼẾỀỂỄỆỈỊỌỎỐỒỔỖỘỚỜỞỠỢỤỦỨỪỬỮỰỲỴỶỸἈἉἊἋἌἍἎἏἘἙἚἛἜἝἨἩἪἫἬἭἮἯἸἹἺἻἼἽἾἿὈὉὊὋὌὍὙὛὝὟὨὩὪὫὬὭὮὯᾺΆῈΈῊΉῚΊῸΌῪΎῺΏᾈᾉᾊᾋᾌᾍᾎᾏᾘᾙᾚᾛᾜᾝᾞᾟᾨᾩᾪᾫᾬᾭᾮᾯᾸᾹᾼΙῌῘῙῨῩῬῼⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫⅬⅭⅮⅯⒶⒷⒸⒹⒺⒻⒼⒽⒾⒿⓀⓁⓂⓃⓄⓅⓆⓇⓈⓉⓊⓋⓌⓍⓎⓏＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ𐐀𐐁𐐂𐐃𐐄𐐅𐐆𐐇𐐈𐐉𐐊𐐋𐐌𐐍𐐎𐐏𐐐𐐑𐐒𐐓𐐔𐐕𐐖𐐗𐐘𐐙𐐚𐐛𐐜𐐝𐐞𐐟𐐠𐐡𐐢𐐣𐐤𐐥")); // Unicode-standard mapping for letters
    }
}
