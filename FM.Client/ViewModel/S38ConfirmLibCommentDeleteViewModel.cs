/*
 * Confirmation popup that asks whether to delete a library comment. The constructor sets defaults.
 * Initialize fills the message from the comment and adds a delete button at index 0 and a keep
 * button at index 1. Pressing a button records its index, sets DeleteComment only for index 0, and
 * closes the popup through the navigator, so callers read DeleteComment or PressedButton after it
 * closes. Context-change requests are always rejected.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FM.Client.Framework;
using FM.Common.Framework.I18N;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS38)]
    public class S38ConfirmLibCommentDeleteViewModel : ViewModelBase<S38ConfirmLibCommentDeleteViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        private readonly IViewNavigator navigator;

        /// <summary>
        /// Starts false and becomes true only when the button at index 0 is pressed.
        /// </summary>
        public bool DeleteComment { get; private set; }

        public S38ConfirmLibCommentDeleteViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Title = I18N.S01LibDetailCommentCaption;
            Buttons = new ObservableCollection<ButtonInfo>();
            // -1 means no button has been pressed yet, because buttons use indices 0 and 1.
            PressedButton = -1;
            QuestionVisibility = Visibility.Visible;
            MessageFooterVisibility = Visibility.Visible;
            TitleVisibility = Visibility.Visible;
            // Design-time sample text and buttons let the designer show a filled popup. At runtime
            // this branch is skipped and Initialize supplies the content.
            if (IsInDesignMode)
            {
                MessageTitle = "Medicine has been discontinued in the past.";
                Message = "A potentially very long message. " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh.  " +
                          "bleh bleh bleh. ";

                AddButton("Wait for it", 0, true, false);
                AddButton("Hello there", 1, false, true);
            }
        }

        /// <summary>
        /// The message is the short date and time of creation, a space, the creator, a newline,
        /// then the comment text. Buttons is never cleared here, so each call adds two more
        /// buttons.
        /// </summary>
        public void Initialize(LibCommentItem comment, string medicineName)
        {
            var msg = I18NProperties.Instance.ShortDateTime(comment.Created) + " " + comment.CreatedBy;
            MessageTitle = medicineName;
            Message = msg + "\n" + comment.Comment;
            
            MessageFooter = I18N.S01ShouldDeleteComment;
            // Index 0 must stay the delete button because ButtonPressed maps index 0 to
            // DeleteComment. The as-cast passes null if the icon is not a ComponentResourceKey, in
            // which case no icon is set. Keep is flagged as both default and cancel.
            AddButton(I18N.S08DeleteComment, 0, false, false, ClientIcons.DeleteLibComment as ComponentResourceKey);
            AddButton(I18N.S08Keep, 1, true, true);
        }



        /// <summary>
        /// The command's lambda captures buttonIndex, so each button reports its own index when
        /// pressed. IconKey is assigned only when an icon is supplied.
        /// </summary>
        private void AddButton(string buttonTitle, int buttonIndex, 
            bool isDefault, bool isCancel, ComponentResourceKey icon = null)
        {
            var info = new ButtonInfo
            {
                Title = buttonTitle,
                Command = new ActionCommand(() => ButtonPressed(buttonIndex)),
                IsDefault = isDefault,
                IsCancel = isCancel,
                IsEnabled = true,
            };
            if (icon != null)
            {
                info.IconKey = icon;
            }
            Buttons.Add(info);
        }



        /// <summary>
        /// Any index other than 0 leaves DeleteComment unchanged. Closing comes last, so
        /// PressedButton and DeleteComment are already set when the popup goes away.
        /// </summary>
        private void ButtonPressed(int idx)
        {
            PressedButton = idx;
            if( idx == 0)
            {
                DeleteComment = true;
            }
            navigator.Close(this);
        }

        #region IContextChangeParticipant Members

        /// <summary>
        /// Returns Reject for every request, whatever the reason.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Each binding property below stores the value and raises a change notification on every
        /// set, even when the value has not changed.
        /// </summary>
        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; RaisePropertyChanged(x => x.Title); }
        }

        private string messagetitle;
        public string MessageTitle
        {
            get { return messagetitle; }
            set { messagetitle = value; RaisePropertyChanged(x => x.MessageTitle); }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { message = value; RaisePropertyChanged(x => x.Message); }
        }

        private string messagefooter;
        public string MessageFooter
        {
            get { return messagefooter; }
            set { messagefooter = value; RaisePropertyChanged(x => x.MessageFooter); }
        }

        private Visibility messagefootervisibility;
        public Visibility MessageFooterVisibility
        {
            get { return messagefootervisibility; }
            set { messagefootervisibility = value; RaisePropertyChanged(x => x.MessageFooterVisibility); }
        }

        ObservableCollection<ButtonInfo> buttons;
        public ObservableCollection<ButtonInfo> Buttons { 
            get { return buttons; } 
            set { buttons = value; RaisePropertyChanged(x => x.Buttons); }
        }

        private int pressedbutton;
        public int PressedButton
        {
            get { return pressedbutton; }
            set { pressedbutton = value; RaisePropertyChanged(x => x.PressedButton); }
        }

        private Visibility questionvisibility;
        public Visibility QuestionVisibility
        {
            get { return questionvisibility; }
            set { questionvisibility = value; RaisePropertyChanged(x => x.QuestionVisibility); }
        }

        private Visibility titlevisibility;
        public Visibility TitleVisibility
        {
            get { return titlevisibility; }
            set { titlevisibility = value; RaisePropertyChanged(x => x.TitleVisibility); }
        }
        #endregion
    }
}
