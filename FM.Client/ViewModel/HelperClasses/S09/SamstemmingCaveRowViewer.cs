/*
 * Pairs the local and external CaveItemViewer for one SamstemmingCavePair and records what the
 * user did to it in the WasUpdated, WasAdded, WasDiscarded and WasMarkedAsInactive flags. Both
 * sides are built with this row as their Viewer, so their Refresh reads these flags. AreEqual
 * combines the pair's own equality with those flags and drives HandlingTooltip. Property changes
 * on the external side are raised again on this row under the same names.
 */
using System;
using System.ComponentModel;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public class SamstemmingCaveRowViewer : INotifyPropertyChanged
    {
        private CaveItemViewer local;
        private CaveItemViewer external;
        private bool wasUpdated;
        private bool wasAdded;
        private bool wasDiscarded;
        private bool wasMarkedAsInactive;
        private bool areEqual;

        public readonly Action<Guid, CaveAction> UpdateCaveSamstemming;

        public I18NProperties I18N => I18NProperties.Instance;

        public CaveItemViewer Local
        {
            get { return local; }
            set
            {
                local = value;
                RaisePropertyChanged("Local");
            }
        }

        public CaveItemViewer External
        {
            get { return external; }
            set
            {
                external = value;
                RaisePropertyChanged("External");
            }
        }

        public SamstemmingCavePair Line { get; set; }

        public bool WasUpdated
        {
            get { return wasUpdated; }
            set
            {
                wasUpdated = value;
                RaisePropertyChanged("WasUpdated");
            }
        }

        public bool WasAdded
        {
            get { return wasAdded; }
            set
            {
                wasAdded = value;
                RaisePropertyChanged("WasAdded");
                // The tooltip depends on WasAdded and WasDiscarded, so it is raised here too;
                // WasUpdated and WasMarkedAsInactive only affect AreEqual, which waits for
                // Refresh.
                RaisePropertyChanged("HandlingTooltip");

            }
        }

        public bool WasDiscarded
        {
            get { return wasDiscarded; }
            set
            {
                wasDiscarded = value;
                RaisePropertyChanged("WasDiscarded");
                RaisePropertyChanged("HandlingTooltip");
            }
        }

        public bool WasMarkedAsInactive
        {
            get { return wasMarkedAsInactive; }
            set
            {
                wasMarkedAsInactive = value;
                RaisePropertyChanged("WasMarkedAsInactive");
            }
        }

        public bool LocalPreviouslyDiscarded => Line != null && Line.LocalRecordPreviouslyDiscarded;

        public void Refresh()
        {
            // Raises Local and External so bindings re-read both sides, then recomputes AreEqual
            // from the current Was* flags; setting those flags alone does not change AreEqual.
            RaisePropertyChanged("Local");
            RaisePropertyChanged("External");

            if (Line != null)
            {
                // E.g. Line.AreEqual false but WasUpdated true, with nothing added, discarded or
                // marked inactive, gives true; any one of those three forces false.
                AreEqual = (Line.AreEqual || WasUpdated) && !WasAdded && !WasDiscarded && !WasMarkedAsInactive;
            }
        }

        public bool AreEqual
        {
            get { return areEqual; }
            set
            {
                areEqual = value;
                RaisePropertyChanged("AreEqual");
                RaisePropertyChanged("HandlingTooltip");
            }
        }

        public bool AutomaticallyUpdated => Line != null && Line.AutomaticallyUpdated;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string HandlingTooltip
        {
            get
            {
                // The order is AreEqual, then WasAdded, then WasDiscarded; null when none of them
                // holds.
                string tooltip = null;
                if (AreEqual)
                {
                    tooltip = I18N.S09CaveItemsAreEqual;
                } 
                else if (WasAdded)
                {
                    tooltip = I18N.S09CaveItemWasAdded;
                }
                else if (WasDiscarded)
                {
                    tooltip = I18N.S09CaveItemWasDiscarded;
                }
                return tooltip;
            }
        }

        public SamstemmingCaveRowViewer(SamstemmingCavePair row, bool canDeleteCave, bool editingCaveIsEnabled,
            Guid patientId, DateTime currentSessionStartTime, bool handlingIrrelevant,
            Action<CaveInfo> editCommand, Action<CaveInfo> deleteCommand, Action<SamstemmingCaveRowViewer, IContext> addCommand,
            Action<SamstemmingCaveRowViewer> updateCommand, Action<Guid, CaveAction> updateCaveSamstemming, 
            Action<SamstemmingCaveRowViewer, IContext> editForMarkAsInactiveOrDenied, Action<SamstemmingCaveRowViewer, Guid> inactiveCommand, IContext context)
        {
            Line = row;
            UpdateCaveSamstemming = updateCaveSamstemming;
            // The local side is built with isExternal false and no history, so its Refresh never
            // sets WillNeedHandling; a null row.Local is replaced by an empty item inside the
            // viewer.
            Local = new CaveItemViewer(this, Line, row.Local, null, true, null, true, canDeleteCave, false,
                editingCaveIsEnabled, patientId, currentSessionStartTime, handlingIrrelevant, editCommand, deleteCommand,
                editForMarkAsInactiveOrDenied, addCommand, updateCommand, inactiveCommand, context);
            // Entries are ordered by LastUpdated, newest first, and built without Viewer or Line,
            // not head of chain and without delete rights; a missing External or HistoryList
            // leaves the list null.
            var historyList = row.External?.HistoryList?.OrderByDescending(historyItem => historyItem.LastUpdated).Select(historyItem =>
                new CaveItemViewer(null, null, historyItem, null, true, null, false, false, true, editingCaveIsEnabled, patientId, currentSessionStartTime,
                    handlingIrrelevant, editCommand, deleteCommand, editForMarkAsInactiveOrDenied, addCommand, updateCommand, inactiveCommand, context)).ToList();
            // Created after Local; its Refresh runs while every Was* flag is still false.
            External = new CaveItemViewer(this, Line, row.External, null, true, historyList, true, canDeleteCave, true,
                editingCaveIsEnabled, patientId, currentSessionStartTime, handlingIrrelevant, editCommand, deleteCommand,
                editForMarkAsInactiveOrDenied, addCommand,updateCommand, inactiveCommand, context);
            // Forwarding lets changes such as NeedsHandling on the external side be observed
            // through the row's own PropertyChanged event.
            External.PropertyChanged += (sender, e) =>
            {
                RaisePropertyChanged(e.PropertyName);
            };

            if (Line != null)
            {
                // Same rule as Refresh; at construction every Was* flag is false, so this reduces
                // to Line.AreEqual.
                AreEqual = (Line.AreEqual || WasUpdated) && !WasAdded && !WasDiscarded && !WasMarkedAsInactive;
            }
        }
    }
}
