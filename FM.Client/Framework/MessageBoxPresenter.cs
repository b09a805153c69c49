/*
 * Shows modal dialogs built on one shared message-box view model, and returns what the user chose.
 * Each public method gets a fresh view model from the provider and hands it to the navigator with
 * two callbacks: an initializer that sets up the dialog, and a second one that ends a local
 * DispatcherFrame. Most methods then call Dispatcher.PushFrame, which runs a nested message loop
 * so the UI keeps working while the call itself blocks. When the frame ends, the method reads the
 * pressed button, text, option or selection from the view model. The doctor-selection path also
 * fetches users from the user service, filters them through the privilege handler and validator,
 * and shows them as a coded-string list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Utilities;

namespace FM.Client.Framework
{
    public class MessageBoxPresenter : IMessageBoxPresenter
    {
        /// <summary>
        /// Shows each dialog view model; every method relies on it to call the second callback when
        /// the dialog is done.
        /// </summary>
        readonly IViewNavigator navigator;
        /// <summary>
        /// Supplies a new message-box view model for each call, so results read after the frame
        /// ends belong only to that dialog.
        /// </summary>
        readonly IViewAndModelProvider provider;
        /// <summary>
        /// Used only by GetDoctors, to load users by role.
        /// </summary>
        readonly Model.IUserService userService;
        /// <summary>
        /// Narrows the doctor list to users allowed to prescribe the requested prescription group.
        /// </summary>
        private readonly IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler;
        /// <summary>
        /// Checked only when the caller asks for the extra H-prescription filter.
        /// </summary>
        private readonly IValidateForHPrescriptions validateForHPrescriptions;

        /// <summary>
        /// Stores the collaborators without checking them for null.
        /// </summary>
        public MessageBoxPresenter(IViewNavigator navigator, IViewAndModelProvider provider, Model.IUserService userService, IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler,
            IValidateForHPrescriptions validateForHPrescriptions)
        {
            this.navigator = navigator;
            this.prescriptionPrivilegeHandler = prescriptionPrivilegeHandler;
            this.validateForHPrescriptions = validateForHPrescriptions;
            this.provider = provider;
            this.userService = userService;
        }

        /// <summary>
        /// Shows a notification
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        ///  <param name="blocking">Wait for response or not</param>
        public void ShowNotification(string title, string message, bool blocking = true)
        {
            // The frame exists before navigation because the closing callback captures it; pushing
            // it below blocks until that callback sets Continue to false.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotification(title, message, null),
                vm => messageBoxFrame.Continue = false);
            // When blocking is false the dialog is shown and the method returns at once, and the
            // unused frame is dropped.
            if (blocking)
            {
                Dispatcher.PushFrame(messageBoxFrame);
            }
        }

        /// <summary>
        /// Shows a notification
        /// </summary>
        /// <param name="message">Message</param>
        public void ShowNotification(string message)
        {
            // Same modal pattern as above, with the single-argument initializer and no option to
            // skip blocking.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotification(message),
                vm => messageBoxFrame.Continue = false);
            // Blocks here until the dialog ends; nothing is read back, so the call only waits for
            // the user.
            Dispatcher.PushFrame(messageBoxFrame);
        }

        /// <summary>
        /// Shows a notification with subtitle
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="subTitle">subTitle Title</param>
        /// <param name="message">Message</param>
        public void ShowNotificationWithSubTitle(string title, string subTitle, string message)
        {
            // Modal in the same way as the other notifications; only the initializer differs.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotificationWithSubTitle(title, subTitle, message),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
        }

        /// <summary>
        /// Passes the url to the view model's initializer and waits for the dialog to end before
        /// returning.
        /// </summary>
        public void ShowLegemiddelgjennomgangNotification(string url)
        {
            var frame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForLegemiddelgjennomgangInfo(url),
                vm => frame.Continue = false);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Shows a notification with checkbox
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="checkBoxLabel">Label for checkbox</param>
        public bool ShowNotificationWithCheckbox(string message, string checkBoxLabel)
        {
            // The checkbox state is read from the same view model instance after the frame ends,
            // so that instance must not be replaced in between.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotificationWithCheckbox(message, checkBoxLabel),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // Read only after PushFrame returns, so it holds the value the user left when the
            // dialog ended.
            return messageBox.ViewModel.ShowNotificationChecked;
        }
        
        /// <summary>
        /// Shows a notification with checkbox and title
        /// </summary>
        /// <param name="messageTitle">Title</param>
        /// <param name="message">Message</param>
        /// <param name="checkBoxLabel">Label for checkbox</param>
        public bool ShowNotificationWithCheckboxAndTitle(string messageTitle, string message, string checkBoxLabel)
        {
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // The trailing true is the same navigator argument that other overloads pass as
            // preventCloseOnStart.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotificationWithCheckboxAndTitle(messageTitle, message, checkBoxLabel),
                vm => messageBoxFrame.Continue = false,
                true);
            Dispatcher.PushFrame(messageBoxFrame);
            // Returns the checkbox state, whatever button closed the dialog.
            return messageBox.ViewModel.ShowNotificationChecked;
        }

        /// <summary>
        /// Shows a notification
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="buttonText">Text in button</param>
        /// <param name="preventCloseOnStart">Prevent the contol from closing when showing</param>
        public void ShowNotification(string title, string message, string buttonText, bool preventCloseOnStart = false)
        {
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // preventCloseOnStart is passed straight through to the navigator.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotification(title, message, buttonText),
                vm => messageBoxFrame.Continue = false,
                preventCloseOnStart);
            Dispatcher.PushFrame(messageBoxFrame);
        }

        /// <summary>
        /// Shows a notification
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="buttons">Ok + cancel buttons, use OkCancelButtons</param>
        /// <param name="preventCloseOnStart">Prevent the contol from closing when showing</param>
        /// <returns>Pressed button index</returns>
        public int ShowNotification(string title, string message, IMessageBoxButtons buttons, bool preventCloseOnStart = false)
        {
            // Checked before any dialog is built, so a call with an empty button list throws
            // without showing anything.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm =>
                {
                    // Missing default or cancel indexes become -1; for example a button set with
                    // DefaultButtonIndex 0 and no cancel index gives 0 and -1.
                    vm.Initialize(title, message, null, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.ButtonsWithIcons.ToArray());
                    // The shared initializer sets up a question layout, so visibility is switched
                    // afterwards to show the notification layout with the same buttons.
                    vm.QuestionVisibility = Visibility.Collapsed;
                    vm.NotificationVisibility = Visibility.Visible;
                },
                vm => messageBoxFrame.Continue = false,
                preventCloseOnStart);
            Dispatcher.PushFrame(messageBoxFrame);
            // The index of the button pressed, as stored by the view model when the dialog ended.
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Shows a notification with helplink where the user can write a specific heading and a helpindex that the link should take the user to
        /// </summary>
        /// <param name="title">Message box title</param>
        /// <param name="message">Notification message</param>
        /// <param name="helpLinkHeading">The heading the user can specify</param>
        /// <param name="helpIndex">The helpindex the link should take the user to</param>
        public void ShowNotificationWithHelpLink(string title, string message, string helpLinkHeading, string helpIndex)
        {
            // Unlike most methods here, no frame is pushed, so the call returns while the dialog
            // is still open.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();

            // The closing callback still ends the frame, but no one waits on it.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotificationWithHelpLink(title, message, helpLinkHeading, helpIndex),
                vm => messageBoxFrame.Continue = false);
        }

        /// <summary>
        /// Returns right after navigation, without waiting for the dialog to close.
        /// </summary>
        public void ShowReportletWithLink(string title, string message, string dateTitle, string date, string linkTitle, string link)
        {
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();

            // All six strings go through to the view model unchanged.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForReportletWithLink(title, message, dateTitle, date, linkTitle, link),
                vm => messageBoxFrame.Continue = false);
        }

        /// <summary>
        /// Passes the plain Buttons array instead of ButtonsWithIcons, and waits for the dialog to
        /// end to return the pressed index.
        /// </summary>
        public int ShowNotificationWithHttpLink(string messageTitle, string message, string secondMessage, string footer, string linkText, string linkUrl, IMessageBoxButtons buttons)
        {
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm =>
                {
                    vm.InitializeForNotificationWithLinkInFooter(messageTitle, message, secondMessage, footer, linkText, linkUrl, buttons.DefaultButtonIndex ?? -1,
                        buttons.CancelButtonIndex ?? -1, buttons.Buttons.ToArray());
                },
                vm => messageBoxFrame.Continue = false);
            // Blocks until the dialog closes, so PressedButton below is the final choice.
            Dispatcher.PushFrame(messageBoxFrame);
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Shows a notification with a clickable http url
        /// </summary>
        /// <param name="title">title</param>
        /// <param name="message">notification message</param>
        /// <param name="linkText">the text shown for the http-link</param>
        /// <param name="linkUrl">the http url i.e. https://www.google.com/</param>
        public void ShowNotificationWithHttpLink(string title, string message, string linkText, string linkUrl)
        {
            // Does not push the frame, so the caller carries on while the link dialog is still
            // open.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();

            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForNotificationWithHttpLink(title, message, linkText, linkUrl),
                vm => messageBoxFrame.Continue = false);
        }

        /// <summary>
        /// Shows a question
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="buttons">Answer buttons</param>
        /// <returns>Pressed button index</returns>
        public int ShowQuestion(string title, string message, IMessageBoxButtons buttons)
        {
            // Like every ShowQuestion overload, this one fails fast with an ArgumentException when
            // no buttons are given.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.Initialize(title, message, null, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.ButtonsWithIcons.ToArray()),
                vm => messageBoxFrame.Continue = false);
            // After the frame ends, PressedButton holds the user's choice; how a close with no
            // press is reported depends on the view model.
            Dispatcher.PushFrame(messageBoxFrame);
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Shows a question with a message footer
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="messageFooter">Message footer (small text)</param>
        /// <param name="buttons">Answer buttons</param>
        /// <returns>Pressed button index</returns>
        public int ShowQuestion(string title, string message, string messageFooter, IMessageBoxButtons buttons)
        {
            // Same as the question above, but the footer is passed where the other overloads pass
            // null.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // The footer is the third Initialize argument.
            navigator.NavigateTo(messageBox,
                vm => vm.Initialize(title, message, messageFooter, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.ButtonsWithIcons.ToArray()),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Shows a question
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="buttons">Answer buttons</param>
        /// <param name="preventCloseOnStart">Prevent the contol from closing when showing</param>
        /// <returns>Pressed button index</returns>
        public int ShowQuestion(string title, string message, IMessageBoxButtons buttons, bool preventCloseOnStart = false)
        {
            // preventCloseOnStart is passed to the navigator; otherwise the same as the
            // three-argument question.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.Initialize(title, message, null, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.ButtonsWithIcons.ToArray()),
                vm => messageBoxFrame.Continue = false,
                preventCloseOnStart);
            Dispatcher.PushFrame(messageBoxFrame);
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Validates buttons like the other questions, but passes Buttons rather than
        /// ButtonsWithIcons to the view model.
        /// </summary>
        public int ShowWarningWithQuestion(string warningTitle, string messageTitle, string message, string question, IMessageBoxButtons buttons)
        {
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "button");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // The warning title, message title, message and question are separate arguments to
            // InitializeWarningWithQuestion, with the same -1 defaults for missing indexes.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeWarningWithQuestion(warningTitle, messageTitle, message, question, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // Returns the pressed index once the nested loop ends.
            return messageBox.ViewModel.PressedButton;
        }

        /// <summary>
        /// Shows a warning
        /// </summary>
        /// <param name="warningTitle">Title</param>
        /// <param name="message">Message</param>
        public void ShowWarning(string warningTitle, string message)
        {
            // Blocks until the warning is dismissed and returns nothing.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeWarning(warningTitle, message),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
        }

        /// <summary>
        /// Shows a question with a combo box for selecting a coded string
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="codingSystemSelectionCaption">Coding system selection caption</param>
        /// <param name="codingSystem">coding system</param>
        /// <param name="buttons">Answer buttons</param>
        /// <returns>Pressed button index and coded string</returns>
        public Tuple<int,CodedString> ShowQuestionWithCodingSystemSelection(string title, string message, string codingSystemSelectionCaption, System.Collections.Generic.IList<CodedString> codingSystem, IMessageBoxButtons buttons)
        {
            // Delegates with a null default, so no entry is preselected.
            return ShowQuestionWithCodingSystemSelectionAndDefaultValue(title, message, codingSystemSelectionCaption, codingSystem, null, buttons);
        }

        /// <summary>
        /// Shared by the public coding-system question and the doctor selection; defaultSelection
        /// may be null.
        /// </summary>
        Tuple<int, CodedString> ShowQuestionWithCodingSystemSelectionAndDefaultValue(string title, string message, string codingSystemSelectionCaption, System.Collections.Generic.IList<CodedString> codingSystem, CodedString defaultSelection, IMessageBoxButtons buttons)
        {
            // An empty button list throws before the dialog is built, both for direct calls and
            // for the doctor-selection path.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForCodingSystem(
                    title, message, codingSystemSelectionCaption, codingSystem, defaultSelection,
                    buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // Pairs the pressed button with the selected item; Item2 may be null if nothing was
            // selected.
            return new Tuple<int, CodedString>(messageBox.ViewModel.PressedButton, messageBox.ViewModel.SelectedCodingSystemItem);
        }



        /// <summary>
        /// Uses a fixed prescription group and turns off the H-prescription filter, so only the
        /// privilege handler's filter applies.
        /// </summary>
        public Tuple<int, Guid> ShowQuestionWithDoctorSelection(string title, string message, string noSuitableDoctorFoundMessage, string doctorsListCaption, string defaultDoctorHprId, IMessageBoxButtons buttons)
        {
            return ShowQuestionWithDoctorSelectionAndPrivilegesFilter(title, message, noSuitableDoctorFoundMessage, doctorsListCaption, defaultDoctorHprId, PrescriptionGroup.ReseptGruppeF, false, false, buttons);
        }

        public Tuple<int, Guid> ShowQuestionWithDoctorSelectionAndPrivilegesFilter(string title, string message, string noSuitableDoctorFoundMessage, string doctorsListCaption, string defaultDoctorHprId, CodedString prescriptionGroup, bool needsHPrescriptionPrivilege, bool isHospital, IMessageBoxButtons buttons)
        {
            // ToList evaluates the lazy filter chain once, so the count check and both projections
            // below see the same users.
            var doctors = GetDoctorsThatHavePrivilegeToPrescribe(prescriptionGroup, needsHPrescriptionPrivilege, isHospital).ToList();

            if (doctors.Count > 0)
            {
                // Each doctor becomes a coded string whose V is the user Id as a Guid string and
                // whose DN is the full name shown in the list.
                var doctorStrings = doctors.Select(doctor => new CodedString() { V = doctor.Id.ToString(), DN = doctor.FullName }).ToList();
                // The default is found by HprId, not by Id; a blank id or one that matches no
                // listed doctor gives null, so nothing is preselected.
                var defaultDoctorString = !string.IsNullOrWhiteSpace(defaultDoctorHprId) ? doctors.Where(doctor => doctor.HprId == defaultDoctorHprId)
                    .Select(doctor => new CodedString() { V = doctor.Id.ToString(), DN = doctor.FullName }).FirstOrDefault() : null;
                // Runs the modal coding-system dialog; an empty button list throws from there.
                var codedString = ShowQuestionWithCodingSystemSelectionAndDefaultValue(title, message, doctorsListCaption, doctorStrings, defaultDoctorString, buttons);
                Guid doctorId;

                // Parses the Guid back out of V; with no selection or an unparsable V the result
                // is (pressed button, Guid.Empty), for example (0, Guid.Empty).
                return codedString.Item2 != null && Guid.TryParse(codedString.Item2.V, out doctorId) ? new Tuple<int, Guid>(codedString.Item1, doctorId) : new Tuple<int, Guid>(codedString.Item1, Guid.Empty);
            }
            else
            {
                // When no doctor passes the filters, the notification is shown instead of the
                // selection dialog and blocks until it is closed.
                ShowNotification(title, noSuitableDoctorFoundMessage);
                // The index 1 is returned as the pressed button, together with Guid.Empty, because
                // no selection dialog was shown.
                return new Tuple<int, Guid>(1, Guid.Empty);
            }
        }

        /// <summary>
        /// Returns a lazily filtered sequence; GetDoctors runs at once, but the H-prescription
        /// predicate only runs when the caller enumerates.
        /// </summary>
        private System.Collections.Generic.IEnumerable<User> GetDoctorsThatHavePrivilegeToPrescribe(CodedString prescriptionGroup, bool needsHPrescriptionPrivilege, bool isHospital)
        {
            // The privilege filter is applied first to every user returned for the role.
            var doctors = prescriptionPrivilegeHandler.FilterListBasedOnPrivileges(GetDoctors(), prescriptionGroup);
            
            // The extra validator only narrows the list further, so setting this flag never adds
            // doctors.
            if(needsHPrescriptionPrivilege)
                doctors = doctors.Where(user => validateForHPrescriptions.CanIssueHPrescription(user, isHospital));

            return doctors;
        }

        /// <summary>
        /// Turns the callback-based user service into a blocking call by running a nested frame
        /// until the callback fires.
        /// </summary>
        private System.Collections.Generic.IEnumerable<User> GetDoctors()
        {
            // Starts as an empty list so a failed lookup returns no doctors instead of null.
            System.Collections.Generic.IList<User> doctors = new System.Collections.Generic.List<User>();

            var frame = new DispatcherFrame();

            // The callback replaces the list only on success, and ends the frame either way so the
            // wait below always finishes once the service responds.
            userService.GetUsersByRole(new System.Collections.Generic.List<string>() { "Doctor" }, result =>
            {
                if (result.Successful)
                {
                    doctors = result.Value;
                }
                frame.Continue = false;
            });

            // Blocks here, while still pumping UI messages, until the service callback sets
            // Continue to false.
            Dispatcher.PushFrame(frame);
            return doctors;
        }

        /// <summary>
        /// Shows a question with a required text entry
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="textEntryCaption">Text entry caption</param>
        /// <param name="buttons">Answer buttons</param>
        /// <param name="maximumTextLength">The maximum length of text that can be entered</param>
        /// <returns>Pressed button index and entered text</returns>
        public Tuple<int, string> ShowQuestionWithRequiredTextEntry(string title, string message, string textEntryCaption, IMessageBoxButtons buttons, int? maximumTextLength = null)
        {
            // An empty button list throws before the dialog is built.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // maximumTextLength is passed as given; null leaves the limit to the view model.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForTextEntry(
                    title, message, textEntryCaption,
                    buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons, maximumTextLength),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // Returns the pressed button together with whatever text was entered, even when a
            // cancel button was pressed.
            return new Tuple<int, string>(messageBox.ViewModel.PressedButton, messageBox.ViewModel.EnteredText);
        }

        /// <summary>
        /// Shows a question with a validated text entry
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="message">Message</param>
        /// <param name="buttons">Answer buttons</param>
        /// <param name="validator">Function used to validate the entered text</param>
        /// <returns>The entered text if it is valid and the first button was pressed, otherwise null</returns>
        public string ShowQuestionWithValidatedTextEntry(string title, string message, IMessageBoxButtons buttons, Func<string,bool> validator)
        {
            // No empty-button check here; the whole button set goes straight to the view model
            // together with the validator.
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // The view model receives the validator to use while the dialog is open.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForValidatedTextEntry(
                    title, message, validator, buttons),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // The validator runs again on the final text, and only button 0 counts as acceptance;
            // for example valid text with button 1 pressed, or invalid text with button 0, both
            // give null.
            if (validator(messageBox.ViewModel.EnteredText) && messageBox.ViewModel.PressedButton == 0)
                return messageBox.ViewModel.EnteredText;
            else
                return null;
        }
   
        /// <summary>
        /// Shows the list of complex messages as a modal dialog and returns the pressed button
        /// index.
        /// </summary>
        public int InitializeForBulletList(string title, System.Collections.Generic.List<ComplexMessage> messages, IMessageBoxButtons buttons)
        {
            // An empty button list throws before any dialog is created.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForBulletList(
                    title, messages,
                    buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            return messageBox.ViewModel.PressedButton;
        }
     
        /// <summary>
        /// Returns the pressed button with the option the view model holds as selected when the
        /// dialog ends.
        /// </summary>
        public Tuple<int, string> InitializeForOptionList(System.Collections.Generic.List<string> options, string dialogTitle, string title, IMessageBoxButtons buttons)
        {
            // An empty button list throws before any dialog is created.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForOptionList(
                    options, dialogTitle, title,
                    buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.Buttons),
                vm => messageBoxFrame.Continue = false);
            Dispatcher.PushFrame(messageBoxFrame);
            // SelectedOption is read after the frame ends and is returned whatever button was
            // pressed.
            return new Tuple<int, string>(messageBox.ViewModel.PressedButton, messageBox.ViewModel.SelectedOption);
        }

        /// <summary>
        /// Shows a custom question with a custom image
        /// </summary>
        /// <param name="dialogTitle">Title of the dialog</param>
        /// <param name="title">Title of the question</param>
        /// <param name="message">Message of the question</param>
        /// <param name="showKjIcon">Whether the custom icon is shown</param>
        /// <param name="buttons">Buttons</param>
        /// <returns>Pressed button index</returns>
        public int ShowQuestion(string dialogTitle, string title, string message, bool showKjIcon, IMessageBoxButtons buttons)
        {
            // The same empty-button check as the other questions.
            if (buttons.Buttons.Length == 0)
                throw new ArgumentException("At least one button must be specified, but none was provided.", "buttons");
            var messageBoxFrame = new DispatcherFrame();
            var messageBox = provider.For<S45MessageBoxViewModel>();
            // showKjIcon is passed through to decide whether the custom image is shown; the
            // trailing true is the same navigator argument other overloads pass as
            // preventCloseOnStart.
            navigator.NavigateTo(messageBox,
                vm => vm.InitializeForQuestionWithCustomImage(dialogTitle, title, message, showKjIcon, buttons.DefaultButtonIndex ?? -1, buttons.CancelButtonIndex ?? -1, buttons.ButtonsWithIcons.ToArray()),
                vm => messageBoxFrame.Continue = false,
                true);
            Dispatcher.PushFrame(messageBoxFrame);
            // Returns the pressed index after the dialog closes.
            return messageBox.ViewModel.PressedButton;
        }
    }
}
