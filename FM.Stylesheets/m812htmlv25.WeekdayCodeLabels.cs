/*
 * Turns coded values from the input into display labels written to runtime.Output. Weekday and
 * time-of-day codes map straight to fixed Norwegian words. The node-based methods read attributes
 * of the given navigator and, when no label is found, pass the node to auf, which writes one of
 * two descriptive attributes or a placeholder. aue looks up a label in the entry list that
 * kodeverk returns. aug and auh map fixed value codes themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class m812htmlv25
{

    /// <summary>
    /// Compares ukedag against the strings "1" to "7" in order, so the first code that matches
    /// decides the weekday written. If ukedag matches none of them, for example "0" or an empty
    /// sequence, nothing is written and there is no fallback.
    /// </summary>
    private static void auc(XmlQueryRuntime runtime, IList<XPathItem> ukedag)
    {
        XmlQueryOutput output = runtime.Output;
        if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("1", 1, runtime))))
        {
            output.WriteString("Mandag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("2", 1, runtime))))
        {
            output.WriteString("Tirsdag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("3", 1, runtime))))
        {
            output.WriteString("Onsdag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("4", 1, runtime))))
        {
            output.WriteString("Torsdag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("5", 1, runtime))))
        {
            output.WriteString("Fredag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("6", 1, runtime))))
        {
            output.WriteString("Lørdag");
        }
        else if (runtime.XsltFunctions.EqualityOperator(0d, ukedag, XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("7", 1, runtime))))
        {
            output.WriteString("Søndag");
        }
    }

    /// <summary>
    /// Uses exact string equality, so "01" or " 1" matches nothing. Each branch starts element
    /// content before writing its label. When no code from "1" to "6" matches, element content is
    /// not started and no text is written.
    /// </summary>
    private static void aud(XmlQueryRuntime runtime, string tidsOmrade)
    {
        XmlQueryOutput output = runtime.Output;
        if (string.Equals(tidsOmrade, "1"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Morgen");
        }
        else if (string.Equals(tidsOmrade, "2"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Formiddag");
        }
        else if (string.Equals(tidsOmrade, "3"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Midt på dagen");
        }
        else if (string.Equals(tidsOmrade, "4"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Ettermiddag");
        }
        else if (string.Equals(tidsOmrade, "5"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Kveld");
        }
        else if (string.Equals(tidsOmrade, "6"))
        {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Natt");
        }
    }

    /// <summary>
    /// Searches the entries for one whose code attribute, read as a number, equals code and whose
    /// value attribute equals the node's value attribute. The first such entry that also has a text
    /// attribute supplies the label.
    /// </summary>
    private static void aue(XmlQueryRuntime runtime, XPathNavigator node, double code)
    {
        XPathNavigator entryCode = default(XPathNavigator), entryValue = default(XPathNavigator), nodeValue = default(XPathNavigator), entryText = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        IList<XPathNavigator> entries = kodeverk(runtime);
        string text = "";
        // The checks run from cheapest to most specific. A failed check only skips this entry. An
        // entry that matches but has no text attribute does not end the search.
        for (int index = 0; index < entries.Count; index++)
        {
            XPathNavigator entry = entries[index];
            entryCode = SyncToNavigator(entryCode, entry);
            if (!entryCode.MoveToAttribute(runtime.GetAtomizedName(81), runtime.GetAtomizedName(1)))
                continue;
            // A code attribute that is not numeric converts to NaN, which never equals code, so
            // that entry is skipped. A NaN code argument matches no entry at all.
            if (XsltConvert.ToDouble(entryCode.Value) != code)
                continue;
            entryValue = SyncToNavigator(entryValue, entry);
            if (!entryValue.MoveToAttribute(runtime.GetAtomizedName(82), runtime.GetAtomizedName(1)))
                continue;
            // The node's attribute is read again for each candidate entry. If the node has no such
            // attribute, every candidate is skipped and the method falls back to auf.
            nodeValue = SyncToNavigator(nodeValue, node);
            if (!nodeValue.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
                continue;
            if (!string.Equals(entryValue.Value, nodeValue.Value))
                continue;
            entryText = SyncToNavigator(entryText, entry);
            if (entryText.MoveToAttribute(runtime.GetAtomizedName(23), runtime.GetAtomizedName(1)))
            {
                text = entryText.Value;
                break;
            }
        }

        XPathNavigator result = runtime.TextRtfConstruction(text, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/kodeverk.xs" +
                "l");
        // An empty result covers both cases: no entry matched, or the matching entry's text
        // attribute was empty. Both write auf's label instead.
        if (string.Equals(result.Value, ""))
        {
            auf(runtime, node);
            return;
        }

        output.WriteString(result.Value);
    }

    /// <summary>
    /// The first descriptive attribute wins even when it is present but empty, and then an empty
    /// string is written. The second attribute is read only when the first is missing. "{ukjent
    /// kode}" is written only when both are missing.
    /// </summary>
    private static void auf(XmlQueryRuntime runtime, XPathNavigator node)
    {
        XPathNavigator displayName = default(XPathNavigator), originalText = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        string text;
        displayName = SyncToNavigator(displayName, node);
        if (displayName.MoveToAttribute(runtime.GetAtomizedName(36), runtime.GetAtomizedName(1)))
        {
            text = displayName.Value;
        }
        else
        {
            originalText = SyncToNavigator(originalText, node);
            text = originalText.MoveToAttribute(runtime.GetAtomizedName(83), runtime.GetAtomizedName(1)) ? originalText.Value : "{ukjent kode}";
        }

        output.WriteString(text);
    }

    /// <summary>
    /// Maps the value attribute "1" to "Ja" and "2" to "Nei". A missing attribute or any other
    /// value, such as "0", goes to auf, so exactly one label is written per call.
    /// </summary>
    private static void aug(XmlQueryRuntime runtime, XPathNavigator node)
    {
        XPathNavigator value = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        value = SyncToNavigator(value, node);
        // A missing value attribute cannot be mapped, so the node's descriptive text is written
        // instead.
        if (!value.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
        {
            auf(runtime, node);
            return;
        }

        if (string.Equals(value.Value, "2"))
        {
            output.WriteString("Nei");
        }
        else if (string.Equals(value.Value, "1"))
        {
            output.WriteString("Ja");
        }
        else
        {
            auf(runtime, node);
        }
    }

    /// <summary>
    /// Maps the value attribute to a fixed label by exact string match. For example, "602" writes
    /// "§5-14 §6.2" and "950" writes "H-resept". A missing attribute or an unlisted code goes to
    /// auf.
    /// </summary>
    private static void auh(XmlQueryRuntime runtime, XPathNavigator node)
    {
        XPathNavigator value = default(XPathNavigator);
        XmlQueryOutput output = runtime.Output;
        value = SyncToNavigator(value, node);
        if (!value.MoveToAttribute(runtime.GetAtomizedName(34), runtime.GetAtomizedName(1)))
        {
            auf(runtime, node);
            return;
        }

        string text;
        // The case order has no effect because each case is an exact string. A new code only needs
        // its own case here.
        switch (value.Value)
        {
            case "991": text = "Oppstartsveiledning"; break;
            case "510": text = "§5-14 §5.10"; break;
            case "600": text = "§5-14 §6"; break;
            case "602": text = "§5-14 §6.2"; break;
            case "603": text = "§5-14 §6.3"; break;
            case "604": text = "§5-14 §6.4"; break;
            case "700": text = "§5-22"; break;
            case "800": text = "§5-25"; break;
            case "509": text = "§5-14 §5.9"; break;
            case "512": text = "§5-14 §5.12"; break;
            case "703": text = "§5-22P"; break;
            case "301": text = "§5-14 §3a"; break;
            case "100": text = "§5-14"; break;
            case "200": text = "§5-14 §2"; break;
            case "601": text = "§5-14 §6.1"; break;
            case "508": text = "§5-14 §5.8"; break;
            case "300": text = "§5-14 §3"; break;
            case "302": text = "§5-14 §3b"; break;
            case "400": text = "§5-14 §4"; break;
            case "500": text = "§5-14 §5"; break;
            case "506": text = "§5-14 §5.6"; break;
            case "507": text = "§5-14 §5.7"; break;
            case "501": text = "§5-14 §5.1"; break;
            case "505": text = "§5-14 §5.5"; break;
            case "503": text = "§5-14 §5.3"; break;
            case "504": text = "§5-14 §5.4"; break;
            case "502": text = "§5-14 §5.2"; break;
            case "511": text = "§5-14 §5.11"; break;
            case "950": text = "H-resept"; break;
            case "990": text = "Inhalasjonsveiledning"; break;
            case "514": text = "§5-14 §5.14"; break;
            case "513": text = "§5-14 §5.13"; break;
            case "900": text = "§10-7i"; break;
            // Returns right after the fallback so that the WriteString below never runs for an
            // unmatched code. This avoids writing a second, unassigned label.
            default:
                auf(runtime, node);
                return;
        }

        output.WriteString(text);
    }
}
