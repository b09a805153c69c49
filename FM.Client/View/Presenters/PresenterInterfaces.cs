/*
 * Opens the S110 warning-selection popup and blocks the caller until it closes. It does this by
 * pushing a nested dispatcher frame that the view model's close callback stops. Each overload
 * returns true unless the view model was canceled. One overload feeds the popup a list of
 * interaction warnings; the other feeds it a cave warning with its handled caves and treatment
 * ids. The result classes carry outcomes of warning handling and cave editing back to callers.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S14;
using FM.Client.ViewModel.HelperClasses.S50;
using FM.Client.ViewModel.HelperClasses.S110;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

// ReSharper disable once CheckNamespace
namespace FM.Client.View.Presenters
{
    public class S110SelectMedicationWarningPresenter : ViewModelPresenterBase, IS110SelectMedicationWarningPresenter
    {
        public S110SelectMedicationWarningPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public bool OpenMedicationWarningSelector(List<InteractionWarningBase> warnings)
        {
            bool ret = false;
            // The nested frame keeps the dispatcher pumping messages, so the popup stays
            // responsive while this method waits synchronously.
            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S110SelectMedicationWarningViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                (S110SelectMedicationWarningViewModel vm) => { vm.Warnings = warnings; },
                (S110SelectMedicationWarningViewModel vm) =>
                {
                    // Runs when the popup closes, before PushFrame returns, so ret already holds
                    // the outcome when it is returned below.
                    ret = !vm.Canceled;
                    frame.Continue = false;
                }, true);
            // Blocks here, processing UI messages, until the close callback sets Continue to
            // false.
            System.Windows.Threading.Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Unlike the list overload, the view model's Init is driven by HandledCaves, so
        /// CaveWarning must be set before it for the cave branch to build items.
        /// </summary>
        public bool OpenMedicationWarningSelector(CaveWarning warning, List<HandledCave> handledCaves, Guid treatmentId, Guid? externalId)
        {
            bool ret = false;
            var frame = new System.Windows.Threading.DispatcherFrame();

            var viewAndViewModel = provider.For<S110SelectMedicationWarningViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                (S110SelectMedicationWarningViewModel vm) =>
                {
                    vm.TreatmentId = treatmentId;
                    vm.ExternalId = externalId;
                    vm.CaveWarning = warning;
                    vm.HandledCaves = handledCaves;
                },
                (S110SelectMedicationWarningViewModel vm) =>
                {
                    ret = !vm.Canceled;
                    frame.Continue = false;
                }, true);
            System.Windows.Threading.Dispatcher.PushFrame(frame);

            return ret;
        }
    }

    public class ShowMedicationWarningResult
    {
        public MedicationWarningActionResultEnum ResultAction { get; set; }
        public HandledWarnings HandledWarnings { get; set; }
        /// <summary>
        /// The lifted comparison is false when either collection is null, so this is true only when
        /// Cave or HandledInteractions has at least one entry.
        /// </summary>
        public bool HasHandledWarnings => HandledWarnings?.Cave?.Count > 0 || HandledWarnings?.HandledInteractions?.Count > 0;
        
        //This bool is set during all flows, if there are any new MedicationProfiles created for the individual the bool must always be set for a refresh to be triggered.
        public bool WarningsWereHandled { get; set; }

        public Guid WarningId { get; set; }
    }

    public class CaveEditResult
    {
        public bool WasSaved { get; set; }

        public Guid CaveGroupId { get; set; }
    }
}
