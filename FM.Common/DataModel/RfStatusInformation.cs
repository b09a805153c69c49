/*
 * Pairs a status icon with its tooltip text. Both are set in the constructor and cannot change
 * afterward.
 */
namespace FM.Common.DataModel
{
    public class RfStatusInformation
    {
        public RfStatusIcon Icon { get; private set; }
        public string Tooltip { get; private set; }

        public RfStatusInformation(RfStatusIcon icon, string tooltipText)
        {
            Icon = icon;
            Tooltip = tooltipText;
        }
    }
}
