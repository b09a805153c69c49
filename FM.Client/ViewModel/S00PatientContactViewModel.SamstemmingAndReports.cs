/*
 * Part of the patient contact view model that acts on a lookup response by opening the samstemming
 * presenter or a no-prescriptions notification, and applies the response's VIB items only when
 * samstemming was not opened. It also shows a blocking error dialog through the navigator, opens
 * dynamic reports for the current patient, and asks the review history view model to reload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S02;
using FM.Client.ViewModel.HelperClasses.S03;
using FM.Client.ViewModel.HelperClasses.S04;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.AppRec.V2004_11_20;
using Action = System.Action;
using Point = System.Windows.Point;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class S00PatientContactViewModel : ContextAwareViewModelBase<S00PatientContactViewModel>, IHelpContextProvider, IAllUpdateBlockAware, IContainListOfPrescriptions, IContextChangeParticipant, IControlSelectedMedicationInContext, IWantToBeNotifiedWhenMainViewHasClosed
    {
        /// <summary>
        /// Static, so every instance of this view model shares one value, which starts at -1.
        /// </summary>
        private static int signingQueueCountLastRequestProcessed = -1;

        private void OpenSamstemmingAfterKjLookup(LookupResponse result, bool combinedLookup)
        {
            if (result != null)
            {
                // Stays true unless the samstemming presenter opens. When it opens, VIBs from this
                // response are not applied here.
                var samstemmingNotificationShown = true;

                if (!result.SamstemmingNeeded && combinedLookup)
                {
                    alertOfNoPrescriptionsInRfLookupResponse.ShowNoPrescriptionsNotificationIfNeeded(result);
                }
                else if (result.SamstemmingNeeded)
                {
                    samstemmingNotificationShown = false;
                    // The last argument is true when the privilege check says discharge should
                    // start or a discharge is already active. A null Context makes both parts
                    // false.
                    s09SamstemmingPresenter.Show(
                        result,
                        this,
                        samstemmingNotifier,
                        false,
                        true,
                        checkUserPrivilege.ShouldStartDischarge(Context?.User, Context?.PatientDischarge) || Context?.PatientDischarge?.IsActive == true);
                }

                if (samstemmingNotificationShown)
                {
                    if (result.VibItems != null
                        && result.VibItems.Any())
                    {
                        SetVibsFromLookupResponse(result.VibItems.ToList(), null);
                    }
                }
            }
        }

        private void ShowErrorDialog(string title, string message)
        {
            // A nested dispatcher loop, so this method blocks until the dialog's close callback
            // sets Continue to false.
            var frame = new DispatcherFrame();

            this.navigator.NavigateTo(
                this.provider.For<S43ErrorViewModel>(),
                s43 =>
                {
                    s43.CanRetry = false;
                    s43.CanShowDetails = false;
                    s43.ErrorTitle = title;
                    s43.ErrorMessage = message;
                },
                vm => { frame.Continue = false; },
                false);

            // Returns only after the error view closes.
            Dispatcher.PushFrame(frame);
        }

        public void OpenDynamicReport(Guid reportTypeId)
        {
            // Set before the report opens. Context.Patient must be non-null, or the next line
            // throws.
            Context.WasReportViewing = true;
            dynamicReportsPresenter.ShowAndKeepParentContext(reportTypeId, Context.Patient.Id);
        }

        public void UpdateMedicationReviewHistory()
        {
            reviewHistory.ViewModel.LoadReviewHistoryIsNeeded();
        }
    }
}
