using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using StructureMap;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>This class knows rules for when to show operation supplier warning.
    /// It can also show a message box about this operation supplier warning.
    /// </summary>
    public class KnowWhenToShowOperationSupplierWarning : IKnowWhenToShowOperationSupplierWarning
    {
        private readonly IConfigurationService configurationService;
        private readonly IClock clock;
        private readonly ICheckUserRoles checkUserRoles;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IUserService userService;
        private readonly IS107RegisterOperationSupplierPresenter s107RegisterOperationSupplierPresenter;

        private I18NProperties i18N => I18NProperties.Instance;

        public KnowWhenToShowOperationSupplierWarning(IConfigurationService configurationService, IClock clock, ICheckUserRoles checkUserRoles, IMessageBoxPresenter messageBoxPresenter, IUserService userService, IS107RegisterOperationSupplierPresenter s107RegisterOperationSupplierPresenter)
        {
            this.configurationService = configurationService;
            this.clock = clock;
            this.checkUserRoles = checkUserRoles;
            this.messageBoxPresenter = messageBoxPresenter;
            this.userService = userService;
            this.s107RegisterOperationSupplierPresenter = s107RegisterOperationSupplierPresenter;
        }

        public bool ShouldShowOperationSupplierWarning(User user)
        {
            //no warning
            if (user == null)
                return false;

            //if setting is deactivated, the operation supplier will not be required to fill in
            if (!configurationService.OperationSupplierShowReminderWhenMissing)
            {
                return false;
            }

            //missing information about the supplier
            if (string.IsNullOrEmpty(configurationService.OperationSupplierName)
                 || string.IsNullOrEmpty(configurationService.OperationSupplierContact)
                 || string.IsNullOrEmpty(configurationService.OperationSupplierPhone)
                 || string.IsNullOrEmpty(configurationService.OperationSupplierEmail))
            {
            }
            else
            {
                return false;
            }

            //warning has been postponed less than 7 days ago
            if (user.SupplierWarningPostponement != null && clock.Now - user.SupplierWarningPostponement < TimeSpan.FromDays(7))
            {
                return false;
            }

            var oneHourAgo = clock.Now.AddHours(-1.0);
            //warning has been shown to a user in the last hour
            if (configurationService.LastTimeOperationSupplierWarningWasShowed != null
                && configurationService.LastTimeOperationSupplierWarningWasShowed.Value > oneHourAgo
                && !userService.OperationSupplierWarningWasPostponed(oneHourAgo))
            {
                return false;
            }

            if (checkUserRoles.IsAdmin(user))
            {
                return true;
            }

            var doesAnAdminUserExist = userService.UsersWithRoleExist("Admin");

            //assistant will get the warning when there are no admin users or if prescription has not been updated in 1 day
            var shouldAssistantBeWarned = checkUserRoles.IsAssistant(user) && (clock.Now - configurationService.GetFMLastUpdateDate() > TimeSpan.FromDays(1) || !doesAnAdminUserExist);
            if (shouldAssistantBeWarned)
            {
                return true;
            }

            //doctor will get the warning when there are no admin and assistant users or if prescription has not been updated in 2 days
            var shouldDoctorBeWarned = checkUserRoles.IsDoctor(user) && (clock.Now - configurationService.GetFMLastUpdateDate() > TimeSpan.FromDays(2) || !doesAnAdminUserExist && !userService.UsersWithRoleExist("Assistant"));
            if (shouldDoctorBeWarned)
            {
                return true;
            }

            return false;
        }

        public void ShowMissingOperationSupplierWarningIfNeeded(User user)
        {
            if (ShouldShowOperationSupplierWarning(user))
            {
                var result = messageBoxPresenter.ShowNotification(i18N.S00MissingOperationSupplierWarningTitle, i18N.S00MissingOperationSupplierWarningMessage,
                    MessageBoxButtons.Create(i18N.S00MissingOperationSupplierWarningFillInButton, i18N.S00MissingOperationSupplierWarningPostponeButton), true);

                if (result == 1)
                {
                    userService.PostponeOperationSupplierWarning(clock.Now);
                }
                else
                {
                    configurationService.UpdateLastTimeOperationSupplierWarningWasShowed();
                    s107RegisterOperationSupplierPresenter.RegisterOperationSupplierInformation();
                }
            }
        }
    }
}
