/*
 * Collects the formatted text of one report area and counts the lines it uses, so callers can read
 * the overflow from HeightAdjustment. An optional MaxHeight cuts off text that would go past it.
 */
namespace FM.Core.AppServer.ReseptReport
{
    public class ReportText
    {
        private readonly ReportTextFormatter formatter;

        public ReportArea Area { get; private set; }
        public int CurrentHeight { get; private set; }
        public string FormattedText { get; private set; }

        public ReportText(ReportArea area, string unformattedText, ReportTextFormatter formatter, bool fixedHeight = false)
        {
            Area = area;
            CurrentHeight = 0;
            this.formatter = formatter;
            // A fixed height caps the text at the area's no-wrap height; otherwise there is no cap
            // until a caller sets MaxHeight.
            this.MaxHeight = fixedHeight ? Area.NoWrapHeight : (int?) null;

            Append(unformattedText);
        }

        /// <summary>
        /// Example: 3 lines in a 2-line area gives 1; empty text gives minus the area height.
        /// </summary>
        public int HeightAdjustment => CurrentHeight - Area.NoWrapHeight;
        public int? MaxHeight { get; set; }

        public void Append(string unformattedText)
        {
            var heightLeft = GetHeightLeft();

            if (!heightLeft.HasValue || heightLeft > 0)
            {
                // Height grows by Format's return value. The callback adds text with zero lines,
                // so lines are not counted twice.
                CurrentHeight += formatter.Format(unformattedText, Area.MaximumWidth, heightLeft, Area.FontWeight, AppendFormatted);
            }
        }

        public void AppendFormatted(string formattedText, int numberOfLines)
        {
            if (!string.IsNullOrEmpty(formattedText))
            {
                var heightLeft = GetHeightLeft();
                // A block that needs more lines than are left is dropped whole, not cut.
                if (!heightLeft.HasValue || heightLeft >= numberOfLines)
                {
                    if (string.IsNullOrEmpty(FormattedText)) { FormattedText = formattedText; }
                    else { FormattedText += "\n" + formattedText; }
                    CurrentHeight += numberOfLines;
                }
            }
        }

        public bool CanAppend(int numberOfLinesToAppend)
        {
            var heightLeft = GetHeightLeft();
            return !heightLeft.HasValue || heightLeft >= numberOfLinesToAppend;
        }

        /// <summary>
        /// Does not check MaxHeight; once the height left is below zero, Append adds nothing.
        /// </summary>
        public void AppendNewLine()
        {
            FormattedText += "\n";
            CurrentHeight ++;
        }

        private int? GetHeightLeft()
        {
            return MaxHeight == null
                ? (int?) null
                : MaxHeight.Value - CurrentHeight; 
        }

        private void AppendFormatted(string formattedText) { AppendFormatted(formattedText, 0); }
    }
}
