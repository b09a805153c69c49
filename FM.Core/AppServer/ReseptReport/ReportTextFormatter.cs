/*
 * Wraps text to a width measured with WPF glyph widths of Calibri 11 and reports the height it
 * takes. Format splits the text at newlines and wraps each paragraph through a SizedString, which
 * keeps each character's width beside the text and chops from the front. It stops adding lines at
 * a limit derived from the height left, hands the joined lines to a callback, and returns the line
 * count scaled by the font size scale. The 'M' width serves as the unit of line width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FM.Core.Exceptions;

namespace FM.Core.AppServer.ReseptReport
{
    public class ReportTextFormatter
    {
        private readonly FontFamily fontFamily;
        private readonly FontStyle fontStyle;
        private readonly FontWeight fontWeight;
        private readonly FontStretch fontStretch;
        private readonly double fontSize;

        public ReportTextFormatter()
        {
            fontFamily = new FontFamily("Calibri");
            fontStyle = FontStyles.Normal;
            fontWeight = FontWeights.Normal;
            fontStretch = FontStretches.Normal;
            fontSize = 11d;
        }

        /// <param name="maximumLineLength">Maximum amount of space this text can fill. Longer paragraphs will be moved to next lines.</param>
        /// <param name="maxHeight">Maximum height the text can cover. Longer paragraphs will get cut. Null means unlimited height.</param>
        public virtual int Format(string unformattedText, int maximumLineLength, int? maxHeight, decimal fontSizeScale, Action<string> formattedTextAction)
        {
            // Blank or null text skips wrapping and is passed on as is. Null or empty text counts
            // 0 lines; whitespace counts one scaled line, e.g. 2 at scale 1.27.
            var formattedLines = new List<string> { unformattedText };
            var maxLength = GetScaledMaxLength(maximumLineLength, (double) fontSizeScale);
            // Once this is set, no more lines are added, from this paragraph or later ones.
            // Example for the limit below: maxHeight 5 at scale 1.27 gives floor(3.94)=3 lines,
            // returned as ceil(3.81)=4.
            var maxHeightReached = false;
            // Lines allowed so that the scaled, rounded-up height stays within maxHeight. A scale
            // of one or less keeps one line per unit of height.
            var maxLines = maxHeight.HasValue && fontSizeScale > 1 ? Math.Max(Math.Min(maxHeight.Value, 1), (int)Math.Floor(maxHeight.Value / fontSizeScale)) : maxHeight;
            if (!string.IsNullOrWhiteSpace(unformattedText))
            {
                formattedLines = new List<string>();
                // Reversed into a stack so Pop yields paragraphs in order; each '\n' always starts
                // a new line.
                var lines = new Stack<string>(Enumerable.Reverse(unformattedText.Split('\n')));
                while (lines.Any())
                {
                    var currentLine = new SizedString(lines.Pop(), fontFamily, fontStyle, fontWeight, fontStretch, fontSize);
                    // Wrapping stops once maxLines lines exist, and the rest of the text is cut.
                    while (currentLine.Length > maxLength && !maxHeightReached)
                    {
                        // In Format, start and length are equal, so this finds the last space
                        // lying wholly within the first maxLength of width.
                        var lastIdx = currentLine.LastIndexOf(" ", maxLength, maxLength);
                        // The break at that space is used only if the text before it fills at
                        // least half the width. With maxLength 100 and a space after 40, the line
                        // is hard-cut at 100 instead. A space at index 0 would leave an empty line
                        // and is skipped.
                        if (lastIdx > 0 && currentLine.LengthOfFirst(lastIdx) / maxLength >= 0.5)
                        {
                            formattedLines.Add(currentLine.Text.Substring(0, lastIdx));
                            // Skips the space, so it neither ends this line nor starts the next.
                            currentLine.Chop(lastIdx + 1);
                        }
                        else
                        {
                            // Hard cut: takes as many characters as fit the width, even mid-word.
                            var newString = currentLine.Chop(maxLength);
                            formattedLines.Add(newString);
                        }
                        maxHeightReached = IsMaxHeightReached(formattedLines, maxLines);
                    }
                    if (!maxHeightReached)
                    {
                        // The remaining part fits on one line. If the limit was reached, it and
                        // any later paragraphs are dropped.
                        formattedLines.Add(currentLine.Text);
                        maxHeightReached = IsMaxHeightReached(formattedLines, maxLines);
                    }
                }
            }
            formattedTextAction?.Invoke(formattedLines.Count > 1 ? string.Join("\n", formattedLines) : formattedLines[0]);
            // Example at scale 1.27: 3 lines give ceil(3.81)=4 and one line gives 2; at scale 1
            // the result is the line count.
            return (int)(formattedLines.Count > 1 ? Math.Ceiling(formattedLines.Count * fontSizeScale) : string.IsNullOrEmpty(formattedLines[0]) ? 0m : Math.Ceiling(fontSizeScale));
        }

        private bool IsMaxHeightReached(List<string> strings, int? maxHeight)
        {
            // Equality works because the count grows by one between checks; a null limit never
            // stops wrapping.
            return maxHeight.HasValue && maxHeight.Value == strings.Count;
        }

        private double GetScaledMaxLength(int maximumWidth, double fontSizeScale)
        {
            var measurement = new SizedString("M", fontFamily, fontStyle, fontWeight, fontStretch, fontSize);
            // For example, width 15 at scale 1.27 allows about 11.8 'M' widths of text.
            return maximumWidth * measurement.Length / fontSizeScale;
        }

        public class SizedString
        {
            private string text;
            private double[] charWidths;
            private double length;
            private readonly FontFamily fontFamily;
            private readonly FontStyle fontStyle;
            private readonly FontWeight fontWeight;
            private readonly FontStretch fontStretch;
            private readonly double size;

            public SizedString(string text, FontFamily fontFamily, FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, double size)
            {
                this.text = text;
                this.size = size;
                this.fontStretch = fontStretch;
                this.fontWeight = fontWeight;
                this.fontStyle = fontStyle;
                this.fontFamily = fontFamily;
                GetCharWidths();
            }

            public double Length
            {
                get { return this.length; }
                set { this.length = value; }
            }

            public int CharCount => this.text.Length;

            public string Text => this.text;

            private void GetCharWidths()
            {
                Typeface typeface;
                GlyphTypeface glyphTypeFace;
                try
                {
                    typeface = new Typeface(fontFamily, fontStyle, fontWeight, fontStretch);
                }
                catch (Exception e)
                {
                    // Font failures surface as FontNotFoundException with the family name, or
                    // 'Unknown' when no family is set.
                    throw new FontNotFoundException(fontFamily?.Source ?? "Unknown", e.Message);
                }
                if (!typeface.TryGetGlyphTypeface(out glyphTypeFace))
                {
                    throw new FontNotFoundException(fontFamily?.Source ?? "Unknown");
                }

                charWidths = new double[this.text.Length];
                for (int i = 0; i < this.text.Length; i++)
                {
                    var currentCharacter = this.text[i];
                    // Newlines keep width 0; characters missing from the font are measured as 'M'.
                    if (currentCharacter == '\n') continue;
                    var glyph = glyphTypeFace.CharacterToGlyphMap.ContainsKey(currentCharacter)
                        ? glyphTypeFace.CharacterToGlyphMap[currentCharacter]
                        : glyphTypeFace.CharacterToGlyphMap['M'];
                    // Advance widths are per em, so multiplying by the font size gives the width
                    // at that size.
                    charWidths[i] = (glyphTypeFace.AdvanceWidths[glyph] * this.size);
                }

                this.length = charWidths.Sum();
            }

            /// <summary>
            /// Maps the widths start and start - length to character indexes and searches backward
            /// between them. Returns -1 when not even one character fits.
            /// </summary>
            public int LastIndexOf(string value, double start, double length)
            {
                int end = this.GetCharCount(start) - 1;
                var startPosition = start > length ? start - length : 0;
                var startIndex = startPosition > 0 ? GetCharCount(startPosition, true) : 0;

                if (end >= 0 && end >= startIndex)
                    return this.text.LastIndexOf(value, end, end - startIndex + 1);

                return -1;
            }

            /// <summary>
            /// Counts characters whose running width stays within length; roundUp also counts the
            /// one that crosses it. Widths 5, 5, 5 and length 12 give 2, or 3 with roundUp.
            /// </summary>
            private int GetCharCount(double length, bool roundUp = false)
            {
                var totalLength = 0.0;
                var count = 0;

                for (var i = 0; i < this.charWidths.Length; i++)
                {
                    if (totalLength + this.charWidths[i] > length)
                    {
                        if (!roundUp) break;
                        count++;
                        break;
                    }
                    count++;
                    totalLength += this.charWidths[i];
                }

                return count;
            }

            /// <summary>
            /// Widths are trimmed in step with the text, so index i still refers to the same
            /// character, and Length is recomputed.
            /// </summary>
            public string Chop(int startIdx)
            {
                var front = this.text.Substring(0, startIdx);

                this.text = this.text.Substring(startIdx);
                this.charWidths =
                    this.charWidths.Where((value, idx) => idx >= startIdx)
                        .ToArray();
                this.length = this.charWidths.Sum();

                return front;
            }

            public string Chop(double atLength)
            {
                var charCount = this.GetCharCount(atLength);
                return this.Chop(charCount);
            }

            public double LengthOfFirst(int numberOfCharacters)
            {
                return this.charWidths.Where((value, idx) => idx < numberOfCharacters).Sum();
            }
        }
    }
}
