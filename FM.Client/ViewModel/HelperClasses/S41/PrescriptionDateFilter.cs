/*
 * A date-period filter for reports. It tags itself with PrescriptionDateFilterInfo's filter name,
 * hands its from and to dates to the report as that info type, and counts as invalid only when it
 * is required and not filled in.
 */
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.Framework;
using VALMEBEX.Client.ViewModel.HelperClasses.S41;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    /// <summary>
    /// A report filter on a prescription date period (from, to, or both).
    /// </summary>
    public class PrescriptionDateFilter : DateFilterBase<PrescriptionDateFilterInfo>
    {
        public PrescriptionDateFilter(IClock clock, bool isVisible, bool isRequired, string displayName)
            : base(clock, displayName, isVisible, isRequired)
        {
            // The name comes from the info type's constant, not from displayName, which is only
            // for display.
            Name = PrescriptionDateFilterInfo.FilterName;
        }

        public override bool IsNotValid => IsRequired && !IsPopulated;

        public override PrescriptionDateFilterInfo GetFilterInfo()
        {
            return new PrescriptionDateFilterInfo { StartDate = StartDate, EndDate = EndDate };
        }
    }
}
