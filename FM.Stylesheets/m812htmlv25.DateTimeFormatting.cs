public static partial class m812htmlv25
{
  /// <summary>
  /// Writes the first node's string value in a short form chosen by its shape. The tests run in
  /// order: a "T" anywhere sends it to arl as a date-time, a colon as third character sends it to
  /// ari as a time, hyphens as fifth and eighth characters send it to arj as a full date, a hyphen
  /// only as fifth character gives month and two-digit year, and anything else gives its first four
  /// characters. An empty list is read as the empty string, reaches the last branch and writes
  /// nothing.
  /// </summary>
  private static void arh(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;

    // The order of tests matters: a date-time such as "2023-07-15T10:30" also has hyphens at
    // positions five and eight, so the "T" test must come before the date tests.
    if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, "T"))
    {
      arl(m, oppgittTid);
    }
    else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 1), ":"))
    {
      // XPath substring positions start at 1, so "14:30:00" has its colon at position 3 and is
      // handled by ari.
      ari(m, oppgittTid);
    }
    else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 5, 1), "-") && string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 8, 1), "-"))
    {
      // A value such as "2023-07-15" is written by arj as "15.07.23".
      arj(m, oppgittTid);
    }
    else if (string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 5, 1), "-"))
    {
      // A year-month value such as "2023-07" has a hyphen at position five but none at eight. It
      // is written as "07.23": characters 6-7, a dot, then characters 3-4 of the year.
      System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
    maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
    n.WriteString("."); // "."
      System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
    }
    else
    {
      // Values matching none of the patterns above, e.g. "2023" or "2023+02:00", have characters
      // 1-4 written, so only the year is kept.
      System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 1, 4));
    }
  }

  /// <summary>
  /// Writes a time of day as a new line, indentation and "kl.", followed by its first five
  /// characters, so "14:30:00" becomes "kl.14:30". An empty value or empty list writes nothing.
  /// </summary>
  private static void ari(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;

    if ((oppgittTid.Count == 0 ? "" : oppgittTid[0].Value).Length != 0)
    {
      n.WriteString("\n      kl.");
      System.Xml.Xsl.Runtime.XmlQueryOutput klokkeslettOutput = n;
      klokkeslettOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 1, 5));
    }
  }

  /// <summary>
  /// Rewrites a date of the form YYYY-MM-DD as DD.MM.YY with a two-digit year, e.g. "2023-07-15"
  /// becomes "15.07.23". An empty value or empty list writes nothing.
  /// </summary>
  private static void arj(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;

    if ((oppgittTid.Count == 0 ? "" : oppgittTid[0].Value).Length != 0)
    {
      System.Xml.Xsl.Runtime.XmlQueryOutput dagOutput = n;
      dagOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2));
      n.WriteString("."); // "."
      System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
      maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
      n.WriteString("."); // "."
      System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
      aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
    }
  }

  /// <summary>
  /// Writes a duration such as "-P1Y2M3DT4H5M6S" as words, one unit per call. Each branch writes
  /// the number before its unit letter with a label and a no-break space, then recurses on the text
  /// after that letter. Branches are tried in the order sign, "P", years, months, days, hours,
  /// minutes, seconds, so each call handles the leftmost remaining unit. An empty string ends the
  /// recursion, and text with none of these letters writes nothing.
  /// </summary>
  private static void ark(System.Xml.Xsl.Runtime.XmlQueryRuntime m, string oppgittPeriode)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;

    if (oppgittPeriode.Length != 0)
    {
      // A leading minus writes the word and then formats the remainder, so "-P2D" gives "minus"
      // followed by "2 dager".
      if (System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(oppgittPeriode, "-"))
      {
        n.WriteString("\n          minus\u00A0\n          ");
        ark(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "-"));
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "P"))
      {
                // The "P" and anything before it are dropped without output.
                ark(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "P"));
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "Y"))
      {
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "Y"));
        n.WriteString("år\u00A0\n          ");
  if (System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "Y").Length > 0)
  {
    ark(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "Y"));
  }
      }
      else if (!(System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "T")) && System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "M") || System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "T") && System.Xml.Xsl.Runtime.XsltFunctions.Contains(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "T"), "M"))
      {
        // "M" counts as months only when there is no "T" or the "M" comes before the "T". In "P1M"
        // or "1MT5M" the first "M" is months, while in "T5M" it falls through to the minute branch
        // below.
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "M"));
        n.WriteString("mnd\u00A0\n          ");
        if (System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)
        {
                    ark(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M"));
        }
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "D"))
      {
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "D"));
        // Only the exact text "1" takes the singular label; any other count, including "0" or
        // "1.5", takes "dager".
        n.WriteString(!(string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "D"), "1")) ? "dager" : "dag");
        n.WriteString("\u00A0\n          ");
  if (System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "D").Length > 0)
  {
    ark(m, System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "D"));
  }
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "H"))
      {
        // The hour count is the text between "T" and "H". SubstringAfter yields the empty string
        // when there is no "T", which is why the recursive calls for hours and minutes put a "T"
        // back in front of the rest.
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"));
        n.WriteString(!(string.Equals(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "H"), "T"), "1")) ? "timer" : "time");
        n.WriteString("\u00A0\n          ");
  if (System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "H").Length > 0)
  {
      // Prepending "T" keeps the remaining minutes and seconds in the time part: for "T2H30M" the
      // call gets "T30M", whose text before "T" is empty, so the month branch is skipped and "30"
      // is written as minutes.
      ark(m, string.Concat("T", System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "H")));
  }
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "M"))
      {
        // Trace of "P1DT2H30M": the "P" call passes on "1DT2H30M", the day branch writes "1 dag"
        // and passes on "T2H30M", and the hour branch writes "2 timer" and passes on "T30M". This
        // branch then writes "30 min" and stops because nothing follows the "M".
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "M"), "T"));
        n.WriteString("min\u00A0\n          ");
  if (System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M").Length > 0)
  {
          ark(m, string.Concat("T", System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(oppgittPeriode, "M")));
  }
      }
      else if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittPeriode, "S"))
      {
        // Seconds are the last unit, so nothing after "S" is formatted.
        n.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.SubstringAfter(System.Xml.Xsl.Runtime.XsltFunctions.SubstringBefore(oppgittPeriode, "S"), "T"));
        n.WriteString("sek\u00A0\n        ");
      }
    }
  }

  /// <summary>
  /// Formats a date-time such as "2023-07-15T10:30:00Z" as "DD.MM.YY kl.HH:MM", with a no-break
  /// space before "kl.". Fixed character positions are used throughout: 1-4 year, 6-7 month, 9-10
  /// day, 12-13 hour, 15-16 minute. A value containing "Z" is shifted forward by one hour plus the
  /// 0 or 1 that arm writes, carrying into the next day, month or year when the hour passes
  /// midnight. Any other value is written as it stands.
  /// </summary>
  private static void arl(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid)
  {
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;

    if ((oppgittTid.Count == 0 ? "" : oppgittTid[0].Value).Length != 0)
    {
      if (System.Xml.Xsl.Runtime.XsltFunctions.Contains(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, "Z"))
      {
        // arm writes into the fragment opened here rather than to the page. EndRtfConstruction
        // returns that text as a navigator and puts the page output back into n, so the two calls
        // must stay paired around arm.
        m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
                    arm(m, oppgittTid, 1.0);
                    System.Xml.XPath.XPathNavigator sommertid = m.EndRtfConstruction(out n);
        // The shifted hour is UTC hour + 1 + sommertid, so the date stays the same only while the
        // UTC hour is below 23 - sommertid. With sommertid 1, hour 21 stays on the same day and
        // hour 22 rolls over.
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) < 23 - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value))
        {
          System.Xml.Xsl.Runtime.XmlQueryOutput dagOutput = n;
    dagOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2));
    n.WriteString("."); // "."
          System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
    maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
    n.WriteString("."); // "."
          System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
    n.WriteString("\u00A0kl."); // "\u00A0kl."
    // XsltConvert.ToString writes numbers without leading zeros, so hours below 10 need an
    // explicit "0". For example, UTC hour "08" with sommertid 0 becomes 9 and is written as "09".
    if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) < 10)
    {
      n.WriteString("0");
    }
          System.Xml.Xsl.Runtime.XmlQueryOutput timeOutput = n;
    timeOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value)));
    n.WriteString(":"); // ":"
          System.Xml.Xsl.Runtime.XmlQueryOutput minuttOutput = n;
    minuttOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 15, 2));
        }
        else
        {
                    // The number asg writes for the year and month is compared with the day below.
                    // While that number is larger, the date moves one day ahead in the same month;
                    // otherwise it rolls over to the first of the next month.
                    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
                    asg(m, System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 1, 4), System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
                    double dagerIMaaned = System.Xml.Xsl.Runtime.XsltConvert.ToDouble(m.EndRtfConstruction(out n).Value);
          if (dagerIMaaned > System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)))
          {
      // Day 9 becomes 10 and needs no pad, while day 8 becomes "09".
      if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) + 1 < 10)
      {
        n.WriteString("0");
      }
            System.Xml.Xsl.Runtime.XmlQueryOutput dagOutput = n;
    dagOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) + 1));
      n.WriteString("."); // "."
            System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
    maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
      n.WriteString("."); // "."
            System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
      n.WriteString("\u00A0kl."); // "\u00A0kl."
  // Past midnight the hour wraps by 24: "2023-07-15T23:15:00Z" with sommertid 1 gives 23 + 1 + 1 -
  // 24 = 1, written "01" on "16.07.23".
  if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24 < 10)
  {
    n.WriteString("0");
  }
            System.Xml.Xsl.Runtime.XmlQueryOutput timeOutput = n;
    timeOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24));
      n.WriteString(":"); // ":"
            System.Xml.Xsl.Runtime.XmlQueryOutput minuttOutput = n;
    minuttOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 15, 2));
          }
          else
          {
      // The last day of months 1 to 11 moves to day 01 of the following month in the same year,
      // e.g. month "04" is written as "05".
      if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) < 12)
      {
        n.WriteString("\n                      01."); // "\n                      01."
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) + 1 < 10)
        {
          n.WriteString("0");
        }
              System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
    maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) + 1));
        n.WriteString("."); // "."
              System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
        n.WriteString("\u00A0kl."); // "\u00A0kl."
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24 < 10)
        {
          n.WriteString("0");
        }
              System.Xml.Xsl.Runtime.XmlQueryOutput timeOutput = n;
    timeOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24));
        n.WriteString(":"); // ":"
              System.Xml.Xsl.Runtime.XmlQueryOutput minuttOutput = n;
    minuttOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 15, 2));
      }
      else
      {
        // The last day of December moves to 01.01 of the next year. The two-digit year 99 wraps to
        // "00"; any other year is incremented and padded, so "09" becomes "10" and "05" becomes
        // "06".
        n.WriteString("\n                      01.01."); // "\n                      01.01."
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2)) == 99)
        {
          n.WriteString("00");
        }
        else
        {
          if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2)) + 1 < 10)
          {
            n.WriteString("0");
          }
              System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2)) + 1));
        }
        n.WriteString("\u00A0kl."); // "\u00A0kl."
        if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24 < 10)
        {
          n.WriteString("0");
        }
              System.Xml.Xsl.Runtime.XmlQueryOutput timeOutput = n;
    timeOutput.WriteString(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) + 1 + System.Xml.Xsl.Runtime.XsltConvert.ToDouble(sommertid.Value) - 24));
        n.WriteString(":"); // ":"
              System.Xml.Xsl.Runtime.XmlQueryOutput minuttOutput = n;
    minuttOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 15, 2));
      }
          }
        }
      }
      else
      {
              // Values without "Z", such as those with an offset, are written with their own day,
              // month, year, hour and minute and no shift. For example,
              // "2023-07-15T10:30:00+02:00" gives "15.07.23 kl.10:30".
              System.Xml.Xsl.Runtime.XmlQueryOutput dagOutput = n;
    dagOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2));
    n.WriteString("."); // "."
              System.Xml.Xsl.Runtime.XmlQueryOutput maanedOutput = n;
    maanedOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
    n.WriteString("."); // "."
              System.Xml.Xsl.Runtime.XmlQueryOutput aarOutput = n;
    aarOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 3, 2));
    n.WriteString("\u00A0kl."); // "\u00A0kl."
              System.Xml.Xsl.Runtime.XmlQueryOutput klokkeslettOutput = n;
    klokkeslettOutput.WriteString(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 5));
      }
    }
  }

  /// <summary>
  /// Writes 0 or 1 to the output that is current at the call, judged from the month, day and hour
  /// of the first node's value; 1 comes only between a switch day in March and one in October. Each
  /// switch day is the number asg writes for the year and month, minus the number asf writes from
  /// the year, the month and that first number. forskyvning moves the hour at which the switch day
  /// itself counts. arl passes 1.0, so hours below 2 in March and above 0 in October fall on the 0
  /// side.
  /// </summary>
  private static void arm(System.Xml.Xsl.Runtime.XmlQueryRuntime m, System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> oppgittTid, double forskyvning)
  {
    System.Xml.Xsl.Runtime.XmlQueryItemSequence aarSekvens = default, maanedSekvens = default;
    System.Xml.Xsl.Runtime.XmlQueryNodeSequence dagerSekvens = default;
    System.Xml.Xsl.Runtime.XmlQueryOutput n = m.Output;
    // The caller's output is kept here because the fragment calls below replace n. The final 0 or
    // 1 must go to this writer, not into either fragment.
    System.Xml.Xsl.Runtime.XmlQueryOutput resultatOutput = n;

    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
    asg(m, System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 1, 4), System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2));
    System.Xml.XPath.XPathNavigator dagerIMaaned = m.EndRtfConstruction(out n);
    // The second fragment receives what asf writes. Its inputs are the year and month as atomic
    // items and the first fragment as a node, each wrapped in the sequence type asf takes.
    m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/funksjoner.xsl", out n);
    aarSekvens = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(aarSekvens, (System.Xml.XPath.XPathItem) System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 1, 4), 1, m));
    maanedSekvens = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(maanedSekvens, (System.Xml.XPath.XPathItem) System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2), 1, m));
    dagerSekvens = System.Xml.Xsl.Runtime.XmlQueryNodeSequence.CreateOrReuse(dagerSekvens, dagerIMaaned);
    asf(m, aarSekvens, maanedSekvens, dagerSekvens);
    System.Xml.XPath.XPathNavigator tilbakeTilSondag = m.EndRtfConstruction(out n);
    // The checks run in order. Months 1-2 and 11-12 give 0 at once. In March, days before the
    // switch day, or the switch day at an hour below forskyvning + 1, give 0. In October, days
    // after the switch day, or the switch day at an hour above 1 - forskyvning, give 0. Example:
    // if asg writes 31 and asf writes 5, the March switch day is 26, so day 20 and day 26 at hour
    // 1 give 0, while day 26 at hour 2 and day 27 give 1.
    if (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) < 3 || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) > 10 || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) == 3 && (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) < System.Xml.Xsl.Runtime.XsltConvert.ToDouble(dagerIMaaned.Value) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(tilbakeTilSondag.Value) || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) == System.Xml.Xsl.Runtime.XsltConvert.ToDouble(dagerIMaaned.Value) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(tilbakeTilSondag.Value) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) < forskyvning + 1) || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 6, 2)) == 10 && (System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) > System.Xml.Xsl.Runtime.XsltConvert.ToDouble(dagerIMaaned.Value) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(tilbakeTilSondag.Value) || System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 9, 2)) == System.Xml.Xsl.Runtime.XsltConvert.ToDouble(dagerIMaaned.Value) - System.Xml.Xsl.Runtime.XsltConvert.ToDouble(tilbakeTilSondag.Value) && System.Xml.Xsl.Runtime.XsltConvert.ToDouble(System.Xml.Xsl.Runtime.XsltFunctions.Substring(oppgittTid.Count == 0 ? "" : oppgittTid[0].Value, 12, 2)) > 1 - forskyvning))
    {
      resultatOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(0d)); // 0
    }
    else
    {
      // Reached for months 4 to 9 and for the parts of March and October not caught above.
      resultatOutput.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(1d)); // 1
    }
  }
}
