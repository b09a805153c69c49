/*
 * Builds the list view model for a patient's Fib items. The FibList constructor stores the
 * context, wraps each FibItemInfo in a FibListItem and adds the items ordered by IsActiveString.
 * It then groups and custom-sorts the collection view when one is available. Each FibListItem
 * receives the list's I18N properties and the whenLastDispensingClicked callback, and turns its
 * FibItemInfo into display strings for the bindings. Running ViewLastDispensing calls the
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

namespace FM.Client.ViewModel.HelperClasses.S03
{
    public class FibList : VibListBase<FibList, FibListItem, FibItemInfo>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FM.Client.ViewModel.HelperClasses.S03.FibList"/> class.
        /// </summary>
        /// <param name="fibItems">Fib items.</param>
        /// <param name="whenLastDispensingClicked"></param>
        public FibList(IEnumerable<FibItemInfo> fibItems,
            Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked, IClock clock, IContext context, IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege,
            IDraftChainTextProvider draftChainTextProvider)
        {
            // Context must be assigned first: the Select lambda reads Context when ToList runs, so
            // each item receives the context passed in here.
            Context = context;
            var items = fibItems
                .Select(fibItem =>
                    new FibListItem(
                        fibItem, this.I18N, Context, whenLastDispensingClicked, clock,
                        rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider))
                .ToList();

            // Adding in IsActiveString order keeps items with the same string together even when
            // no grouped view is set up below.
            items
                .OrderBy(x => x.IsActiveString)
                .ToList().ForEach(Add);
            var view = this.GetListCollectionView;
            // Grouping and sorting apply only when a collection view with GroupDescriptions
            // exists; otherwise the insertion order stands.
            if (view?.GroupDescriptions != null)
            {
                view.GroupDescriptions.Add(new PropertyGroupDescription("IsActiveString"));
                // CustomSort replaces any SortDescriptions of the ListCollectionView, so this
                // comparer orders the items inside each IsActiveString group.
                view.CustomSort = new FibListItemComparer();
            }
        }

        /// <summary>
        /// Wraps the generic comparer for the non-generic IComparer interface. The casts throw if
        /// the view holds anything other than a FibListItem.
        /// </summary>
        private class FibListItemComparer : IComparer
        {
            private readonly VibListItemDescendingPrescriptionIssueDateComparer<FibListItem, FibItemInfo> cp = new VibListItemDescendingPrescriptionIssueDateComparer<FibListItem, FibItemInfo>();
            public int Compare(Object x, Object y)
            {
                return cp.Compare((FibListItem)x, (FibListItem)y);
            }
        }
    }

    public class FibListItem : VibListItemBase<FibListItem, FibItemInfo>
    {
        #region Fields

        /// <summary>
        /// The I18N properties handed in by the owning list. LastChanged, ActiveUntil,
        /// LastDispensing and OwnPrescription format with this field, while Discontinued,
        /// ItemSourceString and DiscardedText use the inherited I18N.
        /// </summary>
        private readonly I18NProperties i18N;
        /// <summary>
        /// May be null, in which case ViewLastDispensing does nothing.
        /// </summary>
        private readonly Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked;

        #endregion

        #region Properties

        public ICommand ViewLastDispensing { get { return this.Command.Is(this.OpenLastDispensing); } }      
        public string Status { get { return this.Item.PrescriptionType != null ? this.Item.PrescriptionType.V : string.Empty; } }
        /// <summary>
        /// DateTime.MinValue stands for "no delivery recorded" and gates LastDispensing.
        /// </summary>
        public bool LastDispensingHasValue { get { return this.Item.LastDeliveryDate != DateTime.MinValue; } }
        public string Code { get { return Item.MedDisposableCode; } }
        public override string Name { get { return this.Item.MedDisposableName; } }

        public string LongName
        {
            get
            {
                // Shows the OT text of the reimbursement basis entry whose V equals the
                // disposable's code, or Name when there is no such entry.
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
                // Sort key from the digits after the last '§', with dots removed: "§12" gives 12
                // and "§3.1" gives 31. No '§' gives 0, while non-numeric text after it makes
                // int.Parse throw.
                var sep = Item.ReimbursementBasisCode.LastIndexOf('§');
                if (sep < 0) return 0;
                var s = Item.ReimbursementBasisCode.Substring(sep + 1).Replace(".", "");
                return int.Parse(s);
            }
        }

        /// <summary>
        /// Empty while the stop date is DateTime.MinValue.
        /// </summary>
        public string Discontinued { get { return this.Item.VibItemTreatmentStopDate > DateTime.MinValue ? this.I18N.ShortDate(this.Item.VibItemTreatmentStopDate) : string.Empty; } }
        public string LastChanged { get { return this.i18N.ShortDate(this.Item.PrescriptionIssueDate); } }
        public string ActiveUntil { get { return this.i18N.ShortDate(this.Item.PrescriptionExpires); } }

        public string LastDispensing
        {
            // Returns null, not an empty string, when no delivery is recorded.
            get { return this.LastDispensingHasValue ? this.i18N.ShortDate(this.Item.LastDeliveryDate) : null; }
        }

        public string OwnPrescription
        {
            get
            {
                // Yes only when the current user's HprId is non-empty and equal to the item's
                // HprId. A null context or user, or an empty id, gives No.
                return this.context?.User != null &&
                       !string.IsNullOrEmpty(this.context.User.HprId) &&
                       this.context.User.HprId == this.Item.HprId
                    ? this.i18N.UiYes
                    : this.i18N.UiNo;
            }
        }
        
        #endregion

        #region Constructors

        public FibListItem(VibItemInfoBase itemInfo, I18NProperties i18N, IContext context,
            Func<Guid, string, Guid, List<PrescriptionNode>, bool, DateTime?> whenLastDispensingClicked, IClock clock,
            IRfStatusInformationProvider rfStatusInformationProvider, ICheckUserPrivilege checkUserPrivilege,
            IDraftChainTextProvider draftChainTextProvider)
            : base(itemInfo, clock, context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            this.i18N = i18N;   
            this.whenLastDispensingClicked = whenLastDispensingClicked;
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
                // The first matching branch wins, so InVib overrides any ItemSource, and the
                // FromM25 and FromNonPaperM8 tests are tried before the plain source comparisons.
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

        public override void NewDeliveryDetails(IList<DeliveryDetail> details, bool? isDetailComplete)
        {
            // Updates the wrapped item before notifying, so the refreshed bindings see the new
            // delivery date.
            Item.NewDeliveryDetails(details, isDetailComplete);
            RaiseDeliveryDateChanged();
        }

        #region Private methods

        private void OpenLastDispensing()
        {
            // Without a callback, nothing happens.
            if (this.whenLastDispensingClicked != null)
            {
                // Passes the item and prescription ids, the patient id and a null node list. The
                // last flag is true only if the item is not IsProposedToSeponateOrDraft, is not
                // NotInRf, has a user and patient in context, and passes CanSendM97ForItem, which
                // is evaluated last.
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
                // Only a returned date is stored; null leaves the item as it was.
                if (result.HasValue)
                {
                    Item.LastDeliveryDate = (DateTime)result;
                    this.RaiseDeliveryDateChanged();
                }
            }
        }

        /// <summary>
        /// Both properties depend on LastDeliveryDate, so each is raised after the date changes.
        /// </summary>
        private void RaiseDeliveryDateChanged()
        {
            this.RaisePropertyChanged(x => x.LastDispensingHasValue);
            this.RaisePropertyChanged(x => x.LastDispensing);
        }
        #endregion

        public string DraftChangesControlTitleColor => "White";
        public string DiscardedText { get { return this.I18N.S03DraftDiscardTopText; } }
    }
}
