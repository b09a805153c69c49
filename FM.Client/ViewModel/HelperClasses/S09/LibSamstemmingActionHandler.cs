/*
 * Carries out a user's choice on one samstemming row, which pairs a local item with an external
 * item. PerformAction maps an action string to a handler, and that handler calls vibService or a
 * related service, may open a presenter or the S28 dialog, swaps the row's items, sets its State
 * and refreshes it. Before any non-undo action, CreateUndoInfo stores a clone of the row in
 * pair.CurrentUndo, and Undo later hands that record to samstemmingActionUndoer. Handlers add to
 * the caller-owned itemsRecalledInThisSession and reseptIdsToRemove lists, and Add also removes
 * from the latter. Recall, draft-recall acceptance and imports finish inside callbacks, so their
 * row changes are made there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public class LibSamstemmingActionHandler : ILibSamstemmingActionHandler
    {
        /// <summary>
        /// Collaborators supplied through the constructor and kept readonly. The handlers below
        /// read the current user, patient and organization flags through navigator.CurrentContext
        /// rather than from fields, so they always act on the context as it is when the action
        /// runs.
        /// </summary>
        private readonly IClock clock;
        private readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;
        private readonly IVibService vibService;
        private readonly IViewNavigator navigator;
        private readonly IUndoVibItems undoer;
        private readonly IViewAndModelProvider provider;
        private readonly IRfStatusInformationProvider rfStatusInformationProvider;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IUpdateSamstemmingActions updateSamstemmingActions;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IS87SelectFromPrescriptionListPresenter prescriptionsPresenter;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly IAkJournalService journalService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IImportVibItems<LibListItem, LibItemInfo> importVibItems;
        private readonly IUndoSamstemmingActions samstemmingActionUndoer;
        private readonly IRenewVibItems vibItemRenewer;
        private readonly ICodingSystems codingSystems;
        private readonly IChangeVibItems vibItemChanger;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        private readonly IUserService userService;
        private readonly ICheckUserRoles checkUserRoles;

        /// <summary>
        /// Every dialog title, question, button label and tooltip text used below is read from this
        /// shared I18NProperties instance.
        /// </summary>
        public I18NProperties I18N => I18NProperties.Instance;

        /// <summary>
        /// Only assigns each dependency to its field. Nothing is validated, so a null dependency
        /// shows up as an exception only when a handler that uses it runs.
        /// </summary>
        public LibSamstemmingActionHandler(
            IClock clock,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter,
            IVibService vibService, 
            IViewNavigator navigator,
            IUndoVibItems undoer,
            IViewAndModelProvider provider,
            IRfStatusInformationProvider rfStatusInformationProvider,
            ICaveTooltipDecorator caveTooltipDecorator,
            IUpdateSamstemmingActions updateSamstemmingActions,
            ICheckUserPrivilege checkUserPrivilege,
            IS87SelectFromPrescriptionListPresenter prescriptionsPresenter,
            IStartWebBrowser startWebBrowser,
            IMedicationService medicationService,
            IAkJournalService journalService,
            IMessageBoxPresenter messageBoxPresenter,
            IImportVibItems<LibListItem, LibItemInfo> importVibItems,
            IUndoSamstemmingActions samstemmingActionUndoer,
            IRenewVibItems vibItemRenewer,
            ICodingSystems codingSystems,
            IChangeVibItems vibItemChanger,
            IDraftChainTextProvider draftChainTextProvider,
            IUserService userService,
            ICheckUserRoles checkUserRoles)
        {
            this.clock = clock;
            this.s27Presenter = s27Presenter;
            this.vibService = vibService;
            this.navigator = navigator;
            this.undoer = undoer;
            this.provider = provider;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.updateSamstemmingActions = updateSamstemmingActions;
            this.checkUserPrivilege = checkUserPrivilege;
            this.prescriptionsPresenter = prescriptionsPresenter;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.journalService = journalService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.importVibItems = importVibItems;
            this.samstemmingActionUndoer = samstemmingActionUndoer;
            this.vibItemRenewer = vibItemRenewer;
            this.codingSystems = codingSystems;
            this.vibItemChanger = vibItemChanger;
            this.draftChainTextProvider = draftChainTextProvider;
            this.userService = userService;
            this.checkUserRoles = checkUserRoles;
        }

        /// <summary>
        /// Entry point for a row action. The action string is compared exactly, so a name that
        /// matches no case below still replaces pair.CurrentUndo through CreateUndoInfo but changes
        /// nothing else. list is the full set of rows. The Adding, Updating, Accepting and Linking
        /// cases read it, and only the two accepting-resept cases guard against it being null.
        /// automaticOperation reaches Reject as its rejectChain flag.
        /// </summary>
        public void PerformAction(
          SamstemmingRowViewer pair,
          string action,
          Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming,
          IList<SamstemmingItem> itemsRecalledInThisSession,
          IList<string> reseptIdsToRemove,
          bool hasPatientDischarge,
          List<SamstemmingRowViewer> list,
          bool isReplacingLocalLib,
          bool isRegisteringAsLibAnsvarlig = false,
          bool automaticOperation = false,
          bool replacingLib = false)
        {
            // An Adding action on a row whose State carries the LocalRemoved flag, which
            // RemoveLocal sets, starts out as an undo of that removal rather than as a new add.
            var undoStopOnLocalRow = action == "Adding" && pair.State.HasFlag(SamstemmingRowViewer.RowState.LocalRemoved);
            // When an undo record exists, the pre-change snapshot is first run through HandleLine,
            // and the removal is undone only if the snapshot's external item cannot be updated.
            // Example: if the snapshot has External.CanUpdate true, this gives false, so the
            // Adding case below runs instead. A null anywhere in that chain counts as false and
            // keeps the undo.
            if (undoStopOnLocalRow && pair.CurrentUndo != null)
            {
                updateSamstemmingActions.HandleLine(pair.CurrentUndo.RowBeforeChanges);
                undoStopOnLocalRow = !(pair.CurrentUndo?.RowBeforeChanges?.External?.CanUpdate ?? false);
            }

            // rejectUndoing is false here, and the dialog is shown only for an explicit Undoing
            // action. An Adding that undoes a removed local row therefore reverts it silently.
            if (action == "Undoing" || undoStopOnLocalRow)
            {
                Undo(pair, itemsRecalledInThisSession, reseptIdsToRemove, updateSamstemming, false, action == "Undoing",
                    hasPatientDischarge);
            }
            else
            {
                // Both values are captured before CreateUndoInfo overwrites pair.CurrentUndo, so
                // the Stopping case can put back the undo record of an earlier add. The State test
                // uses equality, so a row whose State has Added combined with other flags does not
                // count.
                var restoreAdded = pair.State == SamstemmingRowViewer.RowState.Added;
                var oldUndo = pair.CurrentUndo;

                // The snapshot must be taken before the switch because every handler below changes
                // the row. Undo later restores from this copy.
                CreateUndoInfo(pair, action, updateSamstemming, itemsRecalledInThisSession, reseptIdsToRemove);
                switch (action)
                {
                    case "Adding":
                        // Collects the LibItemInfo of each row that has a local item with a
                        // LibItemInfo. Add passes this list on to the import of the external item
                        // as the current medication.
                        var itemsToCheckAnticoagulant =
                            list.Where(y => !y.LocalIsEmpty && y.Local.Item.LocalLibItemInfo != null).Select(x => x.Local.Item.LocalLibItemInfo).ToList();
                        Add(pair, itemsToCheckAnticoagulant, reseptIdsToRemove, itemsRecalledInThisSession, updateSamstemming, hasPatientDischarge);
                        pair.RefreshLine();
                        break;
                    case "Recalling":
                        Recall(pair, itemsRecalledInThisSession);
                        pair.RefreshLine();
                        break;
                    case "Updating":
                        // When Update returns false, the snapshot just recorded is replayed
                        // through Undo without a dialog, which puts the row back to how it was
                        // before the action.
                        if (!Update(pair, list, itemsRecalledInThisSession, reseptIdsToRemove, isRegisteringAsLibAnsvarlig, hasPatientDischarge, isReplacingLocalLib))
                        {
                            Undo(pair, itemsRecalledInThisSession, reseptIdsToRemove, updateSamstemming, false, false,
                                hasPatientDischarge);
                        }
                        pair.RefreshLine();
                        break;
                    case "Accepting":
                        Accept(pair, list, itemsRecalledInThisSession, reseptIdsToRemove, isRegisteringAsLibAnsvarlig, hasPatientDischarge);
                        pair.RefreshLine();
                        break;
                    case "Rejecting":
                        Reject(pair, itemsRecalledInThisSession, updateSamstemming, hasPatientDischarge, automaticOperation,
                            replacingLib);
                        pair.RefreshLine();
                        break;
                    case "Stopping":

                        // The row is refreshed only when Stop returns true. Otherwise a row that
                        // was exactly Added gets its previous undo record back in place of the one
                        // CreateUndoInfo just made for this stop, so a later undo still reverts
                        // the original add.
                        if (Stop(pair, itemsRecalledInThisSession, reseptIdsToRemove,
                            isRegisteringAsLibAnsvarlig, hasPatientDischarge))
                        {
                            pair.RefreshLine();
                        }
                        else if (restoreAdded)
                        {
                            pair.CurrentUndo = oldUndo;
                        }
                        break;
                    case "Linking":
                        // There is no RefreshLine here. When the link goes through, LinkCallBack
                        // refreshes the surviving row itself and replaces its CurrentUndo with a
                        // record of action Linking.
                        Link(pair, list, isRegisteringAsLibAnsvarlig, hasPatientDischarge, reseptIdsToRemove, 
                            LinkCallBack);
                        break;
                    case "Removing":
                        // RemoveLocal marks the local item removed and refreshes the row on its
                        // own.
                        RemoveLocal(pair, reseptIdsToRemove, isReplacingLocalLib);
                        break;
                    case "AcceptingCreateResept":
                    case "AcceptingRenewResept":
                        // The current medication for the resept is built in two parts. First comes
                        // the local LibItemInfo of every row with a local item, then the external
                        // LibItemInfo of rows that have only an external item. A null list yields
                        // an empty one. Example: rows (local A), (local B, external C) and
                        // (external D only) give A, B, D, and C is left out because its row has a
                        // local item.
                        var currentMedications = list != null ? 
                            list.Where(y => !y.LocalIsEmpty && y.Local.Item.LocalLibItemInfo != null).Select(x => x.Local.Item.LocalLibItemInfo).ToList() 
                            : new List<LibItemInfo>();
                        currentMedications.AddRange(list != null ? 
                            list.Where(y => y.LocalIsEmpty && !y.ExternalIsEmpty && y.External.Item.LocalLibItemInfo != null).Select(x => x.External.Item.LocalLibItemInfo).ToList() 
                            : new List<LibItemInfo>());
                        AcceptCreateOrRenewResept(pair, hasPatientDischarge, action, currentMedications);
                        break;
                    case "RejectingCreateResept":
                        RejectCreateResept(pair, hasPatientDischarge);
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the undo record for one action. It holds a clone of the row as it was, the action
        /// name, and references to the caller's session lists and row-update callback. The record
        /// is then stored in pair.CurrentUndo, replacing any earlier one.
        /// </summary>
        private static void CreateUndoInfo(
          SamstemmingRowViewer pair,
          string operation,
          Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming,
          IList<SamstemmingItem> itemsRecalledInThisSession,
          IList<string> reseptIdsToRemove)
        {
            var undo = new SamstemmingUndoInfo
            {
                Action = operation,
                RowBeforeChanges = pair.Clone(),
                ItemsRecalledInThisSession = itemsRecalledInThisSession,
                ReseptIdsToRemove = reseptIdsToRemove,
                UpdateRow = updateSamstemming
            };

            // For a discarded external item, the clone in undo.RowBeforeChanges has IsDiscarded
            // and Deleted cleared, not pair itself. The snapshot therefore records the external as
            // active.
            if (!pair.ExternalIsEmpty && pair.External.IsDiscarded)
            {
                undo.RowBeforeChanges.Pair.External.IsDiscarded = false;
                undo.RowBeforeChanges.Pair.External.Deleted = false;
            }

            // Same for a local item that RemoveLocal marked removed: the snapshot records it as
            // neither removed nor deleted.
            if (!pair.LocalIsEmpty && pair.Local.IsRemoved)
            {
                undo.RowBeforeChanges.Pair.Local.IsRemoved = false;
                undo.RowBeforeChanges.Pair.Local.Deleted = false;
            }

            pair.CurrentUndo = undo;
        }
        /// <summary>
        /// Refreshes the stored undo record with the current lists, callback and row before handing
        /// it to samstemmingActionUndoer. The undo then works on the lists the caller is using now
        /// rather than on those captured when the record was made. If pair.CurrentUndo is null, the
        /// null record is still passed on.
        /// </summary>
        private void Undo(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession,
          IList<string> reseptIdsToRemove, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming,
          bool rejectUndoing, bool showDialog, bool hasPatientDischarge)
        {
            if (pair.CurrentUndo != null)
            {
                pair.CurrentUndo.ItemsRecalledInThisSession = itemsRecalledInThisSession;
                pair.CurrentUndo.ReseptIdsToRemove = reseptIdsToRemove;
                pair.CurrentUndo.UpdateRow = updateSamstemming;
                pair.CurrentUndo.CurrentRow = pair;
            }
            /*If the local is a draft import, it is rejected when undoing, We need to remove the resept id from the doctors dropbox the same way we did when importing, also on undo*/
            if (!pair.LocalIsEmpty && pair.ExternalIsEmpty && pair.Local.IsDraftImport && !string.IsNullOrEmpty(pair.Local.ReseptId))
            {
                // Reject passes null for reseptIdsToRemove, but only for rows with a non-empty
                // external item. The empty-external test above keeps this Add from being reached
                // on that path.
                reseptIdsToRemove.Add(pair.Local.ReseptId);
            }

            // rejectUndoing is true only when Reject undoes a draft recall that has no internal
            // id. showDialog is true only for an explicit Undoing action.
            samstemmingActionUndoer.UndoLastOperation(pair.CurrentUndo, rejectUndoing, showDialog, hasPatientDischarge);
        }
        /// <summary>
        /// Stops the row's local item through the S27 dialog. For a row with only an external item,
        /// it instead discards and seponates that item, but only when isRegisteringAsLibAnsvarlig
        /// is set. Returns true only when S27 reported at least one stopped item or the user chose
        /// to recall instead; PerformAction and Accept use this to decide whether the row changed.
        /// The recall-only choice writes to pair.CurrentUndo, so that record must be set.
        /// </summary>
        public bool Stop(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession, 
          IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge)
        {
            var wasStoppedWithoutAccept = false;
            var user = navigator.CurrentContext.User.FullName;

            if (!pair.LocalIsEmpty)
            {
                // Uses the local item's own stop date when it has one, otherwise the current time
                // from clock, so a stop date that is already set is kept.
                var date = pair.Local.Item.StopDate != null && pair.Local.Item?.StopDate != null
                    ? pair.Local.Item.StopDate.Value
                    : clock.Now;
                // A null stop item means there is nothing to stop; the method then returns false
                // without changing anything.
                var stopItem = pair.Local.GetStopItem(date, hasPatientDischarge);
                if (stopItem != null)
                {
                    // True when an external item with an RF state exists and is still live in RF.
                    // That holds when its vib state is InRf, or its RF status is ReseptAvsluttet
                    // while the context is not EReseptV25, or Tilbakekalt, or UnderEkspedering
                    // with NotRecalledInRF. Because && binds tighter than ||, NotRecalledInRF
                    // qualifies only the UnderEkspedering case.
                    var recallOption = !pair.ExternalIsEmpty &&
                                       pair.External?.Item != null && 
                                       pair.External.Item.StateInRf != null &&
                                       (pair.External.Item.CurrentVibItemState == VibItemStates.InRf ||
                                        (pair.External.Item.StateInRf == CodingSystems.ReseptStatus.ReseptAvsluttet
                                         && !navigator.CurrentContext.EReseptV25)
                                        || pair.External.Item.StateInRf == CodingSystems.ReseptStatus.Tilbakekalt
                                        || pair.External.Item.StateInRf == CodingSystems.ReseptStatus.UnderEkspedering
                                        && pair.External.Item.NotRecalledInRF);

                    // Recalling the external together with the stop is offered only under five
                    // conditions. The local must have been registered as renewed from RF, and
                    // checkUserPrivilege must let the current user recall this prescription. The
                    // external must also be recallable, have a non-blank ReseptId, and
                    // recallOption must hold.
                    var recallWhenRegisteringRenewed = pair.Local.IsRegRenewedFromRf && !pair.ExternalIsEmpty &&
                                                       checkUserPrivilege
                                                           .CanRecallPrescriptionsByHealthCareProfessional(
                                                               navigator.CurrentContext.User, true,
                                                               pair.External.Item.PrescriptionOwnerUserRole,
                                                               pair.External.Item.Atc,
                                                               pair.External.Item.HasRefusjon,
                                                               pair.External.Item.RequiresDrugAuthorization,
                                                               navigator.CurrentContext.Patient.LimitedInfo,
                                                               VibItemStates.IsDraftImport(
                                                                   pair.External.Item.CurrentVibItemState,
                                                                   pair.External.Item.DraftState, pair.External.Item.Type)) &&
                                                       !pair.ExternalIsEmpty &&
                                                       pair.External.Item.CanRecall &&
                                                       !string.IsNullOrWhiteSpace(pair.External.Item.ReseptId) &&
                                                       recallOption;

                    // This flag needs a row without an external item, while
                    // recallWhenRegisteringRenewed needs one. At most one of the two recall paths
                    // below can therefore run for a row.
                    var stopPopUpCancelRecall = !recallWhenRegisteringRenewed 
                        && pair.ExternalIsEmpty &&
                        pair.Local.Item.CanRecall &&
                        !string.IsNullOrWhiteSpace(pair.Local.Item.ReseptId);

                    // For a row that was Added and whose external is still live in RF, the user is
                    // first asked whether to stop or only recall. Button2 takes the recall-only
                    // path and relabels the undo record as Recalling, so it is undone as a recall.
                    // Any other answer falls through to the S27 stop dialog.
                    if (pair.State == SamstemmingRowViewer.RowState.Added &&
                        recallOption &&
                        this.messageBoxPresenter.ShowQuestion(
                            I18N.S09StopRecallOrOnlyRecallTitle,
                            I18N.S09StopRecallOrOnlyRecallQuestion,
                            SamstemmingActionHandler.CreateMessageBoxButtons()
                                .DefaultAndCancelButtonIndexesAre((int) SamstemmingActionHandler.DefaultButton,
                                    (int) SamstemmingActionHandler.ButtonToSetAsCancel)) ==
                        (int) SamstemmingActionHandler.Button.Button2)
                    {
                        Recall(pair, itemsRecalledInThisSession);
                        pair.CurrentUndo.Action = "Recalling";
                        wasStoppedWithoutAccept = true;
                    }
                    else
                    {
                        // Opens S27 for this one stop item. The fourth argument is true when the
                        // local was proposed to seponate or the row was Added. The last argument
                        // says whether the external is about to be recalled as well.
                        var modifiedIds = this.s27Presenter.ShowS27(
                            new List<StopItem> {stopItem},
                            true, false,
                            pair.Local.Item.IsProposedToSeponate || pair.State == SamstemmingRowViewer.RowState.Added,
                            recallWhenRegisteringRenewed);
                        // A null result or an empty Stopped list means S27 was left without
                        // stopping anything. Nothing then changes and the method returns false.
                        if (modifiedIds != null && modifiedIds.Stopped.Count > 0)
                        {
                            wasStoppedWithoutAccept = true;
                            // The stop counts only as a proposal when S27 lists this local's
                            // InternalId under ProposedToStop. In that case no resept id is
                            // queued, nothing is recalled and no question is answered.
                            var isProposedToStop = pair.Local.Item?.InternalId != null &&
                                                   modifiedIds.ProposedToStop != null &&
                                                   modifiedIds.ProposedToStop.Any(x => x == pair.Local.Item.InternalId.Value);

                            // The local ReseptId is queued for removal only for a real stop. Items
                            // whose type is ElectronicPrescription or ImportedPrescription are not
                            // queued.
                            if (!isProposedToStop && !string.IsNullOrWhiteSpace(pair.Local.ReseptId) &&
                                (pair.Local.Item.Type != CodingSystems.PrescriptionType.ElectronicPrescription &&
                                 pair.Local.Item.Type != CodingSystems.PrescriptionType.ImportedPrescription))
                            {
                                reseptIdsToRemove.Add(pair.Local.ReseptId);
                            }

                            VibItemInfoBase newVibItem = null;
                            if (!pair.LocalIsEmpty)
                            {
                                // Reloads the first stopped id from vibService and puts the
                                // converted item into the row. Its TreatmentStop date then
                                // replaces the date chosen above, so the tooltip shows the stored
                                // stop date.
                                newVibItem = vibService.GetVibItemInfo(modifiedIds.Stopped[0],
                                    this.navigator.CurrentContext.Patient.Id, false);
                                var item =
                                    this.vibService.ConvertToSamstemmingItem(newVibItem as LibItemInfo, true);
                                pair.AddItem(new SamstemmingItemViewer(item,
                                    this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                                    this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                                date = item.TreatmentStop.StopDate;
                            }
                            // SetStopped receives the tooltip, whether this is only a proposal,
                            // the user's name and the reloaded item. The as-cast yields null when
                            // the reloaded item is not a LibItemInfo.
                            pair.SetStopped(
                                this.I18N.S09SeponertOnByUserToolTip(
                                    date,
                                    this.navigator.CurrentContext.User.FullName),
                                isProposedToStop, user, newVibItem as LibItemInfo);

                            if (!isProposedToStop)
                            {
                                // The external is recalled unless S27 listed its ReseptId in
                                // StoppedWithoutRecall. Only a non-null recall result marks the
                                // row recalled, sets the external to M5Pending and records it in
                                // itemsRecalledInThisSession.
                                if (recallWhenRegisteringRenewed && 
                                    (modifiedIds.StoppedWithoutRecall.Count == 0 ||
                                     !modifiedIds.StoppedWithoutRecall.Contains(pair.External.Item.ReseptId)))
                                {
                                    var recallResult = vibService.RecallByMsgId(
                                        navigator.CurrentContext.Patient.Id,
                                        pair.External.Item.ReseptId, I18N.S09RecallReason);
                                    if (recallResult != null)
                                    {
                                        itemsRecalledInThisSession.Add(pair.External.Item);
                                        pair.SetRecalled();
                                        pair.External.SetItemState(VibItemStates.M5Pending);
                                    }
                                }
                                else if (stopPopUpCancelRecall && (modifiedIds.StoppedWithoutRecall.Count == 0 ||
                                                                   !modifiedIds.StoppedWithoutRecall.Contains(pair.Local.Item.ReseptId)))
                                {
                                    // This is the local-only variant. It recalls the local item's
                                    // own ReseptId under the same StoppedWithoutRecall rule, and
                                    // only a non-null result is recorded.
                                    var recallResult =
                                        vibService.RecallByMsgId(navigator.CurrentContext.Patient.Id,
                                            pair.Local.Item.ReseptId, I18N.S09RecallReason);

                                    if (recallResult != null)
                                    {
                                        itemsRecalledInThisSession.Add(pair.Local.Item);
                                        pair.SetRecalled();
                                    }
                                }

                                // After a real stop, an unanswered ShouldBeStopped question on the
                                // local item is answered as accepted.
                                if (pair.Local.Item.InternalId != null && pair.Local.PrescriptionQuestions != null)
                                {
                                    var prescriptionQuestion =
                                        pair.Local.PrescriptionQuestions.FirstOrDefault(
                                            x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped && x.Answer == null);

                                    if (prescriptionQuestion != null)
                                    {
                                        vibService.AcceptProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                            prescriptionQuestion.Id, null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (!pair.ExternalIsEmpty)
            {
                // Without a local item, the row changes only when registering as Lib ansvarlig;
                // otherwise Stop returns false with nothing done. The external must have an
                // InternalId here, because .Value is read directly.
                if (isRegisteringAsLibAnsvarlig)
                {
                    // Discards the external with an empty comment, ends the remote prescription,
                    // marks the row Discarded and queues its ReseptId. The row is refreshed here
                    // because the method still returns false, so PerformAction will not refresh
                    // it.
                    this.vibService.Discard(pair.External.Item.InternalId.Value, string.Empty);
                    this.vibService.SeponateRemotePrescription(pair.External.Item,
                        this.navigator.CurrentContext.Patient.Id);
                    pair.External.IsDiscarded = true;
                    pair.External.Item.DiscardedInCurrentSession = true;
                    pair.State = SamstemmingRowViewer.RowState.Discarded;
                    updateSamstemmingActions.HandleLine(pair);
                    reseptIdsToRemove.Add(pair.External.ReseptId);
                    pair.RefreshLine();
                }
            }

            return wasStoppedWithoutAccept;
        }
        /// <summary>
        /// Accepts what the local item proposes, or a draft recall on a row with only an external
        /// item. The local branches are tried in order: an accepted draft or draft import, then a
        /// proposed stop carried out through Stop, then a draft recall confirmed in S28. A row with
        /// neither a local item nor an external draft recall is left untouched.
        /// </summary>
        public void Accept(SamstemmingRowViewer pair, List<SamstemmingRowViewer> localList,
          IList<SamstemmingItem> itemsRecalledInThisSession, IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge)
        {
            if (!pair.LocalIsEmpty)
            {
                var patientId = this.navigator.CurrentContext.Patient.Id;
                // Drafts and draft imports that have an internal id qualify unless they sit on an
                // import draft chain. Import drafts that lead to a renewal still qualify.
                if ((!VibItemDraftStates.IsOnImportDraftChain(pair.Local.Item.DraftState) ||
                     VibItemDraftStates.IsImportDraftToRenewal(pair.Local.Item.DraftState)) &&
                    (pair.Local.Item.IsDraftImport || pair.Local.Item.IsDraft) &&
                    pair.Local.Item.InternalId != null)
                {
                    // A new message is produced when a plain draft has an issue date before today
                    // and the organization is not PLO. Example: an issue date of yesterday goes
                    // through ChangeInSamstemming. An issue date of today, no issue date, or a
                    // draft import goes to vibService.Accept.
                    var needNewMessage = !pair.Local.Item.IsDraftImport &&
                                         pair.Local.Item.PrescriptionIssueDate != null &&
                                         pair.Local.Item.PrescriptionIssueDate < clock.Today &&
                                         !navigator.CurrentContext.LocalOrganizationIsPlo;

                    SamstemmingItem res = null;

                    if (needNewMessage)
                    {
                        // ChangeInSamstemming receives the local LibItemInfo of every row in
                        // localList as the current list.
                        var localLibsPushed = localList.Select(x => x.Local.LibItemInfo).ToList();
                        res = this.vibItemChanger.ChangeInSamstemming(this.navigator.CurrentContext.Patient.LimitedInfo,
                            pair.Local.Item.LocalLibItemInfo,
                            this.navigator.CurrentContext.AdmissionDateTime,
                            localLibsPushed, this.navigator.CurrentContext.User);
                    }
                    else
                    {
                        // When the draft points to a previous vib item that can still be recalled,
                        // the user decides whether accepting also recalls it. Button1 is the Yes
                        // button of the Yes/No pair.
                        var acceptRecallWhenImport = false; 
                            if (pair.Local?.LibItemInfo != null &&
                                pair.Local.LibItemInfo.PreviousVibItemId != Guid.Empty)
                            {
                                var previousItem = this.vibService.GetVibItemInfo(
                                    pair.Local.LibItemInfo.PreviousVibItemId,
                                    this.navigator.CurrentContext.Patient.Id, true);
                                if (previousItem != null && previousItem.CanRecall)
                                {
                                    acceptRecallWhenImport = 
                                        this.messageBoxPresenter.ShowQuestion(
                                            I18N.S01To05AcceptDraftAndRecallTitle,
                                            I18N.S01To05AcceptDraftAndRecallMessage,
                                            VALMEBEX.Client.Framework.MessageBoxButtons.Create(new [] {I18N.UiYes, I18N.UiNo }))
                                        == (int)MessageBoxButton.Button1;
                                }
                            }
                        // Accepts the draft and passes along whether the previous item should be
                        // recalled in the same step.
                        res = this.vibService.Accept(pair.Local.Item.InternalId.Value, patientId, acceptRecallWhenImport);

                        // After an accept with recall, the previous item is reloaded. Only if it
                        // is now M5Pending is it recorded as recalled, with the row's external
                        // marked M5Pending and its draft-recall flags cleared.
                        if (acceptRecallWhenImport)
                        {
                            var oldRecalledDraftItem = this.vibService.LoadSamstemmingItem(pair.Local.LibItemInfo.PreviousVibItemId);
                            if (oldRecalledDraftItem != null && 
                                oldRecalledDraftItem.CurrentVibItemState == VibItemStates.M5Pending)
                            {
                                itemsRecalledInThisSession.Add(oldRecalledDraftItem);
                                pair.External.SetItemState(VibItemStates.M5Pending);
                                pair.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                                pair.External.IsDraftRecall = false;
                                pair.External.Item.IsDraftRecall = false;
                            }
                        }
                    }

                    // A null result from either call leaves the row as it was.
                    if (res != null)
                    {
                        // The new item goes into the row, the row becomes Accepted and the local
                        // state is refreshed. Then the first external history entry that is
                        // M5Pending is counted as recalled in this session; later matches are not.
                        pair.AddItem(new SamstemmingItemViewer(res,
                            this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                            this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                        pair.State = SamstemmingRowViewer.RowState.Accepted;
                        pair.Local.SetItemState();

                        if (pair?.External?.HistoryItems != null)
                        {
                            var history =
                                pair.External.HistoryItems.FirstOrDefault(x =>
                                    x.CurrentVibItemState == VibItemStates.M5Pending);
                            if (history != null)
                            {
                                itemsRecalledInThisSession.Add(history.Item);
                            }
                        }
                        
                    }
                }
                else if (pair.Local.Item.IsProposedToSeponate &&
                           this.Stop(pair, itemsRecalledInThisSession, reseptIdsToRemove,
                               isRegisteringAsLibAnsvarlig, hasPatientDischarge))
                {
                    // Stop runs inside the condition above, so its dialog and side effects happen
                    // even when it returns false. Only on true is the local converted again and
                    // the row marked Stopped with the converted item's stop date.
                    var newVibItem = this.vibService.ConvertToSamstemmingItem(pair.Local.Item.LocalLibItemInfo, true);
                    pair.AddItem(new SamstemmingItemViewer(newVibItem,
                        this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                    pair.State = SamstemmingRowViewer.RowState.Stopped;
                    pair.SetStopped(
                        this.I18N.S09SeponertOnByUserToolTip(
                            newVibItem.TreatmentStop.StopDate,
                            this.navigator.CurrentContext.User.FullName), false,
                        this.navigator.CurrentContext.User.FullName, newVibItem.LocalLibItemInfo);
                    pair.RefreshLine();
                }
                else if (pair.Local.Item.IsDraftRecall)
                {
                    // A local draft recall is confirmed in S28, prefilled with the draft's recall
                    // comment, the medicine name and the internal id. The outcome is handled in
                    // the second callback.
                    this.navigator.NavigateTo<S28SpecifyReasonForRecallViewModel>(
                        this.provider.For<S28SpecifyReasonForRecallViewModel>(),
                        m =>
                        {
                            m.Reason = pair.Local.Item.DraftRecallComment;
                            m.Medicine = pair.Local.Item.Name;
                            m.PrescriptionId = pair.Local.Item.InternalId.Value;
                        },
                        s28 =>
                        {
                            // On a confirmed recall, both sides of the row leave the draft chain,
                            // become M5Pending and lose their draft-recall flags, and the local is
                            // recorded as recalled in this session. An unanswered ShouldBeRenewed
                            // question is then accepted. Cancelling sets the row to Unchanged.
                            if (!s28.RecallWasCancelled && s28.RecalledItem != null)
                            {
                                pair.State = SamstemmingRowViewer.RowState.Accepted;
                                pair.Local.SetItemState(VibItemStates.M5Pending);
                                pair.Local.Item.IsDraftChainFromImport = false;
                                pair.Local.Item.DraftState = DraftStates.None;
                                pair.Local.Item.CurrentVibItemState = VibItemStates.M5Pending;
                                pair.Local.IsDraftRecall = false;
                                pair.Local.Item.IsDraftRecall =
                                    false;

                                pair.SetRecalled();
                                itemsRecalledInThisSession.Add(pair.Local.Item);
                                if (!pair.ExternalIsEmpty)
                                {
                                    pair.External.SetItemState(VibItemStates.M5Pending);
                                    pair.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                                    pair.External.IsDraftRecall = false;
                                    pair.External.Item.IsDraftRecall =
                                        false;
                                }
                                pair.RefreshLine();

                                if (!pair.LocalIsEmpty && pair.Local.Item.InternalId != null && pair.Local.PrescriptionQuestions != null)
                                {
                                    var prescriptionQuestion =
                                        pair.Local.PrescriptionQuestions.FirstOrDefault(
                                            x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed && x.Answer == null);

                                    if (prescriptionQuestion != null)
                                    {
                                        vibService.AcceptProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                            prescriptionQuestion.Id, null);
                                    }
                                }

                            }
                            else
                            {
                                pair.State = SamstemmingRowViewer.RowState.Unchanged;
                                pair.RefreshLine();
                            }
                        }
                        , false);
                }
            }
            else if (!pair.ExternalIsEmpty && pair.External.IsDraftRecall)
            {
                // An external draft recall that is already M5Pending is accepted directly without
                // a dialog. The returned item is put into the row and the external recorded as
                // recalled.
                if (pair.External.CurrentVibItemState == VibItemStates.M5Pending)
                {
                    var status = vibService.Accept(pair.External.Item.InternalId.Value,
                        navigator.CurrentContext.Patient.Id, false);
                    pair.AddItem(new SamstemmingItemViewer(status,
                        this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), false);
                    itemsRecalledInThisSession.Add(pair.External.Item);
                    pair.RefreshLine();
                }
                else
                {
                    // Otherwise the recall is confirmed in S28, with the same prefill and warning
                    // rules as Recall uses for a row.
                    this.navigator.NavigateTo<S28SpecifyReasonForRecallViewModel>(
                        this.provider.For<S28SpecifyReasonForRecallViewModel>(),
                        m =>
                        {
                            if (pair.External.IsDraftRecall)
                            {
                                m.Reason = pair.External.Item.DraftRecallComment;
                            }
                            // The draft warning is shown when the user may change this
                            // prescription in general but not without creating drafts.
                            if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(
                                    navigator.CurrentContext.User,
                                    pair.External.Item.ExternalVibItem.PrescriptionOwnerUserRole, pair.External.Atc,
                                    pair.External.Item.HasRefusjon, pair.External.Item.RequiresDrugAuthorization,
                                    pair.External.Item.DraftState, navigator.CurrentContext.Patient.LimitedInfo, false) &&
                                checkUserPrivilege.CanChangePrescriptions(navigator.CurrentContext.User,
                                    pair.External.Atc, pair.External.Item.HasRefusjon, pair.External.Item.RequiresDrugAuthorization,
                                    navigator.CurrentContext.Patient.LimitedInfo))
                            {
                                m.ShowDraftWarning(pair.External.Item.ExternalVibItem.PrescriptionOwnerUserRole);
                            }

                            m.Medicine = pair.External.Item.Name;
                            m.PrescriptionId = pair.External.Item.ExternalVibItem.VibItemId;
                        },
                        s28 =>
                        {
                            // A confirmed recall clears any discard on the external, marks it
                            // M5Pending without the draft-recall flag, sets the row Accepted and
                            // records the external as recalled. Cancelling sets the row Unchanged.
                            if (!s28.RecallWasCancelled && s28.RecalledItem != null)
                            {
                                if (pair.External.IsDiscarded)
                                {
                                    pair.External.IsDiscarded = false;
                                    pair.External.Item.Deleted = false;
                                }
                                pair.State = SamstemmingRowViewer.RowState.Accepted;
                                pair.SetRecalled();
                                pair.External.SetItemState(VibItemStates.M5Pending);
                                pair.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                                pair.External.IsDraftRecall = false;
                                pair.External.Item.IsDraftRecall =
                                    false;
                                itemsRecalledInThisSession.Add(pair.External.Item);
                                pair.RefreshLine();
                            }
                            else
                            {
                                pair.State = SamstemmingRowViewer.RowState.Unchanged;
                                pair.RefreshLine();
                            }
                        }
                        , false);
                }
            }
        }
        /// <summary>
        /// Rebuilds rows after vibService rejected a draft, using the item it returned. The row is
        /// split when replacingLib is false and the local is RejectedOrRenewed, or
        /// RejectedOrRenewedImport with a non-null result: this row gets the previous item back and
        /// a clone gets the result, both handed to updateSamstemming. Otherwise the local is
        /// dropped, the result decides the new state, and matching history entries are pruned.
        /// </summary>
        private void HandleRowAfterRejectImportDraft(SamstemmingRowViewer pair, SamstemmingItem result, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, bool hasPatientDischarge, bool replacingLib = false)
        {
            // Read before the local side is removed below, while pair.Local still holds it.
            var previous = pair.Local.PreviousItem;

            if (!replacingLib && ((result != null && pair.Local?.Item?.DraftState == DraftStates.RejectedOrRenewedImport) ||
                (pair.Local?.Item?.DraftState == DraftStates.RejectedOrRenewed)))
            {
                pair.RemoveLocal();
                pair.RemoveExternal();
                // Cloned after both sides are removed, so the second row starts from the emptied
                // row and receives only the result.
                var external = pair.Clone();
                pair.AddItem(previous, true);
                if (previous != null)
                {
                    // When the previous item is known in RF and has an internal id, its current
                    // vib record is reloaded, marked IsExternal and added to this row.
                    if (previous.CurrentVibItemState != VibItemStates.NotInRf && previous.Item?.InternalId != null)
                    {
                        var vibItem = vibService.LoadSamstemmingItem(previous.Item.InternalId.Value);
                        if (vibItem != null)
                        {
                            vibItem.IsExternal = true;
                            pair.AddItem(new SamstemmingItemViewer(vibItem,
                                rfStatusInformationProvider,
                                this.caveTooltipDecorator,
                                this.clock, this.codingSystems, this.draftChainTextProvider, false,
                                hasPatientDischarge));
                        }
                    }

                    // updateSamstemming receives the row first with null second, both here and for
                    // the clone below, the same form Add uses for its extra-treatment row.
                    updateSamstemming(pair, null);
                }
                external.AddItem(new SamstemmingItemViewer(result, this.rfStatusInformationProvider,
                    this.caveTooltipDecorator, this.clock,
                    this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));
                updateSamstemming(external, null);
            }
            else
            {
                // Non-split case: the local side is dropped. With a null result, no State is
                // assigned, so the row keeps its external item and its current State.
                pair.RemoveLocal();
                if (result != null)
                {
                    // A result still in Vib is added to the row. The external loses its history
                    // and takes the result's state, and the row becomes Rejected.
                    if (result.LocalLibItemInfo != null && result.LocalLibItemInfo.InVib)
                    {
                        pair.AddItem(new SamstemmingItemViewer(result, this.rfStatusInformationProvider,
                            this.caveTooltipDecorator, this.clock,
                            this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));

                        if (!pair.ExternalIsEmpty)
                        {
                            pair.External.HistoryItems = null;
                            pair.External.HistoryIsExpanded = false;
                            pair.External.Item.HistoryItems = null;
                            pair.External.Item.ImmediateHistory = null;

                            pair.External.Item.CurrentVibItemState = result.CurrentVibItemState;
                            pair.External.SetItemState(result.CurrentVibItemState);
                        }

                        pair.State = SamstemmingRowViewer.RowState.Rejected;
                    }
                    else if (result.LocalLibItemInfo != null && !result.LocalLibItemInfo.InVib && result.IsPaperM8)
                    {
                        // A result outside Vib that is a paper M8 is added without changing State.
                        pair.AddItem(new SamstemmingItemViewer(result, this.rfStatusInformationProvider,
                            this.caveTooltipDecorator, this.clock,
                            this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));
                    }
                    else
                    {
                        // A result that is M5Pending or RecalledRf replaces the external item.
                        // Only M5Pending makes the row Recalled and relabels its undo record as
                        // Recalling; RecalledRf keeps the row's earlier State.
                        if (result.CurrentVibItemState == VibItemStates.M5Pending ||
                            result.CurrentVibItemState == VibItemStates.RecalledRf)
                        {
                            pair.RemoveExternal();
                            pair.AddItem(new SamstemmingItemViewer(result, this.rfStatusInformationProvider,
                                this.caveTooltipDecorator, this.clock,
                                this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));

                            if (result.CurrentVibItemState == VibItemStates.M5Pending)
                            {
                                pair.State = SamstemmingRowViewer.RowState.Recalled;
                                if (pair.CurrentUndo != null)
                                {
                                    pair.CurrentUndo.Action = "Recalling";
                                }
                            }
                        }
                        else
                        {
                            // For any other result the row becomes Unchanged. An external that was
                            // M5Pending has its history cleared and takes the result's state.
                            if (!pair.ExternalIsEmpty && pair.External.CurrentVibItemState == VibItemStates.M5Pending)
                            {
                                pair.External.HistoryItems = null;
                                pair.External.HistoryIsExpanded = false;
                                pair.External.Item.HistoryItems = null;
                                pair.External.Item.ImmediateHistory = null;

                                pair.External.Item.CurrentVibItemState = result.CurrentVibItemState;
                                pair.External.SetItemState(result.CurrentVibItemState);
                            }

                            pair.State = SamstemmingRowViewer.RowState.Unchanged;
                        }
                    }
                }
                // History entries of the external that share the result's ReseptId are pruned, one
                // match per list. When the Lib is being replaced, one entry with the previous
                // item's ReseptId goes as well. When nothing matches, FirstOrDefault yields null
                // and that Remove finds nothing to take out.
                if (pair.External != null && pair.External.HasHistoryItems && result != null &&
                    !string.IsNullOrWhiteSpace(result.ReseptId))
                {
                    pair.External.HistoryItems.Remove(pair.External.HistoryItems.FirstOrDefault(x =>
                        !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId == result.ReseptId));

                    if (pair.External.HistoryItems?.Count > 0 & replacingLib && previous != null)
                    {
                        pair.External.HistoryItems.Remove(pair.External.HistoryItems.FirstOrDefault(x =>
                           !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId == previous.ReseptId));
                    }

                    if (pair.External?.Item?.ImmediateHistory?.Count > 0)
                    {
                        pair.External.Item.ImmediateHistory.Remove(pair.External.Item.ImmediateHistory.FirstOrDefault(
                            x => !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId == result.ReseptId));
                    }

                    pair.External.HandleHistoryItems();

                }
            }
        }
        /// <summary>
        /// Rejects what the local item proposes, or a draft recall on a row with only an external
        /// item. rejectChain, which is PerformAction's automaticOperation, rejects a whole import
        /// draft chain without asking the user.
        /// </summary>
        public void Reject(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, bool hasPatientDischarge, bool rejectChain, bool replacingLib = false)
        {
            var patientId = navigator.CurrentContext.Patient.Id;

            if (!pair.LocalIsEmpty)
            {
                // A draft or draft import that is not on any import draft chain is rejected as a
                // single item, and HandleRowAfterRejectImportDraft rebuilds the row.
                if (!VibItemDraftStates.IsOnImportDraftChain(pair.Local.Item.DraftState) &&
                    (pair.Local.Item.IsDraftImport || pair.Local.Item.IsDraft) &&
                    pair.Local.Item.InternalId != null)
                {
                    var newVibItemAfterRejectDraftImport = this.vibService.Reject(pair.Local.Item.InternalId.Value, patientId, false);
                    this.HandleRowAfterRejectImportDraft(pair, newVibItemAfterRejectDraftImport, updateSamstemming, hasPatientDischarge, replacingLib);
                }
                else if (pair.Local.Item.InternalId != null)
                {
                    // For items on an import draft chain, the user may choose between rejecting
                    // the last operation and rejecting the whole chain. This needs a current user
                    // and patient, and CanApproveRejectDraft must allow it. When that check fails,
                    // the single reject below runs.
                    var usrCheckUserPrivileges = this.checkUserPrivilege;
                    if (this.navigator?.CurrentContext?.User != null && this.navigator?.CurrentContext?.Patient != null)
                    {
                        // The privilege check needs four values. They are the user who last edited
                        // the Lib item (null when unknown) and whether it is a registration-only
                        // entry that is neither Included nor IsOutOfUse. They also include whether
                        // it is an electronic-or-printout prescription on the viewing queue, and
                        // whether its previous item is M5Pending.
                        var lastUserToEditInLib = pair.Local.Item.LocalLibItemInfo.LastEditedByUserId != null
                            ? this.userService.GetUserById(pair.Local.Item.LocalLibItemInfo.LastEditedByUserId.Value)
                            : null;
                        var isRegEntry = pair.Local.Item.LocalLibItemInfo?.PrescriptionType ==
                                         CodingSystems.PrescriptionType.RegistrationOnly &&
                                         pair.Local.Item.LocalLibItemInfo.CurrentDraftState != DraftStates.Included &&
                                         !(pair.Local.Item.LocalLibItemInfo.CurrentDraftState ==
                                           DraftStates.IsOutOfUse);
                        var isEsignMdosePrescription =
                            pair.Local.Item.LocalLibItemInfo.CurrentDraftState == DraftStates.OnViewingQueue &&
                            pair.Local.Item.LocalLibItemInfo?.PrescriptionType ==
                            CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription;
                        var editableInRf = pair.Local.Item?.PreviousItem?.CurrentVibItemState == VibItemStates.M5Pending;

                        if (VibItemDraftStates.IsOnImportDraftChain(pair.Local.Item.DraftState) &&
                            usrCheckUserPrivileges.CanApproveRejectDraft(
                                this.navigator.CurrentContext.User,
                                lastUserToEditInLib,
                                pair.Local.Item?.PrescriptionOwnerUserRole,
                                this.navigator.CurrentContext.LocalOrganizationIsDentist,
                                pair.Local.Item.LocalLibItemInfo?.CurrentDraftState ?? DraftStates.None,
                                isRegEntry,
                                pair.Local.Item.Type,
                                isEsignMdosePrescription,
                                editableInRf,
                                pair.Local.Item.LocalLibItemInfo?.HasRefusjon ?? false,
                                pair.Local.Item?.LocalLibItemInfo?.HasOtherHeadTreatment == false,
                                true))
                        {
                            // When rejectChain is set, the question is skipped and this default
                            // stays. The test below then rejects the whole chain on rejectChain
                            // alone.
                            var op = new Tuple<int, string>(0, null);
                            if (!rejectChain)
                            {
                                op = messageBoxPresenter.InitializeForOptionList(new List<string>()
                                        {I18N.S01To05RejectDraftChainLastOperation,I18N.S01To05RejectDraftChainEverything},
                                    I18N.S01To05RejectDraftChainTitle,
                                    pair.Local.Item.Name,
                                    VALMEBEX.Client.Framework.MessageBoxButtons.Create(
                                        new[] { I18N.S01To05RejectButton, I18N.UiCancelButton }));
                            }

                            // Button index 0 with the reject-everything option rejects the whole
                            // chain. Example: index 0 with the last-operation option falls through
                            // to the single reject below, while index 1, the cancel button,
                            // returns and leaves the row unchanged.
                            if (rejectChain || (op.Item1 == 0 && op.Item2 == I18N.S01To05RejectDraftChainEverything))
                            {
                                var newVibItemAfterRejectDraftImport =
                                    this.vibService.Reject(pair.Local.Item.InternalId.Value, patientId, true);
                                this.HandleRowAfterRejectImportDraft(pair, newVibItemAfterRejectDraftImport,
                                    updateSamstemming, hasPatientDischarge, replacingLib);
                                return;
                            }

                            if (op.Item1 == 1)
                            {
                                return;
                            }
                        }
                    }

                    // Single reject. A non-null result goes into the row and the row becomes
                    // Rejected. An external that was M5Pending gets its viewer state set back to
                    // InRf. Its item state takes the result's state when the result is outside
                    // Vib, and InRf otherwise.
                    var res = this.vibService.Reject(pair.Local.Item.InternalId.Value, patientId, false);
                    if (res != null)
                    {
                        pair.AddItem(new SamstemmingItemViewer(res, this.rfStatusInformationProvider,
                            this.caveTooltipDecorator, this.clock,
                            this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                        pair.State = SamstemmingRowViewer.RowState.Rejected;
                        if (!pair.ExternalIsEmpty && pair.External.CurrentVibItemState == VibItemStates.M5Pending)
                        {
                            pair.External.Item.CurrentVibItemState = res.LocalLibItemInfo != null && !res.LocalLibItemInfo.InVib
                                ? res.CurrentVibItemState
                                : VibItemStates.InRf;
                            pair.External.SetItemState(VibItemStates.InRf);
                        }
                    }
                }
            }
            else if (!pair.ExternalIsEmpty && pair.External.IsDraftRecall)
            {
                // A draft recall with an internal id is rejected in vibService. Without an id, it
                // is reverted through Undo with rejectUndoing set and no resept list.
                if (pair.External.Item.InternalId != null)
                {
                    var newUpdatedVibItem =
                      this.vibService.Reject(pair.External.Item.InternalId.Value, patientId, false);
                    if (newUpdatedVibItem != null)
                    {
                        pair.AddItem(new SamstemmingItemViewer(newUpdatedVibItem, this.rfStatusInformationProvider,
                            this.caveTooltipDecorator, this.clock, this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));
                        pair.State = SamstemmingRowViewer.RowState.Rejected;
                    }
                }
                else
                {
                    this.Undo(pair, itemsRecalledInThisSession, null, updateSamstemming, true, false, hasPatientDischarge);
                }
            }
        }
        /// <summary>
        /// Links the local item to the row's external item and puts the resulting head of the chain
        /// into the row. This runs only when the external can be updated and both items have
        /// internal ids; otherwise the row is left as it was.
        /// </summary>
        public bool Update(SamstemmingRowViewer pair, List<SamstemmingRowViewer> list, IList<SamstemmingItem> itemsRecalledInThisSession,
          IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge, bool isReplacingLib)
        {
            var result = true;
            if (!pair.ExternalIsEmpty && pair.External.CanUpdate && !pair.LocalIsEmpty && pair.Local.Item.InternalId != null && pair.External.Item.InternalId != null)
            {
                var ctx = this.navigator.CurrentContext;
                SamstemmingItem newVibItem = null;
                bool recallLinkFrom = true;

                bool localLibIsRegMessage =
                    pair.Local.LibItemInfo.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription;//Vi sjekker om originalen var reg-melding, og i så fall gjør vi IKKE en recall, men lukker originalen
                // RF ids related to the external's ReseptId. Once the link goes through, they are
                // queued for removal together with the local's ReseptId.
                List<string> rfIdHistoryInfo = pair.External.RfIdHistoryInfo?.GetRelatedRfIds(pair.External.ReseptId);

                // The LibIds of every row whose external came from M25 are passed to the link only
                // in one case: the external came from M96, the local has a LibId and the external
                // has none. Otherwise null is passed.
                var m25M96LinkedWithId = (pair.External.FromM96 && pair.Local.Item.LibId != null && pair.External.Item.LibId == null)
                    ? list.Where(x => x.External.Item != null && x.External.FromM25)
                        .Select(x => x.External.Item.LibId).ToList() : null;
                // True when both sides carry the same ReseptId. It is passed as the last
                // LinkToVibItem argument.
                var angiritteRf = pair.External.Item.ReseptId == pair.Local.Item.ReseptId;

                // No database item is supplied and the local is not made head. A null link info or
                // a null head-of-chain item leaves the row unchanged.
                var linkInfo = this.vibService.LinkToVibItem(pair.Local.Item.InternalId.Value, 
                    pair.External.Item.InternalId.Value, 
                    null, 
                    ctx.Patient.Id, false, m25M96LinkedWithId, isRegisteringAsLibAnsvarlig, angiritteRf);

                newVibItem = linkInfo?.HeadOfChainSamstemmingItem; 

                if (newVibItem != null)
                {
                    // For a local that is not an imported prescription, the local is recorded as
                    // recalled if it can be recalled. Its ReseptId and the related RF ids are also
                    // queued for removal.
                    if (!localLibIsRegMessage && result)
                    {
                        if (recallLinkFrom && pair.Local.CanRecall)
                        {
                            itemsRecalledInThisSession.Add(pair.Local.Item);
                        }

                        if (!string.IsNullOrWhiteSpace(pair.Local.Item.ReseptId))
                        {
                            reseptIdsToRemove.Add(pair.Local.Item.ReseptId);
                        }

                        if (rfIdHistoryInfo != null)
                        {
                            foreach (var item in rfIdHistoryInfo)
                            {
                                reseptIdsToRemove.Add(item);
                            }
                        }
                    }

                    // When the new head is a draft, its PreviousItem is set to the last non-draft
                    // item of the chain. That item is looked up from the local's previous item id,
                    // then the local Lib item's previous id, then the head's own previous id. If
                    // the local is not a draft or no usable id is found, PreviousItem is the local
                    // item itself.
                    if (newVibItem.IsDraft || newVibItem.IsDraftImport)
                    {
                        var sMnew = pair.Local.Item;
                        if (sMnew.IsDraft || sMnew.IsDraftChainFromImport)
                        {
                            var previousId = sMnew.PreviousItem?.InternalId ?? sMnew.LocalLibItemInfo?.PreviousVibItemId ?? newVibItem.LocalLibItemInfo?.PreviousVibItemId;
                            if (previousId != null && previousId != Guid.Empty)
                            {
                                sMnew = this.vibService.LoadLastNonDraftInDraftChain(this.navigator.CurrentContext.Patient.Id, previousId.Value);
                            }
                        }

                        newVibItem.PreviousItem = sMnew;
                    }

                    // The head goes into the row and the row is marked Updated.
                    pair.AddItem(new SamstemmingItemViewer(newVibItem,
                        this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                    pair.State = SamstemmingRowViewer.RowState.Updated;
                }
            }

            return result;
        }
        /// <summary>
        /// Adds the row's external item to the local list. This runs only when the external can be
        /// added. The branches cover a chain that needs a new treatment, two discharge cases and
        /// the ordinary import, and afterwards the external's ReseptId is queued for removal.
        /// </summary>
        public void Add(SamstemmingRowViewer pair, List<LibItemInfo> currentMedications,
          IList<string> reseptIdsToRemove, IList<SamstemmingItem> itemsRecalledInThisSession, 
            Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, bool hasPatientDischarge)
        {
            if (!pair.ExternalIsEmpty && pair.External.CanAdd)
            {
                // Any discard flag and discard comment on the external are cleared before adding.
                NotDiscarded(pair);

                var doctorId = this.navigator.CurrentContext.ResponsibleDoctorId;
                // A chain that requires a new treatment is created from the originally matched vib
                // item. It reuses the external's LibId, or a new sequential Guid when the external
                // has none.
                if (pair.External.Item.RequiresNewTreatment)
                {
                    var addedItem = this.vibService.CreateNewTreatmentFromVibItemInChain(pair.External.Item.OriginalMatchedVibItemId, pair.External.Item.LibId.GetValueOrDefault(FM.Common.Utilities.SequentialGuid.NewGuid()));
                    pair.AddItem(new SamstemmingItemViewer(addedItem,
                        this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                    pair.State = SamstemmingRowViewer.RowState.Added;
                    pair.Local.Item.WasAdded = true;
                    pair.RefreshLine();
                }
                else if (hasPatientDischarge && !pair.LocalIsEmpty &&
                    (pair.Local.Item.DischargeState == DischargeState.Yes || pair.State == SamstemmingRowViewer.RowState.RejectedCreateResept))
                {
                    /*There could be an internal ID missing here.*/
                    if (pair.Local.Item.InternalId == null) throw new ArgumentException("Local prescription is not persisted (internal id not loaded)");
                    if (pair.External.Item.InternalId == null) throw new ArgumentException("External prescription is not persisted (internal id not loaded)");

                    // Discharge case for a local marked DischargeState.Yes, or a row that
                    // RejectCreateResept set to RejectedCreateResept. A new treatment is created
                    // from the local item and pushed as a separate Unchanged row through
                    // updateSamstemming. This row gets the external's reloaded record with
                    // DischargeState None and becomes AddedWithExtraTreatment.
                    var newLocalItem = this.vibService.CreateNewTreatmentFromVibItemInChain(pair.Local.Item.InternalId.Value, FM.Common.Utilities.SequentialGuid.NewGuid());

                    // The new row is a clone emptied of both items, so it carries only the new
                    // treatment.
                    var added = pair.Clone();
                    added.RemoveExternal();
                    added.RemoveLocal();
                    added.AddItem(new SamstemmingItemViewer(newLocalItem, this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                    added.State = SamstemmingRowViewer.RowState.Unchanged;
                    updateSamstemming(added, null);

                    var unchanged = this.vibService.LoadSamstemmingItem(pair.External.Item.InternalId.Value);
                    unchanged.DischargeState = DischargeState.None;
                    pair.RemoveLocal();
                    pair.AddItem(new SamstemmingItemViewer(unchanged,
                        this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                        this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                    pair.State = SamstemmingRowViewer.RowState.AddedWithExtraTreatment;
                    pair.RefreshLine();
                }
                else if (hasPatientDischarge && !pair.LocalIsEmpty && pair.Local.Item.DischargeState == DischargeState.Remove)
                {
                    /*There should be an internal ID, but JIC this is not populated.*/
                    if (pair.External.Item.InternalId == null) throw new ArgumentException("External prescription is not persisted (internal id not loaded)");

                    // For a local marked DischargeState.Remove, the discharge is cancelled in
                    // vibService first and the local is dropped. The external is then imported as
                    // in the ordinary branch, but only if the cancel returned a result.
                    var dischargeCancel = vibService.CancelPatientDischargeForItem(
                        navigator.CurrentContext.Patient.Id,
                        pair.Local.Item.InternalId.Value);
                    pair.RemoveLocal();
                    if (dischargeCancel != null)
                    {
                        // The import finishes in the callback; a null result leaves the row
                        // without a local item.
                        importVibItems.Import(doctorId, pair.External.Item, currentMedications,
                            navigator.CurrentContext, result =>
                            {
                                if (result != null)
                                {
                                    pair.AddItem(new SamstemmingItemViewer(result,
                                    this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                                    this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                                    pair.State = SamstemmingRowViewer.RowState.Added;
                                    pair.Local.Item.WasAdded = true;

                                    // When the user is multidose ansvarlig for the patient, two
                                    // unanswered questions on the new local item are settled.
                                    // ShouldBeIncludedInLib is accepted and ShouldBeStopped is
                                    // rejected.
                                    if (!pair.LocalIsEmpty &&
                                        pair.Local.Item.InternalId != null &&
                                        pair.Local.PrescriptionQuestions != null &&
                                        navigator.CurrentContext.UserIsMultidoseAnsvarligForPatient)
                                    {
                                        var prescriptionQuestion =
                                            pair.Local.PrescriptionQuestions.FirstOrDefault(
                                                x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib && x.Answer == null);

                                        if (prescriptionQuestion != null)
                                        {
                                            vibService.AcceptProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                                prescriptionQuestion.Id, null);
                                        }

                                        prescriptionQuestion =
                                            pair.Local.PrescriptionQuestions.FirstOrDefault(
                                                x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped && x.Answer == null);

                                        if (prescriptionQuestion != null)
                                        {
                                            vibService.RejectProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                                prescriptionQuestion.Id, null);
                                        }
                                    }

                                    // For a draft import, the external's ReseptId is taken back
                                    // out of reseptIdsToRemove.
                                    if (!pair.LocalIsEmpty && pair.Local.IsDraftImport && !pair.ExternalIsEmpty &&
                                        !string.IsNullOrWhiteSpace(pair.External.Item.ReseptId))
                                    {
                                        reseptIdsToRemove.Remove(pair.External.Item.ReseptId);
                                    }

                                    // Applies only when both sides are present, the external is
                                    // not removed and the two sides are different vib records.
                                    if ((!pair.LocalIsEmpty && !pair.ExternalIsEmpty) && !pair.External.IsRemoved &&
                                        pair.Local?.Item != null &&
                                        pair.External?.Item?.InternalId != null &&
                                        pair.Local.Item.InternalId != pair.External.Item.InternalId)
                                    {
                                        //Update local from external
                                        var sam = vibService.LoadSamstemmingItem(pair.External.Item.InternalId.Value);
                                        // Only a reloaded external that is M5Pending is recorded
                                        // as recalled and put back into the row. Other states
                                        // leave the external viewer as it was.
                                        if (sam.CurrentVibItemState == VibItemStates.M5Pending)
                                        {
                                            itemsRecalledInThisSession.Add(pair.External.Item);
                                            pair.AddItem(new SamstemmingItemViewer(sam,
                                                this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                                                this.codingSystems, this.draftChainTextProvider, false,
                                                hasPatientDischarge));
                                        }
                                    }

                                    pair.RefreshLine();
                                }
                            });
                    }
                    else
                    {
                        //This should, by all means, never happen, but can. It is still better to add than not to add at all.
                        Add(pair, currentMedications, reseptIdsToRemove, itemsRecalledInThisSession, updateSamstemming, hasPatientDischarge);
                    }

                    pair.RefreshLine();
                }
                else
                {
                    // Ordinary add. The external is imported through importVibItems with the
                    // current medication list, and the callback repeats the follow-up steps of the
                    // discharge-remove branch.
                    importVibItems.Import(doctorId, pair.External.Item, currentMedications,
                        navigator.CurrentContext, result =>
                        {
                            // A null import result leaves the row's items and State as they were.
                            if (result != null)
                            {
                                pair.AddItem(new SamstemmingItemViewer(result,
                                 this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                                 this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true);
                                pair.State = SamstemmingRowViewer.RowState.Added;
                                pair.Local.Item.WasAdded = true;

                                if (!pair.LocalIsEmpty &&
                                    pair.Local.Item.InternalId != null &&
                                    pair.Local.PrescriptionQuestions != null &&
                                    navigator.CurrentContext.UserIsMultidoseAnsvarligForPatient)
                                {
                                    var prescriptionQuestion =
                                        pair.Local.PrescriptionQuestions.FirstOrDefault(
                                            x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib && x.Answer == null);

                                    if (prescriptionQuestion != null)
                                    {
                                        vibService.AcceptProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                            prescriptionQuestion.Id, null);
                                    }

                                    prescriptionQuestion =
                                        pair.Local.PrescriptionQuestions.FirstOrDefault(
                                            x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped && x.Answer == null);

                                    if (prescriptionQuestion != null)
                                    {
                                        vibService.RejectProposedChangesToPrescription(pair.Local.Item.InternalId.Value,
                                            prescriptionQuestion.Id, null);
                                    }
                                }

                                if (!pair.LocalIsEmpty && pair.Local.IsDraftImport && !pair.ExternalIsEmpty &&
                                    !string.IsNullOrWhiteSpace(pair.External.Item.ReseptId))
                                {
                                    reseptIdsToRemove.Remove(pair.External.Item.ReseptId);
                                }

                                if ((!pair.LocalIsEmpty && !pair.ExternalIsEmpty) && !pair.External.IsRemoved && pair.Local?.Item !=
                                    null && pair.External?.Item?.InternalId != null &&
                                             pair.Local.Item.InternalId != pair.External.Item.InternalId)
                                {
                                    //Update local from external
                                    var sam = vibService.LoadSamstemmingItem(pair.External.Item.InternalId.Value);
                                    if (sam.CurrentVibItemState == VibItemStates.M5Pending)
                                    {
                                        itemsRecalledInThisSession.Add(pair.External.Item);
                                        pair.AddItem(new SamstemmingItemViewer(sam,
                                              this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                                              this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge));
                                    }
                                }
                                pair.RefreshLine();
                            }
                        });
                }

                // Runs once the branch above returns, whatever its outcome, as long as the
                // external is still present and has a ReseptId.
                if (!pair.ExternalIsEmpty && !string.IsNullOrWhiteSpace(pair.External.Item.ReseptId))
                {
                    reseptIdsToRemove.Add(pair.External.Item.ReseptId);
                }
            }
        }
        /// <summary>
        /// Recalls the row's external item through the S28 dialog. This needs an external with an
        /// ExternalVibItem and a ReseptId, and either CanRecall, a pending draft recall or an Added
        /// row. ret is set to true inside the completion callback when the recall is confirmed, and
        /// it is returned as it stands once NavigateTo returns.
        /// </summary>
        public bool Recall(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession)
        {
            var ret = false;
            if (!pair.ExternalIsEmpty && pair.External.Item.ExternalVibItem != null)
            {
                if ((pair.External.CanRecall || pair.External.IsDraftRecall ||
                     pair.State == SamstemmingRowViewer.RowState.Added) &&
                    !string.IsNullOrWhiteSpace(pair.External.Item.ReseptId))
                {
                    navigator.NavigateTo<S28SpecifyReasonForRecallViewModel>(
                        provider.For<S28SpecifyReasonForRecallViewModel>(),
                        m =>
                        {
                            // A pending draft recall prefills the reason with its comment.
                            if (pair.External.IsDraftRecall)
                            {
                                m.Reason = pair.External.Item.DraftRecallComment;
                            }
                            // Same draft-warning rule as in Accept: the user may change
                            // prescriptions, but not without creating drafts.
                            if (!checkUserPrivilege.CanChangePrescriptionsWithoutCreatingDrafts(
                                    navigator.CurrentContext.User,
                                    pair.External.Item.ExternalVibItem.PrescriptionOwnerUserRole,
                                    pair.External.Atc,
                                    pair.External.Item.HasRefusjon,
                                    pair.External.Item.RequiresDrugAuthorization,
                                    pair.External.Item.DraftState, navigator.CurrentContext.Patient.LimitedInfo,
                                    false)
                                && checkUserPrivilege.CanChangePrescriptions(navigator.CurrentContext.User,
                                    pair.External.Atc,
                                     pair.External.Item.HasRefusjon,
                                     pair.External.Item.RequiresDrugAuthorization,
                                    navigator.CurrentContext.Patient.LimitedInfo))
                            {
                                m.ShowDraftWarning(pair.External.Item.ExternalVibItem.PrescriptionOwnerUserRole);
                            }

                            m.Medicine = pair.External.Item.Name;
                            m.PrescriptionId = pair.External.Item.ExternalVibItem.VibItemId;
                        },
                        s28 =>
                        {
                            if (!s28.RecallWasCancelled && s28.RecalledItem != null)
                            {
                                ret = true;
                                // A confirmed recall first clears any discard on the external.
                                // Then one of three outcomes applies: the recall was only proposed
                                // as a draft, the row is a discharge or updated-resept row, or it
                                // is an ordinary recall.
                                if (pair.External.IsDiscarded)
                                {
                                    pair.External.IsDiscarded = false;
                                    pair.External.Item.Deleted = false;
                                }

                                // A draft recall is recorded with its reason and with the current
                                // user as proposer. It goes on the local item when the row has
                                // one, otherwise on the external, and is marked undoable. The
                                // session list is not touched in this case.
                                if (s28.RecalledItem.IsDraftRecall)
                                {
                                    var currCtx = this.navigator.CurrentContext;
                                    if (!pair.LocalIsEmpty)
                                    {
                                        pair.Local.Item.RecallReason = s28.RecalledItem.RecallReason;
                                        pair.Local.Item.RecallProposedBy = currCtx?.User;
                                        pair.Local.IsDraftRecall = true;
                                        pair.Local.Item.IsDraftRecall = true;
                                        pair.Local.Item.CanUndo = true;
                                    }
                                    else
                                    {
                                        pair.External.Item.RecallReason = s28.RecalledItem.RecallReason;
                                        pair.External.Item.RecallProposedBy = currCtx?.User;
                                        pair.External.IsDraftRecall = true;
                                        pair.External.Item.IsDraftRecall = true;
                                        pair.External.Item.CanUndo = true;
                                    }

                                    // A local draft import is re-typed on the client as an
                                    // ElectronicPrescription in RF, and HandleLine then
                                    // re-evaluates the row.
                                    if (!pair.LocalIsEmpty && pair.Local.IsDraftImport)
                                    {
                                        pair.Local.Item.Type = CodingSystems.PrescriptionType.ElectronicPrescription;
                                        pair.Local.Item.CurrentVibItemState = VibItemStates.InRf;
                                    }
                                    this.updateSamstemmingActions.HandleLine(pair);
                                    pair.RefreshLine();
                                }
                                else if (!pair.LocalIsEmpty && (pair.Local.Item.DischargeState == DischargeState.Yes || pair.Local.Item.DischargeState == DischargeState.Remove || pair.State.HasFlag(SamstemmingRowViewer.RowState.AddedUpdatedResept)))
                                {
                                    // Discharge rows, whose local DischargeState is Yes or Remove,
                                    // and rows flagged AddedUpdatedResept mark the external
                                    // M5Pending without adding it to itemsRecalledInThisSession.
                                    // Remove gives RecalledLocalAndCancelDischarge; the others
                                    // give Recalled.
                                    pair.External.IsDraftRecall = false;
                                    pair.External.Item.IsDraftRecall = false;
                                    pair.External.SetItemState(VibItemStates.M5Pending);
                                    pair.External.Item.CanUndo = true;
                                    pair.State = pair.Local.Item.DischargeState == DischargeState.Remove ? SamstemmingRowViewer.RowState.RecalledLocalAndCancelDischarge : SamstemmingRowViewer.RowState.Recalled;
                                    pair.RefreshLine();
                                }
                                else
                                {
                                    // Ordinary recall. The row becomes Recalled, the external
                                    // becomes M5Pending and is recorded in the session list, and
                                    // an unanswered ShouldBeRenewed question on the local is
                                    // accepted.
                                    pair.External.IsDraftRecall = false;
                                    pair.External.Item.IsDraftRecall = false;
                                    pair.State = SamstemmingRowViewer.RowState.Recalled;
                                    pair.External.SetItemState(VibItemStates.M5Pending);
                                    itemsRecalledInThisSession.Add(pair.External.Item);
                                    pair.RefreshLine();

                                    if (!pair.LocalIsEmpty && pair.Local.Item.InternalId != null && pair.Local.PrescriptionQuestions != null)
                                    {
                                        var prescriptionQuestion =
                                            pair.Local.PrescriptionQuestions.FirstOrDefault(x => x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed && x.Answer == null);

                                        if (prescriptionQuestion != null)
                                        {
                                            vibService.AcceptProposedChangesToPrescription(pair.Local.Item.InternalId.Value, prescriptionQuestion.Id, null);
                                        }
                                    }
                                }
                            }
                        }
                        , false);
                }
            }

            return ret;
        }

        /// <summary>
        /// Recalls a single item viewer rather than a row. It requires CanRecall and a ReseptId. A
        /// confirmed S28 recall sets the viewer to M5Pending, swaps CanRecall for CanUndoRecall,
        /// clears its discard and records the item in the session list.
        /// </summary>
        public void Recall(SamstemmingItemViewer item,
          IList<SamstemmingItem> itemsRecalledInThisSession)
        {
            if (item != null &&
                item.CanRecall && item.Item != null &&
                !string.IsNullOrWhiteSpace(item.Item.ReseptId))
            {
                navigator.NavigateTo<S28SpecifyReasonForRecallViewModel>(
                    provider.For<S28SpecifyReasonForRecallViewModel>(),
                    m =>
                    {
                        m.Medicine = item.Item.Name;
                        // The S28 prescription id is read from Item.ExternalVibItem, so the
                        // viewer's item must carry one. No draft warning is checked here.
                        m.PrescriptionId = item.Item.ExternalVibItem.VibItemId;
                    },
                    s28 =>
                    {
                        if (!s28.RecallWasCancelled && s28.RecalledItem != null)
                        {
                            item.SetItemState(VibItemStates.M5Pending);
                            item.CanRecall = false;
                            item.CanUndoRecall = true;
                            item.IsDiscarded = false;
                            itemsRecalledInThisSession.Add(item.Item);
                        }
                    }
                    , false);
            }
        }
        /// <summary>
        /// Lets the user pick a local item from the S87 prescription list and links it with the
        /// row's external item. This runs only with a non-empty list and an external item. It
        /// queues the external's ReseptId, builds an undo link record and, when the link returns
        /// info, hands everything to callback, which PerformAction sets to LinkCallBack.
        /// </summary>
        private void Link(SamstemmingRowViewer pair, List<SamstemmingRowViewer> list, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge, IList<string> reseptIdsToRemove, Action<SamstemmingRowViewer, Guid, SamstemmingRowViewer, LinkOperationInfo, bool, SamstemmingUndoLinkInfo, bool, bool> callback)
        {
            if (list.Any() && !pair.ExternalIsEmpty)
            {
                var ctx = this.navigator.CurrentContext;
                // Uses the external's loaded Lib item when present; otherwise it loads one from
                // its EVib element for the current patient.
                var externalVibItem = pair.External.Item.ExternalVibItem ?? vibService.LoadLibItemInfoForRemoteItem(pair.External.Item.EVibElement, ctx.Patient.Id, pair.External.CurrentVibItemState);

                // Wraps the external Lib item as a LibListItem, which the S87 presenter receives
                // together with the candidate list.
                var item = new LibListItem(externalVibItem, I18N, ctx, this.clock,
                    this.rfStatusInformationProvider,
                    null,
                    null,
                    this.caveTooltipDecorator,
                    this.startWebBrowser,
                    this.medicationService,
                    this.messageBoxPresenter,
                    this.vibService,
                    this.journalService,  checkUserPrivilege: checkUserPrivilege, draftChainTextProvider: draftChainTextProvider, userService: userService, s27Presenter: s27Presenter);

                // The candidates depend on the external. If it can be anticoagulant, only locals
                // that are or can be anticoagulant are offered; otherwise only non-anticoagulant
                // locals are offered. Example: with local A anticoagulant and local B neither, an
                // external that can be anticoagulant offers A only, and any other external offers
                // B only.
                var items = item.CanBeAnticoagulant
                    ? list.Where(x => x.Local.LibItemInfo.IsAnticoagulant || x.Local.Item.CanBeAnticoagulant).Select(x => x.Local.LibItemInfo).ToList()
                    : list.Where(x => !x.Local.LibItemInfo.IsAnticoagulant).Select(x => x.Local.LibItemInfo).ToList();

                var extFromM8 = FM.Common.DataModel.CodingSystems.ItemSource.FromPaperM8(externalVibItem.ItemSource);
                // The user may make the local the head only with the link privilege, and only for
                // an external that cannot be anticoagulant and does not come from a paper M8.
                var allowLocalAsHead = checkUserPrivilege.CanLinkPrescriptionsWithLocalAsHead(ctx.User) && !pair.External.Item.CanBeAnticoagulant && !extFromM8;

                // The presenter returns the chosen local Lib item and whether the local should be
                // head. Both the external and the chosen local need a ReseptId for the link to go
                // ahead.
                var res = prescriptionsPresenter.ChoosePrescriptionFromList(items, item,
                        true, allowLocalAsHead, extFromM8);

                if (res?.Item1 != null && !string.IsNullOrWhiteSpace(externalVibItem.ReseptId) && !string.IsNullOrWhiteSpace(res.Item1.ReseptId))
                {
                    var localIsHead = res.Item2;

                    // Finds the row holding the chosen local by internal id. That row's external,
                    // loaded if needed, decides the database vib item passed to the link.
                    var localRow = list.FirstOrDefault(x => x.Local.Item.InternalId == res.Item1.VibItemId);

                    var linkFromExternalItem = localRow == null || localRow.ExternalIsEmpty ? null : localRow.External.Item.ExternalVibItem ?? vibService.LoadLibItemInfoForRemoteItem(localRow.External.Item.EVibElement, ctx.Patient.Id, localRow.External.CurrentVibItemState);

                    var dbLocalVibItem = linkFromExternalItem != null ? this.vibService.GetVibItem(linkFromExternalItem.VibItemId, false) : null;
                    // Same M96/M25 rule as in Update, but tested on the chosen local's row.
                    var m25M96LinkedWithId = (localRow?.External.FromM96 == true && localRow?.Local.Item.LibId != null && pair.External.Item.LibId == null) ? list
                            .Where(x => x.External.Item != null && x.External.FromM25)
                            .Select(x => x.External.Item.LibId).ToList() : null;
                    var linkInfo = this.vibService.LinkToVibItem(res.Item1.VibItemId,
                        item.Item.VibItemId, dbLocalVibItem, ctx.Patient.Id, localIsHead, m25M96LinkedWithId, isRegisteringAsLibAnsvarlig);

                    // Records the external's internal id and ReseptId, plus the ids the link
                    // reports as updated or recalled, for undoing the link later. The ReseptId is
                    // queued for removal even when the link returns no info.
                    var undoLinkInfo = new SamstemmingUndoLinkInfo();
                    if (!pair.ExternalIsEmpty)
                    {
                        if (pair.External.Item.InternalId != null)
                        {
                            undoLinkInfo.ExternalUniqueId = pair.External.Item.InternalId.Value;
                        }
                        if (!string.IsNullOrWhiteSpace(pair.External.Item.ReseptId))
                        {
                            undoLinkInfo.ExternalReseptId = pair.External.Item.ReseptId;
                            reseptIdsToRemove.Add(pair.External.Item.ReseptId);

                        }
                    }
                    if (linkInfo != null)
                    {
                        undoLinkInfo.UpdatedExternalId = linkInfo.UpdatedExternalId;
                        undoLinkInfo.UpdatedTreatmentId = linkInfo.UpdatedTreatmentId;
                        undoLinkInfo.RecalledReseptId = linkInfo.RecalledReseptId;
                        undoLinkInfo.RecalledMatchReseptId = linkInfo.RecalledMatchReseptId;
                    }

                    /*Finished linking, let's do some cleanup*/
                    if (linkInfo != null)
                    {
                        // Clears any discard on the external before the callback rebuilds the
                        // rows.
                        NotDiscarded(pair);

                        callback(pair, res.Item1.VibItemId, localRow, linkInfo, localIsHead, undoLinkInfo,
                            extFromM8, hasPatientDischarge);
                    }
                }
            }
        }
        /// <summary>
        /// Merges two rows after a link. linkFromRow is the row whose external started the link,
        /// and linkToRow is the row of the chosen local. When the local is head and linkToRow has
        /// an external item, linkToRow keeps the chain and linkFromRow's external becomes its
        /// history. Otherwise linkFromRow keeps the chain, and when the local is not head,
        /// linkToRow's external moves into its history.
        /// </summary>
        private void LinkCallBack(SamstemmingRowViewer linkFromRow, Guid localVibItemId,
          SamstemmingRowViewer linkToRow, LinkOperationInfo linkInfo, bool localIsHead, 
          SamstemmingUndoLinkInfo undoLinkInfo, bool isPaperM8, bool hasPatientDischarge)
        {
            // Needs linkFromRow.CurrentUndo, which CreateUndoInfo sets in PerformAction. When its
            // session list is null, recalled items go into a new list that the caller never sees.
            var recalledItems = linkFromRow.CurrentUndo.ItemsRecalledInThisSession ?? new List<SamstemmingItem>();

            if (localIsHead && linkToRow.External.Item != null)
            {
                // The undo record snapshots the surviving row. It keeps a clone of the other row
                // in RemovedRowAfterLinking and the internal id of the head of the chain.
                var undo = new SamstemmingUndoInfo
                {
                    Action = "Linking",
                    RowBeforeChanges = linkToRow.Clone(),
                    UndoLinkInfo = undoLinkInfo,
                    UpdateRow = linkFromRow.CurrentUndo.UpdateRow
                };
                undo.UndoLinkInfo.RemovedRowAfterLinking = linkFromRow.Clone();
                undo.UndoLinkInfo.LinkHeadOfTheChainId = linkInfo.HeadOfChainSamstemmingItem.InternalId.Value;

                if (linkToRow.External.HistoryItems == null)
                {
                    linkToRow.External.HistoryItems = new System.Collections.ObjectModel.ObservableCollection<SamstemmingItemViewer>();
                }
                // If the link recalled something, linkFromRow's external is marked recalled and
                // M5Pending, its earlier state is kept in the undo record, and it is counted as
                // recalled.
                if (linkInfo.WasRecalled)
                {
                    if (linkFromRow.External.Item != null)
                    {
                        linkFromRow.SetRecalled();
                        undo.UndoLinkInfo.RemovedRowVibItemState = linkFromRow.External.Item.CurrentVibItemState;
                        linkFromRow.External.SetItemState(VibItemStates.M5Pending);
                        linkFromRow.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                    }
                    recalledItems.Add(linkFromRow.External.Item);
                }

                // linkFromRow's external becomes a history item of linkToRow. Its own history
                // entries are moved up to the same level ahead of it, and its history list is then
                // cleared.
                var itemToHistory = linkFromRow.External;
                itemToHistory.IsHistoryItem = true;
                itemToHistory.NeedsHandling = false;
                if (itemToHistory.HistoryItems != null && itemToHistory.HistoryItems.Any())
                {
                    itemToHistory.HistoryItems.ToList().ForEach(x => linkToRow.External.HistoryItems.Add(x));
                }
                itemToHistory.HistoryItems = null;
                itemToHistory.HandleHistoryItems();
                linkToRow.External.HistoryItems.Add(itemToHistory);

                linkToRow.External.SetHistoryTooltip();

                // linkFromRow goes to the stored row-update callback as the second argument with
                // null first. This is the reverse of the form used to add rows in Add and
                // HandleRowAfterRejectImportDraft.
                linkFromRow.CurrentUndo?.UpdateRow?.Invoke(null, linkFromRow);

                // The third AddItem argument is the surviving local viewer. The row becomes Linked
                // and takes the new undo record in place of the one PerformAction made.
                linkToRow.AddItem(new SamstemmingItemViewer(linkInfo.HeadOfChainSamstemmingItem, false,
                    this.rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                    this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge), true, linkToRow.Local);
                linkToRow.State = SamstemmingRowViewer.RowState.Linked;
                linkToRow.CurrentUndo = undo;
                this.updateSamstemmingActions.HandleLine(linkToRow);
                linkToRow.RefreshLine();
            }
            else
            {
                // This branch also runs when the local is head but linkToRow has no external item,
                // so localIsHead can still be true below.
                var undo = new SamstemmingUndoInfo
                {
                    Action = "Linking",
                    RowBeforeChanges = linkFromRow.Clone(),
                    UndoLinkInfo = undoLinkInfo,
                    UpdateRow = linkFromRow.CurrentUndo.UpdateRow
                };
                undo.UndoLinkInfo.RemovedRowAfterLinking = linkToRow.Clone();
                undo.UndoLinkInfo.LinkHeadOfTheChainId = linkInfo.HeadOfChainSamstemmingItem.InternalId.Value;
                // Which item the link recalled depends on the head. With the local as head it is
                // linkFromRow's external. Otherwise it is linkToRow's external if its ReseptId
                // equals RecalledReseptId, else linkToRow's local. Each of these is marked
                // M5Pending and counted as recalled.
                if (linkInfo.WasRecalled)
                {
                    if (localIsHead)
                    {
                        linkFromRow.SetRecalled();
                        linkFromRow.External.SetItemState(VibItemStates.M5Pending);
                        linkFromRow.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                        recalledItems.Add(linkFromRow.External.Item);
                    }
                    else
                    {
                        if (linkToRow.External != null && linkToRow.External.Item != null &&
                            linkToRow.External.ReseptId == linkInfo.RecalledReseptId)
                        {
                            linkToRow.SetRecalled();
                            linkToRow.External.SetItemState(VibItemStates.M5Pending);
                            linkToRow.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                            recalledItems.Add(linkToRow.External.Item);
                        }
                        else
                        {
                            linkToRow.SetRecalled();
                            linkToRow.Local.SetItemState(VibItemStates.M5Pending);
                            linkToRow.Local.Item.CurrentVibItemState = VibItemStates.M5Pending;
                            recalledItems.Add(linkToRow.Local.Item);
                        }
                    }
                }
                // When the link also recalled the item matching linkToRow's external ReseptId,
                // that item's state is kept for undo. Unless the local is head, it is also marked
                // M5Pending with recall, stop and update turned off.
                if (!string.IsNullOrWhiteSpace(linkInfo.RecalledMatchReseptId) && linkToRow.External != null && linkToRow.External.Item != null
                    && linkToRow.External.Item.ReseptId == linkInfo.RecalledMatchReseptId)
                {
                    undo.UndoLinkInfo.RemovedRowVibItemState = linkToRow.External.Item.CurrentVibItemState;
                    //We sealed the one from PatientSummary that was keeping this alive in VIB
                    if (!localIsHead)
                    {
                        linkToRow.SetRecalled();
                        linkToRow.External.SetItemState(VibItemStates.M5Pending);
                        linkToRow.External.Item.CurrentVibItemState = VibItemStates.M5Pending;
                        linkToRow.External.CanRecall = linkToRow.External.CanStop = linkToRow.External.CanUpdate = false;
                        recalledItems.Add(linkToRow.External.Item);
                    }
                }

                // With the external as head, linkToRow's external becomes a new history entry of
                // linkFromRow, followed by its own history entries. On the way, the entry whose
                // ReseptId was recalled is set to M5Pending.
                if (!localIsHead && linkToRow.External.Item != null)
                {
                    if (linkFromRow.External.HistoryItems == null)
                    {
                        linkFromRow.External.HistoryItems = new System.Collections.ObjectModel.ObservableCollection<SamstemmingItemViewer>();
                    }

                    var itemToHistory = linkToRow.External;
                    itemToHistory.IsHistoryItem = true;
                    itemToHistory.NeedsHandling = false;
                    var tempHis = new List<SamstemmingItemViewer>();
                    if (linkToRow.External.HistoryItems != null && linkToRow.External.HistoryItems.Any())
                    {
                        linkToRow.External.HistoryItems.ToList().ForEach(x =>
                        {
                            if (!string.IsNullOrWhiteSpace(x.ReseptId) && linkInfo.WasRecalled && linkInfo.RecalledReseptId == x.ReseptId)
                            {
                                x.SetItemState(VibItemStates.M5Pending);
                                x.Item.CurrentVibItemState = VibItemStates.M5Pending;

                                x.CanUpdate = itemToHistory.CanRecall = itemToHistory.CanStop = false;
                            }

                            tempHis.Add(x);
                        });
                    }

                    itemToHistory.HistoryItems = null;
                    itemToHistory.HandleHistoryItems();

                    linkFromRow.External.HistoryItems.Add(itemToHistory);
                    tempHis.ForEach(x => linkFromRow.External.HistoryItems.Add(x));
                }

                // For a paper M8 external, linkFromRow's external drops the prescription node of
                // linkToRow's local, and the head item is made non-undoable.
                if (isPaperM8)
                {
                    if (linkToRow.Local?.Item?.InternalId != null)
                    {
                        linkFromRow.External.CleanPrescriptionNode(linkToRow.Local.Item.InternalId.Value);
                    }

                    if (linkInfo?.HeadOfChainSamstemmingItem != null)
                    {
                        linkInfo.HeadOfChainSamstemmingItem.CanUndo = false;
                    }

                }

                // A draft head points back to linkToRow's local item as its previous item.
                if (linkInfo.HeadOfChainSamstemmingItem.IsDraft || linkInfo.HeadOfChainSamstemmingItem.IsDraftImport)
                {
                    linkInfo.HeadOfChainSamstemmingItem.PreviousItem = linkToRow.Local.Item;
                }

                // The third AddItem argument is linkToRow's local when the local is head, and
                // linkFromRow's external otherwise.
                var first = localIsHead ? linkToRow.Local : linkFromRow.External;
                // linkToRow is reported through the stored row-update callback with null first, as
                // in the branch above.
                linkFromRow.CurrentUndo?.UpdateRow?.Invoke(null, linkToRow);
                linkFromRow.AddItem(new SamstemmingItemViewer(linkInfo.HeadOfChainSamstemmingItem, false, this.rfStatusInformationProvider,
                    this.caveTooltipDecorator, this.clock, this.codingSystems, this.draftChainTextProvider, false,
                    hasPatientDischarge), true, first);
                linkFromRow.State = SamstemmingRowViewer.RowState.Linked;
                linkFromRow.CurrentUndo = undo;
                this.updateSamstemmingActions.HandleLine(linkFromRow);
                linkFromRow.RefreshLine();
            }
        }
        /// <summary>
        /// Clears the discard flag and comment on a non-empty external. Deleted is left as it is,
        /// unlike in CreateUndoInfo.
        /// </summary>
        private static void NotDiscarded(SamstemmingRowViewer pair)
        {
            if (!pair.ExternalIsEmpty && pair.External.IsDiscarded)
            {
                pair.External.IsDiscarded = false;
                pair.External.Item.DiscardComment = string.Empty;
            }
        }
        /// <summary>
        /// Marks the local item removed instead of dropping it. The item is flagged, LocalRemoved
        /// is OR-ed into State so other flags stay, and the local ReseptId is queued. PerformAction
        /// checks that flag to turn a later Adding into an undo. Only when the Lib is being
        /// replaced and the local came from M25 is the local taken out of the row.
        /// </summary>
        public void RemoveLocal(SamstemmingRowViewer pair, IList<string> reseptIdsToRemove, bool isReplacingLib)
        {
            if (!pair.LocalIsEmpty)
            {
                pair.Local.IsChanged = false;
                pair.Local.IsRemoved = true;
                pair.Local.SetLocalIsRemoved();
                pair.State |= SamstemmingRowViewer.RowState.LocalRemoved;
                updateSamstemmingActions.HandleLine(pair);
                reseptIdsToRemove.Add(pair.Local.ReseptId);

                if (isReplacingLib && pair.Local.FromM25)
                {
                    pair.RemoveLocal();
                }
                pair.RefreshLine();
            }
        }
        /// <summary>
        /// Creates or renews the local resept through vibItemRenewer.RenewWithChange with the given
        /// current medication. A renewal whose external is InRf must be confirmed first, and
        /// cancelling leaves the row unchanged. On success the new item replaces the local, linked
        /// to the old local as PreviousItem and marked changed. The row then becomes Renew, and an
        /// InRf external is shown as M5Pending unless skipRecallOfExternal is set.
        /// </summary>
        public void AcceptCreateOrRenewResept(SamstemmingRowViewer pair, bool hasPatientDischarge, string action, IList<LibItemInfo> currentMedications)
        {
            var context = this.navigator.CurrentContext;
            var skipRecallOfExternal = false;

            if (action == "AcceptingRenewResept" && 
                !pair.ExternalIsEmpty && 
                pair.External.Item.CurrentVibItemState == VibItemStates.InRf)
            {
                //The reason for this popup after so many screens is to make the user aware of what will happen.
                var isRenewingCanceledPres = this.messageBoxPresenter.ShowQuestion(
                    this.I18N.S45Title,
                    this.I18N.S09DischargeReseptWillBeRecalled,
                    MessageBoxButtons.Create(new[] { this.I18N.UiOkButton, this.I18N.UiCancelButton }).DefaultButtonIndexIs((int)MessageBoxButton.Button1));

                // Button2 is the Cancel button of the OK/Cancel pair created above.
                if (isRenewingCanceledPres == (int)MessageBoxButton.Button2)//Cancel
                {
                    return;
                }
            }

            // A null result leaves the row untouched.
            var recalledPrescr =
              this.vibItemRenewer.RenewWithChange(context.Patient,
                    pair.Local.LibItemInfo, context.AdmissionDateTime,
                    currentMedications, context.User, false, true, skipRecallOfExternal, false);

            if (recalledPrescr != null)
            {
                var newSamstemmingItem = this.vibService.ConvertToSamstemmingItem(recalledPrescr as LibItemInfo, false);
                newSamstemmingItem.PreviousItem = pair.Local.Item;
                var newViewer = new SamstemmingItemViewer(newSamstemmingItem, rfStatusInformationProvider, this.caveTooltipDecorator, this.clock,
                    this.codingSystems, this.draftChainTextProvider, false, hasPatientDischarge);
                newViewer.IsChanged = true;

                pair.RemoveLocal();
                pair.State = SamstemmingRowViewer.RowState.Renew;
                pair.AddItem(newViewer, true);

                if (!pair.ExternalIsEmpty && pair.External.CurrentVibItemState == VibItemStates.InRf && !skipRecallOfExternal)
                {
                    pair.External.SetItemState(VibItemStates.M5Pending);
                }

                updateSamstemmingActions.HandleLine(pair);
                pair.RefreshLine();
            }
        }
        /// <summary>
        /// Declines a resept for discharge. If the external is InRf, the user may have it recalled.
        /// In either case the local's discharge state is set to None, both on the viewer and in
        /// vibService, and the row becomes RejectedCreateResept, which Add's discharge branch
        /// treats as a reason to create an extra treatment.
        /// </summary>
        public void RejectCreateResept(SamstemmingRowViewer pair, bool hasPatientDischarge)
        {
            var recallExternal = false;
            if (!pair.ExternalIsEmpty && pair.External.CurrentVibItemState == VibItemStates.InRf)
            {
                var recallMessage = this.messageBoxPresenter.ShowQuestion(
                    this.I18N.S45Title,
                    this.I18N.S09DischargeReseptRecallResept,
                    MessageBoxButtons.Create(new[] { this.I18N.UiYes, this.I18N.UiNo }).DefaultButtonIndexIs((int)MessageBoxButton.Button1));

                // Button1 is Yes in the Yes/No pair.
                if (recallMessage == (int)MessageBoxButton.Button1)//Yes
                {
                    recallExternal = true;
                }
            }
            pair.Local.NeedsHandling = false;
            pair.Local.IsChanged = true;
            pair.Local.Item.DischargeState = DischargeState.None;
            pair.State = SamstemmingRowViewer.RowState.RejectedCreateResept;
            // The recall uses the external's ReseptId, and the external is then shown as
            // M5Pending.
            if (recallExternal)
            {
                this.vibService.RecallByMsgId(
                    this.navigator.CurrentContext.Patient.Id,
                    pair.External.ReseptId, I18N.S09RecallReason);
                pair.External.SetItemState(VibItemStates.M5Pending);
            }
            // The local must have an internal id, because .Value is read directly. The discharge
            // state is stored before HandleLine re-evaluates the row.
            vibService.UpdateDischargeState(pair.Local.Item.InternalId.Value, DischargeState.None);
            updateSamstemmingActions.HandleLine(pair);
            pair.RefreshLine();
        }
    }
}
