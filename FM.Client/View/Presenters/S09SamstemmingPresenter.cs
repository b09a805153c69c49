/*
 * Decides whether a samstemming lookup needs the S09 screen and, if it does, shows that screen
 * modally. Outside discharge, the screen is skipped when the lookup has no cave and no LIB
 * prescriptions, and its Samstemming is non-null, not LIB-from-pharmacy and has no M251 message.
 * In that case it only raises the no-prescriptions alert and notifies the caller.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S09SamstemmingPresenter : ViewModelPresenterBase, IS09SamstemmingPresenter
	{
		private readonly IAlertOfNoPrescriptionsInRfLookupResponse alertOfNoPrescriptionsInRfLookupResponse;

		public S09SamstemmingPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IAlertOfNoPrescriptionsInRfLookupResponse alertOfNoPrescriptionsInRfLookupResponse)
			: base(navigator, provider)
		{
			this.alertOfNoPrescriptionsInRfLookupResponse = alertOfNoPrescriptionsInRfLookupResponse;
		}

		public void Show(LookupResponse lookupResponse, IContainListOfPrescriptions s00, IWantNotificationOnSamstemming samstemmingNotifier, bool loadPatientPrescriptions, bool automaticSamstemming, bool isInDischarge)
		{
			if (!isInDischarge && !lookupResponse.ShowCaveSamstemming && !lookupResponse.PatientHasLIBPrescriptions
				&& lookupResponse.Samstemming != null && !lookupResponse.Samstemming.IsLibFromPharmacy && !lookupResponse.Samstemming.HasM251Message)
			{
				alertOfNoPrescriptionsInRfLookupResponse.ShowNoPrescriptionsNotificationIfNeeded(lookupResponse);
				// On the skip path the first argument is false and loadPatientPrescriptions is
				// forwarded; the screen path instead reports true, false, false.
				samstemmingNotifier.SamstemmingHasChanged(false, loadPatientPrescriptions, false);
				return;
			}

			var frame = new DispatcherFrame();

			var s09 = provider.For<S09SamstemmingViewModel>();
			navigator.NavigateTo(s09,
				vm =>
				{
					// S00 and the notifier call come before Initialize, so both happen before the
					// view model processes the lookup.
					vm.S00 = s00;
					samstemmingNotifier.SamstemmingHasChanged(true, false, false);
					vm.Initialize(lookupResponse, automaticSamstemming);
				},
				vm =>
				{
					frame.Continue = false;
				});

			// Show returns only after the completion callback ends this frame.
			Dispatcher.PushFrame(frame);
		}
	}
}
