/*
 * Shows a popup about a patient discharge that is already under way and lets the user continue it,
 * stop it or go back. Init reads the shared Context, which holds the user, the discharge record
 * and the responsible institution. From it Init fills the bound properties: whether the user is
 * blocked, a details line, a role notice and, if the discharge was opened before, whether it is
 * free to take over. Continue, Stop and Close each set their own outcome flag and then close the
 * popup through the navigator, so the flags hold the user's choice. Init must run after Context is
 * filled, since every step in it reads Context.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.Framework;
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS105)]
    public class S105PatientDischargeMessageViewModel : ContextAwareViewModelBase<S105PatientDischargeMessageViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IClock clock;
        private readonly IPatientDischargeService patientDischargeService;
        private readonly IConfigurationService configurationService;
        private readonly ICheckUserRoles checkUserRoles;

        public string Title { get { return I18N.S105Title; } }

        /// <summary>
        /// Outcome flags that start false; Close sets BackToEpj, Continue sets ContinueDischarge
        /// and Stop sets StopDischarge.
        /// </summary>
        public bool BackToEpj { get; private set; }
        public bool ContinueDischarge { get; private set; }
        public bool StopDischarge { get; private set; }

        public S105PatientDischargeMessageViewModel(IViewNavigator navigator, ICheckUserPrivilege checkUserPrivilege, IClock clock, IPatientDischargeService patientDischargeService, IConfigurationService configurationService, ICheckUserRoles checkUserRoles)
        {
            this.navigator = navigator;
            this.checkUserPrivilege = checkUserPrivilege;
            this.clock = clock;
            this.patientDischargeService = patientDischargeService;
            this.configurationService = configurationService;
            this.checkUserRoles = checkUserRoles;
        }

        public void Init()
        {
            // The user is blocked when the privilege check refuses opening this patient while the
            // discharge is in progress.
            UserBlocked = !checkUserPrivilege.CanOpenPatientDuringDischarge(Context.User, Context.PatientDischarge);
            // The sent time is formatted as dd.MM.yyyy HH:mm, with the day first and a 24-hour
            // clock.
            DischargeDetails = I18N.S105DischargeDetails(Context.PatientDischarge.SentByDesc, Context.PatientDischarge.DischargeFromName, Context.PatientDischarge.SentAt.ToString("dd.MM.yyyy HH:mm"));
            // The role notice is hidden for users the role check accepts as doctors and shown to
            // everyone else.
            RoleMessageVisibility = checkUserRoles.IsDoctor(Context.User, true) ? Visibility.Collapsed : Visibility.Visible;
            // With no LastOpenedAt value, DischargeIsAvailable and DischargeLastOpen keep their
            // current values, which are false and null on a fresh instance.
            if (Context.PatientDischarge.LastOpenedAt.HasValue)
            {
                // An institution-specific timeout takes precedence over the global configuration
                // value, but only when the responsible institution exists and sets one.
                var timeOutMinutes = Context.ResponsibleInstitution != null && Context.ResponsibleInstitution.PatientDischargeTimeout.HasValue ? Context.ResponsibleInstitution.PatientDischargeTimeout.Value : configurationService.PatientDischargeTimeout;
                // The discharge counts as closed only when a close time exists and is later than
                // the last open time.
                bool closedafteropened = Context.PatientDischarge.LastClosedAt.HasValue && Context.PatientDischarge.LastClosedAt > Context.PatientDischarge.LastOpenedAt;
                // Example: with a 30-minute timeout and the last action at 10:00, the deadline is
                // 10:30. At 10:31 the discharge has timed out; at exactly 10:30 it has not,
                // because the comparison is strict.
                bool timedout = Context.PatientDischarge.LastActionTime.HasValue && Context.PatientDischarge.LastActionTime.Value.AddMinutes(timeOutMinutes) < clock.Now;
                DischargeIsAvailable = closedafteropened || timedout;
                var wasClosed = closedafteropened;
                // If the discharge was closed after being opened, the message uses the
                // closed-detail text and the close time; otherwise it uses the open time. A
                // timed-out discharge that was never closed still shows its open time.
                DischargeLastOpen = I18N.S105DischargeLastOpen(wasClosed ? I18N.S105DischargeLastClosedDetail : I18N.S105DischargeLastOpenDetail, wasClosed ? Context.PatientDischarge.LastClosedAt.Value.ToString("dd.MM.yyyy HH:mm") : Context.PatientDischarge.LastOpenedAt.Value.ToString("dd.MM.yyyy HH:mm"), Context.PatientDischarge.LastOpenedByDesc);
            }
        }

        public void Continue()
        {
            // Reopens the discharge through the service and puts the returned record into Context
            // before closing, so anything reading Context afterwards sees the reopened state.
            Context.PatientDischarge = patientDischargeService.Open(Context.PatientDischarge.Id);
            ContinueDischarge = true;
            navigator.Close(this);
        }

        public void Stop()
        {
            StopDischarge = true;
            navigator.Close(this);
        }

        public void Close()
        {
            BackToEpj = true;
            navigator.Close(this);
        }

        private string dischargedetails;
        public string DischargeDetails
        {
            get { return dischargedetails; }
            set { dischargedetails = value; RaisePropertyChanged(() => DischargeDetails); }
        }

        private bool userblocked;
        public bool UserBlocked
        {
            get { return userblocked; }
            set { userblocked = value; RaisePropertyChanged(() => UserBlocked); }
        }

        private string dischargelastopen;
        public string DischargeLastOpen
        {
            get { return dischargelastopen; }
            set { dischargelastopen = value; RaisePropertyChanged(() => DischargeLastOpen); }
        }

        private bool dischargeisavailable;
        public bool DischargeIsAvailable
        {
            get { return dischargeisavailable; }
            set { dischargeisavailable = value; RaisePropertyChanged(() => DischargeIsAvailable); }
        }

        private Visibility rolemessagevisibility;
        public Visibility RoleMessageVisibility
        {
            get { return rolemessagevisibility; }
            set { rolemessagevisibility = value; RaisePropertyChanged(() => RoleMessageVisibility); }
        }
    }
}
