using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// One row of a prescription list (LIB, NIB, FIB, vaccines, history): wraps the item info
    /// and the services the row's columns and commands need. TItem is the concrete row type,
    /// which lets RaisePropertyChanged take a strongly typed lambda.
    /// </summary>
    public abstract class VibListItemBase<TItem, TItemInfo> : ViewModelBase<TItem>, IDataGridItem
        where TItem : VibListItemBase<TItem, TItemInfo>
        where TItemInfo : VibItemInfoBase
    {
        protected readonly IClock clock;
        protected readonly IContext context;
        protected readonly IRfStatusInformationProvider rfStatusInformationProvider;
        protected readonly ICheckUserPrivilege checkUserPrivilege;
        protected readonly IDraftChainTextProvider draftChainTextProvider;
        private TItemInfo item;
        private bool isSelected;
        private bool expanded;

        protected VibListItemBase(VibItemInfoBase itemInfo, IClock clock, IContext context, IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider)
        {
            item = (TItemInfo)itemInfo;
            this.clock = clock;
            this.context = context;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.checkUserPrivilege = checkUserPrivilege;
            this.draftChainTextProvider = draftChainTextProvider;
        }

        /// <summary>
        /// Setting a new item info refreshes every bound column.
        /// </summary>
        public TItemInfo Item
        {
            get { return item; }
            set
            {
                item = value;
                ItemChanged();
            }
        }

        public VibItemInfoBase ItemInfo => item;

        public Guid Id => item.VibItemId;

        public Guid ListItemId => item.VibItemId;

        /// <summary>
        /// The prescription's id in RF (empty for items never sent).
        /// </summary>
        public string PrescriptionId => item.PrescriptionId;

        public virtual string Name => item.DisplayName;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                RaisePropertyChanged(nameof(Expanded));
            }
        }

        /// <summary>
        /// Active until the treatment has stopped.
        /// </summary>
        public bool IsActive => !item.IsStopped(clock);

        /// <summary>
        /// Group key of the lists that group on active state (as the cave list does).
        /// </summary>
        public string IsActiveString => IsActive.ToString();

        public bool IsInRf => VibItemStates.IsRecallable(item.VibItemState, item.RfReseptStatus, item.NotRecalledInRF) || item.VibItemState == VibItemStates.InRf;

        public bool RequiresDrugAuthorization => item.RequiresDrugAuthorization;

        public bool IsDeleted => item.IsDeleted;

        public bool IsDiscarded => item.IsDiscarded;

        public bool IsDraftRecall => item.IsDraftRecall;

        public bool IsProposedToSeponate => item.IsProposedToSeponate;

        public bool IsDraft => item.VibItemState == VibItemStates.Draft;

        public bool IsDraftImport => item.IsDraftImport;

        public bool IsDraftChainFromImport => item.IsDraftChainFromImport;

        public bool IsDraftImportFromLinking => item.IsDraftImportFromLinking;

        public string RecallReason => item.RecallReason;

        public bool IsProposedToSeponateOrDraft => IsProposedToSeponate || IsDraft;

        /// <summary>
        /// The item whose RF permissions (CanRecall, CanUndo, CanImport, CanAccept) the RF pane's
        /// buttons follow.
        /// </summary>
        public TItemInfo RecallItem => item;

        /// <summary>
        /// Tells the bindings that every displayed value may have changed.
        /// </summary>
        public virtual void ItemChanged()
        {
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Rows that show a reimbursement application status compute it again after the
        /// patient's applications changed.
        /// </summary>
        public virtual void RefreshHelfoApplicationStatus()
        {
        }

        public virtual void NewDeliveryDetails(IList<DeliveryDetail> details, bool? isDetailComplete)
        {
            item.NewDeliveryDetails(details, isDetailComplete);
            ItemChanged();
        }
    }
}
