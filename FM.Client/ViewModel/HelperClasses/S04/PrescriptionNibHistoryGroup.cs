/*
 * Wraps a set of nutrition prescription items as one history group. The base list is built from
 * the items cast to NibItemInfo, and the header texts come from the first item. The group id and
 * header year are stored as given.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S04
{
    public class PrescriptionNibHistoryGroup : NibList, IPrescriptionHistoryGroup
    {
        public PrescriptionNibHistoryGroup(string groupId, short? headerYear, 
            IEnumerable<VibItemInfoBase> nibItems, IContext context, IClock clock, 
            IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege,
            IDraftChainTextProvider draftChainTextProvider)
            : base(nibItems.Cast<NibItemInfo>(), null, 
                context, clock, rfStatusInformationProvider, checkUserPrivilege,
            draftChainTextProvider)
        {
            // Items is already filled by the base constructor here. First throws on an empty
            // sequence, so the group needs at least one item.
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
            ExtraInfoHeader = $"{Items.First().Item.NutritionName}";
            HeaderMainText = $"{Items.First().Item.ProductGroup}";
        }
        
        public IEnumerable<TItem> Prescriptions<TItem>()
        {
            // Copies Items into a new list. The as-cast returns null unless TItem is NibListItem
            // or a reference type it converts to through IEnumerable covariance.
            return new List<NibListItem>(Items) as IEnumerable<TItem>;
        }
    }
}
