using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Pairs one local and one external medication entry in a single reconciliation row and keeps
    /// their expander state in step.
    /// </summary>
    public class SamstemmingRowViewer : INotifyPropertyChanged, ISamstemmingRowViewerComparable, IComparable
    {
        /// <summary>
        /// Values are single bits so a row can carry several states at once, as SetRecalled does by
        /// OR-ing Recalled into the current state.
        /// </summary>
        [Flags]
        public enum RowState
        {
            None = 0,
            Unchanged = 1 << 0,
            Stopped = 1 << 1,
            Added = 1 << 2,
            Updated = 1 << 3,
            Recalled = 1 << 4,
            Accepted = 1 << 5,
            Rejected = 1 << 6,
            Linked = 1 << 7,
            Renew = 1 << 8,
            Draft = 1 << 9,
            New = 1 << 10,
            Discarded = 1 << 11,
            PendingRecall = 1 << 12,
            LocalRemoved = 1 << 13,
            RejectedCreateResept = 1 << 14,
            AddedUpdatedResept = 1 << 15,
            AddedStoppedResept = 1 << 16,
            AddedWithExtraTreatment = 1 << 17,
            AutomaticallyStoppedInSession = 1 << 18,
            /// <summary>The external prescription is recalled and the local item's discharge removal is cancelled.</summary>
            RecalledLocalAndCancelDischarge = 1 << 19
        }


        // Indicates that an internal update is in progress
        private bool isUpdating;

        public I18NProperties I18N => I18NProperties.Instance;

        public SamstemmingItemViewer Local { get; set; }
        public SamstemmingItemViewer External { get; set; }
        public Guid Id { get; set; }


        /// <summary>
        /// Tracks the last update made to the item in the session.  Only used for External items.
        /// </summary>
        public SamstemmingUndoInfo CurrentUndo { get; set; }


        public bool LocalIsEmpty => Local?.Item == null;
        public bool ExternalIsEmpty => External?.Item == null;

        /// <summary>
        /// Starts as Unchanged, and the getter also maps None to Unchanged, so readers never see
        /// None.
        /// </summary>
        private RowState state = RowState.Unchanged;
        private bool hasPatientDischarge;

        public RowState State
        {
            // A row set to None reports Unchanged, which keeps the equality checks below from
            // treating it as a distinct state.
            get { return state == RowState.None ? RowState.Unchanged : state; }
            set
            {
                // Assigning replaces every flag; use bitwise OR, as SetRecalled does, to keep
                // existing flags.
                state = value;
                if (!LocalIsEmpty)
                {
                    // The local side counts as changed for any state except these five, so a
                    // combined value such as Unchanged | Stopped still reads as unchanged.
                    Local.IsChanged = !state.HasFlag(RowState.Unchanged) && !state.HasFlag(RowState.Renew) && !state.HasFlag(RowState.Draft) && !state.HasFlag(RowState.New) && !state.HasFlag(RowState.AutomaticallyStoppedInSession);
                }

                if (!ExternalIsEmpty)
                {
                    // RejectedCreateResept marks the external side changed only while it is
                    // M5Pending, and AddedUpdatedResept leaves it unchanged while the item is
                    // InRf.
                    External.IsChanged = !state.HasFlag(RowState.Unchanged) &&
                                         !state.HasFlag(RowState.Draft) &&
                                         !state.HasFlag(RowState.PendingRecall) &&
                                         !state.HasFlag(RowState.Renew) &&
                                         !state.HasFlag(RowState.LocalRemoved) &&
                                         !(state.HasFlag(RowState.RejectedCreateResept) && External.CurrentVibItemState != VibItemStates.M5Pending) &&
                                         !(state.HasFlag(RowState.AddedUpdatedResept) && External.CurrentVibItemState == VibItemStates.InRf);
                }
            }
        }

        public bool DetailsVisible
        {
            // Both sides must be expanded for the row to count as expanded; Local and External
            // must be non-null here.
            get { return Local.DetailsVisible && External.DetailsVisible; }
            set
            {
                // Rows whose details are pinned open ignore collapse and expand requests.
                if (Local.DetailsAlwaysVisible || External.DetailsAlwaysVisible) return;
                // Suppresses ItemEventHandler while both sides are set, so the change is not
                // echoed back into this setter.
                isUpdating = true;
                Local.DetailsVisible = External.DetailsVisible = value;
                isUpdating = false;
            }
        }

        public bool DetailsAlwaysVisible
        {
            get { return Local.DetailsAlwaysVisible || External.DetailsAlwaysVisible; }
        }

        public bool MatchedItemStoppedInSession => Local.MatchedItemStoppedInSession;

        public SamstemmingRowViewer(SamstemmingLibPair pair, bool isRegisteringAsMultidoseAnsvarlig, IRfStatusInformationProvider rfStatusIconProvider, ICaveTooltipDecorator caveTooltipDecorator, Action<SamstemmingItemViewer> initializeExternalSources, IClock clock, ICodingSystems codingSystems, IDraftChainTextProvider draftChainTextProvider, bool hasPatientDischarge)
        {
            Id = SequentialGuid.NewGuid();
            this.clock = clock;
            this.codingSystems = codingSystems;
            // Sets the flag on the supplied pair object itself, so the caller's pair is changed
            // too.
            pair.IsRegisteringAsMultidoseResponsible = isRegisteringAsMultidoseAnsvarlig;
            Local = new SamstemmingItemViewer(pair.Local, rfStatusIconProvider, caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, false, hasPatientDischarge);
            Local.PropertyChanged += ItemEventHandler;

            External = new SamstemmingItemViewer(pair.External, rfStatusIconProvider, caveTooltipDecorator, clock, codingSystems, draftChainTextProvider, false, hasPatientDischarge);
            External.PropertyChanged += ItemEventHandler;

            // A pair whose matched item was stopped in this session starts in
            // AutomaticallyStoppedInSession instead of Unchanged.
            if (pair.External?.MatchedItemStopUpdatedInSession ?? false)
            {
                State = RowState.AutomaticallyStoppedInSession;
            }

            Pair = pair;

            this.rfStatusIconProvider = rfStatusIconProvider;
            this.caveTooltipDecorator = caveTooltipDecorator;
            InitializeExternalSources = initializeExternalSources;
            this.draftChainTextProvider = draftChainTextProvider;
            this.hasPatientDischarge = hasPatientDischarge;
        }

        public SamstemmingLibPair Pair;
        private IRfStatusInformationProvider rfStatusIconProvider;
        private ICaveTooltipDecorator caveTooltipDecorator;
        public Action<SamstemmingItemViewer> InitializeExternalSources;
        private readonly IClock clock;
        private readonly ICodingSystems codingSystems;
        private readonly IDraftChainTextProvider draftChainTextProvider;

        /// <summary>
        /// Leaves Local, External and Pair null, so most members throw until they are assigned.
        /// </summary>
        public SamstemmingRowViewer()
        {
        }

        /// <summary>
        /// Clones the underlying pair items and builds a new row from the same services; the undo
        /// info is shared by reference, not copied.
        /// </summary>
        public SamstemmingRowViewer Clone()
        {
            var pair = new SamstemmingLibPair
            {
                External = Pair.External?.Clone(),
                IsRegisteringAsMultidoseResponsible = Pair.IsRegisteringAsMultidoseResponsible,
                Local = Pair.Local?.Clone(),
                LocalIsNewer = Pair.LocalIsNewer
            };
            var clone = new SamstemmingRowViewer(pair, pair.IsRegisteringAsMultidoseResponsible, rfStatusIconProvider, caveTooltipDecorator, InitializeExternalSources, clock, codingSystems, draftChainTextProvider, hasPatientDischarge);
            // The clone raises its notifications to the original row's current subscribers.
            clone.PropertyChanged += PropertyChanged;
            clone.CurrentUndo = CurrentUndo;
            // State is set last because the State setter writes IsChanged on the newly built item
            // viewers.
            clone.State = State;

            return clone;
        }

        /// <summary>
        /// Replaces one side of the row and keeps Pair in step; earlier handlers stay attached to
        /// the replaced viewer.
        /// </summary>
        /// <summary>
        /// Puts the item on the side it belongs to: an external item on the external side, others
        /// on the local side.
        /// </summary>
        public void AddItem(SamstemmingItemViewer item)
        {
            AddItem(item, !item.Item.IsExternal);
        }

        public void AddItem(SamstemmingItemViewer item, bool isLocal, SamstemmingItemViewer oldItemToCopyFrom = null)
        {
            if (isLocal)
            {
                Local = item;
                Local.PropertyChanged += ItemEventHandler;
                Pair.Local = item.Item;
                // Warning and interaction markers are carried over only for the local side.
                if(oldItemToCopyFrom is object)
                {
                    Local.HasDoubleMedicationWarning = oldItemToCopyFrom.HasDoubleMedicationWarning;
                    Local.HasGreenInteraction = oldItemToCopyFrom.HasGreenInteraction;
                    Local.HasOrangeInteraction = oldItemToCopyFrom.HasOrangeInteraction;
                    Local.HasRedInteraction = oldItemToCopyFrom.HasRedInteraction;
                    Local.HasSlvWarning = oldItemToCopyFrom.HasSlvWarning;
                }
            }
            else
            {
                External = item;
                External.PropertyChanged += ItemEventHandler;
                Pair.External = item.Item;
            }
            InitializeExternalSources?.Invoke(item);
        }

        /// <summary>
        /// Name, Atc and SortedStrength prefer the local item and fall back to the external one; a
        /// row with both sides empty throws.
        /// </summary>
        public string Name => !LocalIsEmpty ? Local.Item.Name : External.Item.Name;

        /// <summary>
        /// Sorts by ATC code, then by strength, then by name, all case-insensitive; a
        /// non-comparable object always sorts this row after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            var retVal = 1;
            var comparableObject = obj as ISamstemmingRowViewerComparable;
            if (comparableObject != null)
            {
                retVal = string.Compare(Atc, comparableObject.Atc, StringComparison.CurrentCultureIgnoreCase);
                if (retVal == 0)
                {
                    // Falls back to the ATC result when the strength comparer is not a
                    // StrengthAndOrderComparer.
                    retVal = (SortedStrengthSorting as StrengthAndOrderComparer)?.CompareTo(comparableObject.SortedStrengthSorting) ?? retVal;
                    if (retVal == 0)
                    {
                        retVal = string.Compare(Name, comparableObject.Name, StringComparison.CurrentCultureIgnoreCase);
                    }
                }
            }
            return retVal;
        }

        public string Atc
        {
            get { return !LocalIsEmpty ? Local.Item.Atc : External.Item.Atc; }
        }

        /// <summary>
        /// Returns a list of strengths sorted by the strengths from the matching library item. If no match is found, the local library item is returned. Returns null if the library item does not exist.
        /// </summary>
        /// <returns>Returns a list of strengths sorted by the strengths from the matching library item. If no match is found, the local library item is returned. Returns null if the library item does not exist.</returns>
        public IList<SortedStrength> SortedStrength
        {
            get { return !LocalIsEmpty ? Local.Item.SortedStrength : External.Item.SortedStrength; }
        }

        public IStrengthAndOrderComparer SortedStrengthSorting => new StrengthAndOrderComparer { ActiveIngredients = SortedStrength };

        private void ItemEventHandler(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            bool visibility;
            if (propertyChangedEventArgs.PropertyName == "DetailsVisible")
            {
                // Workaround to make sure Local and External has their DetailsVisible.
                // If the event handling was not ignored, the ExpanderDirection would not be set correct.
                if (isUpdating) return;
                try
                {
                    isUpdating = true;
                    // The sender's value is copied to both sides, so expanding either half expands
                    // the whole row.
                    Local.DetailsVisible = External.DetailsVisible = visibility = ((SamstemmingItemViewer)sender).DetailsVisible;
                    OnPropertyChanged("DetailsVisible");
                }
                finally
                {
                    isUpdating = false;
                }
            }
            else if (propertyChangedEventArgs.PropertyName == "DetailsAlwaysVisible")
            {
                // Workaround to make sure Local and External has their DetailsAlwaysVisible.
                // If the event handling was not ignored, the ExpanderDirection would not be set correct.
                if (isUpdating) return;
                try
                {
                    isUpdating = true;
                    Local.DetailsAlwaysVisible = External.DetailsAlwaysVisible = visibility = ((SamstemmingItemViewer)sender).DetailsAlwaysVisible;
                }
                finally
                {
                    isUpdating = false;
                }
            }
            else
            {
                // Only action properties and NeedsHandling are forwarded as row notifications;
                // other item changes stay internal.
                if ((sender is SamstemmingItemViewer) && (PropertyNames.Actions.Contains(propertyChangedEventArgs.PropertyName) || propertyChangedEventArgs.PropertyName == "NeedsHandling"))
                {
                    OnPropertyChanged(propertyChangedEventArgs.PropertyName);
                }
            }
        }

        /// <summary>
        /// This should be called when the libitem (or its handling) has changed (ie when it is updated).
        /// So that the proper columns will get updated.
        /// </summary>
        public void RefreshLine()
        {
            // refresh same columns as OnPropertyChanged("ExternalItem");
            OnPropertyChanged("Local");
            OnPropertyChanged("External");
            OnPropertyChanged("LocalItemAdded");
            OnPropertyChanged("ExternalItemRecalled");
            OnPropertyChanged("AreEqual");
            OnPropertyChanged("Linked");
            OnPropertyChanged("ExternalItemDiscarded");
            OnPropertyChanged("LocalItemUpdatedByExternal");

            // These are raised on the external viewer because the history and discard columns read
            // from it.
            External.SetBusyAndRaiseActionProperty("HistoryItems");
            External.SetBusyAndRaiseActionProperty("HasHistoryItems");
            External.SetBusyAndRaiseActionProperty("DiscardComment");
            OnPropertyChanged("HandlingTooltip");
            OnPropertyChanged("DiscardComment");
        }

        /// <summary>
        /// Replaces all flags with Stopped; local changes apply only when a local item exists.
        /// </summary>
        public void SetStopped(string tooltip = null, bool setAsStopSuggestion = false, string userStopping = null, LibItemInfo localLibItemInfo = null)
        {
            State = RowState.Stopped;
            if (!LocalIsEmpty)
            {
                IsProposedToSeponate = setAsStopSuggestion;
                // Non-short-circuit &, but both operands are plain booleans, so the result is the
                // same as &&.
                if (Local.IsDraftImport & setAsStopSuggestion)
                {
                    Local.Item.IsDraftChainFromImport = true;
                    Local.Item.LocalLibItemInfo = localLibItemInfo;
                }
                // Blank or whitespace names are stored as null.
                Local.ActionPerformedBy = string.IsNullOrWhiteSpace(userStopping) ? null : userStopping;
                if (!string.IsNullOrEmpty(tooltip))
                {
                    Local.StoppedToolTip = tooltip;
                }
            }
        }

        public void SetRecalled()
        {
            State = State | RowState.Recalled;
        }

        public void RemoveLocal()
        {
            // An empty placeholder viewer is kept instead of null, so LocalIsEmpty and the other
            // null-safe checks still work.
            Local = new SamstemmingItemViewer(null, true, null, null, clock, codingSystems, draftChainTextProvider, false, hasPatientDischarge);
            Pair.Local = Local.Item;
            OnPropertyChanged("Local");
            OnPropertyChanged("AreEqual");
        }

        public void RemoveExternal()
        {
            External = new SamstemmingItemViewer(null, true, null, null, clock, codingSystems, draftChainTextProvider, false, hasPatientDischarge);
            Pair.External = External.Item;
            OnPropertyChanged("External");
            OnPropertyChanged("AreEqual");
        }

        public void RemoveUpdated(SamstemmingItemViewer itemViewer)
        {
            // The local item have been seperated from the external, but the local item will remain and therefore not be removed.
            // Sørger for å oppdatere det eksterne elementet slik at det ikke samsvarer med det lokale.
            SetLocal(itemViewer);
        }

        public void SetRejected(SamstemmingItemViewer itemViewer)
        {
            // Sørger for å oppdatere det eksterne elementet slik at det ikke samsvarer med det lokale.
            SetLocal(itemViewer);

            // sørger for at oppdatering skjer av det man bør flytte til opp eller til ned.
            OnPropertyChanged("IsProposedToSeponate");
        }

        private void SetLocal(SamstemmingItemViewer itemViewer)
        {
            Local = itemViewer;
            OnPropertyChanged("Local");
        }

        /// <summary>
        /// Added, Linked, Recalled and LocalRemoved rows and rows with an empty side never count as
        /// equal; otherwise either an item match, a pair match, or an auto-stopped local item
        /// sharing the external prescription id is enough.
        /// </summary>
        public bool AreEqual => !LocalItemAdded && !Linked && !LocalIsEmpty && !ExternalIsEmpty && !State.HasFlag(RowState.Recalled) && !State.HasFlag(RowState.LocalRemoved) && (Local.Item.IsEqual(External.Item) || Pair != null && Pair.AreEqual || (Local.Item.AutoStopped && Local.ReseptId == External.ReseptId));

        /// <summary>
        /// These checks use exact equality, so a row with any extra flag set does not match.
        /// </summary>
        public bool Linked => State == RowState.Linked;

        public bool LocalItemAdded => State == RowState.Added;

        public bool LocalItemUpdatedByExternal => State == RowState.Updated || State == RowState.AutomaticallyStoppedInSession;

        public bool ExternalItemRecalled => State == RowState.Recalled;

        public bool ExternalItemDiscarded => State == RowState.Discarded;


        /// <summary>
        /// Checks run in priority order, and the first match wins; null when none applies.
        /// </summary>
        public string HandlingTooltip
        {
            get
            {
                string retVal = null;
                if (AreEqual)
                {
                    retVal = I18N.S09LibItemsAreEqualTooltip;
                }
                else if (Linked)
                {
                    retVal = I18N.S09LibItemsAreLinkedTooltip;
                }
                else if (LocalItemAdded)
                {
                    retVal = I18N.S09LocalLibItemAddedTooltip;
                }
                else if (LocalItemUpdatedByExternal)
                {
                    retVal = I18N.S09LocalLibItemUpdatedByExternalTooltip;
                }
                else if (ExternalItemRecalled)
                {
                    retVal = I18N.S09ExternalLibItemRecalledTooltip;
                }
                else if (ExternalItemDiscarded)
                {
                    retVal = I18N.S09ExternalLibItemRecalledTooltip;
                }

                return retVal;
            }
        }

        public bool IsProposedToSeponate
        {
            get
            {
                // False when no local item exists, even if the setter was called.
                return Local?.Item != null && Local.Item.IsProposedToSeponate;
            }
            set
            {
                if (Local != null)
                {
                    Local.IsProposedToSeponate = value;
                    OnPropertyChanged("IsProposedToSeponate");
                }
            }
        }

        #region INotifyPropertyChangedController

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //INotifyPropertyChangedController

        /// <summary>
        /// Checks if local and external items are on different treatment chains. Usually the case when the document is a structured document and the
        /// external item is a draft with RelatesTo list pointing to a other treatment chain (Hdr containing the msg is not set to deleted).
        /// </summary>
        /// <returns>```true``` if the external document are linked to another treatment chain as the local (history group id is not the same) otherwise false</returns>
        public bool LocalAndExternalOnDifferentTreatmentChains
            => Local is object && External is object && Local.LibItemInfo is object &&
               External.Item?.ExternalVibItem is object &&
               ((VibItemInfoBase)Local.LibItemInfo).HistoryGroupId != External.Item.ExternalVibItem.HistoryGroupId;

    }
}
