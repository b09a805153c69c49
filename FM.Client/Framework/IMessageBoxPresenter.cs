/*
 * Contract for user dialogs: notifications, questions, warnings, bullet and option lists, and
 * prompts that collect a code, a doctor or some text. Every member that takes IMessageBoxButtons,
 * except ShowQuestionWithValidatedTextEntry, returns an int, either alone or as Item1 of a Tuple
 * whose Item2 holds the chosen CodedString, the doctor Guid or the entered string.
 */
using System;
using System.Collections.Generic;
using FM.Client.ViewModel;
using FM.Common.DataModel;

namespace FM.Client.Framework
{
    public interface IMessageBoxPresenter
    {
        /// <summary>
        /// A call with just two strings binds here rather than to the buttonText overload, and
        /// blocking then defaults to true.
        /// </summary>
        void ShowNotification(string title, string message, bool blocking = true);
        void ShowNotification(string message);
        void ShowNotificationWithSubTitle(string title, string subTitle, string message);
        void ShowNotification(string title, string message, string buttonText, bool preventCloseOnStart = false);
        /// <summary>
        /// This overload differs from the one above only in the type of its third argument: a
        /// string selects that void overload, and an IMessageBoxButtons selects this int-returning
        /// one.
        /// </summary>
        int ShowNotification(string title, string message, IMessageBoxButtons buttons, bool preventCloseOnStart = false);
        void ShowLegemiddelgjennomgangNotification(string url);
        bool ShowNotificationWithCheckbox(string message, string checkboxLabel);
        bool ShowNotificationWithCheckboxAndTitle(string messageTitle, string message, string checkboxLabel);
        void ShowNotificationWithHelpLink(string title, string message, string helpLinkHeading, string helpIndex);
        void ShowReportletWithLink(string title, string message, string dateTitle, string date, string linkTitle, string link);

        int ShowNotificationWithHttpLink(string messageTitle, string message, string secondMessage, string footer, string linkText, string linkUrl, IMessageBoxButtons buttons);
        void ShowNotificationWithHttpLink(string title, string message, string linkText, string linkUrl);

        int ShowQuestion(string title, string message, IMessageBoxButtons buttons);
        int ShowQuestion(string title, string message, string messageFooter, IMessageBoxButtons buttons);
        /// <summary>
        /// preventCloseOnStart has no default here, so a ShowQuestion call with three arguments
        /// binds to the first overload.
        /// </summary>
        int ShowQuestion(string title, string message, IMessageBoxButtons buttons, bool preventCloseOnStart);

        Tuple<int, CodedString> ShowQuestionWithCodingSystemSelection(string title, string message, string codingSystemSelectionCaption, IList<CodedString> codingSystem, IMessageBoxButtons buttons);
        Tuple<int, Guid> ShowQuestionWithDoctorSelection(string title, string message, string noSuitableDoctorFoundMessage, string doctorsListCaption, string defaultDoctorHprId, IMessageBoxButtons buttons);
        Tuple<int, Guid> ShowQuestionWithDoctorSelectionAndPrivilegesFilter(string title, string message, string noSuitableDoctorFoundMessage, string doctorsListCaption, string defaultDoctorHprId, CodedString prescriptionGroup, bool needsHPrescriptionPrivilege, bool isHospital, IMessageBoxButtons buttons);
        Tuple<int, string> ShowQuestionWithRequiredTextEntry(string title, string message, string textEntryCaption, IMessageBoxButtons buttons, int? maximumTextLength = null);
        /// <summary>
        /// Unlike its siblings, this returns only a string; the validator receives the entered text
        /// and answers with a bool.
        /// </summary>
        string ShowQuestionWithValidatedTextEntry(string title, string message, IMessageBoxButtons buttons, Func<string, bool> validator);

        /// <summary>
        /// Despite the Initialize prefix, both this method and InitializeForOptionList return a
        /// result: an int here, and an int paired with a string there.
        /// </summary>
        int InitializeForBulletList(string title, List<ComplexMessage> messages, IMessageBoxButtons buttons);

        int ShowWarningWithQuestion(string warningTitle, string msgTitle, string message, string question, IMessageBoxButtons buttons);
        void ShowWarning(string warningTitle, string message);

        Tuple<int, string> InitializeForOptionList(List<string> options, string dialogTitle, string title, IMessageBoxButtons buttons);
        /// <summary>
        /// For 'Kjørereglement' related situations 
        /// </summary>
        /// <returns></returns>
        int ShowQuestion(string dialogTitle, string title, string message, bool showKjIcon, IMessageBoxButtons buttons);
    }
}
