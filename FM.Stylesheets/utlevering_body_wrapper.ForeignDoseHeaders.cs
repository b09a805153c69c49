/*
 * Renders parts of an HTML view from XML through the XSLT runtime. ajp writes a "Utlending"
 * heading and a table whose header and data rows get a column only for the sections present under
 * the context node, then lets ape write into the tbody before it is closed. ajr writes one
 * 25%-wide cell per call and calls itself with teller raised by one until teller reaches a column
 * count it derives from the node's child items. The other methods walk a string recursively: ajs
 * and aju drop adjacent repeats of one- or eight-character pieces, ajt and ajv write one header
 * cell per piece, and ajw lists distinct characters through ajx. Every method writes to the
 * runtime's current output, so writes made between StartRtfConstruction and EndRtfConstruction go
 * into a temporary tree instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class utlevering_body_wrapper {
/// <summary>
/// The two rows are written only if one of three checks succeeds; the heading, the table and tbody,
/// the ape call and the trailing empty paragraph are written in every case.
/// </summary>
private static void ajp(XmlQueryRuntime m, XPathNavigator n) {
ElementContentIterator workerIter = default, countryIter = default, docIter = default, docChildIter = default;
XPathNavigator countryNav = null, docChildNav = null;
ElementContentIterator workerHeaderIter = default, countryHeaderIter = default, docHeaderIter = default, docHeaderChildIter = default;
ElementContentIterator workerCellIter = default, workerValueIter = default;
ElementContentIterator countryCellIter = default, countryCodedIter = default, countryNameIter = default, countryCodeIter = default;
XPathNavigator countryCodedNav = null, countryNameNav = null, countryCodeNav = null;
ElementContentIterator docCellIter = default, docCellChildIter = default;
ElementContentIterator docCodedIter = default, docCodedChildIter = default;
XPathNavigator docCodedNav = null;
ElementContentIterator docNameIter = default, docNameChildIter = default;
XPathNavigator docNameNav = null;
ElementContentIterator docCodeIter = default, docCodeChildIter = default;
XPathNavigator docCodeNav = null;
XmlQueryOutput ars = m.Output;
ars.WriteStartElementLocalName("h2");
ars.StartElementContentUnchecked();
ars.WriteStringUnchecked("Utlending");
ars.WriteEndElement();
ars.WriteStartElementLocalName("table");
ars.WriteStartElementLocalName("tbody");
// The first check succeeds as soon as any name-54 child exists, without testing attributes. The
// other two need attribute 9 on a name-55 child, or on a name-57 grandchild under a name-56 child.
workerIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(23));
bool hasContent = workerIter.MoveNext();
if (!hasContent) {
countryIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
while (countryIter.MoveNext()) {
countryNav = XmlQueryRuntime.SyncToNavigator(countryNav, countryIter.Current);
if (countryNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
hasContent = true;
break;
}
}
}
if (!hasContent) {
docIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
// The outer condition stops scanning name-56 children once a match is found; the inner break only
// leaves the current child's grandchildren.
while (!hasContent && docIter.MoveNext()) {
docChildIter.Create(docIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
while (docChildIter.MoveNext()) {
docChildNav = XmlQueryRuntime.SyncToNavigator(docChildNav, docChildIter.Current);
if (docChildNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
hasContent = true;
break;
}
}
}
}
// Each header cell only requires its element to exist, which is weaker than the checks above. A
// name-55 child without attribute 9 therefore still gets a column when another section made
// hasContent true.
if (hasContent) {
ars.WriteStartElementLocalName("tr");
workerHeaderIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(23));
if (workerHeaderIter.MoveNext()) {
// This closes the pending tr start tag so that the unchecked th write is valid. The later header
// cells use the checked WriteStartElementLocalName, which does not depend on this branch having
// run.
ars.StartElementContentUnchecked();
ars.WriteStartElementUnchecked("th");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
ars.StartElementContentUnchecked();
ars.WriteStringUnchecked("ArbeidstakerNorge");
ars.WriteEndElementUnchecked("th");
}
countryHeaderIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
if (countryHeaderIter.MoveNext()) {
ars.WriteStartElementLocalName("th");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
ars.StartElementContentUnchecked();
ars.WriteStringUnchecked("Konvensjonsland");
ars.WriteEndElement();
}
bool hasDocHeader = false;
docHeaderIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
// Stops at the first name-56 child that has any name-57 child; attribute presence is not tested
// here.
while (!hasDocHeader && docHeaderIter.MoveNext()) {
docHeaderChildIter.Create(docHeaderIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
hasDocHeader = docHeaderChildIter.MoveNext();
}
if (hasDocHeader) {
ars.WriteStartElementLocalName("th");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
ars.StartElementContentUnchecked();
ars.WriteStringUnchecked("EOSDok");
ars.WriteEndElement();
}
ars.WriteEndElement();
// The conditions for the data cells mirror those of the header row, so each value lines up under
// its header.
ars.WriteStartElementLocalName("tr");
workerCellIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(23));
if (workerCellIter.MoveNext()) {
ars.StartElementContentUnchecked();
ars.WriteStartElementUnchecked("td");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
ars.StartElementContentUnchecked();
workerValueIter.Create(n, m.GetAtomizedName(54), m.GetAtomizedName(23));
// Writes the text of the first name-54 child. The empty fallback cannot be reached, because the
// enclosing test already found such a child.
ars.WriteStringUnchecked(workerValueIter.MoveNext() ? workerValueIter.Current.Value : "");
ars.WriteEndElementUnchecked("td");
}
countryCellIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
if (countryCellIter.MoveNext()) {
ars.WriteStartElementLocalName("td");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
ars.StartElementContentUnchecked();
// Attribute 9 takes precedence: if any name-55 child carries it, the first such value is written.
// Otherwise the first attribute-10 value is written, or nothing if no child has one.
bool countryCoded = false;
countryCodedIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
while (countryCodedIter.MoveNext()) {
countryCodedNav = XmlQueryRuntime.SyncToNavigator(countryCodedNav, countryCodedIter.Current);
if (countryCodedNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
countryCoded = true;
break;
}
}
string countryText = "";
if (countryCoded) {
countryCodeIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
while (countryCodeIter.MoveNext()) {
countryCodeNav = XmlQueryRuntime.SyncToNavigator(countryCodeNav, countryCodeIter.Current);
if (countryCodeNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
countryText = countryCodeNav.Value;
break;
}
}
} else {
countryNameIter.Create(n, m.GetAtomizedName(55), m.GetAtomizedName(23));
while (countryNameIter.MoveNext()) {
countryNameNav = XmlQueryRuntime.SyncToNavigator(countryNameNav, countryNameIter.Current);
if (countryNameNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
countryText = countryNameNav.Value;
break;
}
}
}
ars.WriteStringUnchecked(countryText);
ars.WriteEndElement();
}
bool hasDocCell = false;
docCellIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
while (!hasDocCell && docCellIter.MoveNext()) {
docCellChildIter.Create(docCellIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
hasDocCell = docCellChildIter.MoveNext();
}
if (hasDocCell) {
ars.WriteStartElementLocalName("td");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
// Uses the same precedence as the country cell, searched over name-57 grandchildren in document
// order. The branch without attribute 9 writes a bold "Kodet: " label before the attribute-10
// value.
bool docCoded = false;
docCodedIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
while (!docCoded && docCodedIter.MoveNext()) {
docCodedChildIter.Create(docCodedIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
while (docCodedChildIter.MoveNext()) {
docCodedNav = XmlQueryRuntime.SyncToNavigator(docCodedNav, docCodedChildIter.Current);
if (docCodedNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
docCoded = true;
break;
}
}
}
if (docCoded) {
ars.StartElementContentUnchecked();
string docCode = "";
bool docCodeFound = false;
docCodeIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
while (!docCodeFound && docCodeIter.MoveNext()) {
docCodeChildIter.Create(docCodeIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
while (docCodeChildIter.MoveNext()) {
docCodeNav = XmlQueryRuntime.SyncToNavigator(docCodeNav, docCodeChildIter.Current);
if (docCodeNav.MoveToAttribute(m.GetAtomizedName(9), m.GetAtomizedName(1))) {
docCode = docCodeNav.Value;
docCodeFound = true;
break;
}
}
}
ars.WriteStringUnchecked(docCode);
} else {
ars.StartElementContentUnchecked();
ars.WriteStartElementUnchecked("b");
ars.StartElementContentUnchecked();
ars.WriteStringUnchecked("Kodet: ");
ars.WriteEndElementUnchecked("b");
string docName = "";
bool docNameFound = false;
docNameIter.Create(n, m.GetAtomizedName(56), m.GetAtomizedName(23));
while (!docNameFound && docNameIter.MoveNext()) {
docNameChildIter.Create(docNameIter.Current, m.GetAtomizedName(57), m.GetAtomizedName(23));
while (docNameChildIter.MoveNext()) {
docNameNav = XmlQueryRuntime.SyncToNavigator(docNameNav, docNameChildIter.Current);
if (docNameNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
docName = docNameNav.Value;
docNameFound = true;
break;
}
}
}
ars.WriteStringUnchecked(docName);
}
ars.WriteEndElement();
}
ars.WriteEndElement();
}
// ape runs whether or not the rows above were written, and still inside the open tbody.
ape(m, n);
// The first call closes tbody, the second closes table.
ars.WriteEndElement();
ars.WriteEndElement();
ars.WriteStartElementLocalName("p");
ars.WriteEndElement();
}
/// <summary>
/// Writes one td per recursion level. The column count is recomputed on every call from the same
/// nodes; while it exceeds teller, aoz fills a cell and the method recurses with teller + 1. For
/// example, a count of 4 entered with teller 1 writes cells for teller 1, 2 and 3 and stops at 4.
/// </summary>
private static void ajr(XmlQueryRuntime m, XPathNavigator n, XPathNavigator ukedag, double teller, IList<XPathItem> fyll, double allFyll) {
XmlQueryNodeSequence codeNodes = null, codesArgument = null, textNodes = null, textArgument = null, textsArgument = null;
XmlSortKeyAccumulator codeKeys = default, textKeys = default;
ElementContentIterator itemIter = default, codeIter = default, sortedCodeIter = default;
ElementContentIterator textItemIter = default, textIter = default, sortedTextIter = default;
XPathNavigator codeNav = null, sortedCodeNav = null;
DescendantIterator descendantIter = default;
XmlQueryOutput ars = m.Output;
// Until EndRtfConstruction, ars writes into a temporary tree. Here that tree collects the codes of
// all name-62 children, joined in sorted order.
m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out ars);
codeNodes = XmlQueryNodeSequence.CreateOrReuse(codeNodes);
codeKeys.Create();
itemIter.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(28));
while (itemIter.MoveNext()) {
codeNodes.AddClone(itemIter.Current);
// Each item's key is attribute 10 of its first name-63 child that has one, or an empty string,
// compared with collation 0. FinishSortKeys closes this item's key, so there is one key per cloned
// node.
XmlCollation codeCollation = m.GetCollation(0);
string codeKey = "";
codeIter.Create(itemIter.Current, m.GetAtomizedName(63), m.GetAtomizedName(28));
while (codeIter.MoveNext()) {
codeNav = XmlQueryRuntime.SyncToNavigator(codeNav, codeIter.Current);
if (codeNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
codeKey = codeNav.Value;
break;
}
}
codeKeys.AddStringSortKey(codeCollation, codeKey);
codeKeys.FinishSortKeys();
}
// SortByKeys reorders the clones by those keys, which only works because nodes and keys were added
// in step.
codeNodes.SortByKeys(codeKeys.Keys);
for (int codeIndex = 0; codeIndex < codeNodes.Count; codeIndex++) {
XPathNavigator codeItem = codeNodes[codeIndex];
string code = "";
sortedCodeIter.Create(codeItem, m.GetAtomizedName(63), m.GetAtomizedName(28));
while (sortedCodeIter.MoveNext()) {
sortedCodeNav = XmlQueryRuntime.SyncToNavigator(sortedCodeNav, sortedCodeIter.Current);
if (sortedCodeNav.MoveToAttribute(m.GetAtomizedName(10), m.GetAtomizedName(1))) {
code = sortedCodeNav.Value;
break;
}
}
// Codes are written with no separator, so later steps read the result as a plain string of
// characters.
ars.WriteStringUnchecked(code);
}
XPathNavigator all = m.EndRtfConstruction(out ars);
m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out ars);
codesArgument = XmlQueryNodeSequence.CreateOrReuse(codesArgument, all);
// ajs keeps one character from each run of equal adjacent characters. With sorted single-character
// codes this leaves each distinct code once, for example "AAB" becomes "AB".
ajs(m, codesArgument);
XPathNavigator distinctCodes = m.EndRtfConstruction(out ars);
m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out ars);
textNodes = XmlQueryNodeSequence.CreateOrReuse(textNodes);
textKeys.Create();
textItemIter.Create(n, m.GetAtomizedName(62), m.GetAtomizedName(28));
while (textItemIter.MoveNext()) {
textNodes.AddClone(textItemIter.Current);
XmlCollation textCollation = m.GetCollation(0);
textIter.Create(textItemIter.Current, m.GetAtomizedName(64), m.GetAtomizedName(28));
// Here the sort key is the string value of the first name-64 child, not an attribute.
textKeys.AddStringSortKey(textCollation, textIter.MoveNext() ? textIter.Current.Value : "");
textKeys.FinishSortKeys();
}
textNodes.SortByKeys(textKeys.Keys);
for (int textIndex = 0; textIndex < textNodes.Count; textIndex++) {
XPathNavigator textItem = textNodes[textIndex];
sortedTextIter.Create(textItem, m.GetAtomizedName(64), m.GetAtomizedName(28));
// For each name-64 child, akq's output is caught in a nested temporary tree,
// whitespace-normalised, and written through textOutput. That saved writer is needed because
// StartRtfConstruction replaces ars until the matching EndRtfConstruction hands the outer writer
// back.
while (sortedTextIter.MoveNext()) {
XmlQueryOutput textOutput = ars;
m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out ars);
textArgument = XmlQueryNodeSequence.CreateOrReuse(textArgument, sortedTextIter.Current);
akq(m, textArgument);
textOutput.WriteStringUnchecked(XsltFunctions.NormalizeSpace(m.EndRtfConstruction(out ars).Value));
}
}
XPathNavigator texts = m.EndRtfConstruction(out ars);
m.StartRtfConstruction("file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl", out ars);
textsArgument = XmlQueryNodeSequence.CreateOrReuse(textsArgument, texts);
// aju reads the joined texts in eight-character pieces and drops each piece equal to the one after
// it.
aju(m, textsArgument);
XPathNavigator distinctTexts = m.EndRtfConstruction(out ars);
string columns;
// The column count is one more than the number of entries: distinct code characters if any,
// otherwise eight-character text pieces, otherwise descendants matching name filter 20. For
// example, "ABC" gives 4, and 16 text characters give 16 / 8 + 1 = 3.
if (distinctCodes.Value.Length > 0) {
columns = XsltConvert.ToString(XsltConvert.ToDouble(distinctCodes.Value.Length) + 1);
} else if (distinctTexts.Value.Length > 0) {
columns = XsltConvert.ToString(XsltConvert.ToDouble(distinctTexts.Value.Length) / 8 + 1);
} else {
int descendantCount = 0;
descendantIter.Create(n, m.GetNameFilter(20), false);
while (descendantIter.MoveNext()) {
descendantCount = descendantCount + 1;
}
columns = XsltConvert.ToString(XsltConvert.ToDouble(descendantCount) + 1);
}
// The count is kept as a text node so that it can be passed to aoz and read back as a number for
// the comparison.
XPathNavigator columnCount = m.TextRtfConstruction(columns, "file:///c:/Trunk/eResept/FM.Client/Model/HtmlPreview/Stylesheets/m1-2html-v2.4.xsl");
if (XsltConvert.ToDouble(columnCount.Value) > teller) {
ars.WriteStartElementLocalName("td");
ars.WriteStartAttributeUnchecked("width");
ars.WriteStringUnchecked("25%");
ars.WriteEndAttributeUnchecked();
aoz(m, n, columnCount, distinctTexts, texts, distinctCodes, all, allFyll, fyll, teller, ukedag);
ars.WriteEndElement();
ajr(m, n, ukedag, teller + 1, fyll, allFyll);
}
}
/// <summary>
/// Walks the string one character per call. A character is written only when the next one differs,
/// and the final single character is written, so "AAB" yields "A" then "B". An empty string writes
/// nothing.
/// </summary>
private static void ajs(XmlQueryRuntime m, IList<XPathItem> streng) {
XmlQueryOutput bks = m.Output;
if (XsltConvert.ToString(streng).Length == 1) {
bks.WriteString(XsltConvert.ToString(streng));
}
XmlQueryItemSequence rest = null;
if (XsltConvert.ToString(streng).Length > 1) {
if (!string.Equals(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 1), XsltFunctions.Substring(XsltConvert.ToString(streng), 2, 1))) {
bks.WriteString(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 1));
}
// The rest from position 2 is wrapped back into a one-item sequence so that the method can take
// it. Each call shortens the string by one, so the recursion depth equals the length.
rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 2), 1, m));
ajs(m, rest);
}
}
/// <summary>
/// Writes one 25% th per character, in order, with ajy given that single character for the content;
/// repeats are kept.
/// </summary>
private static void ajt(XmlQueryRuntime m, IList<XPathItem> streng) {
XmlQueryOutput bks = m.Output;
XmlQueryItemSequence rest = null;
if (XsltConvert.ToString(streng).Length > 0) {
bks.WriteStartElementLocalName("th");
bks.WriteStartAttributeUnchecked("width");
bks.WriteStringUnchecked("25%");
bks.WriteEndAttributeUnchecked();
ajy(m, XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 1));
bks.WriteEndElement();
rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 2), 1, m));
ajt(m, rest);
}
}
/// <summary>
/// Works like ajs but on eight-character pieces: a piece is written when it differs from the next
/// eight characters, and a final piece of exactly eight is written. A trailing piece of one to
/// seven characters meets neither test and is not written.
/// </summary>
private static void aju(XmlQueryRuntime m, IList<XPathItem> streng) {
XmlQueryOutput bks = m.Output;
if (XsltConvert.ToString(streng).Length == 8) {
bks.WriteString(XsltConvert.ToString(streng));
}
XmlQueryItemSequence rest = null;
if (XsltConvert.ToString(streng).Length > 8) {
// Near the end, Substring from position 9 can return fewer than eight characters, which then never
// equals the first piece.
if (!string.Equals(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 8), XsltFunctions.Substring(XsltConvert.ToString(streng), 9, 8))) {
bks.WriteString(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 8));
}
rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 9), 1, m));
aju(m, rest);
}
}
/// <summary>
/// Writes a th for each eight-character piece in order; the last piece may be shorter, and an empty
/// string writes no cell.
/// </summary>
private static void ajv(XmlQueryRuntime m, IList<XPathItem> streng) {
XmlQueryOutput bks = m.Output;
XmlQueryItemSequence rest = null;
if (XsltConvert.ToString(streng).Length > 0) {
bks.WriteStartElementLocalName("th");
bks.WriteStartAttributeUnchecked("width");
bks.WriteStringUnchecked("25%");
bks.WriteEndAttributeUnchecked();
bks.StartElementContentUnchecked();
bks.WriteStringUnchecked(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 8));
bks.WriteEndElement();
rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 9), 1, m));
ajv(m, rest);
}
}
/// <summary>
/// Works like ajs, but each kept character goes to ajx, followed by a comma, a line break and
/// indentation. The last character gets no separator, so "AAB" gives ajx("A"), the separator, then
/// ajx("B").
/// </summary>
private static void ajw(XmlQueryRuntime m, IList<XPathItem> streng) {
XmlQueryOutput bks = m.Output;
if (XsltConvert.ToString(streng).Length == 1) {
ajx(m, streng);
}
XmlQueryItemSequence first = null, rest = null;
if (XsltConvert.ToString(streng).Length > 1) {
if (!string.Equals(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 1), XsltFunctions.Substring(XsltConvert.ToString(streng), 2, 1))) {
first = XmlQueryItemSequence.CreateOrReuse(first, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 1, 1), 1, m));
ajx(m, first);
bks.WriteString(",\n      ");
}
rest = XmlQueryItemSequence.CreateOrReuse(rest, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(streng), 2), 1, m));
ajw(m, rest);
}
}
}
