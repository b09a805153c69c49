/*
 * Pairs an icon with a tooltip text for one prescription's RF grid column. Both are set once here
 * and are read-only from outside.
 */
namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class RfColumnInformation
    {
        public RfColumnIcon Icon { get; private set; }
        public string Tooltip { get; private set; }

        public RfColumnInformation(RfColumnIcon icon, string tooltipText)
        {
            Icon = icon;
            Tooltip = tooltipText;
        }
    }
}
