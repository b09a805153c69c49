/*
 * View model of the dynamic reports screen; the tabs themselves are handled by ReportTabBase,
 * reached through InitializeTabs and Close. InitializeContext records the requested report type,
 * the patient and the place the screen was opened from in the user's inbox preferences. It then
 * asks the navigator to switch to a context built from the current one.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Inbox;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS97)]
    public class S97DynamicReportsViewModel : ReportTabBase<S97DynamicReportsViewModel>
    {
        private readonly IViewNavigator navigator;
        private readonly IContextBuilder contextBuilder;

        #region Properties

        public string Title
        {
            get { return I18N.S97Title; }
        }

        #endregion

        #region Constructor

        public S97DynamicReportsViewModel(IViewNavigator navigator,
                                          IViewAndModelProvider viewAndModelProvider,
                                          IDynamicReportsService dynamicReportsService,
                                          IMessageBoxPresenter messageBox,
                                          IContextBuilder contextBuilder ) : base(viewAndModelProvider, dynamicReportsService, messageBox, navigator, contextBuilder)
        {
            this.navigator = navigator;
            this.contextBuilder = contextBuilder;
        }


        #endregion

        #region Functions

        public void InitializeContext(Guid reportType, Guid patientId)
        {

            // Creates the preferences object when it is missing so the three assignments below
            // have a target.
            if (Context?.User?.InboxPreferences == null)
            {
                Context.User.InboxPreferences = new InboxPreferences();
            }

            Context.User.InboxPreferences.ReportType = reportType;
            Context.User.InboxPreferences.SelectedPatient = patientId;
            // Patient context takes precedence over admin context, and anything else counts as
            // opened from the provider overview.
            Context.User.InboxPreferences.NavigatingFrom = Context.IsInPatientContext
                                                               ? Navigation.OpenedFromPatientRecord
                                                               : Context.IsInAdminContext
                                                                   ? Navigation.OpenedFromAdministration
                                                                   : Navigation.OpenedFromProviderOverview;

            // The new context carries over the current user, creation time and responsible
            // institution, ward and post, together with the preferences set above.
            var requestedContext = contextBuilder.ForUser(
                new AuthenticatedUserInformation
                {
                    Created = Context.Created,
                    User = Context.User
                },
                Context.ResponsibleInstitution,
                Context.ResponsibleWard,
                Context.ResponsiblePost, Context);

            navigator.TryChangeContext(requestedContext, !Context.IsInPatientContext, true);
        }

        public void InitializeTabs()
        {
            InitTabs();
        }

        public void Close()
        {
            // The screen closes only when CloseReportTabs returns true; otherwise it stays open.
            if (CloseReportTabs())
            {
                navigator.Close(this);
            }
        }

        #endregion
    }
}
