/*
 * Wraps one LIB prescription item as a list row: it passes the item's values through as
 * display-ready properties and turns the user's answers to the item's questions into service
 * calls. The constructor stores services and row actions, most of them optional, and builds the
 * question items last because that step reads them. Each question item is given this row's accept,
 * reject, confirm and comment handlers, and the first three invoke the optional updateCounters
 * afterwards. The right to answer is computed when the items are built and is refreshed through
 * UpdateCanAnswerQuestionsAfterRfLookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    /// <summary>
    /// One row of the current medication list (S01) and of its RF pane: the LIB item with the
    /// actions its row offers (add to / remove from LIB, stop, renew a proposal, link, details).
    /// </summary>
    public class LibListItem : VibListItemBase<LibListItem, LibItemInfo>
    {
        private readonly I18NProperties i18N;
        private readonly Action preparationAction;
        private readonly Action<Guid> showWarnings;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IVibService vibService;
        private readonly IAkJournalService journalService;
        /// <summary>
        /// These row actions come from the caller, and the optional ones default to null. The code
        /// below checks renew, updateCounters and linkToLib before using them.
        /// </summary>
        private readonly Action<VibItemInfoBase> addToLib;
        private readonly Func<bool, bool, bool, bool> stopAction;
        private readonly Action<Guid, bool> removeFromLib;
        private readonly Action<Guid, Guid, string> renew;
        private readonly Action<bool> updateCounters;
        private readonly Action<LibListItem, Guid, string> linkToLib;
        private readonly IUserService userService;
        private readonly IS27SpecifyReasonForDiscontinuationPresenter s27Presenter;
        private readonly Action updateM253DeliveryModeChangesToSeen;
        private readonly IRfQueryHandler rfQueryHandler;
        private readonly Action<LibListItem, Guid, bool> whenShowPrescriptionAndDeliveryMsgDetailsClicked;
        private readonly LibCommentEditorSettings libCommentEditorSettings;
        private readonly Action<Guid, string> addToUndoables;

        public LibListItem(
            VibItemInfoBase item,
            I18NProperties i18N,
            IContext context,
            IClock clock,
            IRfStatusInformationProvider rfStatusInformationProvider,
            Action preparationAction,
            Action<Guid> showWarnings,
            ICaveTooltipDecorator caveTooltipDecorator,
            IStartWebBrowser startWebBrowser,
            IMedicationService medicationService,
            IMessageBoxPresenter messageBoxPresenter,
            IVibService vibService,
            IAkJournalService journalService,
            Action<VibItemInfoBase> addToLib = null,
            Func<bool, bool, bool, bool> stopAction = null,
            Action<Guid, bool> removeFromLib = null,
            Action<Guid, Guid, string> renew = null,
            Action<bool> updateCounters = null,
            Action<LibListItem, Guid, string> linkToLib = null,
            ICheckUserPrivilege checkUserPrivilege = null,
            IDraftChainTextProvider draftChainTextProvider = null,
            IUserService userService = null,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter = null,
            bool isReadOnly = false,
            Action updateM253DeliveryModeChangesToSeen = null,
            double? forceDoseringWidth = null,
            IRfQueryHandler rfQueryHandler = null,
            Action<LibListItem, Guid, bool> whenShowPrescriptionAndDeliveryMsgDetailsClicked = null,
            LibCommentEditorSettings libCommentEditorSettings = null,
            Action<Guid, string> addToUndoables = null)
            : base(item, clock, context, rfStatusInformationProvider, checkUserPrivilege, draftChainTextProvider)
        {
            this.i18N = i18N;
            this.preparationAction = preparationAction;
            this.showWarnings = showWarnings;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.vibService = vibService;
            this.journalService = journalService;
            this.addToLib = addToLib;
            this.stopAction = stopAction;
            this.removeFromLib = removeFromLib;
            this.renew = renew;
            this.updateCounters = updateCounters;
            this.linkToLib = linkToLib;
            this.userService = userService;
            this.s27Presenter = s27Presenter;
            IsReadOnly = isReadOnly;
            this.updateM253DeliveryModeChangesToSeen = updateM253DeliveryModeChangesToSeen;
            ForceDoseringWidth = forceDoseringWidth;
            this.rfQueryHandler = rfQueryHandler;
            this.whenShowPrescriptionAndDeliveryMsgDetailsClicked = whenShowPrescriptionAndDeliveryMsgDetailsClicked;
            this.libCommentEditorSettings = libCommentEditorSettings;
            this.addToUndoables = addToUndoables;
            // Built last because CreateQuestionItems reads linkToLib and IsReadOnly, which must
            // already be set. Built earlier, every question would be made without linking and as
            // if the row were editable.
            PrescriptionQuestions = CreateQuestionItems();
        }

        /// <summary>
        /// A read-only row never allows its questions to be answered (see CanAnswerQuestions).
        /// </summary>
        public bool IsReadOnly { get; }

        public double? ForceDoseringWidth { get; }

        /// <summary>
        /// Position in the list's standard order.
        /// </summary>
        public int DefaultSorting { get; set; }

        /// <summary>
        /// Position in the order by medicine name.
        /// </summary>
        public int CustomSorting { get; set; }

        public override string Name => Item.DisplayName;

        public bool CanBeAnticoagulant => Item.CanBeAnticoagulant;

        public bool IsAnticoagulant => Item.IsAnticoagulant;

        public bool IsLocked => Item.IsLocked;

        /// <summary>
        /// The prescription's LIB comment (held by the item); the comment editor sets it, null once
        /// deleted.
        /// </summary>
        public LibCommentItem LibComment
        {
            get { return Item.LibComment; }
            set
            {
                // Writes through to the item rather than to a field of this row, then notifies the
                // view.
                Item.LibComment = value;
                RaisePropertyChanged(x => x.LibComment);
            }
        }

        /// <summary>
        /// The reimbursement application (Helfo) the prescription rests on has been rejected or
        /// has expired, so it cannot be renewed as it is.
        /// </summary>
        public bool InvalidHelfo
        {
            get
            {
                // With no application id on the item, or no Helfo applications on the patient,
                // there is nothing that can be invalid.
                if (Item.HelfoApplicationId == null || context?.Patient?.HelfoApplication == null)
                {
                    return false;
                }
                // The patient's applications are searched for the item's application id, using the
                // row's clock. An id that is not found gives null and so false; only Rejected or
                // Expired give true.
                var status = new FM.Common.DataModel.Viewer.HelfoApplicationsViewer(context.Patient.HelfoApplication, clock).GetApplicationAndStatusById(Item.HelfoApplicationId.Value);
                return status != null && (status.Item1 == FM.Common.DataModel.Viewer.HelfoApplicationStatus.Rejected || status.Item1 == FM.Common.DataModel.Viewer.HelfoApplicationStatus.Expired);
            }
        }

        public CodedString MultidoseProposedLibStatus => Item.MultidoseProposedLibStatus;

        /// <summary>
        /// A course (kur) without a stop date: it cannot be sent before one is given.
        /// </summary>
        public bool KurNeedsStopDate => Item.Bruk == CodingSystems.Legemiddelbruk.KurFirstLetter && Item.VibItemTreatmentStopDate == DateTime.MinValue;

        private bool isFetchingDeliveryDetails;

        /// <summary>
        /// True while the delivery details (M97) are asked for; a new reply clears it.
        /// </summary>
        public bool IsFetchingDeliveryDetails
        {
            get { return isFetchingDeliveryDetails; }
            set
            {
                isFetchingDeliveryDetails = value;
                RaisePropertyChanged(x => x.IsFetchingDeliveryDetails);
            }
        }

        public override void NewDeliveryDetails(IList<DeliveryDetail> details, bool? isDetailComplete)
        {
            // Cleared before the base handles the details, so the busy state ends with every
            // reply, including one with no details.
            IsFetchingDeliveryDetails = false;
            base.NewDeliveryDetails(details, isDetailComplete);
        }

        public string Bruk => Item.Bruk;

        /// <summary>
        /// The use (fast, kur, ved behov, vaksine) as text; empty for an unknown code.
        /// </summary>
        public string BrukDescription => CodingSystems.Legemiddelbruk.GetBruk(Item.Bruk)?.DN ?? string.Empty;

        public string Bruksomrade => Item.Bruksomrade;

        /// <summary>
        /// Trimmed for display; a null dosing stays null.
        /// </summary>
        public string Dosering => Item.Dosering?.Trim();

        public string Dssn => Item.Dssn;

        /// <summary>
        /// DateTime.MinValue stands for no stop date and shows as an empty string; any other date
        /// is shown in short form through i18N.
        /// </summary>
        public string Seponert => Item.VibItemTreatmentStopDate != DateTime.MinValue ? i18N.ShortDate(Item.VibItemTreatmentStopDate) : string.Empty;

        public bool IsPakning => Item.IsPakning;

        public bool IsMerkevare => Item.IsMerkevare;

        public bool IsVirkestoff => Item.IsVirkestoff;

        public bool IsRejectedBySlv => Item.IsRejectedBySlv;

        public string ReasonForIgnoringCaveWarning => Item.ReasonForIgnoringCaveWarning;

        public CodedString ItemSource => Item.ItemSource;

        /// <summary>
        /// False both when there is no history info and when the history has no PLL item.
        /// </summary>
        public bool RfIdHistoryHasPll => Item.RfIdHistoryInfo?.HasPllItem == true;

        public bool HasOtherHeadTreatment => Item.HasOtherHeadTreatment;

        public bool CanFetchDeliveryInfo => Item.CanFetchDeliveryInfo;

        /// <summary>
        /// An RF item that cannot be imported because its medication is not found, or not
        /// active, in FEST.
        /// </summary>
        public bool CannotImportNotFoundOrNotActiveInFest => !Item.InVib && (Item.CannotRenewReasonNotFoundInFest || Item.CannotRenewReasonNotActiveInFest);

        /// <summary>
        /// The item's questions from the pharmacy or multidose (answerable in the row).
        /// </summary>
        public IList<PrescriptionQuestionAnswerItem> PrescriptionQuestions { get; private set; }

        /// <summary>
        /// False for a null or empty list; true as soon as one question has no answer.
        /// </summary>
        public bool HasQuestionsWithoutAnswer => PrescriptionQuestions != null && PrescriptionQuestions.Any(x => !x.HasAnswer);

        public void RemoveQuestions()
        {
            // An empty list rather than null, so the loop in UpdateCanAnswerQuestionsAfterRfLookup
            // still runs without failing.
            PrescriptionQuestions = new List<PrescriptionQuestionAnswerItem>();
            RaisePropertyChanged(x => x.PrescriptionQuestions);
            RaisePropertyChanged(x => x.HasQuestionsWithoutAnswer);
        }

        /// <summary>
        /// After an RF lookup the user's right to answer may have changed.
        /// </summary>
        public void UpdateCanAnswerQuestionsAfterRfLookup()
        {
            // Computed once and pushed into every existing question, so the question items
            // themselves are kept rather than rebuilt.
            var canAnswer = CanAnswerQuestions();
            foreach (var question in PrescriptionQuestions)
            {
                question.UpdateCanAnswerQuestions(canAnswer);
            }
        }

        private bool CanAnswerQuestions()
        {
            // Every condition must hold: the row is editable, the context has a user and a
            // patient, and a privilege checker was given. The checker must also allow changing
            // prescriptions for this item's ATC code, reimbursement, drug-authorization need and
            // the patient's limited-info flag. A null checkUserPrivilege therefore turns answering
            // off.
            return !IsReadOnly && context?.User != null && context.Patient != null && checkUserPrivilege != null &&
                   checkUserPrivilege.CanChangePrescriptions(context.User, Item.AtcCode, Item.HasRefusjon, Item.RequiresDrugAuthorization, context.Patient.LimitedInfo);
        }

        private IList<PrescriptionQuestionAnswerItem> CreateQuestionItems()
        {
            // An item without questions gets an empty list, never null.
            var questions = Item.PrescriptionQuestions ?? new List<PrescriptionQuestion>();
            var canAnswer = CanAnswerQuestions();
            // Passed only when the stop date lies after today; DateTime.MinValue and past dates
            // give null.
            DateTime? futureStopDate = Item.VibItemTreatmentStopDate > clock.Today ? Item.VibItemTreatmentStopDate : (DateTime?)null;
            // Each question is given this row's handlers. When linkToLib is null, no link handler
            // is passed and the last argument is true. Otherwise the link handler adds this row to
            // the call.
            return questions.Select(q => new PrescriptionQuestionAnswerItem(q,
                AcceptProposal,
                RejectProposal,
                ConfirmPharmacyQuestion,
                UpdateAnswerComment,
                canAnswer,
                null,
                linkToLib == null ? (Action<Guid, string>)null : (questionId, comment) => linkToLib(this, questionId, comment),
                futureStopDate,
                Item.HasOtherHeadTreatment,
                false,
                linkToLib == null)).ToList();
        }

        private void AcceptProposal(Guid questionId, CodedValue answerType, string comment)
        {
            // A renew callback from the caller takes precedence. Without one, the proposal is
            // accepted directly through IVibService together with the item's history group.
            if (renew != null)
            {
                renew(Item.HistoryGroupId, questionId, comment);
            }
            else
            {
                vibService.AcceptProposedChangesToPrescription(Id, questionId, comment, Item.HistoryGroupId);
            }
            // Counters are refreshed after either path.
            updateCounters?.Invoke(true);
        }

        private void RejectProposal(Guid questionId, CodedValue answerType, string comment, QuestionSource source)
        {
            // Rejection always goes straight to IVibService; there is no caller override as there
            // is for accepting.
            vibService.RejectProposedChangesToPrescription(Id, questionId, comment);
            updateCounters?.Invoke(true);
        }

        private void ConfirmPharmacyQuestion(Guid questionId, CodedValue answerType, string comment)
        {
            // Uses the same accept call as a proposal, but without the history group id.
            vibService.AcceptProposedChangesToPrescription(Id, questionId, comment);
            updateCounters?.Invoke(true);
        }

        private void UpdateAnswerComment(Guid answerId, string comment)
        {
            // Unlike the three answer handlers, this one does not invoke updateCounters.
            vibService.UpdateAnswerComment(answerId, comment, Id);
        }
    }
}
