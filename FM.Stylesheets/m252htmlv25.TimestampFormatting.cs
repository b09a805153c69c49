/*
 * Formats a timestamp string taken from the first node of a node list as two-digit day, month and
 * year separated by dots, then a non-breaking space, "kl." and the hour and minute; it also
 * rewrites a node's text through a fixed character translation. la checks the value for a "Z". If
 * it finds one, it calls lb, which writes "0" or "1" into a temporary result tree fragment, and
 * then adds one hour plus that digit to the hour before printing. When that sum reaches 24, la
 * carries into the next day, month or year. lb and la depend on lv, and lb also depends on lu;
 * their results are captured as fragments through StartRtfConstruction/EndRtfConstruction on the
 * shared XmlQueryRuntime. Each StartRtfConstruction rebinds the local writer n, so a method that
 * must write to its caller's output has to keep the earlier writer first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

using MsXsl = System.Xml.Xsl.Runtime;

public static partial class m252htmlv25 {
    static void la(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid) {
      // n starts as the current output and is swapped for a fragment builder by each
      // StartRtfConstruction, then handed back by the matching EndRtfConstruction.
      XmlQueryOutput n = m.Output;
      {
        // Each counter of this kind starts at -1 and is incremented once, so it always indexes
        // item 0; when the list is empty the bounds check yields "" instead of throwing.
        int p=-1;
        p++;
        // An empty list or an empty first value writes nothing at all.
        if ((!((((p)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[p]).Value)=="")))
        {
          {
            int ad=-1;
            ad++;
            // Positions are 1-based XPath substring offsets into a value shaped like
            // YYYY-MM-DDThh:mm, with the year at 1–4, month at 6–7, day at 9–10, hour at 12–13 and
            // minute at 15–16; characters 3–4 give the two-digit year that is printed.
            if (
            XsltFunctions.Contains((((ad)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ad]).Value), "Z")
            )
            {
              // While this fragment is open, everything lb writes goes into the builder rather
              // than the page, and EndRtfConstruction returns the finished fragment as sommertid.
              m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
              // The 1 passed as lb's third argument shifts the hour limits lb tests on its
              // boundary days; sommertid.Value comes back as "0" or "1".
              lb(m, oppgittTid, 1);
              XPathNavigator sommertid = m.EndRtfConstruction(out n);
              {
                int ag=-1;
                ag++;
                // Same-day case: the shifted hour hour+1+sommertid stays at 23 or below only while
                // hour < 23 − sommertid. With sommertid 1, hour 21 passes (21 < 22, printed as
                // 23), while hour 22 goes to the carry branch (22+1+1 = 24, so 00 on the next
                // day).
                if ((XsltConvert.ToDouble(XsltFunctions.Substring((((ag)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ag]).Value), 12, 2))<(23-XsltConvert.ToDouble(sommertid.Value))))
                {
                  int am=-1;
                  am++;
                  // Day, month and two-digit year are copied verbatim in that order, separated by
                  // dots.
                  n.WriteString(XsltFunctions.Substring((((am)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[am]).Value), 9, 2));
                  n.WriteString("."); 
                  int an=-1;
                  an++;
                  n.WriteString(XsltFunctions.Substring((((an)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[an]).Value), 6, 2));
                  n.WriteString("."); 
                  int ap=-1;
                  ap++;
                  n.WriteString(XsltFunctions.Substring((((ap)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ap]).Value), 3, 2));
                  // The non-breaking space stops a line break between the date and "kl."; no space
                  // follows "kl.", so the hour is printed directly after it.
                  n.WriteString("\u00A0kl."); 
                  {
                    int ar=-1;
                    ar++;
                    // XsltConvert.ToString prints whole doubles without leading zeros, so a "0" is
                    // written first when the sum is below 10: hour 07 with sommertid 1 gives 9,
                    // printed as 09.
                    if ((((XsltConvert.ToDouble(XsltFunctions.Substring((((ar)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ar]).Value), 12, 2))+1)+XsltConvert.ToDouble(sommertid.Value))<10))
                    {
                      n.WriteString("0"); 
                    }
                    int au=-1;
                    au++;
                    n.WriteString(XsltConvert.ToString(((XsltConvert.ToDouble(XsltFunctions.Substring((((au)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[au]).Value), 12, 2))+1)+XsltConvert.ToDouble(sommertid.Value))));
                  }
                  n.WriteString(":"); 
                  int aw=-1;
                  aw++;
                  // Only the two minute characters are copied; anything after position 16, such as
                  // seconds or the Z, is not printed.
                  n.WriteString(XsltFunctions.Substring((((aw)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[aw]).Value), 15, 2));
                }
                else
                {
                  // The shifted hour passes midnight, so the day must advance; lv's output for the
                  // year and month strings is captured as dagerIMaaned to decide whether the day
                  // can simply be incremented.
                  m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
                  int ax=-1;
                  ax++;
                  // Both arms of the inner conditional read the first list item, matching the
                  // other index expressions.
                  lv(m, XsltFunctions.Substring((((ax)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ax]).Value), 1, 4), XsltFunctions.Substring((((0)>=(0)) ? ((0)>=(oppgittTid).Count ? "" : ((XPathNavigator)oppgittTid[0]).Value) : ((0)>=(oppgittTid).Count ? "" : ((XPathNavigator)oppgittTid[0]).Value)), 6, 2));
                  XPathNavigator dagerIMaaned = m.EndRtfConstruction(out n);
                  {
                    int az=-1;
                    az++;
                    // If the lv value is greater than the current day, the next day lies in the
                    // same month: day 14 with an lv value of 31 prints 15.
                    if ((XsltConvert.ToDouble(dagerIMaaned.Value)>XsltConvert.ToDouble(XsltFunctions.Substring((((az)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[az]).Value), 9, 2)))) {
                      {
                        int ba=-1;
                        ba++;
                        // The incremented day is zero-padded when below 10: day 08 becomes 09,
                        // while day 09 becomes 10 and needs no padding.
                        if (((XsltConvert.ToDouble(XsltFunctions.Substring((((ba)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ba]).Value), 9, 2))+(1))<10))
                        {
                          n.WriteString("0"); 
                        }
                        int bb=-1;
                        bb++;
                        n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring((((bb)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bb]).Value), 9, 2))+(1))));
                      }
                      n.WriteString("."); 
                      int bd=-1;
                      bd++;
                      n.WriteString(XsltFunctions.Substring((((bd)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bd]).Value), 6, 2));
                      n.WriteString("."); 
                      int be=-1;
                      be++;
                      n.WriteString(XsltFunctions.Substring((((be)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[be]).Value), 3, 2));
                      n.WriteString("\u00A0kl."); 
                      {
                        int bf=-1;
                        bf++;
                        // After the carry the hour is hour+1+sommertid−24: hour 23 with sommertid
                        // 0 gives 0, and hour 23 with sommertid 1 gives 1; both are padded to two
                        // digits.
                        if (((((XsltConvert.ToDouble(XsltFunctions.Substring((((bf)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bf]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)<10))
                        {
                          n.WriteString("0"); 
                        }
                        int bg=-1;
                        bg++;
                        // The same subtraction is recomputed here for printing, so the padding
                        // test and the printed value must keep identical arithmetic.
                        n.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring((((bg)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bg]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)));
                      }
                      n.WriteString(":"); 
                      int bi=-1;
                      bi++;
                      n.WriteString(XsltFunctions.Substring((((bi)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bi]).Value), 15, 2));
                    } else {
                      int bj=-1;
                      bj++;
                      // The day equals or exceeds the lv value, so the date becomes the first of
                      // the next month, or the first of January of the next year when the month is
                      // 12.
                      if ((XsltConvert.ToDouble(XsltFunctions.Substring((((bj)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bj]).Value), 6, 2))<12))
                      {
                        // This literal begins with a newline and indentation that are written
                        // before "01.", unlike in the same-month branch.
                        n.WriteString("\n                      01.");
                        {
                          int bk=-1;
                          bk++;
                          // The month is incremented and padded: month 08 prints 09, and month 11
                          // prints 12.
                          if (((XsltConvert.ToDouble(XsltFunctions.Substring((((bk)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bk]).Value), 6, 2))+(1))<10))
                          {
                            n.WriteString("0"); 
                          }
                          int bl=-1;
                          bl++;
                          n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring((((bl)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bl]).Value), 6, 2))+(1))));
                        }
                        n.WriteString("."); 
                        int bm=-1;
                        bm++;
                        n.WriteString(XsltFunctions.Substring((((bm)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bm]).Value), 3, 2));
                        n.WriteString("\u00A0kl."); 
                        {
                          int bn=-1;
                          bn++;
                          if (((((XsltConvert.ToDouble(XsltFunctions.Substring((((bn)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bn]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)<10))
                          {
                            n.WriteString("0"); 
                          }
                          int bo=-1;
                          bo++;
                          n.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring((((bo)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bo]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)));
                        }
                        n.WriteString(":"); 
                        int bp=-1;
                        bp++;
                        n.WriteString(XsltFunctions.Substring((((bp)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bp]).Value), 15, 2));
                      } else {
                        // December rollover: day and month become 01.01. and the two-digit year is
                        // incremented.
                        n.WriteString("\n                      01.01.");
                        int bq=-1;
                        bq++;
                        // Year digits 99 wrap to "00" instead of printing 100; characters 1–2 of
                        // the year are never consulted.
                        if ((XsltConvert.ToDouble(XsltFunctions.Substring((((bq)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bq]).Value), 3, 2))==99))
                        {
                          n.WriteString("00");
                        }
                        else
                        {
                          {
                            int br=-1;
                            br++;
                            // Otherwise the year digits plus one are zero-padded, so 05 becomes 06
                            // and 23 becomes 24.
                            if (((XsltConvert.ToDouble(XsltFunctions.Substring((((br)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[br]).Value), 3, 2))+(1))<10))
                            {
                              n.WriteString("0"); 
                            }
                            int bs=-1;
                            bs++;
                            n.WriteString(XsltConvert.ToString((XsltConvert.ToDouble(XsltFunctions.Substring((((bs)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bs]).Value), 3, 2))+(1))));
                          }
                        }
                        n.WriteString("\u00A0kl."); 
                        {
                          int bt=-1;
                          bt++;
                          // This uses the same carry arithmetic as the other rollover branches, so
                          // hour 23 with sommertid 0 prints 00.
                          if (((((XsltConvert.ToDouble(XsltFunctions.Substring((((bt)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bt]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)<10))
                          {
                            n.WriteString("0"); 
                          }
                          int bu=-1;
                          bu++;
                          n.WriteString(XsltConvert.ToString((((XsltConvert.ToDouble(XsltFunctions.Substring((((bu)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bu]).Value), 12, 2))+(1))+XsltConvert.ToDouble(sommertid.Value))-24)));
                        }
                        n.WriteString(":"); 
                        int bv=-1;
                        bv++;
                        n.WriteString(XsltFunctions.Substring((((bv)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bv]).Value), 15, 2));
                      }
                    }
                  }
                }
              }
            }
            else
            {
              // Without a Z the value is printed as given, with no hour shift and no call to lb.
              int bw=-1;
              bw++;
              n.WriteString(XsltFunctions.Substring((((bw)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bw]).Value), 9, 2));
              n.WriteString("."); 
              int bx=-1;
              bx++;
              n.WriteString(XsltFunctions.Substring((((bx)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bx]).Value), 6, 2));
              n.WriteString("."); 
              int by=-1;
              by++;
              n.WriteString(XsltFunctions.Substring((((by)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[by]).Value), 3, 2));
              n.WriteString("\u00A0kl."); 
              int bz=-1;
              bz++;
              // Five characters from position 12 cover hh:mm, including the colon, in a single
              // substring.
              n.WriteString(XsltFunctions.Substring((((bz)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[bz]).Value), 12, 5));
            }
          }
        }
      };
    }
/// <summary>
/// Writes a single "0" or "1" to the output that was current on entry. The month comes from
/// characters 6–7, the day from 9–10 and the hour from 12–13, and forskyvning moves the hour limits
/// on the two boundary days.
/// </summary>
static void lb(XmlQueryRuntime m, IList<XPathNavigator> oppgittTid, double forskyvning) {
      // These holders are filled through CreateOrReuse just before the call to lu; they start as
      // null within each call.
      XmlQueryItemSequence aarSekvens = null, maanedSekvens = null;
      XmlQueryNodeSequence dagerSekvens = null;
      XmlQueryOutput n = m.Output;
      {
        // resultat keeps the caller's writer because the StartRtfConstruction calls below replace
        // n, and the final digit must go to resultat rather than to a fragment builder. When la is
        // the caller, that writer is la's own fragment, so the digit becomes la's sommertid.
        XmlQueryOutput resultat=n;
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
        int ca=-1;
        ca++;
        // lv is given the year and month strings, and its output is captured as dagerIMaaned.
        lv(m, XsltFunctions.Substring((((ca)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ca]).Value), 1, 4), XsltFunctions.Substring((((0)>=(0)) ? ((0)>=(oppgittTid).Count ? "" : ((XPathNavigator)oppgittTid[0]).Value) : ((0)>=(oppgittTid).Count ? "" : ((XPathNavigator)oppgittTid[0]).Value)), 6, 2));
        XPathNavigator dagerIMaaned = m.EndRtfConstruction(out n);
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
        int cc=-1;
        cc++;
        // The year and month substrings are turned into atomic values and wrapped in item
        // sequences so they can be passed to lu.
        aarSekvens=XmlQueryItemSequence.CreateOrReuse(aarSekvens, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring((((cc)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[cc]).Value), 1, 4),1,m));
        int cd=-1;
        cd++;
        maanedSekvens=XmlQueryItemSequence.CreateOrReuse(maanedSekvens, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring((((cd)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[cd]).Value), 6, 2),1,m));
        // The dagerIMaaned fragment is passed as a node sequence, giving lu the same value that
        // the test below reads.
        dagerSekvens = XmlQueryNodeSequence.CreateOrReuse(dagerSekvens, dagerIMaaned);
        // lu's output is captured as ukedag; the test below uses the boundary day X = dagerIMaaned
        // − ukedag.
        lu(m, aarSekvens, maanedSekvens, dagerSekvens);
        XPathNavigator ukedag = m.EndRtfConstruction(out n);
        {
          int ce=-1;
          ce++;
          // Writes 0 when the month is below 3 or above 10. In month 3 it writes 0 when the day is
          // before X, or equals X with hour < forskyvning+1. In month 10 it writes 0 when the day
          // is after X, or equals X with hour > 1−forskyvning. Example with forskyvning 1 and X =
          // 26: month 3, day 26, hour 01 gives 0 and hour 02 gives 1; month 10, day 26, hour 00
          // gives 1 and hour 01 gives 0.
          if (((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 6, 2))<3) || (XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 6, 2))>10)) || (
          ((
          ((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 6, 2))==3) 
          && ((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 9, 2))<(XsltConvert.ToDouble(dagerIMaaned.Value)-XsltConvert.ToDouble(ukedag.Value))) 
          || ((
          ((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 9, 2))==(XsltConvert.ToDouble(dagerIMaaned.Value)-XsltConvert.ToDouble(ukedag.Value))) 
          && (XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 12, 2))<(forskyvning+1))))))
           || 
          ((
          (XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 6, 2))==10) 
          && ((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 9, 2))>(XsltConvert.ToDouble(dagerIMaaned.Value)-XsltConvert.ToDouble(ukedag.Value))) 
          || ((
          ((XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 9, 2))==(XsltConvert.ToDouble(dagerIMaaned.Value)-XsltConvert.ToDouble(ukedag.Value))) 
          && (XsltConvert.ToDouble(XsltFunctions.Substring((((ce)>=(oppgittTid).Count) ? "" : ((XPathNavigator)oppgittTid[ce]).Value), 12, 2))>(1-forskyvning)))))))))))))
          {
            // WriteStringUnchecked writes straight to resultat; at this point n refers to the
            // writer returned by the last EndRtfConstruction.
            resultat.WriteStringUnchecked(XsltConvert.ToString(0));
          }
          else
          {
            resultat.WriteStringUnchecked(XsltConvert.ToString(1));
          }
        }
      };
    }
/// <summary>
/// Writes the translated string value of source to the current output.
/// </summary>
static void lc(XmlQueryRuntime m, string text, XPathNavigator source) {
      XmlQueryOutput n = m.Output;
      // XPath translate replaces each character found in the first string with the character at
      // the same position in the second string and leaves all other characters unchanged; the
      // readable start of the two strings maps a–z onto A–Z.
      n.WriteString(XsltFunctions.Translate(source.Value, "abcdefghijklmnopqrstuvwxyz\u00B5\u00E0\u00E1\u00E2\u00E3\u00E4\u00E5\u00E6\u00E7\u00E8\u00E9\u00EA\u00EB\u00EC\u00ED\u00EE\u00EF\u00F0\u00F1\u00F2\u00F3\u00F4\u00F5\u00F6\u00F8\u00F9\u00FA\u00FB\u00FC\u00FD\u00FE\u00FF\u0101\u0103\u0105\u0107\u0109\u010B\u010D\u010F\u0111\u0113\u0115\u0117\u0119\u011B\u011D\u011F\u0121\u0123\u0125\u0127\u0129\u012B\u012D\u012F\u0131\u0133\u0135\u0137\u013A\u013C\u013E\u0140\u0142\u0144\u0146\u0148\u0149\u014B\u014D\u014F\u0151\u0153\u0155\u0157\u0159\u015B\u015D\u015F\u0161\u0163\u0165\u0167\u0169\u016B\u016D\u016F\u0171\u0173\u0175\u0177\u017A\u017C\u017E\u017F\u0183\u0185\u0188\u018C\u0192\u0195\u0199\u01A1\u01A3\u01A5\u01A8\u01AD\u01B0\u01B4\u01B6\u01B9\u01BD\u01BF\u01C5\u01C6\u01C8\u01C9\u01CB\u01CC\u01CE\u01D0\u01D2\u01D4\u01D6\u01D8\u01DA\u01DC\u01DD\u01DF\u01E1\u01E3\u01E5\u01E7\u01E9\u01EB\u01ED\u01EF\u01F2\u01F3\u01F5\u01F9\u01FB\u01FD\u01FF\u0201\u0203\u0205\u0207\u0209\u020B\u020D\u020F\u0211\u0213\u0215\u0217\u0219\u021B\u021D\u021F\u0223\u0225\u0227\u0229\u022B\u022D\u022F\u0231\u0233\u0253\u0254\u0256\u0257\u0259\u025B\u0260\u0263\u0268\u0269\u026F\u0272\u0275\u0280\u0283\u0288\u028A\u028B\u0292\u0345\u03AC\u03AD\u03AE\u03AF\u03B1\u03B2\u03B3\u03B4\u03B5\u03B6\u03B7\u03B8\u03B9\u03BA\u03BB\u03BC\u03BD\u03BE\u03BF\u03C0\u03C1\u03C2\u03C3\u03C4\u03C5\u03C6\u03C7\u03C8\u03C9\u03CA\u03CB\u03CC\u03CD\u03CE\u03D0\u03D1\u03D5\u03D6\u03DB\u03DD\u03DF\u03E1\u03E3\u03E5\u03E7\u03E9\u03EB\u03ED\u03EF\u03F0\u03F1\u03F2\u03F5\u0430\u0431\u0432\u0433\u0434\u0435\u0436\u0437\u0438\u0439\u043A\u043B\u043C\u043D\u043E\u043F\u0440\u0441\u0442\u0443\u0444\u0445\u0446\u0447\u0448\u0449\u044A\u044B\u044C\u044D\u044E\u044F\u0450\u0451\u0452\u0453\u0454\u0455\u0456\u0457\u0458\u0459\u045A\u045B\u045C\u045D\u045E\u045F\u0461\u0463\u0465\u0467\u0469\u046B\u046D\u046F\u0471\u0473\u0475\u0477\u0479\u047B\u047D\u047F\u0481\u048D\u048F\u0491\u0493\u0495\u0497\u0499\u049B\u049D\u049F\u04A1\u04A3\u04A5\u04A7\u04A9\u04AB\u04AD\u04AF\u04B1\u04B3\u04B5\u04B7\u04B9\u04BB\u04BD\u04BF\u04C2\u04C4\u04C8\u04CC\u04D1\u04D3\u04D5\u04D7\u04D9\u04DB\u04DD\u04DF\u04E1\u04E3\u04E5\u04E7\u04E9\u04EB\u04ED\u04EF\u04F1\u04F3\u04F5\u04F9\u0561\u0562\u0563\u0564\u0565\u0566\u0567\u0568\u0569\u056A\u056B\u056C\u056D\u056E\u056F\u0570\u0571\u0572\u0573\u0574\u0575\u0576\u0577\u0578\u0579\u057A\u057B\u057C\u057D\u057E\u057F\u0580\u0581\u0582\u0583\u0584\u0585\u0586\u1E01\u1E03\u1E05\u1E07\u1E09\u1E0B\u1E0D\u1E0F\u1E11\u1E13\u1E15\u1E17\u1E19\u1E1B\u1E1D\u1E1F\u1E21\u1E23\u1E25\u1E27\u1E29\u1E2B\u1E2D\u1E2F\u1E31\u1E33\u1E35\u1E37\u1E39\u1E3B\u1E3D\u1E3F\u1E41\u1E43\u1E45\u1E47\u1E49\u1E4B\u1E4D\u1E4F\u1E51\u1E53\u1E55\u1E57\u1E59\u1E5B\u1E5D\u1E5F\u1E61\u1E63\u1E65\u1E67\u1E69\u1E6B\u1E6D\u1E6F\u1E71\u1E73\u1E75\u1E77\u1E79\u1E7B\u1E7D\u1E7F\u1E81\u1E83\u1E85\u1E87\u1E89\u1E8B\u1E8D\u1E8F\u1E91\u1E93\u1E95\u1E97\u1E9B\u1EA1\u1EA3\u1EA5\u1EA7\u1EA9\u1EAB\u1EAD\u1EAF\u1EB1\u1EB3\u1EB5\u1EB7\u1EB9\u1EBB\u1EBD\u1EBF\u1EC1\u1EC3\u1EC5\u1EC7\u1EC9\u1ECB\u1ECD\u1ECF\u1ED1\u1ED3\u1ED5\u1ED7\u1ED9\u1EDB\u1EDD\u1EDF\u1EE1\u1EE3\u1EE5\u1EE7\u1EE9\u1EEB\u1EED\u1EEF\u1EF1\u1EF3\u1EF5\u1EF7\u1EF9\u1F00\u1F01\u1F02\u1F03\u1F04\u1F05\u1F06\u1F07\u1F10\u1F11\u1F12\u1F13\u1F14\u1F15\u1F20\u1F21\u1F22\u1F23\u1F24\u1F25\u1F26\u1F27\u1F30\u1F31\u1F32\u1F33\u1F34\u1F35\u1F36\u1F37\u1F40\u1F41\u1F42\u1F43\u1F44\u1F45\u1F50\u1F51\u1F52\u1F53\u1F54\u1F55\u1F56\u1F57\u1F60\u1F61\u1F62\u1F63\u1F64\u1F65\u1F66\u1F67\u1F70\u1F71\u1F72\u1F73\u1F74\u1F75\u1F76\u1F77\u1F78\u1F79\u1F7A\u1F7B\u1F7C\u1F7D\u1F80\u1F81\u1F82\u1F83\u1F84\u1F85\u1F86\u1F87\u1F90\u1F91\u1F92\u1F93\u1F94\u1F95\u1F96\u1F97\u1FA0\u1FA1\u1FA2\u1FA3\u1FA4\u1FA5\u1FA6\u1FA7\u1FB0\u1FB1\u1FB3\u1FBE\u1FC3\u1FD0\u1FD1\u1FE0\u1FE1\u1FE5\u1FF3\u2170\u2171\u2172\u2173\u2174\u2175\u2176\u2177\u2178\u2179\u217A\u217B\u217C\u217D\u217E\u217F\u24D0\u24D1\u24D2\u24D3\u24D4\u24D5\u24D6\u24D7\u24D8\u24D9\u24DA\u24DB\u24DC\u24DD\u24DE\u24DF\u24E0\u24E1\u24E2\u24E3\u24E4\u24E5\u24E6\u24E7\u24E8\u24E9\uFF41\uFF42\uFF43\uFF44\uFF45\uFF46\uFF47\uFF48\uFF49\uFF4A\uFF4B\uFF4C\uFF4D\uFF4E\uFF4F\uFF50\uFF51\uFF52\uFF53\uFF54\uFF55\uFF56\uFF57\uFF58\uFF59\uFF5A\U00010428\U00010429\U0001042A\U0001042B\U0001042C\U0001042D\U0001042E\U0001042F\U00010430\U00010431\U00010432\U00010433\U00010434\U00010435\U00010436\U00010437\U00010438\U00010439\U0001043A\U0001043B\U0001043C\U0001043D\U0001043E\U0001043F\U00010440\U00010441\U00010442\U00010443\U00010444\U00010445\U00010446\U00010447\U00010448\U00010449", "ABCDEFGHIJKLMNOPQRSTUVWXYZ\u039C\u00C0\u00C1\u00C2\u00C3\u00C4\u00C5\u00C6\u00C7\u00C8\u00C9\u00CA\u00CB\u00CC\u00CD\u00CE\u00CF\u00D0\u00D1\u00D2\u00D3\u00D4\u00D5\u00D6\u00D8\u00D9\u00DA\u00DB\u00DC\u00DD\u00DE\u0178\u0100\u0102\u0104\u0106\u0108\u010A\u010C\u010E\u0110\u0112\u0114\u0116\u0118\u011A\u011C\u011E\u0120\u0122\u0124\u0126\u0128\u012A\u012C\u012E\u0049\u0132\u0134\u0136\u0139\u013B\u013D\u013F\u0141\u0143\u0145\u0147\u014A\u014C\u014E\u0150\u0152\u0154\u0156\u0158\u015A\u015C\u015E\u0160\u0162\u0164\u0166\u0168\u016A\u016C\u016E\u0170\u0172\u0174\u0176\u0179\u017B\u017D\u0053\u0182\u0184\u0187\u018B\u0191\u01F6\u0198\u01A0\u01A2\u01A4\u01A7\u01AC\u01AF\u01B3\u01B5\u01B8\u01BC\u01F7\u01C4\u01C4\u01C7\u01C7\u01CA\u01CA\u01CD\u01CF\u01D1\u01D3\u01D5\u01D7\u01D9\u01DB\u018E\u01DE\u01E0\u01E2\u01E4\u01E6\u01E8\u01EA\u01EC\u01EE\u01F1\u01F1\u01F4\u01F8\u01FA\u01FC\u01FE\u0200\u0202\u0204\u0206\u0208\u020A\u020C\u020E\u0210\u0212\u0214\u0216\u0218\u021A\u021C\u021E\u0222\u0224\u0226\u0228\u022A\u022C\u022E\u0230\u0232\u0181\u0186\u0189\u018A\u018F\u0190\u0193\u0194\u0197\u0196\u019C\u019D\u019F\u01A6\u01A9\u01AE\u01B1\u01B2\u01B7\u0399\u0386\u0388\u0389\u038A\u0391\u0392\u0393\u0394\u0395\u0396\u0397\u0398\u0399\u039A\u039B\u039C\u039D\u039E\u039F\u03A0\u03A1\u03A3\u03A3\u03A4\u03A5\u03A6\u03A7\u03A8\u03A9\u03AA\u03AB\u038C\u038E\u038F\u0392\u0398\u03A6\u03A0\u03DA\u03DC\u03DE\u03E0\u03E2\u03E4\u03E6\u03E8\u03EA\u03EC\u03EE\u039A\u03A1\u03A3\u0395\u0410\u0411\u0412\u0413\u0414\u0415\u0416\u0417\u0418\u0419\u041A\u041B\u041C\u041D\u041E\u041F\u0420\u0421\u0422\u0423\u0424\u0425\u0426\u0427\u0428\u0429\u042A\u042B\u042C\u042D\u042E\u042F\u0400\u0401\u0402\u0403\u0404\u0405\u0406\u0407\u0408\u0409\u040A\u040B\u040C\u040D\u040E\u040F\u0460\u0462\u0464\u0466\u0468\u046A\u046C\u046E\u0470\u0472\u0474\u0476\u0478\u047A\u047C\u047E\u0480\u048C\u048E\u0490\u0492\u0494\u0496\u0498\u049A\u049C\u049E\u04A0\u04A2\u04A4\u04A6\u04A8\u04AA\u04AC\u04AE\u04B0\u04B2\u04B4\u04B6\u04B8\u04BA\u04BC\u04BE\u04C1\u04C3\u04C7\u04CB\u04D0\u04D2\u04D4\u04D6\u04D8\u04DA\u04DC\u04DE\u04E0\u04E2\u04E4\u04E6\u04E8\u04EA\u04EC\u04EE\u04F0\u04F2\u04F4\u04F8\u0531\u0532\u0533\u0534\u0535\u0536\u0537\u0538\u0539\u053A\u053B\u053C\u053D\u053E\u053F\u0540\u0541\u0542\u0543\u0544\u0545\u0546\u0547\u0548\u0549\u054A\u054B\u054C\u054D\u054E\u054F\u0550\u0551\u0552\u0553\u0554\u0555\u0556\u1E00\u1E02\u1E04\u1E06\u1E08\u1E0A\u1E0C\u1E0E\u1E10\u1E12\u1E14\u1E16\u1E18\u1E1A\u1E1C\u1E1E\u1E20\u1E22\u1E24\u1E26\u1E28\u1E2A\u1E2C\u1E2E\u1E30\u1E32\u1E34\u1E36\u1E38\u1E3A\u1E3C\u1E3E\u1E40\u1E42\u1E44\u1E46\u1E48\u1E4A\u1E4C\u1E4E\u1E50\u1E52\u1E54\u1E56\u1E58\u1E5A\u1E5C\u1E5E\u1E60\u1E62\u1E64\u1E66\u1E68\u1E6A\u1E6C\u1E6E\u1E70\u1E72\u1E74\u1E76\u1E78\u1E7A\u1E7C\u1E7E\u1E80\u1E82\u1E84\u1E86\u1E88\u1E8A\u1E8C\u1E8E\u1E90\u1E92\u1E94\u1E60\u1EA0\u1EA2\u1EA4\u1EA6\u1EA8\u1EAA\u1EAC\u1EAE\u1EB0\u1EB2\u1EB4\u1EB6\u1EB8\u1EBA\u1EBC\u1EBE\u1EC0\u1EC2\u1EC4\u1EC6\u1EC8\u1ECA\u1ECC\u1ECE\u1ED0\u1ED2\u1ED4\u1ED6\u1ED8\u1EDA\u1EDC\u1EDE\u1EE0\u1EE2\u1EE4\u1EE6\u1EE8\u1EEA\u1EEC\u1EEE\u1EF0\u1EF2\u1EF4\u1EF6\u1EF8\u1F08\u1F09\u1F0A\u1F0B\u1F0C\u1F0D\u1F0E\u1F0F\u1F18\u1F19\u1F1A\u1F1B\u1F1C\u1F1D\u1F28\u1F29\u1F2A\u1F2B\u1F2C\u1F2D\u1F2E\u1F2F\u1F38\u1F39\u1F3A\u1F3B\u1F3C\u1F3D\u1F3E\u1F3F\u1F48\u1F49\u1F4A\u1F4B\u1F4C\u1F4D\u1F59\u1F5B\u1F5D\u1F5F\u1F68\u1F69\u1F6A\u1F6B\u1F6C\u1F6D\u1F6E\u1F6F\u1FBA\u0386\u1FC8\u0388\u1FCA\u0389\u1FDA\u038A\u1FF8\u038C\u1FEA\u038E\u1FFA\u038F\u1F88\u1F89\u1F8A\u1F8B\u1F8C\u1F8D\u1F8E\u1F8F\u1F98\u1F99\u1F9A\u1F9B\u1F9C\u1F9D\u1F9E\u1F9F\u1FA8\u1FA9\u1FAA\u1FAB\u1FAC\u1FAD\u1FAE\u1FAF\u1FB8\u1FB9\u1FBC\u0399\u1FCC\u1FD8\u1FD9\u1FE8\u1FE9\u1FEC\u1FFC\u2160\u2161\u2162\u2163\u2164\u2165\u2166\u2167\u2168\u2169\u216A\u216B\u216C\u216D\u216E\u216F\u24B6\u24B7\u24B8\u24B9\u24BA\u24BB\u24BC\u24BD\u24BE\u24BF\u24C0\u24C1\u24C2\u24C3\u24C4\u24C5\u24C6\u24C7\u24C8\u24C9\uFF21\uFF22\uFF23\uFF24\uFF25\uFF26\uFF27\uFF28\uFF29\uFF2A\uFF2B\uFF2C\uFF2D\uFF2E\uFF2F\uFF30\uFF31\uFF32\uFF33\uFF34\uFF35\uFF36\uFF37\uFF38\uFF39\uFF3A\U00010400\U00010401\U00010402\U00010403\U00010404\U00010405\U00010406\U00010407\U00010408\U00010409\U0001040A\U0001040B\U0001040C\U0001040D\U0001040E\U0001040F\U00010410\U00010411\U00010412\U00010413\U00010414\U00010415\U00010416\U00010417\U00010418\U00010419\U0001041A\U0001041B\U0001041C\U0001041D"));
    }
 }
