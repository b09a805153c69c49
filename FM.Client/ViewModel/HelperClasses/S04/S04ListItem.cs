/*
 * Wraps one prescription history row (a LIB, NIB or FIB row) in a list item that also holds its
 * group data, and S04List gathers these items into the flat history list. Each public constructor
 * passes its row, and that row's Item, to the private constructor. The private constructor hands
 * the item info to VibListItemBase and stores the header texts, group id, year and grouping mode.
 * The public constructor then sets its own typed property, so exactly one of LibItem, NibItem and
 * FibItem is non-null. The LIB-only properties read through LibItem, and GroupExpanded and
 * GroupHasSelectedItem hold view state that raises change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S04
{
    /// <summary>
    /// One row of the prescription history (S04): a LIB, NIB or FIB row together with the
    /// history group it belongs to (by product name, or by year), so that the flat list can be
    /// grouped and the groups expanded in the view.
    /// </summary>
    public class S04ListItem : VibListItemBase<S04ListItem, VibItemInfoBase>
    {
        /// <summary>
        /// Only the LIB constructor sets these callbacks, so they stay null for NIB and FIB items.
        /// </summary>
        private readonly Action<VibItemInfoBase> addToLib;
        private readonly Action stopPrescription;
        private readonly Action<Guid> removeFromLib;
        private readonly Action preparationDetails;
        private readonly Action<Guid> showWarnings;
        private readonly Action raiseReloadDeliveryInfo;
        private bool groupExpanded;
        private bool groupHasSelectedItem;

        public S04ListItem(LibListItem item, string headerMainText, string extraInfoHeader, string groupId, short? headerYear, IClock clock, IContext context,
            IRfStatusInformationProvider rfStatusInformationProvider, ICaveTooltipDecorator caveTooltipDecorator, bool groupedByName, IVibService vibService,
            Action<VibItemInfoBase> addToLib, Action stopPrescription, Action<Guid> removeFromLib, ICheckUserPrivilege checkUserPrivilege,
            Action<LibListItem, Guid, bool> showMsgAndDeliveries, IDraftChainTextProvider draftChainTextProvider, IS27SpecifyReasonForDiscontinuationPresenter s27Presenter,
            Action preparationDetails, Action<Guid> showWarnings, Action raiseReloadDeliveryInfo)
            : this((object)item, item.Item, headerMainText, extraInfoHeader, groupId, headerYear, groupedByName, context, clock, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            // This runs after the chained constructor, so the base class and the group data are
            // already set; NibItem and FibItem remain null for this item.
            LibItem = item;
            this.addToLib = addToLib;
            this.stopPrescription = stopPrescription;
            this.removeFromLib = removeFromLib;
            this.preparationDetails = preparationDetails;
            this.showWarnings = showWarnings;
            this.raiseReloadDeliveryInfo = raiseReloadDeliveryInfo;
        }

        public S04ListItem(NibListItem item, string headerMainText, string extraInfoHeader, string groupId, short? headerYear, bool groupedByName, IContext context,
            Action<Guid, string, Guid, List<PrescriptionNode>, bool> showMsgAndDeliveries, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider,
            ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider)
            : this((object)item, item.Item, headerMainText, extraInfoHeader, groupId, headerYear, groupedByName, context, clock, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            NibItem = item;
        }

        public S04ListItem(FibListItem item, string headerMainText, string extraInfoHeader, string groupId, short? headerYear, bool groupedByName, IContext context,
            Action<Guid, string, Guid, List<PrescriptionNode>, bool> showMsgAndDeliveries, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider,
            ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider)
            : this((object)item, item.Item, headerMainText, extraInfoHeader, groupId, headerYear, groupedByName, context, clock, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            FibItem = item;
        }

        /// <summary>
        /// All three public constructors share this constructor. The row is kept as object for the
        /// view's bindings, and itemInfo goes to the base class.
        /// </summary>
        private S04ListItem(object row, VibItemInfoBase itemInfo, string headerMainText, string extraInfoHeader, string groupId, short? headerYear, bool groupedByName, IContext context,
            IClock clock, IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider)
            : base(itemInfo, clock, context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            Row = row;
            HeaderMainText = headerMainText;
            ExtraInfoHeader = extraInfoHeader;
            GroupId = groupId;
            HeaderYear = headerYear;
            GroupedByName = groupedByName;
        }

        /// <summary>
        /// The wrapped LIB, NIB or FIB row (the view's columns bind through it).
        /// </summary>
        public object Row { get; }

        public LibListItem LibItem { get; }

        public NibListItem NibItem { get; }

        public FibListItem FibItem { get; }

        public string HeaderMainText { get; }

        public string ExtraInfoHeader { get; }

        public string GroupId { get; }

        public short? HeaderYear { get; }

        /// <summary>
        /// True when the history is grouped by product name, false when grouped by year.
        /// </summary>
        public bool GroupedByName { get; }

        /// <summary>
        /// For NIB and FIB rows LibItem is null, so this gives false rather than null; the
        /// comparison with true turns the lifted bool? into a plain bool.
        /// </summary>
        public bool IsPakning => LibItem?.IsPakning == true;

        public bool IsMerkevare => LibItem?.IsMerkevare == true;

        public bool IsVirkestoff => LibItem?.IsVirkestoff == true;

        /// <summary>
        /// The id of the LIB row's medication (package, brand or substance).
        /// </summary>
        public string ItemBrandNameId => LibItem?.Item.LegemiddelId;

        /// <summary>
        /// For NIB and FIB rows this is null, because it reads through LibItem.
        /// </summary>
        public string Dosering => LibItem?.Dosering;

        public bool IsRejectedBySlv => LibItem?.IsRejectedBySlv == true;

        public string ReasonForIgnoringCaveWarning => LibItem?.ReasonForIgnoringCaveWarning;

        /// <summary>
        /// This reads Item rather than LibItem, so unlike the properties above it does not depend
        /// on the row being a LIB row.
        /// </summary>
        public bool CanRecall => Item.CanRecall;

        /// <summary>
        /// Takes the name of whichever typed row is set and falls back to the base name when that
        /// name is null. For example, for a NIB item LibItem is null, so NibItem.Name is used.
        /// </summary>
        public override string Name => LibItem?.Name ?? NibItem?.Name ?? FibItem?.Name ?? base.Name;

        public bool GroupExpanded
        {
            get { return groupExpanded; }
            set
            {
                // Every assignment raises the notification, even when the value is unchanged.
                groupExpanded = value;
                RaisePropertyChanged(x => x.GroupExpanded);
            }
        }

        public bool GroupHasSelectedItem
        {
            get { return groupHasSelectedItem; }
            set
            {
                groupHasSelectedItem = value;
                RaisePropertyChanged(x => x.GroupHasSelectedItem);
            }
        }
    }

    /// <summary>
    /// The flat list of history rows of S04.
    /// </summary>
    public class S04List : VibListBase<S04List, S04ListItem, VibItemInfoBase>
    {
        /// <summary>
        /// Adds the items one at a time in the order given, enumerating the sequence once; a null
        /// sequence throws in the foreach.
        /// </summary>
        public S04List(IEnumerable<S04ListItem> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
