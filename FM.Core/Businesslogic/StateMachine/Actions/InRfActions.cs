/*
 * Drives a prescription item while it sits in the InRf state. OnItemChanged turns the current Item
 * into capability flags. Recall either stores a draft recall that waits for approval, or moves the
 * item to M5Pending and queues it for signing. SetToNotInRf and SetToRecalledRf leave InRf, and
 * the dispensing-message handlers pass work to injected actions. Every method reads and replaces
 * the inherited Item, and most end with vibItemRepository.Update so the changed Item is saved.
 */
using System;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine.Actions.Shared;
using FM.Core.MailBox;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
	/// <summary>
	/// State actions for InRf items; checkUserPrivilege and ProcessM5 come from ActionsBase, since
	/// this class has no field or method of its own with those names.
	/// </summary>
	public class InRfActions : ActionsBase
	{
		/// <summary>
		/// Shared localized texts; Recall uses one of them to overwrite the caller's reason.
		/// </summary>
		private static readonly I18NProperties I18N = I18NProperties.Instance;
		private readonly ISigningQueueManager signingQueueManager;
		private readonly IVibItemRepository vibItemRepository;
		private readonly IClock clock;
		private readonly IImportToVibAction importAction;
		private readonly IRemoveAction removeAction;
		private readonly IProcessUtleveringAction processUtleveringAction;
		private readonly IProcessM7Action processM7Action;
		private readonly IUserInformation userInformation;
		private readonly IPatientRepository patientRepository;
		private readonly IServerConfiguration serverConfiguration;
		private readonly IUserRepository userRepository;
		private readonly IM25MessagesRepository m25MessagesRepository;

		/// <summary>
		/// Dependencies shared with ActionsBase go to the base constructor; the ones this class
		/// reads directly are also kept in its own fields.
		/// </summary>
		public InRfActions(ISigningQueueManager signingQueueManager, IVibItemRepository vibItemRepository, IClock clock, IImportToVibAction importAction, IRemoveAction removeAction, IProcessUtleveringAction processUtleveringAction, IProcessM7Action processM7Action, IUserInformation userInformation, IPatientRepository patientRepository, IReseptStopper reseptStopper, ICheckUserPrivilege checkUserPrivilege, IServerConfiguration serverConfiguration, IUserRepository userRepository, IMailSender mailSender, IProcessM5Action processM5Action, IManageAuditTrail auditManager, IM25MessagesRepository m25MessagesRepository, IInstitutionInformation institutionInformation)
			: base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege, patientRepository, userRepository, mailSender, serverConfiguration, processM5Action, auditManager, institutionInformation)
		{
			this.signingQueueManager = signingQueueManager;
			this.processM7Action = processM7Action;
			this.userInformation = userInformation;
			this.patientRepository = patientRepository;
			this.removeAction = removeAction;
			this.processUtleveringAction = processUtleveringAction;
			this.importAction = importAction;
			this.vibItemRepository = vibItemRepository;
			this.clock = clock;
			this.serverConfiguration = serverConfiguration;
			this.userRepository = userRepository;
			this.m25MessagesRepository = m25MessagesRepository;
		}

		public override void OnItemChanged()
		{
			// M6, M7 and M8 processing stay enabled in this state whatever the item holds.
			CanProcessM7 = true;

			// Recall needs a non-draft item with a non-blank status. ReseptAvsluttet blocks it
			// unless EReseptV25 is on. UnderEkspedering blocks it while NotRecalledInRF is set.
			// Example: status UnderEkspedering with NotRecalledInRF true gives false.
			CanRecall = !Item.PrescriptionProperties.IsDraftRecall && Item.ReseptStatus != null && !string.IsNullOrWhiteSpace(Item.ReseptStatus.V)
			            && ((Item.ReseptStatus != CodingSystems.ReseptStatus.ReseptAvsluttet || serverConfiguration.EReseptV25)
			            && (Item.ReseptStatus != CodingSystems.ReseptStatus.UnderEkspedering || !Item.NotRecalledInRF));
            CanSetToNotInRf = true;
			CanSetToRecalledRf = true;

			// A pending draft recall blocks import; an RF prescription that is seponert but not
			// recalled is importable only when AllowLocalEditOnImport is set.
			CanImportToVib = !Item.PrescriptionProperties.IsDraftRecall && (!Item.RfReseptIsSeponertButNotRecalled || serverConfiguration.AllowLocalEditOnImport);

			// The seponering proposal is checked first, so an item flagged both ways gets the
			// seponering approval rule.
			if (Item.PrescriptionProperties.IsProposedToSeponate)
			{
				var requestedByUser = userRepository.GetUserByUserId(Item.AuthoringInfo.LastEditedBy);
				var patient = patientRepository.GetPatientLimitedInfoById(Item.PatientId);
				CanAccept = checkUserPrivilege.CanApproveRejectSeponeringProposal(userInformation.User, userInformation.IsUserAuthenticated, serverConfiguration.LocalOrganizationIsDentist, Item, patient, requestedByUser, false);
				// Besides approvers, the user who last edited the item, taken here as the
				// requester, may reject their own proposal; the null-conditional covers a
				// requester that cannot be found.
				CanReject = CanAccept || (requestedByUser?.Id != null && requestedByUser.Id == userInformation.UserId);
			}
			else if (Item.PrescriptionProperties.IsDraftRecall)
			{
				var requestedByUser = userRepository.GetUserByUserId(Item.AuthoringInfo.LastEditedBy);
				CanAccept = checkUserPrivilege.CanApproveRejectRecallProposal(userInformation.User, Item.PrescriptionOwnerUserRole, serverConfiguration.LocalOrganizationIsDentist, userInformation.IsUserAuthenticated);
				CanReject = CanAccept || (requestedByUser?.Id != null && requestedByUser.Id == userInformation.UserId);
			}

			CanUndo = Item.CanUndo;

			// An item that already has a public M1 document cannot be renewed unchanged, though
			// renew-with-change is still offered.
			CanRenew = !Item.PrescriptionProperties.IsDraftRecall && !Item.PublicM1DocumentId.HasValue;

		    CanRenewWithChange = !Item.PrescriptionProperties.IsDraftRecall;
			CanRemove = !Item.PrescriptionProperties.IsDraftRecall;

			CanProcessM6 = true;
			CanProcessM8 = true;
		}

		public override void Recall(RecallReasonCodes recallReason, string reason, bool overrideRecallPermissions, bool updateApprovedBy = false, bool isPatientPll = false, bool itemProposedToRecall = false)
		{
            // The signing queue is bound to this patient before AddPrescriptionRecall may queue
            // anything further down.
            signingQueueManager.SetPatient(Item.PatientId);

			// A discarded item is first restored through Undo, and the returned item replaces Item
			// so the recall acts on it.
			if (Item.IsDiscarded)
				Item = vibItemRepository.Undo(Item.Id);


            // When the merge details carry a second element, the caller's reason text is replaced
            // by the localized post-merge rejection text.
            var mergedEvents = vibItemRepository.LoadVibItemMergeDetails(Item.HistoryGroupId);
		    if (mergedEvents.Item2 != null) 
				reason = I18N.PostMergeItemRejected;

			Item.RecalledRfComment = reason;
			Item.RecalledRfDate = clock.Now;
			// The requester is stored only when the user may see it; otherwise it is cleared to
			// null.
			Item.RecallRequestedByUserId = (checkUserPrivilege.CanViewRecallRequestedBy(userInformation.User, Item.IsDraft, userInformation.IsUserAuthenticated)) ? (Guid?)userInformation.UserId : null;
            Item.RecallReason = recallReason;
            // Both proposal flags are reset so the checks below decide afresh whether this becomes
            // a draft recall.
            Item.PrescriptionProperties.IsProposedToSeponate = false;
            Item.PrescriptionProperties.IsDraftRecall = false;
		    // A legal reference on either the drug part or the merchandise part counts.
		    var hasLegalReference = (Item.Prescription.ReseptDokLegemiddel?.RefHjemmel != null) || (Item.Prescription.ReseptDokHandelsvare?.RefHjemmel != null);
            var patient = patientRepository.GetPatientLimitedInfoById(Item.PatientId);
		    var canRecallAll = false;
            // With a blank owner role canRecallAll stays false, so without
            // overrideRecallPermissions the recall turns into a draft.
            if (string.IsNullOrWhiteSpace(Item?.PrescriptionOwnerUserRole) == false)
		       canRecallAll = checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(userInformation.User, userInformation.IsUserAuthenticated, Item.PrescriptionOwnerUserRole, Item.Atc, hasLegalReference, Item.RequiresDrugAuthorization, patient, VibItemStates.IsDraftImport(Item.CurrentState, Item.CurrentDraftState,Item.PrescriptionType));

			if (!overrideRecallPermissions && !canRecallAll)
			{
				// Lacking rights, the recall becomes a proposal and the requester is recorded
				// regardless of the visibility check above.
				Item.PrescriptionProperties.IsDraftRecall = true;
				Item.RecallRequestedByUserId = userInformation.UserId;
			}

			// Because | binds tighter than &&, this reads IsDraftRecall &&
			// (DraftPrescriptionsRequireApproval | isPatientPll). A draft recall with approval off
			// and a non-PLL patient therefore falls through and is queued like a full recall.
			if (Item.PrescriptionProperties.IsDraftRecall && serverConfiguration.DraftPrescriptionsRequireApproval | isPatientPll)
			{
                // The draft is saved and reloaded without changing state, and the early return
                // skips the LIB update below.
                vibItemRepository.Update(Item, VibItemUpdateFlags.AllowUndo, false, false, false, false, false, true);
				Item = vibItemRepository.LoadVibItemById(Item.Id, false, true, false);
				return;
			}
			else
			{
				Item.CurrentState = VibItemStates.M5Pending;
				// Ownership moves to the current user's best role only when
				// UserCanProceedFromOwner allows it; otherwise the existing owner role is kept.
				Item.PrescriptionOwnerUserRole = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, Item.PrescriptionOwnerUserRole, true) ? userInformation.User.GetBestRole() : Item.PrescriptionOwnerUserRole;
				Item.M5Info = new M5Info();
				// The item is queued for signing before being saved, with a fresh M5Info, and then
				// reloaded so Item matches what was stored.
				signingQueueManager.AddPrescriptionRecall(Item);
                vibItemRepository.Update(Item, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.AllowCreatePrivateCopy, !itemProposedToRecall, false, updateApprovedBy, false, false, true);
				Item = vibItemRepository.LoadVibItemById(Item.Id, false, true, false);
			}

			// On the non-draft path, a recall that replaces an unlocked, non-vaccine LIB item
			// marks the patient's LIB as updated for this prescription version.
			if (Item.IsLib && !Item.IsVaccine && recallReason == RecallReasonCodes.ReplacedWithNewPrescription && !Item.PrescriptionProperties.IsLocked)
				patientRepository.SetPatientLibUpdated(Item.PatientId, Item.PrescriptionProperties.PrescriptionVersionId);
		}

		public override void SetToNotInRf(bool cleanRfStatus = false)
		{
			// Valid only from InRf; any other state throws ArgumentException and nothing is saved.
			if (Item.CurrentState == VibItemStates.InRf)
			{
				Item.CurrentState = VibItemStates.NotInRf;
				Item.PrescriptionProperties.IsDraftRecall = false;
				if (cleanRfStatus)
					Item.ReseptStatus = null;
				// The item source becomes M25FromRf when the patient's latest M25 lists this
				// item's RF id; an empty RfId skips the repository lookup.
				if(!string.IsNullOrEmpty(Item.RfId) && m25MessagesRepository.LastM25HasReseptId(Item.PatientId, Item.RfId))
					Item.ItemSource = CodingSystems.ItemSource.M25FromRf;
				vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true);
			}
			else
				throw new ArgumentException(string.Format("SetToNotInRf can only be called for item in InRf state, state is '{0}'", Item.CurrentState));
		}

		public override void ProcessM6(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId)
		{
            // The dispensing action updates Item, but it is saved here only when a utlevering was
            // supplied.
            processUtleveringAction.ProcessUtleveringM6(Item, messageDocumentId, utlevering, m10UtleveringId);
			if (utlevering != null)
				vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true);
		}

		public override void ProcessSisteUtlevering(Guid sisteUtleveringDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringsId) 
		{
		    processUtleveringAction.ProcessSisteUtlevering(Item, sisteUtleveringDocumentId, utlevering, m10UtleveringsId);
			if (utlevering != null)
				vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true);
		}

        public override void ProcessM8(Guid messageDocumentId, FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering, string m10UtleveringId, bool isM81, bool paperPrescription)
        {
            // isM81 chooses between the M8 and M8.1 variants; both share the same save rule below.
            if (!isM81)
                processUtleveringAction.ProcessUtleveringM8(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            else
                processUtleveringAction.ProcessUtleveringM81(Item, messageDocumentId, utlevering, m10UtleveringId, paperPrescription);
            if (utlevering != null)
                vibItemRepository.Update(Item, VibItemUpdateFlags.None, true, false, false, false, false, true);
        }

		public override void ProcessM7(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead message, Guid messageDocumentId)
		{
		    // The M7 is applied and registered as a message before the state change.
		    // SetToRecalledRf gets no M5 data, so the status ends up Tilbakekalt.
		    processM7Action.ProcessM7(message, Item);
            vibItemRepository.RegisterMessage(Item.Id, messageDocumentId, CodingSystems.MessageType.MessageTypeM7().V);
			SetToRecalledRf(null, null, null);
		}

        public override void SetToRecalledRf(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead m5MsgHead, FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling m96RecallInfo, string newReseptId)
		{
            // Stays None unless M5 or M96 data is processed, in which case the M5 document is also
            // saved.
            var vibItemUpdateFlags = VibItemUpdateFlags.None;
		    if (Item.CurrentState == VibItemStates.InRf)
            {
                Item.CurrentState = VibItemStates.RecalledRf;
                Item.PrescriptionProperties.IsDraftRecall = false;
                if (m5MsgHead != null || m96RecallInfo != null)
                {
                    // Either an M5 header or M96 recall info is enough to take the ProcessM5 path;
                    // newReseptId is passed through unchanged.
                    ProcessM5(m5MsgHead, m96RecallInfo, newReseptId);
                    vibItemUpdateFlags = VibItemUpdateFlags.PersistM5Document;
                }
                else
                {
                    // Without recall message data the status is set to Tilbakekalt directly.
                    Item.ReseptStatus = CodingSystems.ReseptStatus.Tilbakekalt;
                }
                vibItemRepository.Update(Item, vibItemUpdateFlags, true, false, false, false, false, true);
            }
			else
				throw new ArgumentException(string.Format("SetToRecalledRf can only be called for item in InRf state, state is '{0}'", Item.CurrentState));
		}

		public override void ImportToVib(Guid? responsibleDoctorId, bool dataAddedDuringImport)
		{
			// The import action returns the item to continue with, and it replaces Item.
			Item = importAction.ImportToVib(responsibleDoctorId, Item, dataAddedDuringImport);
		}

		public override void Remove()
		{
			removeAction.Remove(Item);
		}

		public override void Discard(string reason)
		{
			// Discard returns the discarded item, which replaces Item so later calls see its new
			// state.
			Item = vibItemRepository.Discard(Item.Id, reason);
		}
	}
}
