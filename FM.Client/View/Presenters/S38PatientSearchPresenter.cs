/*
 * Shows the S38 patient search as a blocking dialog and returns the patients picked there as
 * filter records. The given ids are disabled, and single or multiple selection is set before the
 * view opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S38;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.View.Presenters
{
    public class S38PatientSearchPresenter : ViewModelPresenterBase, IS38PatientSearchPresenter
    {
        public S38PatientSearchPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public IList<PatientFilterInfoRecord> ShowPatientSearch(List<Guid> disabledIds, bool isMultiSelect)
        {
            // Starts as an empty list, so cancelling or a missing patient list yields an empty
            // result, never null.
            List<PatientFilterInfoRecord> ret = new List<PatientFilterInfoRecord>();
            var frame = new DispatcherFrame();
            var s38 = this.provider.For<S38PatientSearchViewModel>();
            this.navigator.NavigateTo(s38, vm =>
                {
                    vm.DisabledIds = disabledIds;
                    vm.IsMultiSelect = isMultiSelect;
                }, vm =>
                {
                    if (!vm.Cancelled && vm.PatientList != null)
                    {
                        // Selected rows that are also disabled are dropped, so a disabled id never
                        // comes back even when it is marked.
                        ret = vm.PatientList.Where(p => p.IsSelected && !p.IsDisabled).Select(SelectablePatientFilterInfoRecord.ToPatientFilterInfoRecord).ToList();
                    }

                    frame.Continue = false;
                }, false);

            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
