/*
 * Presenters that each open one screen through the navigator and hand back what the user chose.
 * Each asks the provider for the view-model pair and passes it to NavigateTo with an init callback
 * and a close callback that reads results from the view model. All but
 * S101UndoRejectHistoryPresenter then block in a nested dispatcher frame until the close callback
 * clears Continue, and they return the values that callback copied into locals.
 * S101UndoRejectHistoryPresenter passes no close callback and returns right after navigating.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.View;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework.OpenIdConnect;

namespace FM.Client.View.Presenters
{
    public class S101UndoRejectHistoryPresenter : ViewModelPresenterBase, IS101UndoRejectHistoryPresenter
    {
        public S101UndoRejectHistoryPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public void Show()
        {
            // Show returns as soon as NavigateTo does, without waiting for the screen to close.
            var vmv = provider.For<S101UndoRejectHistoryViewModel>();
            navigator.NavigateTo<S101UndoRejectHistoryViewModel>(
                vmv,
                (vm) => vm.Init(),
                null,
                false);
        }
    }

    public class S104EditPrescriptionPresenter : ViewModelPresenterBase, IS104EditPrescriptionPresenter
    {
        public S104EditPrescriptionPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public Tuple<bool, ImportData> OpenPrescriptionEditor(LibListItem originalItem)
        {
            bool ret = false;
            ImportData data = null;

            // The frame lets the method wait for the close callback while the dispatcher keeps
            // handling input and rendering for the open screen.
            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S104EditPrescriptionViewModel>();
            navigator.NavigateTo<S104EditPrescriptionViewModel>(
                vmv,
                (vm) => vm.Init(originalItem),
                (vm) =>
                {
                    // The values are copied into captured locals before the frame ends, so the
                    // return below sees what the view model held when it closed.
                    ret = vm.ContinueWithImport;
                    data = vm.GetAddedData();
                    // This is the only place the frame's Continue is cleared, so it is what lets
                    // the PushFrame call below return.
                    currentDispatcherFrame.Continue = false;
                },
                false);

            // PushFrame runs a nested message loop on the calling thread's dispatcher and returns
            // only after the close callback has run.
            Dispatcher.PushFrame(currentDispatcherFrame);

            return new Tuple<bool, ImportData>(ret, data);
        }
    }

    public class S103HelseIdLoginPresenter : ViewModelPresenterBase, IS103HelseIdLoginPresenter
    {
        public S103HelseIdLoginPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        /// <summary>
        /// Show the S103HelseIdLoginPresenter and wait for it to finish its work
        /// </summary>
        /// <param name="clientOptions">Options for Helse-ID</param>
        /// <param name="organziationEnhId">Organziation ENH ID</param>
        /// <param name="forceReAuthentication">True if user shuld be forced to reauthenticate istead of using saved authentication session</param>
        public Tuple<string, string> GetAuthorization(HelseIdClientOptions clientOptions, string organziationEnhId, bool forceReAuthentication)
        {
            // Stays null unless SuccessfulLogin is true at close, so callers get null for any
            // login that did not succeed.
            Tuple<string, string> ret = null;

            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S103HelseIdLoginViewModel>();
            navigator.NavigateTo<S103HelseIdLoginViewModel>(
                vmv,
                (vm) =>
                {
                    vm.ClientOptions = clientOptions;
                    vm.ForceReAuthentication = forceReAuthentication;
                },
                (vm) =>
                {
                    if (vm.SuccessfulLogin)
                    {
                        // Item1 holds the authorization data and Item2 the code verifier that goes
                        // with it.
                        ret = new Tuple<string, string>(vm.AuthorizationData, vm.AuthorizationCodeVerifier);
                    }

                    currentDispatcherFrame.Continue = false;
                },
                false);

            Dispatcher.PushFrame(currentDispatcherFrame);

            return ret;
        }
    }

    public class S107RegisterOperationSupplierPresenter : ViewModelPresenterBase, IS107RegisterOperationSupplierPresenter
    {
        public S107RegisterOperationSupplierPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public void RegisterOperationSupplierInformation()
        {
            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S107RegisterOperationSupplierViewModel>();
            navigator.NavigateTo<S107RegisterOperationSupplierViewModel>(
                vmv,
                (vm) => vm.Init(),
                (vm) =>
                {
                    // No result is read here; the call only waits until the screen closes.
                    currentDispatcherFrame.Continue = false;
                },
                true);

            Dispatcher.PushFrame(currentDispatcherFrame);
        }
    }

    public class S108SelectInstitutionPresenter : ViewModelPresenterBase, IS108SelectInstitutionPresenter
    {
        public S108SelectInstitutionPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public Institution SelectInstitution()
        {
            Institution ret = null;

            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S108SelectInstitutionViewModel>();
            navigator.NavigateTo<S108SelectInstitutionViewModel>(
                vmv,
                (vm) =>
                {
                    vm.Init();
                },
                (vm) =>
                {
                    // A canceled dialog returns null even if the view model has a selected
                    // institution.
                    if (vm.Canceled == false)
                    {
                        ret = vm.SelectedInstitution;
                    }

                    currentDispatcherFrame.Continue = false;
                },
                true);

            Dispatcher.PushFrame(currentDispatcherFrame);

            return ret;

        }
    }

    public class S105PatientDischargeMessagePresenter : ViewModelPresenterBase, IS105PatientDischargeMessagePresenter
    {
        public S105PatientDischargeMessagePresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public DischargeActionResult Show()
        {
            var res = new DischargeActionResult();

            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S105PatientDischargeMessageViewModel>();
            navigator.NavigateTo<S105PatientDischargeMessageViewModel>(
                vmv,
                (vm) => vm.Init(),
                (vm) =>
                {
                    // The three flags are copied as the view model holds them, and nothing here
                    // makes them exclusive.
                    res.BackToEpj = vm.BackToEpj;
                    res.ContinueDischarge = vm.ContinueDischarge;
                    res.StopDischarge = vm.StopDischarge;
                    currentDispatcherFrame.Continue = false;
                },
                false);

            Dispatcher.PushFrame(currentDispatcherFrame);

            return res;
        }
    }

    /// <summary>
    /// Carries the user's choice from the discharge message screen back to the caller of
    /// S105PatientDischargeMessagePresenter.Show.
    /// </summary>
    public class DischargeActionResult
    {
        public bool BackToEpj { get; set; }
        public bool ContinueDischarge { get; set; }
        public bool StopDischarge { get; set; }
    }

    public class S106PatientConsentPresenter : ViewModelPresenterBase, IS106PatientConsentPresenter
    {
        public S106PatientConsentPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider) { }

        public KjConsentResult AskForPatientConsent(S106PatientConsentViewModel.ConsentType type)
        {
            var res = new KjConsentResult();

            var currentDispatcherFrame = new DispatcherFrame();
            var vmv = provider.For<S106PatientConsentViewModel>();
            navigator.NavigateTo<S106PatientConsentViewModel>(
                vmv,
                (vm) => vm.Init(type),
                (vm) =>
                {
                    // A consent of ConsentValue.None at close counts as an abort, so Aborted and
                    // GivenConsent always agree.
                    res.Aborted = vm.GivenConsent == ConsentValue.None;
                    res.GivenConsent = vm.GivenConsent;

                    currentDispatcherFrame.Continue = false;
                },
                false);

            Dispatcher.PushFrame(currentDispatcherFrame);

            return res;
        }
    }

    /// <summary>
    /// Returned by AskForPatientConsent; Aborted is derived from GivenConsent rather than set on
    /// its own.
    /// </summary>
    public class KjConsentResult
    {
        public ConsentValue GivenConsent { get; set; }
        public bool Aborted { get; set; }
    }
}
