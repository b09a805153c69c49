/*
 * Fills one message box from whichever Initialize method the caller picks, then closes it when a
 * button is pressed. Every Initialize path stores its texts and optional parts, then ends in
 * SetButtons, which rebuilds the button row and remembers the cancel index. Each button's command
 * calls Press with that button's position. Press records the position in PressedButton and closes
 * the view; Close does the same with the stored cancel index. The extra parts show or hide by
 * computed visibility properties that test whether their backing value is null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The message box every dialog of IMessageBoxPresenter shows: a title, a message and a
    /// row of buttons, and per kind an extra part (check box, text entry, option list, coding
    /// system selection, bullet list, link). The box closes on any button; PressedButton then
    /// holds the button's index (the cancel index when the box is closed otherwise).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS45)]
    public class S45MessageBoxViewModel : ContextAwareViewModelBase<S45MessageBoxViewModel>
    {
        private readonly IViewNavigator viewNavigator;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IHelpManager helpManager;
        /// <summary>
        /// Null means no validation: EnteredTextIsValid is then always true. Only
        /// InitializeForValidatedTextEntry sets it.
        /// </summary>
        private Func<string, bool> textValidator;
        private string enteredText;
        private bool showNotificationChecked;
        private string selectedOption;
        private CodedString selectedCodingSystemItem;
        /// <summary>
        /// Stays Visible unless a notification path runs, so every question-style Initialize keeps
        /// the question layout.
        /// </summary>
        private Visibility questionVisibility = Visibility.Visible;
        private Visibility notificationVisibility = Visibility.Collapsed;
        /// <summary>
        /// Starts at -1 so that Close before any SetButtons, or with no cancel button, reports -1
        /// rather than a real button.
        /// </summary>
        private int cancelButtonIndex = -1;

        public S45MessageBoxViewModel(IViewNavigator viewNavigator, IStartWebBrowser startWebBrowser, IHelpManager helpManager)
        {
            this.viewNavigator = viewNavigator;
            this.startWebBrowser = startWebBrowser;
            this.helpManager = helpManager;
            Buttons = new ObservableCollection<S45Button>();
            // -1 until Press runs, which distinguishes "no button yet" from button 0.
            PressedButton = -1;
        }

        /// <summary>
        /// These setters raise no change notification, so the view picks the values up only when it
        /// reads them. Initialize is therefore expected to run before the box is shown.
        /// </summary>
        public string DialogTitle { get; private set; }
        public string Title { get; private set; }
        public string SubTitle { get; private set; }
        public string Message { get; private set; }
        public string SecondMessage { get; private set; }
        public string MessageFooter { get; private set; }
        public string WarningTitle { get; private set; }
        public string Question { get; private set; }
        public string CheckBoxLabel { get; private set; }
        public string TextEntryCaption { get; private set; }
        public int? MaximumTextLength { get; private set; }
        public string CodingSystemCaption { get; private set; }
        public IList<CodedString> CodingSystem { get; private set; }
        public IList<string> Options { get; private set; }
        public IList<ComplexMessage> BulletMessages { get; private set; }
        public string LinkText { get; private set; }
        public string LinkUrl { get; private set; }
        public string HelpLinkHeading { get; private set; }
        public string HelpIndex { get; private set; }
        public string DateTitle { get; private set; }
        public string Date { get; private set; }
        public bool ShowKjIcon { get; private set; }
        public bool IsWarning { get; private set; }

        public ObservableCollection<S45Button> Buttons { get; }

        /// <summary>
        /// Index of the button that closed the box.
        /// </summary>
        public int PressedButton { get; private set; }

        public string EnteredText
        {
            get { return enteredText; }
            set
            {
                // Both notifications are raised because validity depends on the text; a view bound
                // to EnteredTextIsValid updates on each edit.
                enteredText = value;
                RaisePropertyChanged(x => x.EnteredText);
                RaisePropertyChanged(x => x.EnteredTextIsValid);
            }
        }

        /// <summary>
        /// Re-evaluated on every read, so a validator is called again each time the view or Press
        /// asks.
        /// </summary>
        public bool EnteredTextIsValid => textValidator == null || textValidator(EnteredText);

        public bool ShowNotificationChecked
        {
            get { return showNotificationChecked; }
            set { showNotificationChecked = value; RaisePropertyChanged(x => x.ShowNotificationChecked); }
        }

        public string SelectedOption
        {
            get { return selectedOption; }
            set { selectedOption = value; RaisePropertyChanged(x => x.SelectedOption); }
        }

        public CodedString SelectedCodingSystemItem
        {
            get { return selectedCodingSystemItem; }
            set { selectedCodingSystemItem = value; RaisePropertyChanged(x => x.SelectedCodingSystemItem); }
        }

        public Visibility QuestionVisibility
        {
            get { return questionVisibility; }
            set { questionVisibility = value; RaisePropertyChanged(x => x.QuestionVisibility); }
        }

        public Visibility NotificationVisibility
        {
            get { return notificationVisibility; }
            set { notificationVisibility = value; RaisePropertyChanged(x => x.NotificationVisibility); }
        }

        public Visibility CheckBoxVisibility => CheckBoxLabel != null ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// A validated text entry sets no caption but still shows the text box, because the
        /// validator alone makes it visible.
        /// </summary>
        public Visibility TextEntryVisibility => TextEntryCaption != null || textValidator != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility CodingSystemVisibility => CodingSystem != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility OptionsVisibility => Options != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility BulletListVisibility => BulletMessages != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility LinkVisibility => LinkUrl != null ? Visibility.Visible : Visibility.Collapsed;
        public Visibility HelpLinkVisibility => HelpIndex != null ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Values are never cleared, only overwritten, so calling a second Initialize on the same
        /// instance keeps parts from the first call (for example, a CheckBoxLabel).
        /// </summary>
        public void Initialize(string title, string message, string messageFooter, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool, ComponentResourceKey>[] buttons)
        {
            Title = title;
            Message = message;
            MessageFooter = messageFooter;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeForQuestionWithCustomImage(string dialogTitle, string title, string message, bool showKjIcon, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool, ComponentResourceKey>[] buttons)
        {
            DialogTitle = dialogTitle;
            ShowKjIcon = showKjIcon;
            // The footer is passed as null, so this variant never shows a MessageFooter.
            Initialize(title, message, null, defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeForNotification(string message)
        {
            InitializeForNotification(null, message, null);
        }

        /// <summary>
        /// One OK button (or the given text).
        /// </summary>
        public void InitializeForNotification(string title, string message, string buttonText)
        {
            Title = title;
            Message = message;
            // These two setters raise notifications, unlike the text properties, so the layout
            // switch reaches a view that is already bound.
            QuestionVisibility = Visibility.Collapsed;
            NotificationVisibility = Visibility.Visible;
            // Default and cancel are both 0, so Close on a notification reports 0, just as
            // pressing its single button does.
            SetButtons(0, 0, Tuple.Create(buttonText ?? I18N.UiOkButton, true));
        }

        public void InitializeForNotificationWithSubTitle(string title, string subTitle, string message)
        {
            // SubTitle is set before the shared call, which does not touch it; the same pattern
            // holds for CheckBoxLabel, the link and the help fields below.
            SubTitle = subTitle;
            InitializeForNotification(title, message, null);
        }

        public void InitializeForNotificationWithCheckbox(string message, string checkBoxLabel)
        {
            InitializeForNotificationWithCheckboxAndTitle(null, message, checkBoxLabel);
        }

        public void InitializeForNotificationWithCheckboxAndTitle(string messageTitle, string message, string checkBoxLabel)
        {
            CheckBoxLabel = checkBoxLabel;
            InitializeForNotification(messageTitle, message, null);
        }

        public void InitializeForLegemiddelgjennomgangInfo(string url)
        {
            // The URL is both the visible text and the target, and the title and message stay
            // null, so only the link and the OK button carry content.
            LinkText = url;
            LinkUrl = url;
            InitializeForNotification(null, null, null);
        }

        public void InitializeForNotificationWithHelpLink(string title, string message, string helpLinkHeading, string helpIndex)
        {
            HelpLinkHeading = helpLinkHeading;
            HelpIndex = helpIndex;
            InitializeForNotification(title, message, null);
        }

        public void InitializeForNotificationWithHttpLink(string title, string message, string linkText, string linkUrl)
        {
            LinkText = linkText;
            LinkUrl = linkUrl;
            InitializeForNotification(title, message, null);
        }

        public void InitializeForReportletWithLink(string title, string message, string dateTitle, string date, string linkTitle, string link)
        {
            // This chains through InitializeForNotificationWithHttpLink into
            // InitializeForNotification, so the box gets the notification layout with a link and a
            // date line.
            DateTitle = dateTitle;
            Date = date;
            InitializeForNotificationWithHttpLink(title, message, linkTitle, link);
        }

        public void InitializeForNotificationWithLinkInFooter(string messageTitle, string message, string secondMessage, string footer, string linkText, string linkUrl, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            // Unlike the other link variants, this one does not switch to the notification layout
            // and takes a caller-defined button row.
            Title = messageTitle;
            Message = message;
            SecondMessage = secondMessage;
            MessageFooter = footer;
            LinkText = linkText;
            LinkUrl = linkUrl;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeWarning(string warningTitle, string message)
        {
            IsWarning = true;
            WarningTitle = warningTitle;
            // The warning title is reused as the normal Title, so it appears in both places.
            InitializeForNotification(warningTitle, message, null);
        }

        public void InitializeWarningWithQuestion(string warningTitle, string messageTitle, string message, string question, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            IsWarning = true;
            WarningTitle = warningTitle;
            Title = messageTitle;
            Message = message;
            Question = question;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeForCodingSystem(string title, string message, string codingSystemSelectionCaption, IList<CodedString> codingSystem, CodedString defaultSelection, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            Title = title;
            Message = message;
            CodingSystemCaption = codingSystemSelectionCaption;
            CodingSystem = codingSystem;
            // The default is matched by V, so the selection is the list's own instance. For
            // example, if the list holds an item with V "A" and a separate object with V "A" is
            // passed, the list item is selected. When nothing matches, the passed object itself is
            // selected even though it is not in the list.
            SelectedCodingSystemItem = defaultSelection == null ? null : codingSystem.FirstOrDefault(x => x.V == defaultSelection.V) ?? defaultSelection;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeForTextEntry(string title, string message, string textEntryCaption, int defaultButtonIndex, int cancelButtonIndex, Tuple<string, bool>[] buttons, int? maximumTextLength)
        {
            Title = title;
            Message = message;
            TextEntryCaption = textEntryCaption;
            // This is only stored for the view; nothing here trims or checks the length.
            MaximumTextLength = maximumTextLength;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        /// <summary>
        /// The first button (OK) is enabled only while the validator accepts the text.
        /// </summary>
        public void InitializeForValidatedTextEntry(string title, string message, Func<string, bool> validator, IMessageBoxButtons buttons)
        {
            Title = title;
            Message = message;
            textValidator = validator;
            // A missing index becomes -1, which marks no button as default or cancel. Close then
            // reports -1.
            SetButtons(buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons);
        }

        public void InitializeForBulletList(string title, List<ComplexMessage> messages, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            Title = title;
            BulletMessages = messages;
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void InitializeForOptionList(List<string> options, string dialogTitle, string title, int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            Options = options;
            DialogTitle = dialogTitle;
            Title = title;
            // The first option is preselected; an empty list leaves SelectedOption null.
            SelectedOption = options.FirstOrDefault();
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons);
        }

        public void OpenLink()
        {
            // A null or empty URL does nothing, so the link command can be bound safely even when
            // the box has no link.
            if (!string.IsNullOrEmpty(LinkUrl))
            {
                startWebBrowser.OpenExternalLink(LinkUrl);
            }
        }

        public void OpenHelp()
        {
            int index;
            // The help index is kept as text; if it does not parse as an integer, OpenHelp does
            // nothing.
            if (int.TryParse(HelpIndex, out index))
            {
                helpManager.ShowHelpForIndex(index);
            }
        }

        /// <summary>
        /// Closing the box without a button counts as the cancel button.
        /// </summary>
        public void Close()
        {
            Press(cancelButtonIndex);
        }

        /// <summary>
        /// In a validated text entry the first button (OK) does nothing while the text is not
        /// valid.
        /// </summary>
        public void Press(int index)
        {
            // The guard applies to any box with a validator whose text is rejected. Without a
            // validator, EnteredTextIsValid is true and button 0 closes normally.
            if (index == 0 && !EnteredTextIsValid)
            {
                return;
            }
            PressedButton = index;
            // PressedButton is set before the view closes, so a caller reading it after the close
            // sees the chosen index.
            viewNavigator.Close(this);
        }

        private void SetButtons(int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool>[] buttons)
        {
            // This adapts buttons without an icon to the icon-bearing form with a null icon, so a
            // single loop builds every row.
            SetButtons(defaultButtonIndex, cancelButtonIndex, buttons.Select(b => Tuple.Create(b.Item1, b.Item2, (ComponentResourceKey)null)).ToArray());
        }

        private void SetButtons(int defaultButtonIndex, int cancelButtonIndex, params Tuple<string, bool, ComponentResourceKey>[] buttons)
        {
            // The cancel index is stored even when no button has that position. Close still
            // reports it, and no button gets IsCancel.
            this.cancelButtonIndex = cancelButtonIndex;
            // The row is cleared first, so a repeated Initialize replaces the buttons instead of
            // appending to them.
            Buttons.Clear();
            for (var i = 0; i < buttons.Length; i++)
            {
                // The loop variable of a for statement is shared by all iterations, so the lambda
                // needs its own copy. Without it, with three buttons, every command would call
                // Press(3) after the loop ends.
                var index = i;
                // At most one button gets IsDefault and at most one gets IsCancel. An index
                // outside 0 to Length-1 marks none of them.
                Buttons.Add(new S45Button(buttons[i].Item1, buttons[i].Item2, buttons[i].Item3, i == defaultButtonIndex, i == cancelButtonIndex,
                    new ActionCommand(() => Press(index))));
            }
        }

        /// <summary>
        /// One button of the box.
        /// </summary>
        public class S45Button
        {
            /// <summary>
            /// This is an immutable snapshot: to change text or enabled state, SetButtons must
            /// rebuild the whole row.
            /// </summary>
            public S45Button(string text, bool isEnabled, ComponentResourceKey icon, bool isDefault, bool isCancel, ICommand command)
            {
                Text = text;
                IsEnabled = isEnabled;
                Icon = icon;
                IsDefault = isDefault;
                IsCancel = isCancel;
                Command = command;
            }

            public string Text { get; }
            public bool IsEnabled { get; }
            public ComponentResourceKey Icon { get; }
            public bool IsDefault { get; }
            public bool IsCancel { get; }
            public ICommand Command { get; }
        }
    }
}
