/*
 * Shows a confirmation popup that asks whether to delete a library comment, with the medicine name
 * as message title, a date-and-author header above the comment text, and a delete question as
 * footer. The constructor sets the fixed caption, the visibilities and an empty button list.
 * Initialize fills in the texts and adds the Delete and Keep buttons through AddButton. Each
 * button's command passes its index to ButtonPressed, which records the choice and closes the
 * popup through the navigator. The caller then reads PressedButton and DeleteComment. Initialize
 * should run once, because every call appends another pair of buttons.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS63)]
    public class S63ConfirmLibCommentDeleteViewModel : ViewModelBase<S63ConfirmLibCommentDeleteViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Used only to close this popup once a button is pressed.
        /// </summary>
        private readonly IViewNavigator navigator;
        private string title;
        private string messagetitle;
        private string message;
        private string messagefooter;
        private Visibility messagefootervisibility;
        private ObservableCollection<ButtonInfo> buttons;
        private int pressedbutton;
        private Visibility questionvisibility;
        private Visibility titlevisibility;

        /// <summary>
        /// Set only by the Delete button; the caller reads this after the popup closes to decide
        /// whether to remove the comment.
        /// </summary>
        public bool DeleteComment { get; private set; } = false;

        public S63ConfirmLibCommentDeleteViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;

            Title = I18N.S01LibDetailCommentCaption;
            // The collection must exist before AddButton runs, both for the designer buttons below
            // and in Initialize, because AddButton appends to Buttons instead of creating it.
            Buttons = new ObservableCollection<ButtonInfo>();
            // -1 means no button was pressed, so closing the window without a choice is
            // distinguishable from both buttons.
            PressedButton = -1;
            QuestionVisibility = Visibility.Visible;
            MessageFooterVisibility = Visibility.Visible;
            TitleVisibility = Visibility.Visible;

            // Sample text and buttons for the XAML designer only; at run time content comes from
            // Initialize.
            if (IsInDesignMode)
            {
                MessageTitle = "Medicine has been discontinued in the past.";
                Message = "A potentially very long message. bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  " +
                          "bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh.  bleh bleh bleh. ";

                AddButton("Wait for it", 0, true, false);
                AddButton("Hello there", 1, false, true);
            }
        }

        /// <summary>
        /// Dereferences comment without a null check. Message becomes two lines joined by "\n", the
        /// header line and then the comment text.
        /// </summary>
        public void Initialize(LibCommentItem comment, string medicineName)
        {
            // Header line is the creation time in the short date-time format followed by the
            // author, placed above the comment text.
            string commentHeader = FM.Common.Framework.I18N.I18NProperties.Instance.ShortDateTime(comment.Created) + " " + comment.CreatedBy;

            MessageTitle = medicineName;
            Message = commentHeader + "\n" + comment.Comment;
            MessageFooter = I18N.S01ShouldDeleteComment;

            // Index 0 is delete and is neither default nor cancel, so Enter and Escape both pick
            // Keep and never delete by accident.
            AddButton(I18N.S08DeleteComment, 0, false, false, ClientIcons.DeleteLibComment as ComponentResourceKey);
            AddButton(I18N.S08Keep, 1, true, true);
        }

        /// <summary>
        /// Each button's command captures its own buttonIndex, so pressing Keep reports 1 and
        /// pressing Delete reports 0. Every button starts enabled.
        /// </summary>
        private void AddButton(string buttonTitle, int buttonIndex, bool isDefault, bool isCancel, ComponentResourceKey icon = null)
        {
            var button = new ButtonInfo
            {
                Title = buttonTitle,
                Command = new ActionCommand(() => ButtonPressed(buttonIndex)),
                IsDefault = isDefault,
                IsCancel = isCancel,
                IsEnabled = true
            };
            // The delete icon reaches this method through an as-cast, which yields null if the
            // resource is not a ComponentResourceKey. IconKey is then left unset and the button
            // shows no icon.
            if (icon != null)
            {
                button.IconKey = icon;
            }

            Buttons.Add(button);
        }

        private void ButtonPressed(int idx)
        {
            PressedButton = idx;
            // Only index 0 deletes; any other index, including Keep, leaves DeleteComment false.
            if(idx == 0)
            {
                this.DeleteComment = true;
            }
            // Closing comes last, so PressedButton and DeleteComment already hold the final choice
            // when the caller regains control.
            navigator.Close(this);

        }
        /// <summary>
        /// Always rejects a context change while this confirmation is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// Each setter below raises PropertyChanged on every assignment, including when the value
        /// is unchanged, so bound views refresh each time.
        /// </summary>
        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string MessageTitle
        {
            get => messagetitle;
            set
            {
                messagetitle = value;
                RaisePropertyChanged(() => MessageTitle);
            }
        }
        public string Message
        {
            get => message;
            set
            {
                message = value;
                RaisePropertyChanged(() => Message);
            }
        }
        public string MessageFooter
        {
            get => messagefooter;
            set
            {
                messagefooter = value;
                RaisePropertyChanged(() => MessageFooter);
            }
        }
        public Visibility MessageFooterVisibility
        {
            get => messagefootervisibility;
            set
            {
                messagefootervisibility = value;
                RaisePropertyChanged(() => MessageFooterVisibility);
            }
        }
        public ObservableCollection<ButtonInfo> Buttons
        {
            get => buttons;
            set
            {
                buttons = value;
                RaisePropertyChanged(() => Buttons);
            }
        }
        public int PressedButton
        {
            get => pressedbutton;
            set
            {
                pressedbutton = value;
                RaisePropertyChanged(() => PressedButton);
            }
        }
        public Visibility QuestionVisibility
        {
            get => questionvisibility;
            set
            {
                questionvisibility = value;
                RaisePropertyChanged(() => QuestionVisibility);
            }
        }
        public Visibility TitleVisibility
        {
            get => titlevisibility;
            set
            {
                titlevisibility = value;
                RaisePropertyChanged(() => TitleVisibility);
            }
        }
    }
}
