/*
 * Presents one Cave record as a bindable view model, either on its own or as the local or external
 * side of a Samstemming row, with display strings read from CaveInfo and layout values that shrink
 * when InSamstemming is set. The constructor stores the pair, item, owning row and callbacks, then
 * calls Refresh. Refresh derives the handling flags and the action-button visibilities from the
 * item's Can* flags and from the owning SamstemmingCaveRowViewer's Was* state. The command
 * properties only pass CaveInfo, Viewer, Context or PatientId to the callbacks they were given.
 * OnlyAllowUndo rewrites the item's flags and reruns Refresh, so any change to those flags needs a
 * Refresh before the UI reflects it.
 */
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Client.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.ViewModel.HelperClasses.S09;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// Instances also serve as history entries; those are built with a null Viewer and Line, so
    /// every flag in Refresh that checks them stays false.
    /// </summary>
    public class CaveItemViewer : ValidatableObjectBase<CaveItemViewer>
    {
        /// <summary>
        /// Prefixed to each entry of CaveInfo.Details, giving the four-space indent that Details
        /// shows when there is no ATC.
        /// </summary>
        private const string Indent = "    ";
        /// <summary>
        /// Fixed at construction; when true, Refresh still computes WillNeedHandling but always
        /// sets NeedsHandling to false.
        /// </summary>
        private readonly bool handlingIrrelevant;

        /// <summary>
        /// Passed unchanged to the add and mark-as-inactive-or-disproved callbacks, and read once
        /// in the constructor for the discharge check.
        /// </summary>
        private readonly IContext Context;

        private Visibility contentVisibility;

        private Visibility editVisibility;
        private Visibility discardVisibility;
        /// <summary>
        /// While true, DiscardVisibility reports Collapsed whatever value was last assigned, and
        /// AddCommand cannot execute.
        /// </summary>
        private bool isDiscarding;
        private Visibility inactiveVisibility;
        private Visibility linkVisibility;
        private Visibility addVisibility;
        private Visibility undoVisibility;
        private Visibility updateVisibility;
        private Visibility deleteVisibility;
        /// <summary>
        /// Backing field for IsHeadOfChain; Background reads it directly rather than through the
        /// property.
        /// </summary>
        private bool isHeadOfChain;
        private bool isExpanded;

        private readonly Action<CaveInfo> editCommand;
        private readonly Action<SamstemmingCaveRowViewer, IContext> addCommand;
        private readonly Action<CaveInfo> deleteCommand;

        private readonly Action<SamstemmingCaveRowViewer> updateCommand;
        private readonly Action<SamstemmingCaveRowViewer, IContext> editForMarkAsInactiveOrDisproved;
        private readonly Action<SamstemmingCaveRowViewer, Guid> inactiveCommand;
        /// <summary>
        /// needsHandling equals willNeedHandling unless handlingIrrelevant suppresses it; Refresh
        /// sets both.
        /// </summary>
        private bool needsHandling;
        private bool willNeedHandling;

        public CaveItemViewer(SamstemmingCaveRowViewer viewer, SamstemmingCavePair line, SamstemmingCaveItem item, CaveInfo caveInfo, bool inSamstemming,
            IList<CaveItemViewer> historyList, bool isHeadOfChain, bool canDeleteCave, bool isExternal,
            bool caveEditingEnabled, Guid patientId, DateTime? currentSessionStartTime,
            bool handlingIrrelevant, Action<CaveInfo> editCommand, Action<CaveInfo> deleteCommand,
            Action<SamstemmingCaveRowViewer, IContext> editForMarkAsInactiveOrDisproved,
            Action<SamstemmingCaveRowViewer, IContext> addCommand, Action<SamstemmingCaveRowViewer> updateCommand, 
            Action<SamstemmingCaveRowViewer, Guid> inactiveCommand, IContext context)
        {
            Context = context;
            // A null item is replaced by an empty one, so the Can* flags read in Refresh and
            // OnlyAllowUndo always have an object to read.
            Item = item ?? new SamstemmingCaveItem();
            Line = line;
            Viewer = viewer;
            InSamstemming = inSamstemming;
            IsHeadOfChain = isHeadOfChain;
            History = historyList;
            IsExternal = isExternal;
            CaveEditingEnabled = caveEditingEnabled;
            PatientId = patientId;
            CurrentSamstemmingSessionStartTime = currentSessionStartTime;

            // A supplied CaveInfo is used as given; otherwise it is derived from the possibly
            // empty item, so the display properties read CaveInfo without null checks.
            CaveInfo = caveInfo ?? Item.ToCaveInfo();

            // Computed only here and not in Refresh, so delete is never offered for an item shown
            // in Samstemming, and later flag changes do not alter it.
            DeleteVisibility = canDeleteCave && !InSamstemming ? Visibility.Visible : Visibility.Collapsed;
            // Only holds if the caller asked for it and either the patient has no active discharge
            // or IsPllMaintained is false. E.g. passing true with an active discharge and
            // IsPllMaintained true gives false, so handling counts again.
            this.handlingIrrelevant = handlingIrrelevant && (context.Patient?.Discharge?.IsActive != true || !Context.IsPllMaintained);

            this.deleteCommand = deleteCommand;
            this.editCommand = editCommand;
            this.addCommand = addCommand;
            this.updateCommand = updateCommand;
            this.editForMarkAsInactiveOrDisproved = editForMarkAsInactiveOrDisproved;
            this.inactiveCommand = inactiveCommand;
            
            // Must run after all assignments above, because it reads Item, CaveInfo, Line, Viewer
            // and handlingIrrelevant; for a row's sides, the owner's Was* flags are still false at
            // this point.
            Refresh();
        }

        /// <summary>
        /// These layout values are strings for XAML binding; Samstemming uses the compact set, e.g.
        /// 10 and 11 point text instead of 12 and 14.
        /// </summary>
        public Thickness BorderThickness => InSamstemming ? new Thickness(2) : new Thickness(1);

        public string TextFontSize => InSamstemming ? "10" : "12";

        public string TitleFontSize => InSamstemming ? "11" : "14";

        public string GroupMargin => InSamstemming ? "0" : "5";

        public string FirstColumnWidth => InSamstemming ? "140" : "200";

        public string SecondColumnWidth => InSamstemming ? "140" : "220";

        public string SeparatorColumnWidth => InSamstemming ? "5" : "10";

        /// <summary>
        /// Outside Samstemming the third column takes the remaining width through star sizing.
        /// </summary>
        public string ThirdColumnWidth => InSamstemming ? "140" : "*";

        /// <summary>
        /// Entries that are not the head of their chain get a grey background.
        /// </summary>
        public string Background => isHeadOfChain ? "White" : "#EEEEEE";

        public Visibility ContentVisibility
        {
            get { return contentVisibility; }
            set
            {
                contentVisibility = value;
                RaisePropertyChanged(x => x.ContentVisibility);
            }
        }

        /// <summary>
        /// Refresh hides the content inside Samstemming when none of IsMerkevare, IsVirkestoff or
        /// IsAtc holds.
        /// </summary>
        private bool IsNotEmpty => IsMerkevare || IsVirkestoff || IsAtc;

        public Visibility EditVisibility
        {
            get { return editVisibility; }
            set
            {
                editVisibility = value;
                RaisePropertyChanged(x => x.EditVisibility);
            }
        }

        public Visibility DiscardVisibility
        {
            // Reports Collapsed while IsDiscarding is set but keeps the assigned value, so the
            // button returns when discarding ends.
            get { return IsDiscarding ? Visibility.Collapsed : discardVisibility; }
            set
            {
                discardVisibility = value;
                RaisePropertyChanged(x => x.DiscardVisibility);
            }
        }

        public bool IsDiscarding
        {
            get { return isDiscarding; }
            set
            {
                // Only a real change updates the field and notifies; DiscardVisibility is raised
                // as well because its getter depends on this flag.
                if ((value == true && isDiscarding == false) ||
                    (value == false && isDiscarding == true))
                {
                    isDiscarding = value;
                    RaisePropertyChanged(x => x.DiscardVisibility);
                    RaisePropertyChanged(x => x.IsDiscarding);
                }
            }
        }

        public Visibility InactiveVisibility
        {
            get { return inactiveVisibility; }
            set
            {
                inactiveVisibility = value;
                RaisePropertyChanged(x => x.InactiveVisibility);
            }
        }

        public Visibility LinkVisibility
        {
            get { return linkVisibility; }
            set
            {
                linkVisibility = value;
                RaisePropertyChanged(x => x.LinkVisibility);
            }
        }

        public Visibility AddVisibility
        {
            get { return addVisibility; }
            set
            {
                addVisibility = value;
                RaisePropertyChanged(x => x.AddVisibility);
            }
        }

        public Visibility UndoVisibility
        {
            get { return undoVisibility; }
            set
            {
                undoVisibility = value;
                RaisePropertyChanged(x => x.UndoVisibility);
            }
        }

        public Visibility UpdateVisibility
        {
            get { return updateVisibility; }
            set
            {
                updateVisibility = value;
                RaisePropertyChanged(x => x.UpdateVisibility);
            }
        }

        public Visibility DeleteVisibility
        {
            get { return deleteVisibility; }
            set
            {
                deleteVisibility = value;
                RaisePropertyChanged(x => x.DeleteVisibility);
            }
        }

        public SamstemmingCaveItem Item { get; private set; }

        public Guid PatientId { get; private set; }

        public bool InSamstemming { get; private set; }

        public bool CaveEditingEnabled { get; private set; }

        public bool IsExternal { get; private set; }

        public I18NProperties I18N => I18NProperties.Instance;

        public SamstemmingCavePair Line { get; private set; }

        public SamstemmingCaveRowViewer Viewer { get; private set; }

        public CaveInfo CaveInfo { get; set; }

        public string Header
        {
            get
            {
                // Starts from the ATC label; IsVirkestoff is checked before IsMerkevare, so a
                // record with both ids shows the Virkestoff label.
                var caveType = I18N.S25CaveBoxAtc;

                if (IsVirkestoff)
                {
                    caveType = I18N.S25CaveBoxVirkestoff;
                }
                else if (IsMerkevare)
                {
                    // A Merkevare record with InactiveSubstanceReaction uses the
                    // excipient/additive label instead.
                    caveType = CaveInfo.InactiveSubstanceReaction ? I18N.S25CaveBoxExcipientAdditive : I18N.S25CaveBoxMerkevare;
                }
                
                // The inactive prefix takes precedence over the disproved one, so an inactive,
                // disproved record shows only the inactive prefix, a space, then the type label.
                return !IsActive ? I18N.S25CaveBoxInactive + " " + caveType : IsDisproved ? I18N.S25CaveBoxDisproved + " " + caveType : caveType;
            }
        }

        public string Name
        {
            get
            {
                var name = string.Empty;
                // Uses CaveInfo.Name unless it is blank, then ATC.DN; with neither the result is
                // an empty string.
                if (!string.IsNullOrWhiteSpace(CaveInfo.Name))
                {
                    name = CaveInfo.Name;
                }
                else if (CaveInfo.ATC != null)
                {
                    name = CaveInfo.ATC.DN;
                }
                return name;
            }
        }

        public string Atc
        {
            get
            {
                var atc = string.Empty;
                // ATC.V alone takes priority; otherwise BrandNameAtc's V and DN are joined by " -
                // ", e.g. V "X" and DN "Y" give "X - Y"; empty when both are null.
                if (CaveInfo.ATC != null)
                {
                    atc = CaveInfo.ATC.V;
                }
                else if (CaveInfo.BrandNameAtc != null)
                {
                   atc = CaveInfo.BrandNameAtc.V + " - " + CaveInfo.BrandNameAtc.DN;
                }
                return atc;
            }
        }

        /// <summary>
        /// True when an ATC has a V value but a blank DN; Details shows the unknown-ATC warning in
        /// that same case.
        /// </summary>
        public bool UnknownAtc => CaveInfo.ATC != null && !string.IsNullOrWhiteSpace(CaveInfo.ATC.V) && string.IsNullOrWhiteSpace(CaveInfo.ATC.DN);

        public IEnumerable<string> Details
        {
            get
            {
                // With an ATC the details are a single line holding DN or the warning; otherwise
                // each CaveInfo.Details entry is indented, evaluated anew on every enumeration.
                if (CaveInfo.ATC != null)
                {
                    var unknownAtc = string.IsNullOrWhiteSpace(CaveInfo.ATC.DN) ? I18NProperties.Instance.WarningsUnknownAtc : CaveInfo.ATC.DN;  
                    return new List<string>() { unknownAtc };
                }
                else
                {
                    return CaveInfo.Details.Select(x => Indent + x);
                }
            }
        }

        public string Comment => CaveInfo.Description;

        /// <summary>
        /// Both comment panels are hidden in Samstemming; the disproved comment additionally needs
        /// Disproved to be set.
        /// </summary>
        public Visibility CommentVisibility => !string.IsNullOrEmpty(CaveInfo.Description) && !InSamstemming ? Visibility.Visible : Visibility.Collapsed;

        public string DisprovedComment => CaveInfo.DisprovedComment;

        public Visibility DisprovedVisibility => !string.IsNullOrEmpty(CaveInfo.DisprovedComment) && CaveInfo.Disproved && !InSamstemming ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Formatted with the current culture's short date pattern.
        /// </summary>
        public string RegistrationString => CaveInfo.RegistrationDate.ToShortDateString();

        public bool IsActive => CaveInfo.IsActive;

        public string IsActiveString => CaveInfo.IsActive.ToString();

        /// <summary>
        /// A missing Kilde or Reaksjon is shown as "-".
        /// </summary>
        public string Kilde => CaveInfo.Kilde == null ? "-" : CaveInfo.Kilde.DN;

        public string Reaksjon => CaveInfo.Reaksjon == null ? "-" : CaveInfo.Reaksjon.DN;

        public string Signature
        {
            get
            {
                string signature;
                // Both set gives "Signature, Organization"; otherwise whichever is set, falling
                // back to SignerOrganization even when it is null or empty.
                if (!string.IsNullOrEmpty(CaveInfo.Signature) && !string.IsNullOrEmpty(CaveInfo.SignerOrganization))
                {
                    signature = string.Format("{0}, {1}", CaveInfo.Signature, CaveInfo.SignerOrganization);
                }
                else if (!string.IsNullOrEmpty(CaveInfo.Signature))
                {
                    signature = CaveInfo.Signature;
                }
                else
                {
                    signature = CaveInfo.SignerOrganization;
                }
                return signature;    
            }
        }

        public string RegisteredBy => CaveInfo.RegisteredBy?.FullName;

        public string LastUpdated
        {
            get
            {
                // External records in Samstemming show only the date; elsewhere the updater's name
                // is prefixed when UpdatedBy is set, as in "Name, date".
                if (InSamstemming && IsExternal)
                {
                    return CaveInfo.UpdatedTimestamp.ToShortDateString();
                }
                return CaveInfo.UpdatedBy == null ? CaveInfo.UpdatedTimestamp.ToShortDateString() : string.Format("{0}, {1}", CaveInfo.UpdatedBy.FullName, CaveInfo.UpdatedTimestamp.ToShortDateString());
            }
        }

        public string DeactivatedBy => CaveInfo.DeactivatedBy;

        public IEnumerable<CaveItemViewer> History { get; private set; }

        public bool IsMerkevare => CaveInfo.BrandNameId != null;

        public bool IsVirkestoff => CaveInfo.ActiveSubstanceId != null;

        public bool IsAtc => CaveInfo.ATC != null;

        public bool IsDisproved => CaveInfo.Disproved;

        public bool IsDiscarded => CaveInfo.IsDiscarded ?? false;

        /// <summary>
        /// Greys out anything inactive, disproved, discarded (a null IsDiscarded counts as not
        /// discarded) or not the head of its chain.
        /// </summary>
        public bool IsShownGrayed => !IsActive || IsDisproved || IsDiscarded || !IsHeadOfChain;

        #region Samstemming

        public string Seriousness => CaveInfo.Seriousness != null ? CaveInfo.Seriousness.DN : I18N.S09CaveRecordDetailNotDefined;

        public string Likelihood => CaveInfo.Likelihood != null ? CaveInfo.Likelihood.DN : I18N.S09CaveRecordDetailNotDefined;

        public string FirstDiscovered
        {
            get
            {
                // Defaults to the unknown text; an Age or Date code without its value also falls
                // back to it, while the Unspecified code gets its own text.
                var firstDiscovered = I18N.C09FirstDiscoveredUnknown;

                if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.Age && CaveInfo.FirstDiscoveredAge != null)
                {
                    firstDiscovered = I18N.S25FirstDiscoveredAge(CaveInfo.FirstDiscoveredAge.Value);
                }
                else if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.Date && CaveInfo.FirstDiscoveredDate != null)
                {
                    firstDiscovered = I18N.S25FirstDiscoveredDate(CaveInfo.FirstDiscoveredDate.Value.ToShortDateString());
                }
                else if (CaveInfo.FirstDiscoveredCode == CaveFirstDiscoveredCode.Unspecified)
                {
                    firstDiscovered = I18N.C09NotSpecified;
                }

                return firstDiscovered;
            }
        }

        /// <summary>
        /// Both this and IsSamstemmingHistory need a non-empty History, but they split on
        /// InSamstemming, so they are never true together.
        /// </summary>
        public Visibility ExpanderVisibility => !InSamstemming && History != null && History.Any() ? Visibility.Visible : Visibility.Collapsed;

        public bool IsHeadOfChain
        {
            get { return isHeadOfChain; }
            set
            {
                isHeadOfChain = value;
                RaisePropertyChanged(x => x.IsHeadOfChain);
            }
        }

        /// <summary>
        /// A new command is created on each read; it toggles IsExpanded.
        /// </summary>
        public ICommand ExpandCommand => new ActionCommand(() =>
        {
            IsExpanded = !IsExpanded;
        });

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                RaisePropertyChanged(x => x.IsExpanded); 
            }
        }

        /// <summary>
        /// Each command property builds a new command on every read and forwards to a constructor
        /// callback; only AddCommand has an execute condition, blocking it while IsDiscarding is
        /// set.
        /// </summary>
        public ICommand EditCommand => new ActionCommand(() => editCommand(CaveInfo));

        public ICommand AddCommand => new RelayCommand(() => addCommand(Viewer, Context), () => !IsDiscarding);
        public ICommand DeleteCommand => new ActionCommand(() => deleteCommand(CaveInfo));

        public ICommand UpdateCommand => new ActionCommand(() => updateCommand(Viewer));

        public ICommand EditForMarkAsInactiveOrDisprovedCommand => new ActionCommand(() => editForMarkAsInactiveOrDisproved(Viewer, Context));

        public ICommand InactiveCommand => new ActionCommand(() => inactiveCommand(Viewer, PatientId));

        /// <summary>
        /// True only on the external side of a non-discarded pair whose local record is newer;
        /// LocalAutomaticallyUpdated is the local-side check for automatic updates.
        /// </summary>
        public bool LocalCaveIsNewer => InSamstemming && Line != null && Line.LocalRecordIsNewer && IsExternal && !IsDiscarded;

        public bool LocalAutomaticallyUpdated => InSamstemming && Line != null && Line.AutomaticallyUpdated && !IsExternal;

        private DateTime? CurrentSamstemmingSessionStartTime { get; set; }

        public void Refresh()
        {
            // Needs editing enabled, Samstemming, an external item, and both Line and Viewer. Then
            // it is true when an update is still possible (CanUpdateMatch, local not newer, not
            // already updated, external not an old version of local), or when there is no local
            // record and the row was not added, discarded, marked inactive or previously
            // discarded. E.g. CanUpdateMatch true, LocalRecordIsNewer false and nothing done yet
            // gives true.
            WillNeedHandling = CaveEditingEnabled && InSamstemming && IsExternal && Line != null && Viewer != null &&
                                (!(LocalCaveIsNewer || !Item.CanUpdateMatch || Viewer.WasUpdated || Line.ExternalIsOldVersionOfLocal) || 
                                (Line.Local == null && !Viewer.WasAdded && !Viewer.WasDiscarded && !Viewer.WasMarkedAsInactive && !Line.LocalRecordPreviouslyDiscarded));

            // handlingIrrelevant masks NeedsHandling, while WillNeedHandling keeps the unmasked
            // result.
            NeedsHandling = !handlingIrrelevant && WillNeedHandling;

            // Edit is offered only outside Samstemming; every other action only inside it, each
            // gated by the item's matching Can* flag, and inactive also needs editing enabled on a
            // local item.
            EditVisibility = !InSamstemming && CaveEditingEnabled ? Visibility.Visible : Visibility.Collapsed;
            DiscardVisibility = InSamstemming && Item.CanBeDiscarded ? Visibility.Visible : Visibility.Collapsed;
            InactiveVisibility = InSamstemming && CaveEditingEnabled && !IsExternal && Item.CanBeMarkedAsInactive ? Visibility.Visible : Visibility.Collapsed;
            LinkVisibility = InSamstemming && Item.CanBeLinked ? Visibility.Visible : Visibility.Collapsed;
            AddVisibility = InSamstemming && Item.CanBeAdded ? Visibility.Visible : Visibility.Collapsed;
            UndoVisibility = InSamstemming && Item.CanBeUndone ? Visibility.Visible : Visibility.Collapsed;
            UpdateVisibility = InSamstemming && Item.CanUpdateMatch ? Visibility.Visible : Visibility.Collapsed;

            // Hidden rather than Collapsed keeps the empty side's layout space in the Samstemming
            // row.
            ContentVisibility = InSamstemming && !IsNotEmpty ? Visibility.Hidden : Visibility.Visible;
        }

        /// <summary>
        /// Changed state comes from the pair and is false without one.
        /// </summary>
        public bool IsChanged => Line != null && Line.IsChanged;

        public bool NeedsHandling
        {
            get { return needsHandling; }
            set
            {
                needsHandling = value;
                RaisePropertyChanged(x => x.NeedsHandling);
            }
        }

        public bool WillNeedHandling
        {
            get { return willNeedHandling; }
            set
            {
                willNeedHandling = value;
                RaisePropertyChanged(x => x.WillNeedHandling);
            }
        }

        public bool IsSamstemmingHistory => InSamstemming && History != null && History.Any();

        /// <summary>
        /// Clears every action flag except undo.
        /// </summary>
        public void OnlyAllowUndo()
        {
            Item.CanUpdateMatch = false;
            Item.CanBeLinked = false;
            Item.CanBeAdded = false;
            Item.CanBeMarkedAsInactive = false;
            Item.CanBeDiscarded = false;
            Item.CanBeUndone = true;
            // Refresh recomputes the visibilities from the new flags; NeedsHandling is cleared
            // afterwards because Refresh's no-local-record branch can still set it even with
            // CanUpdateMatch false.
            Refresh();
            NeedsHandling = false;
        }
        #endregion
    }
}
