/*
 * Wraps one SamstemmingItem for a bound view, exposing its data as pass-through properties,
 * derived texts and tooltips, plus flags that say which actions and undo actions are offered. The
 * constructor runs setup in a fixed order: it wraps the previous item recursively, sets
 * IsHistoryItem, gets the RF status icon and tooltip from the injected status provider through
 * SetItemState, derives IsEnabled and the discharge stop flag, builds the history list as further
 * viewers, and copies interaction warnings from the item's lib info. Action commands do no work of
 * their own. Each one raises PropertyChanged with an action name such as "Stopping", which any
 * PropertyChanged subscriber can react to. Setters also raise change notifications for the texts
 * that are derived from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Most data lives in the wrapped item and is read through on every get. View-only state such
    /// as visibility, history expansion and the action and undo flags lives in the fields below,
    /// and each setter raises PropertyChanged so bindings refresh.
    /// </summary>
    public class SamstemmingItemViewer : INotifyPropertyChanged
    {
        /// <summary>
        /// The wrapped item may be null: most getters guard against null and fall back to null,
        /// false or an empty string. The write-through setters, CleanPrescriptionNode and
        /// GetStopItem dereference it directly, so they expect an item to be present.
        /// </summary>
        private readonly SamstemmingItem item;
        /// <summary>
        /// Built in the constructor from item.PreviousItem, so a whole chain of previous items
        /// becomes a chain of viewers. It is null when there is no previous item, and DraftText
        /// checks it to choose the draft text for a draft that has a predecessor.
        /// </summary>
        private readonly SamstemmingItemViewer previousItem;
        private readonly IRfStatusInformationProvider rfStatusInformationProvider;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IClock clock;
        private readonly ICodingSystems codingSystems;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        /// <summary>
        /// Passed unchanged to every previous-item and history viewer. It gates
        /// IsStoppedDuringDischarge and DischargeText.
        /// </summary>
        private readonly bool hasPatientDischarge;

        private bool forceVisibility;
        /// <summary>
        /// When this is blank, ActionPerformedBy falls back to item.ProposedBy.
        /// </summary>
        private string actionPerformedBy;
        private RfStatusIcon rfStatus;
        private string rfStatusTooltip;
        private bool detailsVisible;
        private bool detailsAlwaysVisible;
        private bool historyIsExpanded;
        private string historyTooltip;
        private bool isHistoryItem;
        private bool isChanged;
        private bool canStop;
        private bool canUndoStop;
        private bool canRecall;
        private bool canUndoRecall;
        private bool canAdd;
        private bool canUndoAdd;
        private bool canUpdate;
        private bool canUndoUpdate;
        private bool canUndoAccept;
        private bool canUndoReject;
        private bool canUndoRejectCreateResept;
        private bool canUndoRenew;
        private bool canUndoNew;
        private bool canLink;
        private bool canUndoLink;
        private bool canUndoDraft;
        private bool canUndoAddUpdate;
        private bool isEnabled;
        private bool onlyLocalIsStoppedMatch;
        private bool isStoppedDuringDischarge;
        private string stoppedToolTip;
        private bool canAccept;
        private bool canReject;
        private bool needsHandling;
        private bool canUndoRemove;
        private bool canAcceptCreateResept;
        private bool canRejectCreateResept;
        private bool canAcceptRenewResept;
        /// <summary>
        /// Exposes the shared localized-string instance so bindings can reach the texts directly.
        /// </summary>
        public I18NProperties I18N => I18NProperties.Instance;

        /// <summary>
        /// Convenience overload that chains to the main constructor with isReadOnly set to false.
        /// </summary>
        public SamstemmingItemViewer(SamstemmingItem item, IRfStatusInformationProvider rfStatusInformationProvider, ICaveTooltipDecorator caveTooltipDecorator, IClock clock, ICodingSystems codingSystems, IDraftChainTextProvider draftChainTextProvider, bool isHistoryItem, bool hasPatientDischarge)
            : this(item, false, rfStatusInformationProvider, caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, isHistoryItem, hasPatientDischarge)
        {
        }

        /// <summary>
        /// The order of steps matters here. IsHistoryItem must be set before SetItemState, because
        /// SetItemState reads it when choosing the displayed state for external draft recalls.
        /// History and warnings are filled last, once the status and the enabled state are known.
        /// </summary>
        public SamstemmingItemViewer(SamstemmingItem item, bool isReadOnly, IRfStatusInformationProvider rfStatusInformationProvider, ICaveTooltipDecorator caveTooltipDecorator, IClock clock, ICodingSystems codingSystems, IDraftChainTextProvider draftChainTextProvider, bool isHistoryItem, bool hasPatientDischarge)
        {
            this.item = item;
            this.clock = clock;
            this.codingSystems = codingSystems;
            // This recursion builds viewers for every link in the PreviousItem chain. The previous
            // viewers are never read-only, but they inherit this viewer's history flag and
            // discharge flag.
            previousItem = item?.PreviousItem != null ? new SamstemmingItemViewer(item.PreviousItem, false, rfStatusInformationProvider, caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, isHistoryItem, hasPatientDischarge) : null;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.draftChainTextProvider = draftChainTextProvider;
            this.hasPatientDischarge = hasPatientDischarge;
            
            IsHistoryItem = isHistoryItem;

            // Called with no state argument, so the item's own CurrentVibItemState is kept and
            // only the icon and tooltip are computed.
            SetItemState();
            
            IsReadOnly = isReadOnly;
            // Because && binds tighter than ||, the inner test reads as (stopped and not proposed
            // to stop) or read-only. The viewer is disabled when the kur has expired, the item was
            // auto-stopped, or that inner test holds, unless it is a history item. For example, a
            // read-only viewer built from ImmediateHistory stays enabled because IsHistoryItem is
            // true.
            IsEnabled = !(IsExpiredKur || AutoStopped || (!IsNotStopped && !IsProposedToSeponate || isReadOnly)) || IsHistoryItem;

            // True only when a discharge is in progress and the doctor stopped this item during
            // it.
            IsStoppedDuringDischarge = hasPatientDischarge && item != null && item.DischargeState == DischargeState.StoppedByDoctor;

            // Each history entry becomes a full viewer that runs this same constructor, so nested
            // histories are expanded recursively as well.
            HandleHistoryItems();
            SetInteractionWarningStatus(item);
        }

        /// <summary>
        /// Copies the interaction and warning flags from the item's lib info. When there is no item
        /// or no lib info, the flags keep their false defaults and DoubleMedicationToolTip stays
        /// null.
        /// </summary>
        private void SetInteractionWarningStatus(SamstemmingItem samstemmingItem)
        {
            // The as operator binds tighter than ??, so local lib info is preferred. The external
            // vib item is used only when it is actually a LibItemInfo; any other type casts to
            // null.
            var libItemInfo = samstemmingItem?.LocalLibItemInfo ?? samstemmingItem?.ExternalVibItem as LibItemInfo;

            if (samstemmingItem != null && libItemInfo != null)
            {
                InteractionsUnknown = libItemInfo.InteractionsUnknown;
                InteractionsUnknownPreparationItems = libItemInfo.InteractionsUnknownPreparationItems;
                HasGreenInteraction = libItemInfo.HasGreenInteraction;
                HasOrangeInteraction = libItemInfo.HasOrangeInteraction;
                HasRedInteraction = libItemInfo.HasRedInteraction;
                HasDoubleMedicationWarning = libItemInfo.HasDoubleMedicationWarning;
                HasSlvWarning = libItemInfo.HasSlvWarning;
                // When an ATC level is known, the tooltip names that level; otherwise the generic
                // double-medication text is used.
                DoubleMedicationToolTip = libItemInfo.AtcLevelForDoubleMedicationTooltip.HasValue
                    ? I18N.S01To05DoubleMedicationOnAtcTooltip(libItemInfo.AtcLevelForDoubleMedicationTooltip)
                    : I18N.S01To05DoubleMedicationNonOnAtcTooltip;
            }
        }

        /// <summary>
        /// Merges two sources into one HistoryItems list. ImmediateHistory entries become read-only
        /// viewers, and HistoryItems entries whose InternalId is not already in ImmediateHistory
        /// become editable viewers. Both kinds are marked as history. The list is replaced only
        /// when at least one source has entries, and the tooltip is refreshed at the end.
        /// </summary>
        public void HandleHistoryItems()
        {
            // Starts collapsed so that only the checks below can expand the history.
            HistoryIsExpanded = false;

            if (item?.ImmediateHistory != null && item.ImmediateHistory.Count > 0)
            {
                HistoryItems = new System.Collections.ObjectModel.ObservableCollection<SamstemmingItemViewer>();

                foreach (var historyItem in item.ImmediateHistory)
                {
                    HistoryItems.Add(new SamstemmingItemViewer(historyItem, true, rfStatusInformationProvider,
                        caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, true, hasPatientDischarge));
                }

                // Because && binds tighter than ||, this expands the history when any entry is
                // Ekspederbar in RF, or when an entry comes from M25 and is Tilbakekalt or
                // UnderEkspedering.
                HistoryIsExpanded = HistoryItems.Any(x =>
                    x.Item.StateInRf == ReseptStatus.Ekspederbar ||
                    x.Item.FromM25 && (x.Item.StateInRf == ReseptStatus.Tilbakekalt ||
                                       x.Item.StateInRf == ReseptStatus.UnderEkspedering));
            }

            if (item?.HistoryItems != null && item.HistoryItems.Any())
            {
                // This keeps the collection built from immediate history so both sources end up in
                // one list. If there was no immediate history, a new list is started.
                HistoryItems = item.ImmediateHistory != null && item.ImmediateHistory.Count > 0
                    ? HistoryItems
                    : new System.Collections.ObjectModel.ObservableCollection<SamstemmingItemViewer>();

                foreach (var historyItem in item.HistoryItems)
                {
                    // Entries already shown from ImmediateHistory are skipped by InternalId. For
                    // example, with immediate ids A and B and history ids A and C, only C is
                    // added, which gives the list A, B, C.
                    var hasHistoryItem = item.ImmediateHistory?.Any(h => h.InternalId == historyItem.InternalId) ?? false;

                    if (!hasHistoryItem)
                    {
                        // Unlike immediate-history viewers, these are created with isReadOnly
                        // false. They are still enabled, because history items are always enabled.
                        HistoryItems.Add(new SamstemmingItemViewer(historyItem, false, rfStatusInformationProvider,
                            caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, true, hasPatientDischarge));
                    }
                }

                // The | keeps an expansion already found from immediate history. The check then
                // runs again over the combined list, so expansion can also come from the entries
                // just added.
                HistoryIsExpanded = HistoryIsExpanded | HistoryItems.Any(x =>
                                        x.Item.StateInRf == ReseptStatus.Ekspederbar ||
                                        x.Item.FromM25 && (x.Item.StateInRf == ReseptStatus.Tilbakekalt ||
                                            x.Item.StateInRf == ReseptStatus.UnderEkspedering));
            }

            // Runs after expansion is final, so the tooltip matches the state that is shown.
            SetHistoryTooltip();
        }

        /// <summary>
        /// Rewrites the wrapped item's InternalId and drops its prescription node. It raises no
        /// change notification and requires a non-null item.
        /// </summary>
        public void CleanPrescriptionNode(Guid internalId)
        {
            item.InternalId = internalId;
            item.PrescriptionNode = null;
        }

        /// <summary>
        /// Returns null when there is no history. Otherwise it picks the hide text or the show text
        /// from the current expansion state, which is why ToggleHistory calls it after flipping.
        /// </summary>
        public void SetHistoryTooltip()
        {
            HistoryTooltip = HistoryItems != null && HistoryItems.Any() ? (HistoryIsExpanded ? I18N.S09HideHistoryToolTip : I18N.S09HistoryToolTip) : null;
        }

        /// <summary>
        /// Builds a StopItem only for a local item that can be stopped or is proposed to stop, has
        /// a non-empty InternalId and has a CreateDate. Any other item yields null. The owner role,
        /// draft state and prescriber name are read from LocalLibItemInfo.
        /// </summary>
        public StopItem GetStopItem(DateTime date, bool recallOptional = false)
        {
            if (!item.IsExternal &&
                (item.CanStop || item.IsProposedToSeponate) &&
                item.InternalId != null &&
                item.InternalId != Guid.Empty &&
                item.CreateDate != null)
            {
                // With no treatment stop, the comment becomes an empty string and the reason
                // becomes null.
                var comment = item.TreatmentStop != null ? item.TreatmentStop.Comment : string.Empty;
                var reason = item.TreatmentStop?.Reason;
                // The flag after the date is true only when the item is not proposed to stop and
                // recallOptional is false. For example, GetStopItem(d, true) passes false. The
                // draft-import flag is derived from the item's state, draft state and type.
                return new StopItem(item.InternalId.Value, item.Name, item.CanRecall, item.CreateDate.Value,
                    item.FromM25, comment, reason, date, !IsProposedToSeponate && !recallOptional, item.Atc,
                    item.HasRefusjon, item.RequiresDrugAuthorization, item.ReseptId, item.LocalLibItemInfo.PrescriptionOwnerUserRole, item.LocalLibItemInfo.CurrentDraftState, item.LocalLibItemInfo.Prescriber.Name, VibItemStates.IsDraftImport(item.CurrentVibItemState, item.DraftState, item.Type), item.IsDraft);
            }

            return null;
        }

        /// <summary>
        /// These pass-through getters return null or false when no item is wrapped.
        /// </summary>
        public string ReseptId => item?.ReseptId;
        public string Name => item?.Name;
        public string Dssn => item?.Dssn;
        public string Bruksomrade => item?.Bruksomrade;
        public string Refusjon => item?.Refusjon;
        public bool IsExternal => item != null && item.IsExternal;
        public SamstemmingItemViewer PreviousItem => previousItem;
        public string PackageInformationDetails => item?.PackageInformationDetails;
        public string Reit => item?.Reit;
        /// <summary>
        /// Formatted as a localized short date, or null when no prescribed date is known.
        /// </summary>
        public string PrescribedDate => item?.PrescribedDate != null ? I18N.ShortDate(item.PrescribedDate.Value) : null;

        public IList<DeliverySummaryInfo> DeliverySummaryInfo => item?.DeliverySummaryInfo;
        public System.Collections.Generic.IList<PrescriptionQuestion> PrescriptionQuestions => item?.PrescriptionQuestions;
        public System.Collections.Generic.IList<PrescriptionQuestion> MessageFromDoctor => item?.MessageFromDoctor;
        public CodedString CurrentVibItemState => item?.CurrentVibItemState;
        public CodedString Type => item?.Type;
        public RfIdHistoryInfo RfIdHistoryInfo => item?.RfIdHistoryInfo;

        /// <summary>
        /// Writes through to the item and also raises DraftText, because that text has a branch for
        /// items proposed to stop.
        /// </summary>
        public bool IsProposedToSeponate
        {
            get
            {
                return item != null && item.IsProposedToSeponate;
            }
            set
            {
                item.IsProposedToSeponate = value;
                OnPropertyChanged(nameof(IsProposedToSeponate));
                OnPropertyChanged(nameof(DraftText));
            }
        }

        /// <summary>
        /// Writes through to the item and raises DraftText, whose recall branch depends on this
        /// flag.
        /// </summary>
        public bool IsDraftRecall
        {
            get { return item != null && item.IsDraftRecall; }
            set
            {
                item.IsDraftRecall = value;
                OnPropertyChanged(nameof(IsDraftRecall));
                OnPropertyChanged(nameof(DraftText));
            }
        }

        public string ActiveIngredient => item?.ActiveIngredient;
        public string Atc => item?.Atc;
        public bool IsExpiredKur => item != null && item.IsExpired;
        public TreatmentStop TreatmentStop => item?.TreatmentStop;
        public bool FromM96 => item != null && item.FromM96;
        public LibItemInfo LibItemInfo => item?.LocalLibItemInfo;
        public PrescriptionNode PrescriptionNode => item?.PrescriptionNode;
        /// <summary>
        /// True only when the external vib item is a LibItemInfo flagged as free text.
        /// </summary>
        public bool IsExternalFreetext => item?.ExternalVibItem is LibItemInfo && (item.ExternalVibItem as LibItemInfo).IsFreeText;

        /// <summary>
        /// Raises DiscardedText along with the flag, because that text is derived from it.
        /// </summary>
        public bool IsDiscarded
        {
            get
            {
                return item != null && item.IsDiscarded;
            }
            set
            {
                item.IsDiscarded = value;
                OnPropertyChanged(nameof(IsDiscarded));
                OnPropertyChanged(nameof(DiscardedText));
            }
        }

        public bool IsRemoved
        {
            get
            {
                return item != null && item.IsRemoved;
            }
            set
            {
                item.IsRemoved = value;
                OnPropertyChanged(nameof(IsRemoved));
            }
        }

        public string DiscardComment
        {
            get
            {
                return item?.DiscardComment;
            }
        }

        public string PrescriptionOwnerUserRole
        {
            get
            {
                return item?.PrescriptionOwnerUserRole;
            }
        }

        /// <summary>
        /// A view-only flag kept on the viewer, not on the item.
        /// </summary>
        public bool ForceVisibility
        {
            get
            {
                return forceVisibility;
            }
            set
            {
                forceVisibility = value;
                OnPropertyChanged(nameof(ForceVisibility));
            }
        }

        /// <summary>
        /// Returns an empty string for drafts or when no item is wrapped. It uses PrescribedBy, or
        /// falls back to ProposedBy unless the item is a draft import, then prefixes the result
        /// with the signed-by label when HasSignedM1 is set and with the prescribed-by label
        /// otherwise.
        /// </summary>
        public string PrescribedBy
        {
            get
            {
                var prescribedText = string.Empty;
                if (item != null && !IsDraft)
                {
                    // For example, a blank PrescribedBy with ProposedBy set on a non-import item
                    // shows the proposer's name. The same item as a draft import shows nothing.
                    prescribedText = string.IsNullOrWhiteSpace(item.PrescribedBy) ? (!IsDraftImport ? item.ProposedBy : string.Empty) : item.PrescribedBy;
                    if (!string.IsNullOrEmpty(prescribedText))
                    {
                        var prescribedString = I18N.S09LibDetailPrescribedBy;
                        if (item.HasSignedM1)
                        {
                            prescribedString = I18N.S09LibDetailSignedBy;
                        }
                        prescribedText = $"{prescribedString} {prescribedText}";
                    }
                }

                return prescribedText;
            }
        }

        /// <summary>
        /// The setter raises only DraftText, because the draft texts embed this name.
        /// </summary>
        public string ActionPerformedBy
        {
            get
            {
                return string.IsNullOrWhiteSpace(actionPerformedBy) ? Item.ProposedBy : actionPerformedBy;
            }
            set
            {
                actionPerformedBy = value;
                OnPropertyChanged(nameof(DraftText));
            }
        }

        /// <summary>
        /// True if any cave item exists or any of the interaction or warning flags is set.
        /// </summary>
        public bool HasWarnings => HasCave || HasRedInteraction || HasOrangeInteraction || HasGreenInteraction ||
                                   InteractionsUnknown || InteractionsUnknownPreparationItems || HasDoubleMedicationWarning || HasSlvWarning;

        public bool HasCave => CaveItems != null && CaveItems.Any();
        /// <summary>
        /// These warning flags are plain auto-properties with no change notification. The
        /// constructor fills them through SetInteractionWarningStatus.
        /// </summary>
        public bool InteractionsUnknown { get; set; }
        public bool InteractionsUnknownPreparationItems { get; set; }
        public bool HasGreenInteraction { get; set; }
        public bool HasOrangeInteraction { get; set; }
        public bool HasRedInteraction { get; set; }
        public bool HasDoubleMedicationWarning { get; set; }
        public bool HasSlvWarning { get; set; }
        public string DoubleMedicationToolTip { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? LastEditBy { get; set; }
        /// <summary>
        /// Stays null when neither history source has entries, so HasHistoryItems and
        /// SetHistoryTooltip check for null.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<SamstemmingItemViewer> HistoryItems { get; set; }

        public string HasMismatchedDosingText => item != null && item.HasMismatchedDosing ? I18N.S09HasMismatchedDosingText : null;

        /// <summary>
        /// The first matching branch wins, in this order: import draft chain, draft with a previous
        /// item, new draft, draft import, proposed stop, draft recall, then a local-versus-public
        /// difference. Anything else returns null.
        /// </summary>
        public string DraftText
        {
            get
            {
                // Because && binds tighter than ||, external items get no text unless they are
                // draft recalls. An external draft recall passes this check and, if it is not a
                // draft, reaches the recall branch.
                if (item == null || item.IsExternal && !item.IsDraftRecall)
                {
                    return null;
                }

                // Draft chains from import take their guidance text from the injected provider
                // instead of a localized string.
                if (IsDraftChainFromImport)
                {
                    return draftChainTextProvider.GetGuidanceTextForDraftChains(Item.LocalLibItemInfo);
                }

                if (IsDraft && previousItem != null)
                {
                    return I18N.S09DraftPreviousItemDraftText(ActionPerformedBy);
                }

                if (IsDraft)
                {
                    return I18N.S09DraftTextNew(ActionPerformedBy);
                }

                if (IsDraftImport)
                {
                    return I18N.S09DraftTextNewImported(ActionPerformedBy);
                }

                if (item.IsProposedToSeponate)
                {
                    return I18N.S09DraftTextProposedToStop(ActionPerformedBy);
                }

                if (item.IsDraftRecall)
                {
                    // Prefers the full name of the person who proposed the recall, and falls back
                    // to ActionPerformedBy.
                    return I18N.S09DraftTextProposedToRecall(item.RecallProposedBy?.FullName ?? ActionPerformedBy);
                }

                // Guidance is shown only when a local-versus-public diff exists and it reports
                // changes.
                if (Item.LocalLibItemInfo?.LocalPublicDiff != null && !Item.LocalLibItemInfo.LocalPublicDiff.NoChanges)
                {
                    return I18N.S09PublicVsLocalGuidanceText;
                }
                
                return null;
            }
        }

        /// <summary>
        /// Text appears only while the item is in M1Pending or M1Failed. An item with no previous
        /// item gets the new-prescription text, and one with a previous item gets the renewal text.
        /// </summary>
        public string UnsentToRfText
        {
            get
            {
                string unsentToRfText = null;
                if (item != null && (item.CurrentVibItemState == VibItemStates.M1Pending || item.CurrentVibItemState == VibItemStates.M1Failed))
                {
                    unsentToRfText = item.PreviousItem == null ?
                        I18N.S09NewUnsentToRfText(ActionPerformedBy) :
                        I18N.S09RenewalUnsentToRfText(ActionPerformedBy);
                }
                return unsentToRfText;
            }
        }
        
        /// <summary>
        /// Shown only for external free-text items that can still be added or linked.
        /// </summary>
        public string FreetextText => IsExternalFreetext && (Item.CanAdd || Item.CanLink) ? I18N.S01To05FreeTextPrescription : null;
        public string DiscardedText => IsDiscarded ? I18N.S09DiscardedTopText : null;
        public string IsLibToolTip => HasQuestions ? I18N.S09UnansweredQuestionToolTip : null;
        public bool FromM25 => item != null && Item.FromM25;
        public bool ExternalPrescriptionFromM25 => item != null && Item.FromM25 && IsExternal;
        public bool ExternalPrescriptionFromKj => item != null && Item.FromKj && IsExternal;
        public string Bruk => Item?.Bruk;

        /// <summary>
        /// Maps the Bruk codes "F", "B" and "K" to localized texts. Any other value, including
        /// null, falls through to the default and returns an empty string.
        /// </summary>
        public string BrukTooltip
        {
            get
            {
                switch (Bruk)
                {
                    case "F":
                        {
                            return I18N.S01To05LegemiddelbrukFast;
                        }
                    case "B":
                        {
                            return I18N.S01To05LegemiddelbrukVedBehov;
                        }
                    case "K":
                        {
                            return I18N.S01To05LegemiddelbrukKur;
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }


        /// <summary>
        /// Takes the latest delivery from both the summary list and the detail list and shows it as
        /// a short date. With no date at all, it shows the no-delivery text for M96 items or items
        /// InRf or RecalledRf, and an empty string otherwise.
        /// </summary>
        public string LastDeliveryString
        {
            get
            {
                DateTime? deliveryDate = null;
                if (DeliverySummaryInfo != null && DeliverySummaryInfo.Any())
                {
                    deliveryDate = DeliverySummaryInfo.OrderByDescending(x => x.TimeOfLastDelivery).First()
                        .TimeOfLastDelivery;
                }

                if (Item?.DeliveryInfo != null && Item.DeliveryInfo.Any())
                {
                    var deliveryDetailsDate = Item.DeliveryInfo.OrderByDescending(x => x.Date).First().Date;
                    // When both sources have a date, the later one wins by ticks. For example, 100
                    // ticks against 150 ticks gives 150.
                    deliveryDate = deliveryDate.HasValue
                        ? new DateTime(Math.Max(deliveryDate.Value.Ticks, deliveryDetailsDate.Ticks))
                        : deliveryDetailsDate;
                }

                if (deliveryDate.HasValue)
                {
                    // ToShortDateString formats with the current culture.
                    return I18N.S09LastDeliveredDate(deliveryDate.Value.ToShortDateString());
                }

                if (FromM96 || CurrentVibItemState == VibItemStates.InRf || CurrentVibItemState == VibItemStates.RecalledRf)
                {
                    return I18N.S09NoLastDeliveredDate;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Returns null when no decorator was injected; otherwise the decorator combines the cave
        /// items with the fixed tooltip text.
        /// </summary>
        public string CaveToolTip => caveTooltipDecorator?.GenerateCaveTooltip(CaveItems, I18N.UiCaveTooltipFixedText);

        public System.Collections.Generic.IList<CaveResultItem> CaveItems => Item?.CaveItems;
        /// <summary>
        /// Gathers the item's state into a PrescriptionInformation and asks the status provider for
        /// the column icon and tooltip. A non-null state argument overrides the displayed state and
        /// is also written back to the item. Nothing happens when no item is wrapped.
        /// </summary>
        public void SetItemState(CodedString state = null)
        {
            if (item == null)
            {
                return;
            }

            var prescriptionInformation = new PrescriptionInformation();
            // Counts as a PLL registration when the type is not the M25 e-resept type and a LibId
            // exists. A null Type also passes the first test.
            prescriptionInformation.IsPllRegistration = item.Type?.V != CodingSystems.VibItemTypeM25.Eresept.V && item.LibId.HasValue;
            // With no override, an external, non-history draft recall whose state is M5 or M1
            // Pending or Failed is shown as InRf. The item's own state is left unchanged in that
            // case, because the write-back below uses only the override.
            prescriptionInformation.PrescriptionState = state ?? ((IsExternal && !IsHistoryItem && item.IsDraftRecall &&
                (item.CurrentVibItemState == VibItemStates.M5Pending || item.CurrentVibItemState == VibItemStates.M5Failed ||
                item.CurrentVibItemState == VibItemStates.M1Pending || item.CurrentVibItemState == VibItemStates.M1Failed))
                ? VibItemStates.InRf : item.CurrentVibItemState);

            prescriptionInformation.PrescriptionType = item.Type;
            prescriptionInformation.PrescriptionStatusInRf = item.StateInRf;
            // These fields are fixed for this view: an empty error, RF available, RF query allowed
            // and empty recall details.
            prescriptionInformation.ErrorInfo = new ErrorInfo();
            prescriptionInformation.IsRfAvailable = true;
            prescriptionInformation.HasDeliveryRequest = item.DeliverySummaryInfo != null && item.DeliverySummaryInfo.Any();
            prescriptionInformation.RecalledBy = string.Empty;
            prescriptionInformation.RecallReason = string.Empty;
            prescriptionInformation.NotRecalledInRf = item.NotRecalledInRF;
            prescriptionInformation.UserCanQueryRf = true;
            // Staleness is measured from the last full and partial M95 times, the last Kj lookup
            // and the external item, against the injected clock.
            prescriptionInformation.StaleSpan = LastKnownUpdateHelper.StaleSpan(item.LastFullM95Time, item.LastM95Time, item.LastKjLookup, item.ExternalVibItem, clock.Now); 

            // Keeps the item's current state unless an override was given.
            item.CurrentVibItemState = state ?? item.CurrentVibItemState;
            var rfStatusInformation = rfStatusInformationProvider.GetColumnInformation(prescriptionInformation);
            RfStatus = rfStatusInformation.Icon;
            RfStatusTooltip = rfStatusInformation.Tooltip;
        }

        public RfStatusIcon RfStatus
        {
            get
            {
                return rfStatus;
            }
            set
            {
                rfStatus = value;
                OnPropertyChanged(nameof(RfStatus));
            }
        }

        public string RfStatusTooltip
        {
            get
            {
                return rfStatusTooltip;
            }
            set
            {
                rfStatusTooltip = value;
                OnPropertyChanged(nameof(RfStatusTooltip));
            }
        }

        /// <summary>
        /// Both tooltips are computed, so the setters of DetailsVisible and DetailsAlwaysVisible
        /// raise them explicitly.
        /// </summary>
        public string ExpandTooltip => DetailsVisible ? I18N.S09CollapseToolTip : I18N.S09ExpandToolTip;
        public string PushpinTooltip => DetailsAlwaysVisible ? I18N.S09Pushpinned : I18N.S09Pushpin;

        /// <summary>
        /// Hiding the details also clears the pin, through DetailsAlwaysVisible, after the
        /// visibility notifications have been raised.
        /// </summary>
        public bool DetailsVisible
        {
            get
            {
                return detailsVisible;
            }
            set
            {
                detailsVisible = value;
                OnPropertyChanged(nameof(DetailsVisible));
                OnPropertyChanged(nameof(ExpandTooltip));
                if (!detailsVisible)
                {
                    DetailsAlwaysVisible = false;
                }
            }
        }

        /// <summary>
        /// Pinning does not show the details by itself. Only hiding the details changes this flag
        /// from DetailsVisible.
        /// </summary>
        public bool DetailsAlwaysVisible
        {
            get
            {
                return detailsAlwaysVisible;
            }
            set
            {
                detailsAlwaysVisible = value;
                OnPropertyChanged(nameof(DetailsAlwaysVisible));
                OnPropertyChanged(nameof(PushpinTooltip));
            }
        }

        /// <summary>
        /// Computed on each read, with no notification of its own.
        /// </summary>
        public bool HasHistoryItems => HistoryItems != null && HistoryItems.Any();

        public bool HistoryIsExpanded
        {
            get
            {
                return historyIsExpanded;
            }
            set
            {
                historyIsExpanded = value;
                OnPropertyChanged(nameof(HistoryIsExpanded));
            }
        }

        public string HistoryTooltip
        {
            get
            {
                return historyTooltip;
            }
            set
            {
                historyTooltip = value;
                OnPropertyChanged(nameof(HistoryTooltip));
            }
        }
        
        /// <summary>
        /// SetItemState reads this flag, and IsEnabled is forced true when it is set.
        /// </summary>
        public bool IsHistoryItem
        {
            get
            {
                return isHistoryItem;
            }
            set
            {
                isHistoryItem = value;
                OnPropertyChanged(nameof(IsHistoryItem));
            }
        }

        public bool IsChanged
        {
            get
            {
                return isChanged;
            }
            set
            {
                isChanged = value;
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        /// <summary>
        /// Undo is offered while any undo flag is set. CanUndoRejectCreateResept takes part here,
        /// but its setter raises its own name instead of CanUndo.
        /// </summary>
        public bool CanUndo => (
                CanUndoStop ||
                CanUndoAdd ||
                CanUndoRecall ||
                CanUndoUpdate ||
                CanUndoReject ||
                CanUndoAccept ||
                CanUndoLink ||
                CanUndoRenew ||
                CanUndoNew ||
                CanUndoDraft ||
                CanUndoRemove ||
                CanUndoRejectCreateResept ||
                canUndoAddUpdate);

        public bool CanStop
        {
            get
            {
                return canStop;
            }
            set
            {
                canStop = value;
                OnPropertyChanged(nameof(CanStop));
            }
        }

        /// <summary>
        /// Undo setters raise CanUndo, the aggregate that the view binds to, rather than their own
        /// names. The other undo flags below follow the same pattern.
        /// </summary>
        public bool CanUndoStop
        {
            get
            {
                return canUndoStop;
            }
            set
            {
                canUndoStop = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanRecall
        {
            get
            {
                return canRecall;
            }
            set
            {
                canRecall = value;
                OnPropertyChanged(nameof(CanRecall));
            }
        }

        public bool CanUndoRecall
        {
            get
            {
                return canUndoRecall;
            }
            set
            {
                canUndoRecall = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanAdd
        {
            get
            {
                return canAdd;
            }
            set
            {
                canAdd = value;
                OnPropertyChanged(nameof(CanAdd));
            }
        }

        public bool CanUndoAdd
        {
            get
            {
                return canUndoAdd;
            }
            set
            {
                canUndoAdd = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUpdate
        {
            get
            {
                return canUpdate;
            }
            set
            {
                canUpdate = value;
                OnPropertyChanged(nameof(CanUpdate));
            }
        }

        public bool CanUndoUpdate
        {
            get
            {
                return canUndoUpdate;
            }
            set
            {
                canUndoUpdate = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoAccept
        {
            get
            {
                return canUndoAccept;
            }
            set
            {
                canUndoAccept = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoReject
        {
            get
            {
                return canUndoReject;
            }
            set
            {
                canUndoReject = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoRejectCreateResept
        {
            get
            {
                return canUndoRejectCreateResept;
            }
            set
            {
                canUndoRejectCreateResept = value;
                OnPropertyChanged(nameof(CanUndoRejectCreateResept));
            }
        }

        public bool CanUndoRenew
        {
            get
            {
                return canUndoRenew;
            }
            set
            {
                canUndoRenew = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoNew
        {
            get
            {
                return canUndoNew;
            }
            set
            {
                canUndoNew = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanLink
        {
            get
            {
                return canLink;
            }
            set
            {
                canLink = value;
                OnPropertyChanged(nameof(CanLink));
            }
        }

        public bool CanUndoLink
        {
            get
            {
                return canUndoLink;
            }
            set
            {
                canUndoLink = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoDraft
        {
            get
            {
                return canUndoDraft;
            }
            set
            {
                canUndoDraft = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanUndoAddUpdate
        {
            get
            {
                return canUndoAddUpdate;
            }
            set
            {
                canUndoAddUpdate = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        /// <summary>
        /// The initial value is computed once in the constructor; after that, only this setter
        /// changes it.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool OnlyLocalIsStoppedMatch
        {
            get
            {
                return onlyLocalIsStoppedMatch;
            }
            set
            {
                onlyLocalIsStoppedMatch = value;
                OnPropertyChanged(nameof(OnlyLocalIsStoppedMatch));
            }
        }

        /// <summary>
        /// Set once in the constructor from the discharge flag and the item's discharge state.
        /// </summary>
        public bool IsStoppedDuringDischarge
        {
            get
            {
                return isStoppedDuringDischarge;
            }
            set
            {
                isStoppedDuringDischarge = value;
                OnPropertyChanged(nameof(IsStoppedDuringDischarge));
            }
        }

        /// <summary>
        /// Also raises NameToolTip, because that tooltip prefers the stopped text over the name.
        /// </summary>
        public string StoppedToolTip
        {
            get
            {
                return stoppedToolTip;
            }
            set
            {
                stoppedToolTip = value;
                OnPropertyChanged(nameof(StoppedToolTip));
                OnPropertyChanged(nameof(NameToolTip));
            }
        }
        public bool CanAccept
        {
            get
            {
                return canAccept;
            }
            set
            {
                canAccept = value;
                OnPropertyChanged(nameof(CanAccept));
            }
        }

        public bool CanReject
        {
            get
            {
                return canReject;
            }
            set
            {
                canReject = value;
                OnPropertyChanged(nameof(CanReject));
            }
        }

        public bool NeedsHandling
        {
            get
            {
                return needsHandling;
            }
            set
            {
                needsHandling = value;
                OnPropertyChanged(nameof(NeedsHandling));
            }
        }

        public bool CanUndoRemove
        {
            get
            {
                return canUndoRemove;
            }
            set
            {
                canUndoRemove = value;
                OnPropertyChanged(nameof(CanUndo));
            }
        }

        public bool CanAcceptCreateResept
        {
            get
            {
                return canAcceptCreateResept;
            }
            set
            {
                canAcceptCreateResept = value;
                OnPropertyChanged(nameof(CanAcceptCreateResept));
            }
        }

        public bool CanRejectCreateResept
        {
            get
            {
                return canRejectCreateResept;
            }
            set
            {
                canRejectCreateResept = value;
                OnPropertyChanged(nameof(CanRejectCreateResept));
            }
        }

        public bool CanAcceptRenewResept
        {
            get
            {
                return canAcceptRenewResept;
            }
            set
            {
                canAcceptRenewResept = value;
                OnPropertyChanged(nameof(CanAcceptRenewResept));
            }
        }

        public string NameToolTip => GetNameToolTip();

        /// <summary>
        /// Uses the stopped tooltip when one is set, and the item name otherwise.
        /// </summary>
        private string GetNameToolTip()
        {
            return this.StoppedToolTip ?? Item?.Name;
        }

        public bool DeliveriesFound => Item?.DeliverySummaryInfo != null && Item.DeliverySummaryInfo.Any();
        /// <summary>
        /// Questions count only for external items.
        /// </summary>
        public bool HasQuestions => IsExternal && Item?.PrescriptionQuestions != null && Item.PrescriptionQuestions.Any();

        /// <summary>
        /// Like HasQuestions, this counts only for external items; local items always give false.
        /// </summary>
        public bool HasMessageFromDoctor => IsExternal ? Item?.MessageFromDoctor != null && Item.MessageFromDoctor.Any() : false;
        public bool HasQuestionsOrMessageFromDoctor => HasQuestions || HasMessageFromDoctor;
        public bool IsDraft => Item != null && Item.IsDraft;
        public bool IsDraftImport => Item != null && Item.IsDraftImport;
        public bool IsLinkingDraft => Item != null && Item.IsLinkingDraft;
        public bool IsDraftChainFromImport => Item != null && Item.IsDraftChainFromImport;
        /// <summary>
        /// True if the item is any kind of draft or pending proposal: a draft, a draft import,
        /// proposed to stop, or a draft recall.
        /// </summary>
        public bool IsDraftOrProposedToSeponate => IsDraft || IsDraftImport || IsProposedToSeponate || IsDraftRecall;
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public bool IsReadOnly
        {
            get;
            private set;
        }

        /// <summary>
        /// The localized prefix is joined directly to the reason with no separator. A blank reason
        /// yields null.
        /// </summary>
        public string RecallReason => item == null || string.IsNullOrWhiteSpace(item.RecallReason) ? null : $"{I18N.S09RecallReason}{item.RecallReason}";

        public bool IsRegRenewedFromRf => Item != null && Item.IsRegRenewedFromRf;
        /// <summary>
        /// A library difference is hidden while the item is in M5Pending or M5Failed.
        /// </summary>
        public bool IsRfLibItemDifferentFromResept => Item != null && Item.IsRfLibItemDifferentFromResept && CurrentVibItemState != VibItemStates.M5Pending && CurrentVibItemState != VibItemStates.M5Failed;
        public bool IsNotStopped => Item != null && Item.IsNotStopped(clock);
        public bool IsStoppedRfNotRecalled => Item?.IsStoppedRfNotRecalled == true;
        /// <summary>
        /// DateTime.MinValue is treated the same as a missing stop date.
        /// </summary>
        public string StopDateText => Item?.StopDate != null && Item.StopDate != DateTime.MinValue
                ? I18N.S09LibDetailStopDate(Item.StopDate.Value.ToShortDateString())
                : null;

        /// <summary>
        /// Set only by SetHyperlinks, and only when at least one hyperlink ends up in the list.
        /// </summary>
        public string ExternalInformationSourcesTooltip { get; private set; }
        /// <summary>
        /// An item that cannot be recalled, or that has no ReseptId, gets the plain stop tooltip; a
        /// null item also short-circuits here before ReseptId is read. Otherwise, items that were
        /// added get the added-or-recall text and the rest get the stop-and-recall text.
        /// </summary>
        public string StopButtonToolTip => !(Item != null && Item.CanRecall) || string.IsNullOrWhiteSpace(Item.ReseptId)
                ? I18N.S09StopToolTip
                : Item.WasAdded ? I18N.S09StopAddedTooltipOrRecall : I18N.S09StopToolTipAndRecall;
        /// <summary>
        /// Paper M8 items get the M8-specific link tooltip.
        /// </summary>
        public string LinkButtonTooltip => !(Item != null && Item.IsPaperM8)
            ? I18N.S09LinkToolTip
            : I18N.S09LinkM8ToolTip;

        /// <summary>
        /// Null when there is no discharge, no item, or an external item. Otherwise the EpjStatus
        /// is mapped to a localized label.
        /// </summary>
        public string DischargeText => !hasPatientDischarge || Item == null || Item.IsExternal
                ? null
                : ConvertDischargeState(Item.EpjStatus);
        
        /// <summary>
        /// Any EpjStatus not listed here maps to null.
        /// </summary>
        private string ConvertDischargeState(EpjStatus epjStatus)
        {
            switch (epjStatus)
            {
                case EpjStatus.New:
                    return I18N.S09DischargeStateNew;
                case EpjStatus.Unchanged:
                    return I18N.S09DischargeStateUnchanged;
                case EpjStatus.Changed:
                    return I18N.S09DischargeStateChanged;
                case EpjStatus.Stopped:
                    return I18N.S09DischargeStateStopped;
                default:
                    return null;
            }
        }

        public bool IsLockedAndExternal => Item?.LocalLibItemInfo?.IsLocked == true && IsExternal;
        public bool IsLockedAndLocal => Item?.LocalLibItemInfo?.IsLocked == true && !IsExternal;

        /// <summary>
        /// Sets a flag that hides MatchedItemStoppedInSession and notifies that property. Nothing
        /// in this class clears the flag again.
        /// </summary>
        public void SetLocalIsRemoved()
        {
            localIsRemoved = true;
            OnPropertyChanged(nameof(MatchedItemStoppedInSession));
        }

        private bool localIsRemoved { get; set; }

        /// <summary>
        /// True while the matched item's stop was updated in this session, unless the item was
        /// removed or SetLocalIsRemoved was called.
        /// </summary>
        public bool MatchedItemStoppedInSession => Item?.MatchedItemStopUpdatedInSession == true && !IsRemoved && !localIsRemoved;

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this holds when the item was auto-stopped and
        /// is no longer running by the clock, or when its treatment stop reports an external stop
        /// today. That second check is given the item's state, whether it is a registration, and
        /// the last M251 time.
        /// </summary>
        public bool AutoStopped => Item?.AutoStopped == true && !Item.IsNotStopped(clock) ||
                                   Item?.TreatmentStop != null && Item.TreatmentStop.StoppedExternallyToday(clock, Item.CurrentVibItemState, CodingSystems.PrescriptionType.IsRegistration(Item.Type, item.LocalLibItemInfo?.ImportedRegStatus), Item.LastReceivedM251Time);
        public bool AutoStoppedAndLocal => AutoStopped && !IsExternal;
        public bool NeedsClientRefresh => item != null && item.NeedsClientRefresh;

        /// <summary>
        /// Gives direct access to the wrapped item, which may be null.
        /// </summary>
        public SamstemmingItem Item => item;

        public System.Collections.ObjectModel.ObservableCollection<CommandedExternalInformation> Hyperlinks { get; set; }

        /// <summary>
        /// Replaces the hyperlink list. An SPC entry goes first when the item has an InternalId,
        /// and it is disabled when there is no SPC link. The supplied links follow in their given
        /// order.
        /// </summary>
        public void SetHyperlinks(IEnumerable<CommandHyperlink> links, IStartWebBrowser startWebBrowser)
        {
            Hyperlinks = new System.Collections.ObjectModel.ObservableCollection<CommandedExternalInformation>();

            if (Item?.InternalId != null)
            {
                var spcInformation = new Hyperlink
                {
                    Id = Item.InternalId.Value,
                    Name = I18N.S15ViewSpcInformationMenu,
                    Url = Item.SpcLink
                };
                Hyperlinks.Add(new CommandHyperlink(spcInformation, Item, startWebBrowser) { IsEnabled = Item.SpcLink != null });
            }

            links.ToList().ForEach(x => Hyperlinks.Add(x));

            if (Hyperlinks.Any())
            {
                // The tooltip lists only the supplied links, one bulleted line each; for example,
                // links A and B give "• A\n• B". When only the SPC entry exists, the formatted
                // text gets an empty list.
                var hyperlinkTooltips = string.Join("\n", links.Select(x => $"• {x.ToString()}"));
                ExternalInformationSourcesTooltip = I18N.S15ExternalInformationSourcesTooltip(hyperlinkTooltips).Trim();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there are subscribers. The sender is this viewer.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only raises PropertyChanged with the given name. None of the names passed by the
        /// commands below is a property of this class, so they act purely as signals to
        /// subscribers.
        /// </summary>
        public void SetBusyAndRaiseActionProperty(string actionPropertyName)
        {
            OnPropertyChanged(actionPropertyName);
        }

        /// <summary>
        /// Each read builds a new Command. This one only shows the details.
        /// </summary>
        public ICommand SelectItem
        {
            get
            {
                return new Command(() => DetailsVisible = true);
            }
        }

        /// <summary>
        /// The stop command and the action commands after it only raise their action name through
        /// SetBusyAndRaiseActionProperty.
        /// </summary>
        public ICommand StopItem
        {
            get
            {
                return new Command(DoStopItem);
            }
        }

        private void DoStopItem()
        {
            SetBusyAndRaiseActionProperty("Stopping");
        }

        public ICommand ItemUndo
        {
            get
            {
                return new Command(DoUndo);
            }
        }

        private void DoUndo()
        {
            // This fires only when CanUndo holds.
            if (CanUndo)
            {
                SetBusyAndRaiseActionProperty("Undoing");
            }
        }

        public ICommand RecallItem
        {
            get
            {
                return new Command(DoRecallItem);
            }
        }

        private void DoRecallItem()
        {
            SetBusyAndRaiseActionProperty("Recalling");
        }

        public ICommand AddItem
        {
            get
            {
                return new Command(DoAddItem);
            }
        }

        private void DoAddItem()
        {
            SetBusyAndRaiseActionProperty("Adding");
        }

        public ICommand LinkItem
        {
            get
            {
                return new Command(DoLinkItem);
            }
        }

        private void DoLinkItem()
        {
            SetBusyAndRaiseActionProperty("Linking");
        }

        public ICommand UpdateItem
        {
            get
            {
                return new Command(DoUpdateItem);
            }
        }

        private void DoUpdateItem()
        {
            SetBusyAndRaiseActionProperty("Updating");
        }

        public ICommand Accept
        {
            get
            {
                return new Command(DoAccept);
            }
        }

        private void DoAccept()
        {
            SetBusyAndRaiseActionProperty("Accepting");
        }

        public ICommand Reject
        {
            get
            {
                return new Command(DoReject);
            }
        }

        private void DoReject()
        {
            SetBusyAndRaiseActionProperty("Rejecting");
        }

        public ICommand ShowItemDetails
        {
            get
            {
                return new Command(DoShowItemDetails);
            }
        }

        /// <summary>
        /// Flips the expansion and then refreshes the tooltip so it matches the new state.
        /// </summary>
        public ICommand ToggleHistory
        {
            get
            {
                return new Command(() =>
                {
                    HistoryIsExpanded = !HistoryIsExpanded;
                    SetHistoryTooltip();
                });
            }
        }

        /// <summary>
        /// The signal name tells subscribers whether external or local details are wanted.
        /// </summary>
        private void DoShowItemDetails()
        {
            SetBusyAndRaiseActionProperty(IsExternal ? "ShowExternalDetails" : "ShowLocalDetails");
        }

        public ICommand ShowWarningsCommand
        {
            get
            {
                return new Command(ShowWarnings);
            }
        }

        /// <summary>
        /// As with details, the signal differs for external and local items.
        /// </summary>
        private void ShowWarnings()
        {
            SetBusyAndRaiseActionProperty(IsExternal ? "ShowExternalWarnings" : "ShowLocalWarnings");
        }

        public ICommand AcceptCreateResept
        {
            get
            {
                return new Command(DoAcceptCreateResept);
            }
        }

        /// <summary>
        /// Signals acceptance together with creating a resept.
        /// </summary>
        private void DoAcceptCreateResept()
        {
            SetBusyAndRaiseActionProperty("AcceptingCreateResept");
        }

        public ICommand RejectCreateResept
        {
            get
            {
                return new Command(DoRejectCreateResept);
            }
        }

        /// <summary>
        /// Signals rejection of a resept creation.
        /// </summary>
        private void DoRejectCreateResept()
        {
            SetBusyAndRaiseActionProperty("RejectingCreateResept");
        }

        public ICommand AcceptRenewResept
        {
            get
            {
                return new Command(DoAcceptRenewResept);
            }
        }

        /// <summary>
        /// Signals acceptance of a resept renewal.
        /// </summary>
        private void DoAcceptRenewResept()
        {
            SetBusyAndRaiseActionProperty("AcceptingRenewResept");
        }
    }
}
