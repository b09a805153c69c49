/*
 * Holds the fixed size of one report text area: its width in 'M' widths, the lines it may take
 * before counting as overflow, and its font size scale.
 */
namespace FM.Core.AppServer.ReseptReport
{
    public class ReportArea
    {
        public int MaximumWidth { get; private set; }
        public int NoWrapHeight { get; private set; }
        public decimal FontWeight { get; private set; }

        public ReportArea(int maximumWidth, int noWrapHeight, decimal fontWeight = 1M)
        {
            MaximumWidth = maximumWidth;
            NoWrapHeight = noWrapHeight;
            FontWeight = fontWeight;
        }
    }
}
