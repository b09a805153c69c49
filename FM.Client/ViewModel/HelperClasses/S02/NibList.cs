/*
 * Builds the list view model for a patient's Nib items. The NibList constructor wraps each
 * NibItemInfo in a NibListItem and adds the items ordered by IsActiveString. When a collection
 * view is available, it then groups that view by IsActiveString and sorts it with
 * NibListItemComparer. Each NibListItem turns its NibItemInfo into display strings for the
 * bindings, works out the patient's Helfo status for its nutrition code once in its constructor,
 * and keeps the whenLastDispensingClicked callback. Running ViewLastDispensing calls that
 * callback; a returned date, like new delivery details, updates the item and raises change
 * notifications for the two last-dispensing properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Data;
using System.Windows.Input;
using FM.Client.Comparers;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S02
{
    // The Viewer enum, not HelperClasses' HelfoApplicationStatus class (another version's copy).
    using HelfoApplicationStatus = FM.Common.DataModel.Viewer.HelfoApplicationStatus;

    public class NibList : VibListBase<NibList, NibListItem, NibItemInfo>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FM.Client.ViewModel.HelperClasses.S02.NibList"/> class.
        /// </summary>
        /// <param name="vibItems">Vib items.</param>
        /// <param name="whenLastDispensingClicked"></param>
        public NibList(IEnumerable<NibItemInfo> vibItems,
            Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked,
            IContext context, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider,
            ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider)
        {
            // Every item gets the same context, clock, providers and callback. ToList runs the
            // Select once, so each NibItemInfo yields exactly one NibListItem.
            var items =
                vibItems.Select(vibItem =>
                        new NibListItem(vibItem, context, whenLastDispensingClicked,
                            clock, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider))
                    .ToList();

            // Items are added in IsActiveString order, so items sharing that string sit next to
            // each other even when the grouped view below is not set up.
            items
                .OrderBy(x => x.IsActiveString)
                .ToList()
                .ForEach(Add);
            var view = this.GetListCollectionView;
            // GetListCollectionView may yield null or a view without GroupDescriptions; the list
            // then stays ungrouped and keeps the insertion order above.
            if (view?.GroupDescriptions != null)
            {
                view.GroupDescriptions.Add(new PropertyGroupDescription("IsActiveString"));
                // Setting CustomSort on a ListCollectionView replaces any SortDescriptions, so
                // this comparer alone decides the order of items inside each IsActiveString group.
                view.CustomSort = new NibListItemComparer();
            }
        }

        /// <summary>
        /// Adapts the generic comparer to the non-generic IComparer that CustomSort requires. The
        /// casts throw InvalidCastException if the view ever holds anything other than a
        /// NibListItem.
        /// </summary>
        private class NibListItemComparer : IComparer
        {
            private readonly VibListItemDescendingPrescriptionIssueDateComparer<NibListItem, NibItemInfo> cp = new VibListItemDescendingPrescriptionIssueDateComparer<NibListItem, NibItemInfo>();
            public int Compare(Object x, Object y)
            {
                return cp.Compare((NibListItem)x, (NibListItem)y);
            }
        }
    }

    public class NibListItem : VibListItemBase<NibListItem, NibItemInfo>
    {
        #region Fields

        /// <summary>
        /// Supplied by the owning list and may be null, in which case the ViewLastDispensing
        /// command does nothing.
        /// </summary>
        private readonly Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked;
        /// <summary>
        /// Both Helfo fields are filled only in the constructor, so they reflect the patient's
        /// Helfo applications as they stood when this item was built.
        /// </summary>
        private string helfoStatusFormatted;
        private readonly HelfoApplicationStatus helfoStatus;
        #endregion

        #region Properties

        public ICommand ViewLastDispensing { get { return this.Command.Is(this.OpenLastDispensing); } }      
        public string Status { get { return this.Item.PrescriptionType != null ? this.Item.PrescriptionType.V : string.Empty; } }
        /// <summary>
        /// DateTime.MinValue marks an item with no recorded delivery; LastDispensing and the
        /// delivery-date notifications depend on this flag.
        /// </summary>
        public bool LastDispensingHasValue { get { return this.Item.LastDeliveryDate != DateTime.MinValue; } }
        public string Code { get { return Item.NutritionCode; } }
        public override string Name { get { return this.Item.NutritionName; } }

        public string LongName
        {
            get
            {
                // Looks the item's code up in the reimbursement basis coding system and shows the
                // matching entry's OT text. A code with no match falls back to Name.
                var codedValue =
                    CodingSystems.ReimbursementBasisOfMedicalReasons.All.Where(code => code.V == this.Code)
                    .FirstOrDefault();

                if (codedValue != null)
                {
                    return codedValue.OT;
                }
                else
                {
                    return this.Name;
                }
            }
        }

        public string ReferenceNumber { get { return Item.ReimbursementBasisCode; } }

        public int ReferenceNumberToSort
        {
            get
            {
                // Sort key taken from the text after the last '§' with the dots removed: "§2.5.1"
                // gives "251" and so 251. A code without '§' gives 0, and text after it that is
                // not a valid integer makes int.Parse throw.
                var sep = Item.ReimbursementBasisCode.LastIndexOf('§');
                if (sep < 0) return 0;
                var s = Item.ReimbursementBasisCode.Substring(sep + 1).Replace(".", "");
                return int.Parse(s);
            }
        }
        /// <summary>
        /// Empty when the stop date is still DateTime.MinValue, that is, when no treatment stop has
        /// been set.
        /// </summary>
        public string Discontinued { get { return this.Item.VibItemTreatmentStopDate > DateTime.MinValue ? this.I18N.ShortDate(this.Item.VibItemTreatmentStopDate) : string.Empty; } }
        public string LastChanged { get { return this.I18N.ShortDate(this.Item.PrescriptionIssueDate); } }
        public string ActiveUntil { get { return this.I18N.ShortDate(this.Item.PrescriptionExpires); } }
        public string HelfoStatusFormatted { get { return this.helfoStatusFormatted; } }
        public HelfoApplicationStatus HelfoStatus { get { return this.helfoStatus; } }

        public string LastDispensing
        {
            // Returns null rather than an empty string when there is no delivery; bindings can
            // tell the two cases apart through LastDispensingHasValue.
            get { return this.LastDispensingHasValue ? this.I18N.ShortDate(this.Item.LastDeliveryDate) : null; }
        }

        public string OwnPrescription
        {
            get
            {
                // Yes only when the current user has a non-empty HprId equal to the item's. A
                // missing context or user, or an empty id, gives No, so two empty ids never count
                // as a match.
                return this.context?.User != null &&
                       !string.IsNullOrEmpty(this.context.User.HprId) &&
                       this.context.User.HprId == this.Item.HprId
                    ? this.I18N.UiYes
                    : this.I18N.UiNo;
            }
        }
        
        #endregion

        #region Constructors

        public NibListItem(VibItemInfoBase itemInfo, IContext context,
            Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked, IClock clock,
            IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege,
            IDraftChainTextProvider draftChainTextProvider)
            : base(itemInfo, clock, context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            this.whenLastDispensingClicked = whenLastDispensingClicked;

            // context and context.Patient must be non-null here, since both are dereferenced
            // without a check.
            var helfoApps = new HelfoApplicationsViewer(context.Patient.HelfoApplication, clock);
            // The cast on null selects the overload whose second parameter is a CodedValue. Item1
            // of the result is the status; the application in Item2 is not used by this class.
            var status = helfoApps.GetHelfoStatusForNutrition(this.Code, (CodedValue)null);
            this.helfoStatusFormatted = this.FormatHelfoStatus(status);
            this.helfoStatus = status.Item1;
        }

        /// <summary>
        /// Only the four listed statuses get a text, with WaitingForReply shown as the "sent" text.
        /// Every other status value yields an empty string.
        /// </summary>
        private string FormatHelfoStatus(Tuple<HelfoApplicationStatus, HelfoApplication> helfoAppStatus)
        {
            switch (helfoAppStatus.Item1)
            {
                case HelfoApplicationStatus.Granted:
                    return this.I18N.S01To05HelfoStatusGranted;
                case HelfoApplicationStatus.WaitingForReply:
                    return this.I18N.S01To05HelfoStatusSent;
                case HelfoApplicationStatus.Rejected:
                    return this.I18N.S01To05HelfoStatusRejected;
                case HelfoApplicationStatus.Draft:
                    return this.I18N.S01To05HelfoStatusDraft;
                default:
                    return string.Empty;
            }
        }

        #endregion

        public bool IsMerged
        {
            get { return Item.IsMerged; }
        }

        public string ItemSourceString
        {
            get
            {
                // Checks run top to bottom and the first match wins. An item with InVib set
                // therefore reports the Vib source whatever its ItemSource, and the FromM25 and
                // FromNonPaperM8 tests take precedence over the plain source comparisons below.
                if (this.Item.InVib)
                {
                    return this.I18N.S01To05SourceIsVib;
                }
                else if (CodingSystems.ItemSource.FromM25(this.Item.ItemSource))
                {
                    return this.I18N.S01To05SourceIsPll;
                }
                else if (CodingSystems.ItemSource.FromNonPaperM8(this.Item.ItemSource))
                {
                    return this.I18N.S01To05SourceIsDelviered;
                }
                else if (this.Item.ItemSource == CodingSystems.ItemSource.Rf || 
                         this.Item.ItemSource == CodingSystems.ItemSource.M25 ||
                         this.Item.ItemSource == CodingSystems.ItemSource.M25FromRf)
                {
                    return this.I18N.S01To05SourceIsRf;
                }
                else if (this.Item.ItemSource == CodingSystems.ItemSource.Kj || this.Item.ItemSource == CodingSystems.ItemSource.M25FromKj)
                {
                    return this.I18N.S01To05SourceIsKj;
                }
                else if (this.Item.ItemSource == CodingSystems.ItemSource.Epj)
                {
                    return this.I18N.S01To05SourceIsEpj;
                }
                else
                {
                    return this.I18N.S01To05SourceIsUnknown;
                }
            }
        }

        /// <summary>
        /// Stores the new details on the wrapped item first, then notifies, so bindings re-read the
        /// updated last-delivery date and its flag.
        /// </summary>
        public override void NewDeliveryDetails(IList<DeliveryDetail> details, bool? isDetailComplete)
        {
            Item.NewDeliveryDetails(details, isDetailComplete);
            this.RaiseDeliveryDateChanged();
        }

        #region Private methods

        private void OpenLastDispensing()
        {
            // With no callback the command is a no-op.
            if (this.whenLastDispensingClicked != null)
            {
                // The node list is passed as null. The final argument is true only when
                // IsProposedToSeponateOrDraft is false, the state is not NotInRf, a user and
                // patient are present, and CanSendM97ForItem allows it. Because && short-circuits,
                // the privilege check runs only once the earlier tests pass.
                var result =
                    whenLastDispensingClicked(
                        Id, PrescriptionId, this.context.Patient.Id, null, !this.IsProposedToSeponateOrDraft && Item.VibItemState != VibItemStates.NotInRf &&
                                                                           this.context != null && this.context.User != null && this.context.Patient != null &&
                                                                           this.checkUserPrivilege.CanSendM97ForItem(
                                                                               this.context.User,
                                                                               this.context.Patient?.LimitedInfo,
                                                                               Item.ItemSource, Item.VibItemState,
                                                                               Item.AtcCode, Item.HasRefusjon, Item.RequiresDrugAuthorization, Item.HprId,
                                                                               Item.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription,
                                                                               Item.WillNotBeUpdatedByRfLookup));
                // A null result leaves the stored delivery date and the bindings untouched.
                if (result.HasValue)
                {
                    Item.LastDeliveryDate = (DateTime)result;
                    this.RaiseDeliveryDateChanged();
                }
            }
        }

        /// <summary>
        /// LastDispensing is derived from LastDispensingHasValue and LastDeliveryDate, so both
        /// names must be raised whenever the date changes.
        /// </summary>
        private void RaiseDeliveryDateChanged()
        {
            this.RaisePropertyChanged(x => x.LastDispensingHasValue);
            this.RaisePropertyChanged(x => x.LastDispensing);
        }
        #endregion

        public string DraftChangesControlTitleColor => "White";
        public string DiscardedText { get { return this.I18N.S02DiscardTopText; } }
    }
}
