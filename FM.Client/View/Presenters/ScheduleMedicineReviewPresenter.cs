/*
 * Shows the S100 medicine review date picker as a blocking dialog and reports which button closed
 * it. It holds its own provider and navigator instead of deriving from ViewModelPresenterBase.
 */
using System;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    internal class ScheduleMedicineReviewPresenter : IScheduleMedicineReviewPresenter
    {
        private readonly IViewAndModelProvider provider;
        private readonly IViewNavigator navigator;

        public ScheduleMedicineReviewPresenter(IViewAndModelProvider provider, IViewNavigator navigator)
        {
            this.provider = provider;
            this.navigator = navigator;
        }

        public bool ShowMedicationReviewPlanner(DateTime? lastReview = null, DateTime? scheduledReview = null)
        {
            var frame = new DispatcherFrame();
            var s100 = this.provider.For<S100MedicineReviewDatepickerViewModel>();
            // Both dates may be null and are passed to Initialize as given.
            this.navigator.NavigateTo(s100,
                vm => vm.Initialize(lastReview, scheduledReview),
                vm =>
                {
                    frame.Continue = false;
                }, true);

            Dispatcher.PushFrame(frame);
            // Reads the view model after PushFrame returns, and gives true only when PressedButton
            // is 0.
            return s100.ViewModel.PressedButton == 0;
        }
    }
}
