/*
 * Bundles a merge result with the tokenized input sentences and a status, and renders them as
 * plain text, as HTML-marked text and as an XML report. The constructor renders both text forms
 * straight away, so they reflect the sentences and pairs it was given. The markup bolds the token
 * span of each extracted medication, found through its line index and its start and end token
 * positions; RTF returns that HTML form. ToXMLString puts the pairs, the status and both
 * renderings into one document, with the texts in CDATA sections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Sybevel
{
    internal class MergeResults
    {
        private MergedMedications mergedMedications;
        private List<List<String>> sentences;
        private bool status;
        private string statusText;

        private String inputText;
        internal String inputTextRTF;

        internal MergeResults(MergedMedications mergedMedications, List<List<String>> sentences = null, bool status = true, string statusText = "")
        {
            this.mergedMedications = mergedMedications;
            // A null sentence list becomes an empty one, so Text and HTML can iterate without
            // checks; the input text is then "".
            this.sentences = sentences == null ? new List<List<String>>() : sentences;
            this.status = status;
            this.statusText = statusText;
            // The fields above must be assigned first, because Text and RTF read sentences and
            // mergedMedications.
            this.inputText = Text();
            this.inputTextRTF = RTF();
        }

        /// <summary>
        /// Joins the tokens of each line with single spaces and ends each line with CRLF, or with
        /// an HTML line break when htmlLineBreaks is set.
        /// </summary>
        internal String Text(List<List<String>> newSentences = null, bool htmlLineBreaks = false)
        {
            newSentences = (newSentences == null) ? this.sentences : newSentences;

            StringBuilder output = new StringBuilder();

            foreach (List<String> line in newSentences)
            {
                foreach (String token in line)
                {
                    output.Append(token);
                    output.Append(" ");
                }
                // Drops the trailing space. The Count check stops an empty line from cutting off
                // the previous line's break.
                if (output.Length > 0 && line.Count > 0)
                {
                    output.Length -= 1;
                }
                if (htmlLineBreaks)
                {
                    output.Append("<br/>");
                }
                else
                {
                    output.Append("\r\n");
                }
            }

            // Removes the final separator, 5 characters for the HTML break and 2 for CRLF.
            // Example: [["a","b"]] builds "a b" plus CRLF, 5 characters long, and returns "a b"; a
            // single empty line comes back as "".
            if (output.Length > 1)
            {
                if (htmlLineBreaks)
                {
                    output.Length -= 5;
                }
                else
                {
                    output.Length -= 2;
                }
            }

            return output.ToString();
        }

        internal String RTF()
        {
            return HTML();
        }

        /// <summary>
        /// First collects, for each line index, the set of token indices where a medication starts
        /// or ends, then rebuilds the sentences with bold tags and renders them through Text.
        /// </summary>
        internal String HTML()
        {
            Dictionary<int, Dictionary<int, bool>> _startPositions = new Dictionary<int, Dictionary<int, bool>>();
            Dictionary<int, Dictionary<int, bool>> _endPositions = new Dictionary<int, Dictionary<int, bool>>();

            int i;

            // Only pairs with a non-empty extracted medication have text positions to mark.
            foreach (MergedMedicationPair pair in mergedMedications.getPairs().Where(o => !o.ExtractedMedication.IsEmpty()))
            {
                i = pair.ExtractedMedication.Line;
                if (!_startPositions.ContainsKey(i))
                {
                    _startPositions[i] = new Dictionary<int, bool>();
                }
                _startPositions[i][pair.ExtractedMedication.StartPos] = true;

                if (!_endPositions.ContainsKey(i))
                {
                    _endPositions[i] = new Dictionary<int, bool>();
                }
                _endPositions[i][pair.ExtractedMedication.EndPos] = true;
            }

            List<List<String>> sentencesMarkUp = new List<List<String>>();

            for (i = 0; i < sentences.Count; i++)
            {
                var sentenceMarkUp = new List<String>();

                for (int j = 0; j < sentences[i].Count; j++)
                {
                    if (_startPositions.ContainsKey(i) && _startPositions[i].ContainsKey(j))
                    {
                        sentenceMarkUp.Add("<b>" + sentences[i][j]);
                    }
                    else
                    {
                        sentenceMarkUp.Add(sentences[i][j]);
                    }

                    if (_endPositions.ContainsKey(i) && _endPositions[i].ContainsKey(j))
                    {
                        // Index j is valid because the token was added just above.
                        sentenceMarkUp[j] += "</b>";
                    }
                }
                sentencesMarkUp.Add(sentenceMarkUp);
            }

            return Text(sentencesMarkUp, true);
        }

        internal String ToXMLString(bool discardEmptyElements = false)
        {
            XElement xml = new XElement("libOverlap",
            mergedMedications.ToXML(discardEmptyElements),
            new XElement("status", status),
            new XElement("statusText", statusText),
            new XElement("inputText", new XCData(inputText)),
            new XElement("inputTextRTFMarkup", new XCData(inputTextRTF)));

            XDocument doc = new XDocument(
            new XDeclaration("1.0", "utf-8", "no"),
            xml);

            // The declaration's encoding is taken from the writer's Encoding property, not from
            // the XDeclaration above.
            StringWriter output = new Utf8StringWriter();
            doc.Save(output, SaveOptions.None);
            return output.ToString();
        }

        internal String InputTextRTF
        {
            get { return inputTextRTF; }
        }
    }
}
