/*
 * Wraps a set of prescription items as one history group. The base list is built from the items
 * cast to FibItemInfo, and the header texts come from the first item. The group id and header year
 * are stored as given.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S04
{
    public class PrescriptionFibHistoryGroup : FibList, IPrescriptionHistoryGroup
    {
        public PrescriptionFibHistoryGroup(string groupId, short? headerYear, 
            IEnumerable<VibItemInfoBase> fibItems, IContext context, IClock clock, 
            IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege,
            IDraftChainTextProvider draftChainTextProvider)
            : base(fibItems.Cast<FibItemInfo>(), null, clock, context, 
                    rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            // Runs after the base constructor has filled Items. First throws on an empty sequence,
            // so at least one item is required.
            UpdateHeaderSummary();
            GroupId = groupId;
            HeaderYear = headerYear;
        }

        public string GroupId { get; set; }

        public string HeaderMainText { get; set; }

        public string ExtraInfoHeader { get; set; }

        public short? HeaderYear { get; set; }

        private void UpdateHeaderSummary()
        {
            ExtraInfoHeader = $"{Items.First().Item.MedDisposableName}";
            HeaderMainText = $"{Items.First().Item.ProductGroup}";
        }

        public IEnumerable<TItem> Prescriptions<TItem>()
        {
            // Copies Items into a new list. The as-cast yields null unless TItem is FibListItem or
            // a reference type reachable from it through IEnumerable covariance.
            return new List<FibListItem>(Items) as IEnumerable<TItem>;
        }
    }
}
