/*
 * Runs a popup that takes queued prescriptions one at a time from Items, shows each one's data,
 * checks the stop date and reasons, and stops the shown prescription through vibService. After
 * each successful stop it records the id in the public result lists and moves on to the next item.
 * When the queue is empty, or there is no Context, it closes itself. Callbacks registered in the
 * constructor recompute CanStopPrescription and the recall flags whenever the date, start date,
 * reason text or coded reason changes. Callers fill Items and flags such as ForceReason and
 * IsMultidoseAnsvarlig before calling ShowNextItem, then read the result lists after the popup
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel {
	[HelpContext(HelpContexts.ScreenS27)]
	public class S27SpecifyReasonForDiscontinuationViewModel : ContextAwareViewModelBase<S27SpecifyReasonForDiscontinuationViewModel>, IPopupViewModel, IContextChangeParticipant {
		private readonly IViewNavigator navigator;
		private readonly IVibService vibService;
		private readonly IClock clock;
		private readonly ICheckUserPrivilege checkUserPrivilege;
		private readonly IMessageBoxPresenter msgBox;


		public Guid VibItemId { get => vibitemid; set { vibitemid = value; RaisePropertyChanged(() => VibItemId); } }
		public string RfId { get => rfid; set { rfid = value; RaisePropertyChanged(() => RfId); } }
		public string ItemName { get => itemname; set { itemname = value; RaisePropertyChanged(() => ItemName); } }
		public string Reason { get => reason; set { reason = value; RaisePropertyChanged(() => Reason); } }
		public DateTime? StopPrescriptionDate { get => stopprescriptiondate; set { stopprescriptiondate = value; RaisePropertyChanged(() => StopPrescriptionDate); } }

		/// <summary>
		/// Created empty in the constructor outside design mode; StopPrescription adds each
		/// successfully stopped id whose stop date is today or earlier.
		/// </summary>
		public IList<Guid> PrescriptionsThatWereStoppedOrConfirmedStoppedToday { get => prescriptionsthatwerestoppedorconfirmedstoppedtoday; set { prescriptionsthatwerestoppedorconfirmedstoppedtoday = value; RaisePropertyChanged(() => PrescriptionsThatWereStoppedOrConfirmedStoppedToday); } }
		public bool CanStopPrescription { get => canstopprescription; set { canstopprescription = value; RaisePropertyChanged(() => CanStopPrescription); } }
		public bool CanRecallFromRF { get => canrecallfromrf; set { canrecallfromrf = value; RaisePropertyChanged(() => CanRecallFromRF); } }
		public bool RecallFromRF { get => recallfromrf; set { recallfromrf = value; RaisePropertyChanged(() => RecallFromRF); } }
		public bool ShowRecallOption { get => showrecalloption; set { showrecalloption = value; RaisePropertyChanged(() => ShowRecallOption); } }
		public bool GuiEnabled { get => guienabled; set {guienabled = value; RaisePropertyChanged(() => GuiEnabled);} }
		public DateTime PrescriptionStartDate { get => prescriptionstartdate; set { prescriptionstartdate = value; RaisePropertyChanged(() => PrescriptionStartDate); } }
		/// <summary>
		/// Queue read from the front by ShowNextItem; each item is removed once it is shown, so the
		/// next call shows the following one.
		/// </summary>
		public List<StopItem> Items = new List<StopItem>();		

		public string ReasonWatermark { get => reasonwatermark; set { reasonwatermark = value; RaisePropertyChanged(() => ReasonWatermark); } }
		public bool ForceReason { get => forcereason; set { forcereason = value; RaisePropertyChanged(() => ForceReason); } }
		public bool IsReasonMandatoryWhenStopping { get => isreasonmandatorywhenstopping; set { isreasonmandatorywhenstopping = value; RaisePropertyChanged(() => IsReasonMandatoryWhenStopping); } }
		public IList<CodedString> DiscontinuationReasonList { get => discontinuationreasonlist; set { discontinuationreasonlist = value; RaisePropertyChanged(() => DiscontinuationReasonList); } }
		public CodedString SelectedDiscontinuationReason { get => selecteddiscontinuationreason; set { selecteddiscontinuationreason = value; RaisePropertyChanged(() => SelectedDiscontinuationReason); } }

		public bool IsCancelEnabled { get => iscancelenabled; set { iscancelenabled = value; RaisePropertyChanged(() => IsCancelEnabled); } }
		/// <summary>
		/// Filled only on the plain stop path after a successful call; the stop-and-reject path
		/// adds nothing to these lists.
		/// </summary>
		public readonly List<Guid> PrescriptionsThatWereStopped = new List<Guid>();
		/// <summary>
		/// Holds RfId, not the item id, for successful stops whose result reports M5Created as
		/// false.
		/// </summary>
		public readonly List<string> PrescriptionsThatWereStoppedWithoutRecall = new List<string>();
		public readonly List<Guid> PrescriptionsThatWereProposedToBeStopped = new List<Guid>();
		public bool ShouldUpdateApprovedBy { get => shouldupdateapprovedby; set { shouldupdateapprovedby = value; RaisePropertyChanged(() => ShouldUpdateApprovedBy); } }

		public Visibility DatePickerVisibility { get => datepickervisibility; set { datepickervisibility = value; RaisePropertyChanged(() => DatePickerVisibility); } }
		public bool ShowRecallText { get => showrecalltext; set { showrecalltext = value; RaisePropertyChanged(() => ShowRecallText); } }
		/// <summary>
		/// Copied from the current item in ShowNextItem; UpdateCanStopPrescription applies its
		/// date-based recall changes only when this is true.
		/// </summary>
		private bool prescriptionCanBeRecalled = false;

		public bool IsMultidoseAnsvarlig { get => ismultidoseansvarlig; set { ismultidoseansvarlig = value; RaisePropertyChanged(() => IsMultidoseAnsvarlig); } }
		public bool IsDentistInDentalInstallation { get => isdentistindentalinstallation; set { isdentistindentalinstallation = value; RaisePropertyChanged(() => IsDentistInDentalInstallation); } }
		public Visibility ShowPrivilegeWarning { get => showprivilegewarning; set { showprivilegewarning = value; RaisePropertyChanged(() => ShowPrivilegeWarning); } }
		public Guid? IdOfAddQuestionToReject { get => idofaddquestiontoreject; set { idofaddquestiontoreject = value; RaisePropertyChanged(() => IdOfAddQuestionToReject); } }
		public VibItemInfoBase RejectStopResult { get => rejectstopresult; set { rejectstopresult = value; RaisePropertyChanged(() => RejectStopResult); } }
		public string Title { get => title; set { title = value; RaisePropertyChanged(() => Title); } }

		/// <summary>
		/// In design mode it fills sample values only; otherwise it wires the callbacks and
		/// validation rules and sets the default stop date.
		/// </summary>
		public S27SpecifyReasonForDiscontinuationViewModel(IViewNavigator navigator, IVibService vibService, IClock clock, ICheckUserPrivilege checkUserPrivilege, IMessageBoxPresenter msgBox) {
			this.navigator = navigator;
			this.vibService = vibService;
			this.clock = clock;
			this.checkUserPrivilege = checkUserPrivilege;
			this.msgBox = msgBox;
			GuiEnabled = true;
			Title = I18N.S27Title;

			if(IsInDesignMode) {
				ItemName = "Parakod 50 mg";
				Reason = "The patient will switch to a different medication";
				ReasonWatermark = I18N.S27ReasonWatermark;
				StopPrescriptionDate = new DateTime(2012, 8, 29);
				VibItemId = SequentialGuid.NewGuid();
				CanStopPrescription = false;
				CanRecallFromRF = true;
				RecallFromRF = true;
			}
			else {
				// Any change to these four properties reruns UpdateCanStopPrescription, so the
				// stop button follows every edit.
				CallbackFor((x) => x.StopPrescriptionDate).Is(UpdateCanStopPrescription);
				CallbackFor((x) => x.PrescriptionStartDate).Is(UpdateCanStopPrescription);
				CallbackFor((x) => x.Reason).Is(UpdateCanStopPrescription);
				CallbackFor((x) => x.SelectedDiscontinuationReason).Is(UpdateCanStopPrescription); ;
				// Applies when the prescription starts today or later and the stop date is before
				// today; the message names today's date.
				RuleFor((x) => StopPrescriptionDate).Must((x) => IsStopPrescriptionDateValid()).DependsOn((x) => PrescriptionStartDate).When(x => PrescriptionStartDate.Date >= clock.Now.Date && stopprescriptiondate < clock.Now.Date).WithMessage(() => I18N.S27ValidationErrorDateToday(I18N.ShortDate(clock.Today.Date)));
				// Applies when the prescription started before today and the stop date is earlier
				// than the start. For example, a start three days ago and a stop four days ago
				// triggers this message with the start date.
				RuleFor((x) => StopPrescriptionDate).Must((x) => IsStopPrescriptionDateValid()).DependsOn((x) => PrescriptionStartDate).When(x => PrescriptionStartDate.Date < clock.Now.Date && stopprescriptiondate?.Date < PrescriptionStartDate).WithMessage(() => I18N.S27ValicationErrorDate(I18N.ShortDate(PrescriptionStartDate)));
				// Reason text is checked only when ForceReason is set or the coded reason is Other
				// while IsReasonMandatoryWhenStopping is true.
				RuleFor((x) => x.Reason).Must((x) => IsReasonTextPresentIfForced()).WithMessage(I18N.S27ReasonMustBeSpecified,false).DependsOn((x) => x.ForceReason).DependsOn((x) => x.IsReasonMandatoryWhenStopping).DependsOn((x) => x.SelectedDiscontinuationReason).When((x) => x.ForceReason || ShouldForceReasonTextWhenOtherSelected());
				PrescriptionsThatWereStoppedOrConfirmedStoppedToday = new List<Guid>();
				// Default stop date until ShowNextItem replaces it with the item's date or now.
				StopPrescriptionDate = clock.Now;
				// A coded reason is always required, whatever the free-text rules say.
				RuleFor(x => x.SelectedDiscontinuationReason).Must(x => x != null).WithMessage(I18N.S27DiscontinuationReasonMandatory,false);
				DiscontinuationReasonList = CodingSystems.SeponeringReasonM25.All;
			}
		}

		/// <summary>
		/// canEditDate false ignores the item's date and uses now; willRecallExternal affects only
		/// ShowRecallText and the title.
		/// </summary>
		public void ShowNextItem(bool canEditDate = true, bool willRecallExternal = false) {
			if (Items != null && Items.Count > 0 && Context != null) {
				var item = Items.First();

				VibItemId = item.VibItemId;
				RfId = item.RfId;
				ItemName = item.ItemName;
				// The watermark is shown only for IsLib items; IsReasonTextPresentIfForced rejects
				// the watermark text as a reason.
				ReasonWatermark = item.IsLib ? I18N.S27ReasonWatermark : string.Empty;
				PrescriptionStartDate = item.PrescriptionCreatedDate;
				IdOfAddQuestionToReject = item.IdOfAddQuestionToReject;

				prescriptionCanBeRecalled = item.CanRecallFromRf;
				ShowRecallOption = checkUserPrivilege.CanRecallPrescriptionsByHealthCareProfessional(Context.User, true, item.PrescriptionOwnerUserRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, Context.Patient.LimitedInfo, item.IsDraftImport);
				// A recall that is required leaves CanRecallFromRF false, so the user cannot
				// untick it; RecallFromRF below is preset from availability and ShowRecallOption.
				CanRecallFromRF = Context.IsRfAvailable && item.CanRecallFromRf && !item.RecallIsRequired;
				ShowPrivilegeWarning = IsDentistInDentalInstallation && !CanRecallFromRF ? Visibility.Visible : Visibility.Collapsed;
				RecallFromRF = Context.IsRfAvailable && item.CanRecallFromRf && ShowRecallOption;

				Reason = item.Reason;
				SelectedDiscontinuationReason = item.CodedReason;
				StopPrescriptionDate = canEditDate && item.Date != null && item.Date.Value > DateTime.MinValue ? item.Date :clock.Now;
				IsStopPrescriptionDateValid();
				// A notification appears when the user may change the prescription,
				// CanStopWithoutCreatingDrafts returns false, and the item is not already a draft.
				bool userWillBeLogged = checkUserPrivilege.CanStopWithoutCreatingDrafts(Context.User, Context.LocalOrganizationIsDentist, item.PrescriptionOwnerUserRole, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, item.CurrentDraftState, Context.Patient.LimitedInfo, false, true);
				bool canChangePrescription = checkUserPrivilege.CanChangePrescriptions(Context.User, item.Atc, item.HasRefusjon, item.RequiresDrugAuthorization, Context.Patient.LimitedInfo, true);
				if (canChangePrescription && !userWillBeLogged && !item.IsDraft) {
					msgBox.ShowNotification(I18N.S27PrivilegeCaption, I18N.S27PrivilegeWarningText(CheckUserRoles.TranslateUserRole(User.Roles.FromValue(item.PrescriptionOwnerUserRole)).ToLower()), true);
				}

				// For the multidose role, a stop today forces recall to follow RF availability and
				// locks the option; a later date lets the user choose.
				if (IsMultidoseAnsvarlig) {
					if (StopPrescriptionDate.Value.Date == clock.Now.Date) {
						RecallFromRF = Context.IsRfAvailable && item.CanRecallFromRf;
						CanRecallFromRF = false;
					}
					else {
						CanRecallFromRF = true;
					}
				}

				// The recall text and recall title appear only when the date is locked, the recall
				// option is hidden, and either a recallable item is set to recall or an external
				// recall is pending.
				ShowRecallText = !canEditDate && !ShowRecallOption && ((RecallFromRF && item.CanRecallFromRf) || willRecallExternal);
				if (ShowRecallText) {
					Title = I18N.S27RecallTitle;
				}
				else {
					Title = I18N.S27Title;
				}

				Items.Remove(item);
			}
			else {
				navigator.Close(this);
			}
		}

		public CanContextChangeResponse CanContextChange(ContextChangeRequestReason reason1) {
			// rejects context change while open
			return CanContextChangeResponse.Reject;
		}

		/// <summary>
		/// Does nothing if no date is set. The GUI stays disabled until the service callback runs.
		/// A set, non-empty IdOfAddQuestionToReject selects the stop-and-reject call.
		/// </summary>
		public void StopPrescription() {
			if (StopPrescriptionDate.HasValue) {
				GuiEnabled = false;
				// Computed before the asynchronous call so the callback uses the date as it was at
				// click time; for example, a stop date of tomorrow is not counted as today.
				bool stoppedOrConfirmedStoppedToday = StopPrescriptionDate.Value.Date <= clock.Today;
				if(!IdOfAddQuestionToReject.HasValue || IdOfAddQuestionToReject.Value == Guid.Empty) {
					// On failure the current item stays shown, with only the error title changed,
					// so the user can retry.
					vibService.StopPrescription(VibItemId, Reason, SelectedDiscontinuationReason, StopPrescriptionDate.Value.Date, RecallFromRF, Context.Patient.Id, ShouldUpdateApprovedBy, (m) => {
						GuiEnabled = true;
						if (m.Successful) {
							if (m.Value.IsProposedToStop) {
								PrescriptionsThatWereProposedToBeStopped.Add(VibItemId);
							}
							if (!m.Value.M5Created) {
								PrescriptionsThatWereStoppedWithoutRecall.Add(RfId);
							}

							PrescriptionsThatWereStopped.Add(VibItemId);
							if (stoppedOrConfirmedStoppedToday) {
								PrescriptionsThatWereStoppedOrConfirmedStoppedToday.Add(VibItemId);
							}

							// Advances the queue; if no items remain, this closes the popup.
							ShowNextItem(true,false);
						}
						else {
							// slightly overreaching but we don't know what type of error that occurred, many have custom implementations and require potentially different actions
							m.ErrorTitle = I18N.S27MessageCouldNotStop;
						}
					});
				}
				else {
					vibService.StopAndRejectPrescription(VibItemId, Reason, SelectedDiscontinuationReason, StopPrescriptionDate.Value.Date, RecallFromRF, Context.Patient.Id,  ShouldUpdateApprovedBy, IdOfAddQuestionToReject.Value, (m) => {
						GuiEnabled = true;
						if (m.Successful) {
							// Each successful reject overwrites this, so only the last result is
							// kept.
							RejectStopResult = m.Value;
							ShowNextItem(true,false);
						}
						else {
							// slightly overreaching but we don't know what type of error that occurred, many have custom implementations and require potentially different actions
							m.ErrorTitle = I18N.S27MessageCouldNotStop;
						}
					});
				}
			}
		}

		/// <summary>
		/// CanStopPrescription needs a valid date, a coded reason and, when forced, reason text.
		/// For multidose or PLL contexts with a recallable item, a future date turns on the recall
		/// option. A date of today or earlier turns it off unless a patient discharge is active,
		/// and sets RecallFromRF from RF availability.
		/// </summary>
		private void UpdateCanStopPrescription() {
			bool selectedCodedReasonIsPresent = SelectedDiscontinuationReason != null;
			CanStopPrescription = IsStopPrescriptionDateValid() && selectedCodedReasonIsPresent && IsReasonTextPresentIfForced();
			if ((Context != null && (Context.UserIsMultidoseAnsvarligForPatient || Context.Patient?.CurrentMultidoseDoctor?.LocalUser != null || Context.IsPllMaintained) && (StopPrescriptionDate != null) && prescriptionCanBeRecalled))
			{
				if (StopPrescriptionDate.Value.Date > clock.Now.Date && !CanRecallFromRF)
				{
					CanRecallFromRF = true;
				}
				else if (StopPrescriptionDate.Value.Date <= clock.Now.Date && CanRecallFromRF)
				{
					CanRecallFromRF = navigator?.CurrentContext?.PatientDischarge?.IsActive ?? false;
					
					RecallFromRF = Context.IsRfAvailable;
				}
			}
		}

		private bool IsReasonTextPresentIfForced() {
			// Blank text, or text equal to the watermark, does not count as a reason.
			var reasonMeetsForceRequirements = !string.IsNullOrWhiteSpace(Reason) && Reason != I18N.S27ReasonWatermark;
			// True when no force rule applies, or when a real reason is present.
			return (!ForceReason && !ShouldForceReasonTextWhenOtherSelected()) || reasonMeetsForceRequirements;
		}

		private bool ShouldForceReasonTextWhenOtherSelected() {
			return IsReasonMandatoryWhenStopping && SelectedDiscontinuationReason == CodingSystems.SeponeringReasonM25.Other;
		}

		/// <summary>
		/// Valid if a date is set and either the prescription starts today or later with the stop
		/// date today or later, or the stop date falls on or after the start date. For example, a
		/// start tomorrow with a stop yesterday fails both checks.
		/// </summary>
		private bool IsStopPrescriptionDateValid() {
			return (StopPrescriptionDate != null && PrescriptionStartDate.Date >= clock.Now.Date && StopPrescriptionDate >= clock.Now.Date) ||
				(StopPrescriptionDate != null && StopPrescriptionDate.Value.Date >= PrescriptionStartDate.Date);
		}

		/// <summary>
		/// Closes without stopping the current item; any remaining Items are left unprocessed.
		/// </summary>
		public void Cancel() {
			navigator.Close(this);
		}

		#region Members
		private Guid vibitemid;
		private string rfid;
		private string itemname;
		private string reason;
		private DateTime? stopprescriptiondate;
		private IList<Guid> prescriptionsthatwerestoppedorconfirmedstoppedtoday;
		private bool canstopprescription;
		private bool canrecallfromrf = false;
		private bool recallfromrf = false;
		private bool showrecalloption;
		private bool guienabled;
		private DateTime prescriptionstartdate;
		private Visibility datepickervisibility;
		private string reasonwatermark;
		private bool forcereason;
		private bool isreasonmandatorywhenstopping;
		private IList<CodedString> discontinuationreasonlist;
		private CodedString selecteddiscontinuationreason;
		private bool iscancelenabled;
		private bool shouldupdateapprovedby;
		private bool showrecalltext;
		private bool ismultidoseansvarlig;
		private bool isdentistindentalinstallation;
		private Visibility showprivilegewarning;
		private Guid? idofaddquestiontoreject;
		private VibItemInfoBase rejectstopresult;
		private string title;
		#endregion
	}
}
