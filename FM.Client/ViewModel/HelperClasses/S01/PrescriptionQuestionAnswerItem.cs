/*
 * View model for one prescription question and its answer, shown as a list row. The constructor
 * stores the owner's callbacks, loads the question's comment and any existing answer, and
 * registers a rule and a callback on AnswerComment. Computed properties derive titles, texts and
 * visibilities from Item's Type, Source and Answer. The commands pass Item.Id, Item.Type and the
 * current AnswerComment to those callbacks; UpdateAnswerComments also copies the text into the
 * local answer. UpdateCanAnswerQuestions sets the permission and its tooltip, and can be called
 * again after construction.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Action = System.Action;
using PrescriptionQuestionTypes = FM.Common.DataModel.CodingSystems.PrescriptionQuestionTypes;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    public class PrescriptionQuestionAnswerItem : ViewModelBase<PrescriptionQuestionAnswerItem>
    {
        /// <summary>
        /// Owner-supplied callbacks; the commands below invoke them with the question's Id and Type
        /// and the text currently in AnswerComment.
        /// </summary>
        private readonly Action<Guid, CodedValue, string> acceptProposalAction;

        private readonly Action<Guid, CodedValue, string, QuestionSource> rejectProposalAction;

        private readonly Action<Guid, CodedValue, string> confirmPharmacyQuestion;

        private readonly Action<Guid, string> linkToLibItem;

        private readonly Action<Guid, string> updateAnswerComment;

        /// <summary>
        /// Receives the pharmacy comment (Comment), not AnswerComment.
        /// </summary>
        private readonly Action<string> registerComment;
        private readonly bool linkingNotAvailable;
        /// <summary>
        /// Read only by AcceptedText, to add a stop-date line for FakeConfirmAutoStop questions.
        /// </summary>
        private readonly DateTime? futureStopDate;
        private readonly bool hasOtherTreatment;

        private bool canSaveOrUpdate;
        private PrescriptionQuestion item;
        private string answerComment;
        private string answerDetails;
        private string comment;
        private bool accepted;
        private bool isAnswering;
        private string canAnswerQuestionsTooltip;

        public PrescriptionQuestionAnswerItem(PrescriptionQuestion questionAnswer,
                                              Action<Guid, CodedValue, string> acceptProposalAction,
                                              Action<Guid, CodedValue, string, QuestionSource> rejectProposalAction,
                                              Action<Guid, CodedValue, string> confirmPharmacyQuestion,
                                              Action<Guid, string> updateAnswerComment,
            bool canAnswerQuestions,
                                              Action<string> registerComment,
                                              Action<Guid, string> linkToLibItem,
                                              DateTime? futureStopDate,
            bool hasOtherTreatment,
                                              bool isEmpty = false,
                                              bool linkingNotAvailable = false)
        {
            // Item must be set first, because UpdateCanAnswerQuestions and the lines below read
            // Item.Type and Item.Comment.
            Item = questionAnswer;
            this.acceptProposalAction = acceptProposalAction;
            this.rejectProposalAction = rejectProposalAction;
            this.confirmPharmacyQuestion = confirmPharmacyQuestion;
            this.linkToLibItem = linkToLibItem;
            this.updateAnswerComment = updateAnswerComment;
            this.registerComment = registerComment;
            this.linkingNotAvailable = linkingNotAvailable;
            this.futureStopDate = futureStopDate;
            this.hasOtherTreatment = hasOtherTreatment;
            UpdateCanAnswerQuestions(canAnswerQuestions);
            Comment = Item.Comment;
            IsEmpty = isEmpty;

            // The rule applies only while there is no answer yet and the question is of the
            // OtherQuestion type.
            PropertyRules.MustNotBeEmpty(RuleFor(x => x.AnswerComment).When(x => !x.HasAnswer && x.Item.Type == PrescriptionQuestionTypes.OtherQuestion))
                         .WithMessage(I18N.S01AnswerOtherMandatory, false);

            // CanSaveOrUpdate follows the text: whitespace-only text such as "  " gives false, and
            // any real text gives true only while CanAnswerQuestions is true.
            CallbackFor(x => x.AnswerComment)
                .Is(() => { CanSaveOrUpdate = !string.IsNullOrWhiteSpace(AnswerComment) && CanAnswerQuestions; });

            if (Item.Answer != null)
            {
                // Without a stored comment, a MessageFromDoctor question shows its answer type's
                // DN instead; other types leave the box empty.
                AnswerComment = Item.Answer.Comment
                                ?? (Item.Type == PrescriptionQuestionTypes.MessageFromDoctor
                                        ? Item.Answer.Type.DN
                                        : null);
                // A null Accepted counts as not accepted.
                accepted = Item.Answer.Accepted.HasValue && Item.Answer.Accepted.Value;

                if (Item.Answer.SentTimestamp.HasValue)
                {
                    // "G" formats the sent time as the culture's general date with long time.
                    AnswerDetails = I18N.S01AnswerDetails(Item.Answer.SentTimestamp.Value.ToString("G"));
                }
            }
        }

        public string CommentToPharmacyHeader
        {
            get { return I18N.S01CommentToPharmacy; }
        }

        public string QuestionTitle
        {
            get
            {
                // Pll questions name the Pll value: the stop wording joins it with a space, the
                // add wording with ": ". All other sources get the pharmacy-questions header.
                var title = 
                    Item.Source == QuestionSource.Pll 
                        ? Item.Type == PrescriptionQuestionTypes.FakeConfirmAutoStop 
                            ? $"{I18N.S01StoppedByPll} {Item.Pll}" 
                            : $"{I18N.S01AddedByPll}: {Item.Pll}" 
                        : $"{I18N.S01PharmacyQuestions}";
                // For example, a timestamp gives "<header> (<short date and time>):", and no
                // timestamp gives "<header>:".
                title += Item.Timestamp.HasValue ? $" ({Item.Timestamp.Value:g}):" : ":";
                return title;
            }
        }

        public bool CanSaveOrUpdate
        {
            get { return canSaveOrUpdate; }
            set
            {
                canSaveOrUpdate = value;
                RaisePropertyChanged(x => x.CanSaveOrUpdate);
            }
        }

        public PrescriptionQuestion Item
        {
            get { return item; }
            set
            {
                item = value;
                RaisePropertyChanged(x => x.Item);
            }
        }

        public bool TypeIsOther => Item.Type == PrescriptionQuestionTypes.OtherQuestion;

        public bool HasAnswer => Item.Answer != null;

        public bool OtherType => Item.Type == PrescriptionQuestionTypes.OtherQuestion;

        public bool OtherTypeOrCannotReject => Item.Type == PrescriptionQuestionTypes.OtherQuestion || Item.Type == PrescriptionQuestionTypes.FakeConfirmAutoStop;

        /// <summary>
        /// Hidden rather than Collapsed keeps the link control's layout space. The link is shown
        /// only for ShouldBeIncludedInLib questions that are not from Pll and when linking was not
        /// turned off.
        /// </summary>
        public Visibility LinkToLibVisible =>
            linkingNotAvailable || Item.Type != PrescriptionQuestionTypes.ShouldBeIncludedInLib || Item.Source == QuestionSource.Pll ? Visibility.Hidden : Visibility.Visible;

        /// <summary>
        /// Answerable only while unanswered and when the type is one of the codes in the
        /// PrescriptionQuestionTypesKodeverk list.
        /// </summary>
        public bool IsAnswerableQuestion => !HasAnswer && CodingSystems.PrescriptionQuestionTypesKodeverk.All.Contains(Item.Type);

        /// <summary>
        /// A null Sent flag counts as not sent.
        /// </summary>
        public bool AnswerSent => HasAnswer && Item.Answer.Sent.GetValueOrDefault();

        public bool QuestionSent => Item.Sent.HasValue && Item.Sent.Value;

        /// <summary>
        /// The same condition UpdateAnswerComments checks: an answer exists and it is not marked
        /// sent, with a null flag counting as unsent.
        /// </summary>
        public bool UpdateCommentIsAvailable => HasAnswer && (!Item.Answer.Sent.HasValue || !Item.Answer.Sent.Value);

        public bool SaveButtonVisible => !HasAnswer && Item.Type == PrescriptionQuestionTypes.OtherQuestion;

        public string AnswerWatermark =>
            Item.Type == PrescriptionQuestionTypes.OtherQuestion ? I18N.S01QuestionNoteOther : I18N.S01QuestionNote;

        public string AnswerComment
        {
            get { return answerComment; }
            set { answerComment = value; RaisePropertyChanged(x => x.AnswerComment); }
        }

        public string AnswerDetails
        {
            get { return answerDetails; }
            set { answerDetails = value; RaisePropertyChanged(x => x.AnswerDetails); }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; RaisePropertyChanged(x => x.Comment); }
        }

        public PrescriptionAnswer Answer
        {
            get { return Item.Answer; }
        }

        public bool Accepted
        {
            get { return accepted; }
            set
            {
                accepted = value;
                RaisePropertyChanged(x => x.Accepted);
            }
        }

        /// <summary>
        /// The answer box is hidden once the answer is sent, for any Pll question, and for
        /// FakeConfirmAutoStop questions.
        /// </summary>
        public Visibility AnswerCommentVisibility =>
            (AnswerSent || Item.Source == QuestionSource.Pll || Item.Type == PrescriptionQuestionTypes.FakeConfirmAutoStop)
                ? Visibility.Collapsed
                : Visibility.Visible;

        public string AcceptedText
        {
            get
            {
                // An accepted OtherAnswer shows no yes/no word, so with a stop date added the text
                // starts with a space.
                var text = Accepted
                               ? Item.Answer?.Type == CodingSystems.PrescriptionAnswerTypes.OtherAnswer
                                     ? string.Empty
                                     : I18N.S01AnswerYes
                               : I18N.S01AnswerNo;

                // Example: a FakeConfirmAutoStop question with a future stop date gives "<yes or
                // no> <extra line with the date in short "d" format>".
                if (futureStopDate != null && Item.Type ==
                        PrescriptionQuestionTypes.FakeConfirmAutoStop)
                {
                    text = $"{text} {I18N.S01QuestionAnsweredOnAStoppedItemExtraLine(futureStopDate.Value.ToString("d"))}";
                }

                return text;
            }
        }

        public bool CanAnswerQuestions { get; set; }

        public ICommand AcceptCommand
        {
            get { return Command.Is(() => acceptProposalAction(Item.Id, Item.Type, AnswerComment)); }
        }

        public bool IsEmpty { get; private set; }

        public ICommand RejectCommand
        {
            // item.Source is read through the field, which holds the same object as Item.
            get { return Command.Is(() => rejectProposalAction(Item.Id, Item.Type, AnswerComment, item.Source)); }
        }

        public ICommand ConfirmCommand
        {
            get { return Command.Is(() => confirmPharmacyQuestion(Item.Id, Item.Type, AnswerComment)); }
        }

        public ICommand UpdateAnswerComments
        {
            get
            {
                return Command.Is(() =>
                    {
                        // Empty or whitespace text is ignored, so a stored comment is never
                        // cleared this way.
                        if (string.IsNullOrWhiteSpace(AnswerComment))
                        {
                            return;
                        }

                        // Sent answers are left unchanged. The local Comment is set only after the
                        // callback returns, so if the callback throws, the local model keeps its
                        // old text.
                        if (updateAnswerComment != null && Item.Answer != null && (!Item.Answer.Sent.HasValue || !Item.Answer.Sent.Value))
                        {
                            updateAnswerComment(Item.Answer.Id, AnswerComment);
                            // Keeps the local answer in step with what was sent to the callback.
                            Item.Answer.Comment = AnswerComment;
                        }

                    });
            }
        }

        public ICommand RegisterCommentCommand
        {
            get
            {
                return Command.Is(() => registerComment(Comment));
            }
        }

        public ICommand LinkToLIBItemCommand
        {
            get
            {
                return Command.Is(() => linkToLibItem(Item.Id, AnswerComment));
            }
        }

        public bool IsAnswering
        {
            get { return isAnswering; }
            set
            {
                // The XOR passes only real changes, so notifications fire only when the value
                // flips.
                if (isAnswering ^ value)
                {
                    isAnswering = value;
                    RaisePropertyChanged(x => x.IsAnswering);
                    // ProposalButtonVisibility depends on IsAnswering, so it has to be refreshed
                    // together with it.
                    RaisePropertyChanged(x => x.ProposalButtonVisibility);
                }
            }
        }

        /// <summary>
        /// Proposal buttons show only for unanswered, non-OtherQuestion items while no answer is
        /// being typed.
        /// </summary>
        public Visibility ProposalButtonVisibility => !HasAnswer && !IsAnswering && !OtherType ?
            Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Buttons are disabled whenever another treatment exists, whatever CanAnswerQuestions
        /// says.
        /// </summary>
        public bool ButtonsEnabled => !hasOtherTreatment;

        public string CanAnswerQuestionsTooltip
        {
            get { return canAnswerQuestionsTooltip; }
            set
            {
                canAnswerQuestionsTooltip = value;
                RaisePropertyChanged(x => x.CanAnswerQuestionsTooltip);
            }
        }

        public void UpdateCanAnswerQuestions(bool canAnswerQuestions)
        {
            CanAnswerQuestions = canAnswerQuestions;
            
            // The other-treatment tooltip takes priority. Otherwise, permitted users see a tooltip
            // only on MessageFromDoctor questions (null elsewhere), and users without permission
            // see the lookup-needed text.
            if (hasOtherTreatment)
            {
                CanAnswerQuestionsTooltip = I18N.S01HasExternalHeadTreatmentTooltip;
            }
            else
            {
                CanAnswerQuestionsTooltip = CanAnswerQuestions
                                                ? Item.Type == PrescriptionQuestionTypes.MessageFromDoctor
                                                      ? I18N.S01SavePharmacyCommentsTooltip
                                                      : null
                                                : I18N.S01CannotAnswerQuestionsRfLookupNeeded;
            }
        }
    }
}
