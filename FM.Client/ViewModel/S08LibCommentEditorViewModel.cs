/*
 * Popup editor for a single lib comment on a medicine, linked to a prescription and/or treatment.
 * The caller runs Initialize, then Save, Cancel or Delete closes the popup through the navigator
 * and leaves the outcome in Comment and CommentWasDeleted for the caller to read. CommentText must
 * be non-whitespace, and a text change enables saving only when it differs from the original
 * comment. ShouldPerformSave decides whether Save persists through the comment service or just
 * returns the built item.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// ViewModel for the <see cref="FM.Client.View.S08LibComment">Lib comment comment view</see>.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS08)]
    public class S08LibCommentEditorViewModel : ContextAwareViewModelBase<S08LibCommentEditorViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        private readonly IViewNavigator navigator;
        private readonly ILibCommentService commentService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private string commenttext;
        private string medicinename;
        private bool shouldperformsave;
        private bool cansave;

        public string CommentText
        {
            get => commenttext;
            set
            {
                commenttext = value;
                RaisePropertyChanged("CommentText");
            }
        }

        public string MedicineName
        {
            get => medicinename;
            set
            {
                medicinename = value;
                RaisePropertyChanged("MedicineName");
            }
        }

        public bool ShouldPerformSave
        {
            get => shouldperformsave;
            set
            {
                shouldperformsave = value;
                RaisePropertyChanged("ShouldPerformSave");
            }
        }

        public bool CanSave
        {
            get => cansave;
            set
            {
                cansave = value;
                RaisePropertyChanged("CanSave");
            }
        }

        /// <summary>
        /// Taken from the Initialize argument or, failing that, from the existing comment.
        /// </summary>
        private Guid? PrescriptionId { get; set; }

        /// <summary>
        /// Outcome after closing: the saved or built item, or null after Cancel or a confirmed
        /// Delete.
        /// </summary>
        public LibCommentItem Comment
        {
            get;
            private set;
        }

        public string Title => I18N.S08Title;

        public bool CommentWasDeleted
        {
            get;
            private set;
        } = false;

        public S08LibCommentEditorViewModel(IViewNavigator navigator, ILibCommentService commentService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.commentService = commentService;
            this.messageBoxPresenter = messageBoxPresenter;

            RuleFor(x => x.CommentText)
                .Must(x => !string.IsNullOrWhiteSpace(x))
                .WithMessage(I18N.S08MustEnterComment, false);

            // A validation change sets CanSave from validity alone; a text change also requires
            // the text to differ, e.g. original "abc" with text "abc" gives false, "abcd" gives
            // true.
            CallbackFor(x => x.HasValidationErrors).Is(() => CanSave = !HasValidationErrors);
            CallbackFor(x => x.CommentText).Is(() => CanSave = !HasValidationErrors && CommentText != Comment?.Comment);
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Context changes are refused for as long as the popup is open.
            return CanContextChangeResponse.Reject;
        }

        public void Initialize(string medicineName, LibCommentItem existingComment, Guid? prescriptionId = null, bool disableServiceCall = false)
        {
            Comment = existingComment;
            MedicineName = medicineName;
            // With no existing comment the text starts empty, which fails the rule, so saving
            // starts disabled.
            CommentText = Comment?.Comment ?? string.Empty;
            PrescriptionId = prescriptionId ?? existingComment?.PrescriptionId;
            // disableServiceCall true makes Save return the built item without calling the
            // service.
            ShouldPerformSave = !disableServiceCall;
        }

        public void Save()
        {
            // Only the trimmed text, prescription id and treatment id are carried over; the
            // existing comment's Id is not copied into the new item.
            var newOrChanged = new LibCommentItem
            {
                Comment = CommentText.Trim()
            };

            if (PrescriptionId.HasValue)
            {
                newOrChanged.PrescriptionId = PrescriptionId;
            }

            if (Comment?.TreatmentId.HasValue == true)
            {
                newOrChanged.TreatmentId = Comment.TreatmentId;
            }

            Comment = ShouldPerformSave ? commentService.Save(newOrChanged) : newOrChanged;

            navigator.Close(this);
        }

        public void Cancel()
        {
            Comment = null;
            navigator.Close(this);
        }

        public bool DeleteLibComment(Guid commentId)
        {
            // Yes (index 0) is the default and No (index 1) the cancel button; only answer 0
            // deletes.
            var buttons = MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo);
            buttons.DefaultAndCancelButtonIndexesAre(0, 1);
            var response = messageBoxPresenter.ShowQuestion(I18N.S01LibCommentDeleteTitle, I18N.S01LibCommentDeleteMessage, buttons);
            var deleted = false;
            if (response == 0)
            {
                commentService.Delete(commentId);
                deleted = true;
            }

            return deleted;
        }

        /// <summary>
        /// Delete Comment
        /// </summary>
        public void Delete()
        {
            // No dialog when there is no comment; answering No leaves the popup open and Comment
            // unchanged.
            if (Comment != null && DeleteLibComment(Comment.Id))
            {
                CommentWasDeleted = true;
                Comment = null;
                navigator.Close(this);
            }
        }
    }
}
