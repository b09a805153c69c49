/*
 * Runs a popup that takes a reason and recalls one prescription. Ok hides the popup and recalls by
 * PrescriptionId through an asynchronous callback when ReseptRfId is blank, or calls RecallByMsgId
 * directly otherwise. It stores the outcome in RecalledItem. Cancel closes the popup and sets
 * RecallWasCancelled so the caller can tell the two outcomes apart.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel {
	[HelpContext(HelpContexts.ScreenS28)]
	public class S28SpecifyReasonForRecallViewModel : ContextAwareViewModelBase<S28SpecifyReasonForRecallViewModel>, IPopupViewModel, IContextChangeParticipant {
		private readonly IViewNavigator navigator;
		private readonly IVibService vibService;
		private readonly IMessageBoxPresenter msgBox;

		public Guid PrescriptionId { get => prescriptionid; set { prescriptionid = value; RaisePropertyChanged(() => PrescriptionId); } }
		public string ReseptRfId { get => reseptrfid; set { reseptrfid = value; RaisePropertyChanged(() => ReseptRfId); } }
		public string Medicine { get => medicine; set { medicine = value; RaisePropertyChanged(() => Medicine); } }
		public string Reason { get => reason; set { reason = value; RaisePropertyChanged(() => Reason); } }
		public bool RecallWasCancelled { get => recallwascancelled; set { recallwascancelled = value; RaisePropertyChanged(() => RecallWasCancelled); } }

		public S28SpecifyReasonForRecallViewModel(IViewNavigator navigator, IVibService vibService, IMessageBoxPresenter msgBox) {
			this.navigator = navigator;
			this.vibService = vibService;
			this.msgBox = msgBox;
		}

		[KeyGesture(System.Windows.Input.Key.S, System.Windows.Input.ModifierKeys.Control)]
		public void Ok() {
			SendM5();
		}

		private void SendM5() {
			// Hidden rather than closed, so a failed asynchronous recall can show the same popup
			// again for a retry.
			navigator.Hide(this);
			RecallWasCancelled = false;
			if(String.IsNullOrWhiteSpace(ReseptRfId)) {
				vibService.Recall(PrescriptionId, Reason, Context.Patient.Id, Context.Patient.IsPll, (result) => {
					if (result.Successful) {
						RecalledItem = result.Value;
						navigator.Close(this);
					}
					else {
						// Cleared on failure so a stale result from an earlier try is not read.
						RecalledItem = null;
						navigator.Show(this);
					}
				}, false);
			}
			else {
				// Uses the backing field, which holds the same value as Reason; the popup closes
				// right after, with no check of the result.
				RecalledItem = vibService.RecallByMsgId(Context.Patient.Id, ReseptRfId, reason);
				navigator.Close(this);
			}
		}

		public void Cancel() {
			RecallWasCancelled = true;
			navigator.Close(this);
		}

		public string Title => I18N.S28Title;

		public CanContextChangeResponse CanContextChange(ContextChangeRequestReason reason1) {
			// rejects context change while open
			return CanContextChangeResponse.Reject;
		}

		public VibItemInfoBase RecalledItem { get; private set; }

		/// <summary>
		/// Shows the privilege notification naming the prescriber's translated role in lower case.
		/// </summary>
		public void ShowDraftWarning(string prescriberRole) {
			msgBox.ShowNotification(I18N.S28PrivilegeCaption, I18N.S28PrivilegeWarningText(CheckUserRoles.TranslateUserRole(User.Roles.FromValue(prescriberRole)).ToLower()), true);
		}

		#region Members
		private Guid prescriptionid;
		private string reseptrfid;
		private string medicine;
		private string reason;
		private bool recallwascancelled;
		#endregion
	}
}
