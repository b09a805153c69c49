/*
 * Checks that the no-prescriptions notice appears once for a lookup that found neither kind of
 * prescription, and that it is skipped when either flag is set.
 */
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The "no new prescriptions" notice after a prescription lookup (RF/KJ) is shown only when
    /// the lookup brought no prescriptions.
    /// </summary>
    public class AlertOfNoPrescriptionsInRfLookupResponseTests
    {
        /// <summary>
        /// Counts ShowNotification calls on a stub presenter during one check of the response;
        /// every call is also passed on to Service.Default.
        /// </summary>
        private static int Notifications(LookupResponse response)
        {
            var shown = 0;
            var messageBoxPresenter = Service.For<IMessageBoxPresenter>(call =>
            {
                if (call.MethodName == "ShowNotification")
                {
                    shown++;
                }
                return Service.Default(call);
            });
            new AlertOfNoPrescriptionsInRfLookupResponse(messageBoxPresenter).ShowNoPrescriptionsNotificationIfNeeded(response);
            return shown;
        }

        [Fact]
        public void The_notice_is_shown_only_for_a_lookup_without_prescriptions()
        {
            // A new LookupResponse has both flags false, so it gives exactly one notice.
            Assert.Equal(1, Notifications(new LookupResponse()));
            Assert.Equal(0, Notifications(new LookupResponse { PatientHasLIBPrescriptions = true }));
            Assert.Equal(0, Notifications(new LookupResponse { PatientHasNonLIBPrescriptions = true }));
        }
    }
}
